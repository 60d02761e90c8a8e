namespace log4net
{
    /// <summary>
    /// log4net.LogHelper.Error(text[, ex]), as 028 UploadSaveManager (and 013 SmartCreateMaterialMatch)
    /// log their errors: no log4net version has it, so it is written here, on a log4net logger of that name.
    /// </summary>
    internal static class LogHelper
    {
        private static readonly ILog Log = LogManager.GetLogger(nameof(LogHelper));

        internal static void Error(object message) => Log.Error(message);
        internal static void Error(object message, System.Exception ex) => Log.Error(message, ex);

        // 033 SmartCreate GroupIdeaPopup's name for the same logger (log4net.LogHelper.WSLogger.Error).
        internal static ILog WSLogger => Log;
    }
}
