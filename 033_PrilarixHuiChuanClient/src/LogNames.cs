// More names the HuiChuan client's screens give their error log (MyLog, Log4netUtil, AppLog, SystemLog,
// LoggerDef, FileLogger, FileLoggerHelper, LogOut, Program.Log, App.Log, ClientLogging.Log), written from those calls,
// in the form of Log in LogHolders.cs: every member writes to the client's shared logger.
using System;
using log4net;

namespace Prilarix.HuiChuan.Client
{
    internal static class MyLog
    {
        internal static ILog Log => HuiChuan.Client.Log.Logger;
        internal static ILog Logger => HuiChuan.Client.Log.Logger;
        internal static ILog Msg => HuiChuan.Client.Log.Logger;
        internal static ILog GetLogger() => HuiChuan.Client.Log.Logger;

        // MyLog.Instance.Logger / MyLog.Instance.Error, MyLog.output.Logger.
        internal static readonly LogHelper.LogInstance Instance = new LogHelper.LogInstance();
        internal static readonly LogHelper.LogInstance output = Instance;

        // LOG.WriteLog(text, ex) (SearTaegetCreateControl, through its LOG alias): the error with the text.
        internal static void WriteLog(string message, Exception ex) => Logger.Error(message, ex);
    }

    // MyLogger.Error (ModuleTree).
    internal static partial class MyLogger
    {
        internal static void Error(string message, Exception ex) => Log.Logger.Error(message, ex);

        // RegionReport_GroupCityDay's name for the same log (MyLogger.KeyWordLogger.Error).
        internal static ILog KeyWordLogger => Log.Logger;
    }

    // ex.Error(text) (SEMIdeaAddControl), popup.Error(text, ex): write the exception with the text.
    internal static class ExceptionLogExtensions
    {
        internal static void Error(this Exception ex, string message) => Log.Logger.Error(message, ex);

        // this.Error(text, ex) in a popup (the plan editor's UmInterest).
        internal static void Error(this Controls.UserControlPopup popup, string message, Exception ex) => Log.Logger.Error(message, ex);
    }

    // MyResource.Instance.InterestConfig (the plan editor's UmInterest): the interest tree's JSON, the text
    // the smart-create UmInterest reads it from.
    internal sealed partial class MyResource
    {
        internal static readonly MyResource Instance = new MyResource();

        internal string InterestConfig => HChat2Languages.CqId168888;
    }

    // AppContext.Instance.Logger (the plan editor popups): the client's log; in the client's namespace it
    // stands before System.AppContext.
    internal sealed class AppContext
    {
        internal static readonly AppContext Instance = new AppContext();

        internal ILog Logger => Log.Logger;

        // AppContext.Method.IsConnectionNetwork() (Idea_ThreePicControl): each action goes on only while a network is available.
        internal static class Method
        {
            internal static bool IsConnectionNetwork() => System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
        }
    }

    // Cw.Log (KeywordAdd).
    internal static class Cw
    {
        internal static ILog Log => HuiChuan.Client.Log.Logger;
    }

    // JwLogManager.LoggerTools.Error (the senior-creative screens).
    internal static class JwLogManager
    {
        internal static ILog LoggerTools => Log.Logger;
    }

    internal static class Log4netUtil
    {
        internal static void Error(string message) => Log.Logger.Error(message);
        internal static void Error(Exception ex) => Log.Logger.Error(ex);
    }

    internal static class AppLog
    {
        internal static ILog Logger => HuiChuan.Client.Log.Logger;

        // AppLog.Log.Error.
        internal static ILog Log => HuiChuan.Client.Log.Logger;

        // AppLog.Default.Logger (ShellNotifyMessage).
        internal static readonly LogHelper.LogInstance Default = new LogHelper.LogInstance();

        // AppLog.Error(text, ex) / AppLog.Error(ex) / AppLog.Error(text) (Idea_VerPicControl).
        internal static void Error(string message, Exception ex) => HuiChuan.Client.Log.Logger.Error(message, ex);
        internal static void Error(string message) => HuiChuan.Client.Log.Logger.Error(message);
        internal static void Error(Exception ex) => HuiChuan.Client.Log.Logger.Error(ex);
    }

    // LogManager: the name many screens give the client's log (LogManager.Error, LogManager.Logger,
    // LogManager.Worker, LogManager.Instance.Error). It stands in the client's namespace, so the
    // screens' log4net calls (LogManager.GetLogger) come here too and hand on to log4net.
    internal static partial class LogManager
    {
        internal static ILog Log => HuiChuan.Client.Log.Logger;
        internal static ILog Logger => HuiChuan.Client.Log.Logger;
        internal static ILog Worker => HuiChuan.Client.Log.Logger;
        internal static readonly LogHelper.LogInstance Instance = new LogHelper.LogInstance();

        internal static void Error(string message) => HuiChuan.Client.Log.Logger.Error(message);
        internal static void Error(Exception ex) => HuiChuan.Client.Log.Logger.Error(ex);
        internal static void Error(string message, Exception ex) => HuiChuan.Client.Log.Logger.Error(message, ex);

        internal static ILog GetLogger(Type type) => log4net.LogManager.GetLogger(type);
        internal static ILog GetLogger(string name) => log4net.LogManager.GetLogger(name);
        internal static ILog GetLogger(string repository, Type type) => log4net.LogManager.GetLogger(repository, type);
    }

    // AdxLoader.WebLog.Error (Recommend's web requests).
    internal static class AdxLoader
    {
        internal static ILog WebLog => HuiChuan.Client.Log.Logger;
    }

    // ConfigHelper.ProgramName: the logger name ModulePause and ReportControl take their log under.
    internal static class ConfigHelper
    {
        // No value is shown in the code: the client's namespace (a choice).
        internal const string ProgramName = "Prilarix.HuiChuan.Client";
    }

    // LoggerCategory.Client: the logger name ModuleNameBatch and ModuleIdeaTitleList take (LogManager.GetLogger).
    internal static class LoggerCategory
    {
        // No value is shown in the code: the client's logger name, as ConfigHelper.ProgramName (a choice).
        internal const string Client = ConfigHelper.ProgramName;
    }

    // LogService.log: ExportWindow's name for the client's log.
    internal static class LogService
    {
        internal static ILog log => Log.Logger;

        // LogService.Instance.Error (033 FeedIdeaControl's style screens).
        internal static readonly LogHelper.LogInstance Instance = new LogHelper.LogInstance();
    }

    internal static class LoggerDef
    {
        internal static ILog logger => Log.Logger;
    }

    internal static class SystemLog
    {
        internal static void Error(string message, Exception ex) => Log.Logger.Error(message, ex);
    }

    internal static class FileLogger
    {
        internal static void Error(string message, Exception ex) => Log.Logger.Error(message, ex);
    }

    // FileLoggerHelper.Instance.FileLogger.Error (PlanEditBase).
    internal sealed class FileLoggerHelper
    {
        internal static readonly FileLoggerHelper Instance = new FileLoggerHelper();

        internal ILog FileLogger => Log.Logger;
    }

    // Log4netHelper._log.Error (ModuleAudiencesItem).
    internal static class Log4netHelper
    {
        internal static ILog _log => Log.Logger;
    }

    internal static class LogOut
    {
        internal static void Error(string message, Exception ex) => Log.Logger.Error(message, ex);
    }

    internal static class Program
    {
        internal static ILog Log => Client.Log.Logger;
    }

    // The ControlHelper pieces' names for the same log: MyLogHelper.Log, JwLogger.jwLog, LogF.Error.
    internal static class MyLogHelper
    {
        internal static ILog Log => Client.Log.Logger;
    }

    internal static class JwLogger
    {
        internal static ILog jwLog => Client.Log.Logger;

        // UploadSaveManager's forms (JwLogger.Error(text), JwLogger.Error(text, ex)).
        internal static void Error(string message) => Client.Log.Logger.Error(message);
        internal static void Error(string message, Exception ex) => Client.Log.Logger.Error(message, ex);
    }

    internal static class LogF
    {
        internal static void Error(string message, Exception ex) => Client.Log.Logger.Error(message, ex);
    }

    // ImageControl's TraceLogger.ConsoleWorker and LogoControl's CacheGlobal.Log.
    internal static class TraceLogger
    {
        internal static ILog ConsoleWorker => Client.Log.Logger;
    }

    internal static class CacheGlobal
    {
        internal static ILog Log => Client.Log.Logger;
    }
}

// App.Log / App.log: the screens name the client App's log, which in the library is the namespace App.
namespace App
{
    internal static class Log
    {
        internal static void Error(string message, Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(message, ex);

        // App.Log.Logger (ModuleFastIdeaLogo): the same log.
        internal static log4net.ILog Logger => Prilarix.HuiChuan.Client.Log.Logger;
    }

    internal static class log
    {
        internal static void Error(string message, Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(message, ex);
    }

    // App.CurrentLog.Error (_BaseReport_AccountDay).
    internal static class CurrentLog
    {
        internal static void Error(string message, Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(message, ex);
    }

    // App.LogUtil.Error (ControlHelper.SupremeTemplate).
    internal static class LogUtil
    {
        internal static void Error(string message, Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(message, ex);
    }
}

// AppLogging.Logger.Log (ControlHelper.CardBannerContent), Prilarix.Common.LogCore.LogHelper.Instance.Logger (ControlHelper.MixedWindowTemplates)
// and Prilarix.Common.Log4NetLogger.ApplicationLogger (ControlHelper.WindowIndustry): the client's log under those names.
namespace AppLogging
{
    internal static class Logger
    {
        internal static ILog Log => Prilarix.HuiChuan.Client.Log.Logger;
    }
}

// Prilarix.HuiChuan.Client.Logging.Logger.Log (FastAdd): the client's log under that name.
namespace Prilarix.HuiChuan.Client.Logging
{
    internal static class Logger
    {
        internal static ILog Log => Prilarix.HuiChuan.Client.Log.Logger;
    }
}

namespace Prilarix.Common.LogCore
{
    internal sealed class LogHelper
    {
        internal static readonly LogHelper Instance = new LogHelper();

        internal ILog Logger => Prilarix.HuiChuan.Client.Log.Logger;
    }
}

namespace Prilarix.Common
{
    internal static class Log4NetLogger
    {
        internal static ILog ApplicationLogger => Prilarix.HuiChuan.Client.Log.Logger;
    }
}

namespace ClientLogging
{
    internal static class Log
    {
        internal static ILog Logger => Prilarix.HuiChuan.Client.Log.Logger;
    }
}

namespace Prilarix.HuiChuan.Client
{
    // Log4NetHelper.Error(name, ex) (FastAdd.ChangeFields): the same log under that name.
    internal static class Log4NetHelper
    {
        internal static void Error(string message, Exception ex) => Log.Logger.Error(message, ex);
    }

    // ApplicationLogo.JwLog (FastAdd.CreateIdea): the same log under that name.
    internal static class ApplicationLogo
    {
        internal static ILog JwLog => Log.Logger;
    }
}

namespace Prilarix.HuiChuan.Client.MyLoger
{
    // MyLoger.MyLoger.ErrorLog (FastAdd.ImportColumns): the same log under that name.
    internal static class MyLoger
    {
        internal static ILog ErrorLog => HuiChuan.Client.Log.Logger;
    }
}

namespace Prilarix.HuiChuan.Client
{
    // Log.Info(GetType(), text) and Log.Error(GetType(), text, ex) (FastAdd.ImportUpdate): the text on the client's log.
    internal static partial class Log
    {
        internal static void Info(Type aType, string message) => Logger.Info(message);
        internal static void Error(Type aType, string message, Exception ex) => Logger.Error(message, ex);
    }
}
