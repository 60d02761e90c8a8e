// The KuaiShou screens' log holders under the names they call, none of which a part holds: Logger (Logger.Log,
// Logger.Error: the Regions, TargetTemplate, Module* and Download screens), MLogs.Log (ModuleEndTime/Gender/Network),
// Global.Logger (EditorBusySign, TaskProgress), Win.Global.Log (ModuleLandingPage) and GLog.LogRecord
// (PreviewIdeaCategoryTag), FLogger (TargetTemplateControl), UI (ModuleAudiences), DrataVexLogs (Audiences), XLogSys.Print (ModuleSelectSticker), Exceptions.RTTrace (Media). All write to the client's logger, Program.logger, as LogHelper does.
using System;
using log4net;

namespace Prilarix.KuaiShou.Client.Controls
{
    // LogTimeManager.Logger (GroupEditControl), LOG (TargetCreateControl), UI (ModuleAudiences).
    internal static class LogTimeManager
    {
        internal static ILog Logger => Program.logger;
    }

    internal static class LOG
    {
        internal static void Error(string message, Exception ex) => Program.logger.Error(message, ex);
    }

    // WindowLogger (ModuleMediaTarget), DrataVexLogs (Audiences).
    internal static class WindowLogger
    {
        internal static void Error(string message, Exception ex) => Program.logger.Error(message, ex);
    }

    internal static class DrataVexLogs
    {
        internal static void Error(string message, Exception ex) => Program.logger.Error(message, ex);
    }

    internal static class UI
    {
        internal static void Error(string message, Exception ex) => Program.logger.Error(message, ex);
    }

    internal static class Logger
    {
        internal static ILog Log => Program.logger;

        internal static void Error(string message, Exception ex) => Program.logger.Error(message, ex);

        internal static void Error(Exception ex) => Program.logger.Error(ex.Message, ex);
    }

    internal static class Exceptions
    {
        internal static class RTTrace
        {
            internal static void Error(string message, Exception ex) => Program.logger.Error(message, ex);
        }
    }

    internal static class MLogs
    {
        internal static ILog Log => Program.logger;
    }

    internal static class Global
    {
        internal static ILog Logger => Program.logger;

        internal static ILog Log => Program.logger;
    }

    internal static class Win
    {
        internal static class Global
        {
            internal static ILog Log => Program.logger;
        }
    }

    internal static class GLog
    {
        internal static ILog LogRecord => Program.logger;
    }

    internal static class XLogSys
    {
        internal static ILog Print => Program.logger;
    }

    internal static class FLogger
    {
        internal static void Error(string message, Exception ex) => Program.logger.Error(message, ex);
    }
}
