// LogHelper: the name most HuiChuan client screens give their error log (LogHelper.Error,
// LogHelper.Log, LogHelper.Logger, LogHelper.LogError), written from those calls; every member
// writes to the client's shared logger, as Log in LogHolders.cs does.
using System;
using log4net;

namespace Prilarix.HuiChuan.Client
{
    internal static class LogHelper
    {
        internal static ILog Log => Prilarix.HuiChuan.Client.ClientLog.Logger;

        internal static ILog Logger => Prilarix.HuiChuan.Client.ClientLog.Logger;

        // LogHelper.Default (BatchAddStrategy): the same log under that name.
        internal static ILog Default => Prilarix.HuiChuan.Client.ClientLog.Logger;

        internal static void Error(string message)
        {
            Logger.Error(message);
        }

        internal static void Error(string message, Exception ex)
        {
            Logger.Error(message, ex);
        }

        internal static void Error(Exception ex)
        {
            Logger.Error(ex);
        }

        internal static void LogError(string message, Exception ex)
        {
            Logger.Error(message, ex);
        }

        internal static void LogError(string message) => Logger.Error(message);

        // The other names the screens give the same log (LogHelper.LogObj.Error, LogHelper.HC.Error, ...).
        internal static ILog LogObj => Logger;
        internal static ILog log => Logger;
        internal static ILog mLog => Logger;
        internal static ILog HC => Logger;
        internal static ILog HCLog => Logger;
        internal static ILog HuiChuan => Logger;
        internal static ILog HuichuanWriteLog => Logger;
        internal static ILog Output => Logger;
        internal static ILog AppLog => Logger;

        internal static ILog GetHelper() => Logger;

        // LogHelper.ErrorLog.Error / ImgInfo / WSLogger / WriteLog / XLogger: more names of the same log;
        // LogHelper.Error(LogHelper.ErrorLog, ex) writes the exception to the log it is given.
        internal static ILog ErrorLog => Logger;
        internal static ILog ImgInfo => Logger;
        internal static ILog WSLogger => Logger;
        internal static ILog WriteLog => Logger;
        internal static ILog XLogger => Logger;
        internal static ILog LogBLLWrite => Logger;
        // The report screens' names (EllanixLog.LocalLog, LogProvider.Message, aliases of this class there).
        internal static ILog LocalLog => Logger;
        internal static ILog Message => Logger;

        internal static void Error(ILog log, Exception ex)
        {
            log.Error(ex);
        }

        // LogHelper.Instance.Logger / LogHelper.Instance.Error.
        internal static readonly LogInstance Instance = new LogInstance();

        internal sealed class LogInstance
        {
            internal ILog Logger => LogHelper.Logger;

            internal void Error(string message, Exception ex) => LogHelper.Logger.Error(message, ex);

            // LogManager.Instance.Error(text) (ComponentLongText).
            internal void Error(string message) => LogHelper.Logger.Error(message);

            // LogService.Instance.Error(ex), Logger.Instance.Error(ex) (the FeedIdeaControl style screens).
            internal void Error(Exception ex) => LogHelper.Logger.Error(ex);
        }

        // A hidden log text looked up by its key: it answers the same placeholder as the client's
        // other hidden-string lookups ("#" and the key); nothing is decoded.
        internal static string Get(string key) => "#" + key;

        // The named logger CommandManager/DeleteManager writes its errors to (LogHelper.GetLogger("MessageBoxX")).
        internal static ILog GetLogger(string name)
        {
            return LogManager.GetLogger(name);
        }
    }
}
