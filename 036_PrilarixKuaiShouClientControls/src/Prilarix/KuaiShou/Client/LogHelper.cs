// The KuaiShou client's log holder under the name its screens use (LogHelper.Log, LogHelper.Logger,
// LogHelper.Error, and LogHelper._4 / LogHelper.Methods of the Plan and Report controls): all on the
// client's logger, Program.logger.
using System;
using log4net;

namespace Prilarix.KuaiShou.Client
{
    internal static class LogHelper
    {
        internal static ILog Log => Program.logger;

        internal static ILog Logger => Program.logger;

        internal static ILog _4 => Program.logger;

        internal static ILog Methods => Program.logger;

        // ModuleVideoSelector's name (as LogManager.APP).
        internal static ILog APP => Program.logger;

        internal static void Error(string message, Exception ex = null)
        {
            Program.logger.Error(message, ex);
        }

        // The lower-case form the download screens call (DownloadSingle).
        internal static void error(string message, Exception ex = null)
        {
            Program.logger.Error(message, ex);
        }
    }
}
