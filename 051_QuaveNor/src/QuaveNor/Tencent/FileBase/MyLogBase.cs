/*
 * Exposes one shared log4net logger, fetched from the common library's MyLogBase when this class
 * is first used.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.FileBase
{
    internal class MyLogBase
    {
        private static log4net.ILog cachedLog;

        internal static log4net.ILog Log;

        static MyLogBase()
        {
            // The static constructor runs once, so cachedLog is always null here and the fetch
            // happens exactly once.
            Log = cachedLog ?? (cachedLog = Prilarix.Common.MyLogBase.GetILog(lly2JKZv2wI2W8DPJ4.KO2iP97JJ3(86), ""));
        }
    }
}
