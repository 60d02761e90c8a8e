using System;
using log4net;

namespace Prilarix.Editor.SogouSEM
{
    /// <summary>
    /// Logging of the Sogou SEM editor's Bll, written from its callers over log4net as the other
    /// parts' LogHelper classes are. The callers reach the editor's log under several names
    /// (Log, Instance, Logger, ...); those all write to the editor's log. SearchEngineLog and
    /// SogouRunafterLogger are the two named logs the callers keep apart.
    /// </summary>
    public class LogHelper
    {
        public static readonly ILog Log = LogManager.GetLogger("Editor.SogouSEM");

        public static ILog Instance { get { return Log; } }
        public static ILog LogObj { get { return Log; } }
        public static ILog Logger { get { return Log; } }
        public static ILog logger { get { return Log; } }
        public static ILog log { get { return Log; } }
        public static ILog Current { get { return Log; } }
        // 030 UploadManager's group and keyword steps.
        public static ILog WriteLog { get { return Log; } }

        public static readonly ILog SearchEngineLog = LogManager.GetLogger("Editor.SogouSEM.SearchEngine");
        public static readonly ILog SogouRunafterLogger = LogManager.GetLogger("Editor.SogouSEM.SogouRunafter");

        public static void Error(string message)
        {
            Log.Error(message);
        }

        public static void Error(string message, Exception ex)
        {
            Log.Error(message, ex);
        }

        public static void AddErrorLog(string message, Exception ex)
        {
            Log.Error(message, ex);
        }
    }
}
