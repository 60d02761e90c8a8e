/*
 * Keeps one shared log4net logger in the static Log field, which the static constructor sets once
 * on first use of LogHost.
 */
namespace App.Logging
{
    internal class LogHost
    {
        internal static log4net.ILog Log;

        public LogHost()
        {
            eiVWUYaiYjN01h8xx0.wKq76Fk2BNf43IBRJO.Ve531DvzIFA43();
        }

        static LogHost()
        {
            eiVWUYaiYjN01h8xx0.wKq76Fk2BNf43IBRJO.Ve531DvzIFA43();
            // The logger is fetched only after the Ve531DvzIFA43 call above has run.
            Log = Prilarix.Common.MyLogBase.GetILog(pJFTbZ8cydyZbFbM8b.dvNejQDqllgUQJWXMA.QJ97SR5BH(0), "");
        }
    }
}
