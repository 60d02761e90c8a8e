/*
 * Keeps one shared log4net logger that the static constructor creates, and runs runtime setup
 * before the logger is fetched.
 */
using System.Text;
using log4net;
using System.Web;

namespace Logging
{
    internal class LogHolder
    {
        internal static ILog Log;

        public LogHolder()
        {
            // The static constructor has already run by the time this runs.
            RuntimeInitializer.Initialize();
        }

        static LogHolder()
        {
            RuntimeInitializer.Initialize();
            // The logger name is looked up by resource number at run time.
            LogHolder.Log = Prilarix.Common.MyLogBase.GetILog(StringResources.GetString(2264), string.Empty);
        }
    }
}
