using log4net;

namespace Prilarix.Common
{
    /// <summary>
    /// Shared logger that 028 (NLogHelper.Log) and 063's OAuth (NLogHelper.DefaultLogger()) write to.
    /// </summary>
    public static class NLogHelper
    {
        static ILog _log;

        public static ILog Log
        {
            get { return _log ?? (_log = MyLogBase.GetILog("Default", "")); }
        }

        public static ILog DefaultLogger()
        {
            return Log;
        }

        // 065 ModuleNewCopy's name for the same logger.
        public static ILog Default => Log;

        // 013 ModuleVersion logs to NLogHelper.Logger: the same logger.
        public static ILog Logger => Log;

        // 065 ModuleIdeaContent logs its errors as NLogHelper.Error(message, exception): on the same logger.
        public static void Error(string message, System.Exception ex) => Log.Error(message, ex);
    }
}
