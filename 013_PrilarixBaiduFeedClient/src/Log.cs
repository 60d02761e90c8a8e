namespace Prilarix.Baidu.Feed.Client
{
    using System;
    using log4net;

    /// <summary>
    /// Log: the name the Baidu feed client's screens give their error log (Log.Error, Log.Create()),
    /// written from those calls: every member writes to the client's logger (the one 013
    /// NewCopy/ModuleNewCopy names "Prilarix.Baidu.Feed.Client"). A screen that declares its own Log
    /// field keeps using it.
    /// </summary>
    internal static class Log
    {
        // 013 ModuleImageUpload writes to it as Log.Logger.
        internal static readonly ILog Logger = LogManager.GetLogger("Prilarix.Baidu.Feed.Client");

        // 013 UploadMaterialToAcc: Log.Create().Error(...).
        internal static ILog Create()
        {
            return Logger;
        }

        // 013 ExportHelper: Logger.Default.Error(...).
        internal static ILog Default => Logger;

        internal static void Error(object message)
        {
            Logger.Error(message);
        }

        internal static void Error(object message, Exception ex)
        {
            Logger.Error(message, ex);
        }
    }

    /// <summary>
    /// 013 ModuleSitePage's name for the same log (MyLog.logger.Error(...)).
    /// </summary>
    internal static class MyLog
    {
        internal static ILog logger => Client.Log.Default;
        // 013 FastAdd.FastBatchAdd's form (MyLog.Error(message) and MyLog.Error(message, ex)).
        internal static void Error(string message) => Client.Log.Error(message);
        internal static void Error(string message, Exception ex) => Client.Log.Error(message, ex);
        // 013 GroupCreateControl's form (MyLog.LogHelper.Error(...)).
        internal static ILog LogHelper => Client.Log.Default;
        // 013 ExportHelper.SmartImport's form (MyLog.Current.Error(where, ex or message)).
        internal static MyLogWriter Current { get; } = new MyLogWriter();

        internal sealed class MyLogWriter
        {
            internal void Error(string where, Exception ex) => Client.Log.Error(where, ex);
            internal void Error(string where, string message) => Client.Log.Error(where + " " + message);
        }
    }

    /// <summary>
    /// 013 GroupOcpcControl's form (glog.Error(LogAction.FeedGroup, ex)): the same log, under the action's name.
    /// </summary>
    internal static class glog
    {
        internal static void Error(LogAction action, Exception ex) => Client.Log.Error(action.ToString(), ex);
    }

    internal enum LogAction
    {
        FeedGroup
    }

    /// <summary>
    /// 013 PermissionLoader's name for the same log (MeLogger.Instance.Error(...)).
    /// </summary>
    internal static class MeLogger
    {
        internal static ILog Instance => Client.Log.Default;
    }

    /// <summary>
    /// 013 PlanCreatecontrol's name for the same log (Log4NetHelper.Log.Error(...)).
    /// </summary>
    internal static class Log4NetHelper
    {
        internal static ILog Log => Client.Log.Default;

        // 013 BaseReport_AccountStatic's form.
        internal static void ErrorException(string message, System.Exception ex) => Log.Error(message, ex);
    }

    /// <summary>
    /// 013 BatchAddPlan's and BatchAddPublish's name for the same log (CLog.Logger.Error(...)).
    /// </summary>
    internal static class CLog
    {
        internal static ILog Logger => Client.Log.Default;
    }

    /// <summary>
    /// 013 BatchAddDrawer's name for the same log (DLog.SetLog(text, ex)).
    /// </summary>
    internal static class DLog
    {
        internal static void SetLog(string message, System.Exception ex) => Client.Log.Error(message, ex);
    }

    /// <summary>
    /// 013 BatchAddIdeaList's name for the same log (Log4Neter.Error(text, ex)).
    /// </summary>
    internal static class Log4Neter
    {
        internal static void Error(object message, System.Exception ex) => Client.Log.Error(message, ex);
    }
}
