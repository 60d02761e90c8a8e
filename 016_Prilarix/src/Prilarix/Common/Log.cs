using log4net;

namespace Prilarix.Common
{
    /// <summary>
    /// The shared logs the editors name as Prilarix.Common.Log.X, written from their callers: each
    /// one on an appender named like its member, as MyLogBase's SqlLog and HttpLog are.
    /// publicLog: 027 NegativeFactory; TransLog: 027 BPlan.WordEdit.
    /// </summary>
    public static class Log
    {
        public static readonly ILog publicLog = MyLogBase.GetILog(nameof(publicLog));
        public static readonly ILog TransLog = MyLogBase.GetILog(nameof(TransLog));
        // Daily: 008 QH360 ZipDownloader (download and unzip errors).
        public static readonly ILog Daily = MyLogBase.GetILog(nameof(Daily));
        // Hi: 036 ModuleProgramIdeaContentNew (its add/clear video buttons).
        public static readonly ILog Hi = MyLogBase.GetILog(nameof(Hi));
        // Selflogger: 036 ModuleImageUpload (its upload, select and delete errors).
        public static readonly ILog Selflogger = MyLogBase.GetILog(nameof(Selflogger));

        // Log.WriteLogAdv() (033 MainManager.AccountIsBusy): the public log.
        public static ILog WriteLogAdv() => publicLog;

        // A named log (013 ModuleNewCopy: Log.GetLogger("Prilarix.Baidu.Feed.Client")).
        public static ILog GetLogger(string name) => MyLogBase.GetILog(name);

        // 036 PlanCreateControl logs its errors as Log.Error(message, exception): on publicLog.
        public static void Error(string message, System.Exception ex) => publicLog.Error(message, ex);
        // 030 PlanAdd logs an exception alone: on publicLog under its message.
        public static void Error(System.Exception ex) => publicLog.Error(ex?.Message, ex);
        // 033 KeywordControl logs a CSV read error's message alone: on publicLog.
        public static void Error(string message) => publicLog.Error(message);

        // Log.Log4Manager.LanmeNiaLogger (033 PasteManager): the public log.
        public static class Log4Manager
        {
            public static ILog LanmeNiaLogger => publicLog;
        }
        // Log.Logger.Ic: 028 ModuleAddKeyword (its add-keyword form's errors).
        public static class Logger
        {
            public static readonly ILog Ic = MyLogBase.GetILog(nameof(Ic));
        }
    }
}
