// LogHelper: the name most HuiChuan client screens give their error log (LogHelper.Error,
// LogHelper.Log, LogHelper.Logger, LogHelper.LogError), written from those calls; every member
// writes to the client's shared logger, as Log in LogHolders.cs does.
using System;
using log4net;

namespace Prilarix.HuiChuan.Client
{
    internal static class LogHelper
    {
        internal static ILog Log => EAKnHDoFpCx18i0gdb.ClientLog.Logger;

        internal static ILog Logger => EAKnHDoFpCx18i0gdb.ClientLog.Logger;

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

        // The named logger CommandManager/DeleteManager writes its errors to (LogHelper.GetLogger("MessageBoxX")).
        internal static ILog GetLogger(string name)
        {
            return LogManager.GetLogger(name);
        }
    }
}
