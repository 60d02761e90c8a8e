// Written for the QianChuan client's screens, which name their loggers so: XLogSys.Print
// (GroupCreateControl, GroupEditControl), UIInvoke.Main.Log (ModuleAwemeFanSelect), LogUtil.PCLog
// (BatchAddIdeaList), MyLogger.Logger (ThirdIndustryId), LogLocal.Default (PlanRule), PrintLog.Default
// (PlanIdea), Log4.Log (PlanControl, BatchAddPlanItem), LogCenter.Instance, LogService.Logger
// (BatchIdeaContentNew), APIClient.GetInstance().logger (ImageSingle), App._Log / App._mainLog (the
// upload screens, ImageVideoNew: inside the library App is the namespace App), Loger.Error (BaseReport_IdeaStatic, BatchAddPlanList) and the log holder ImageVideo names
// under its obfuscated names (xlR08Ygu5juhRgswbK.PQRGpcD3fYsWgeWKfe.kOsoBiTul). All of them are
// LoggerHelper's logger, as LogHelper's are.
using System;
using log4net;

namespace Prilarix.QianChuan.Client
{
    internal static class XLogSys
    {
        internal static ILog Print => LogHelper.Log;
    }

    internal static class UIInvoke
    {
        internal static class Main
        {
            internal static ILog Log => LogHelper.Log;
        }
    }

    internal static class LogUtil
    {
        internal static ILog PCLog => LogHelper.Log;
    }

    internal static class MyLogger
    {
        internal static ILog Logger => LogHelper.Log;
    }

    internal static class LogLocal
    {
        internal static ILog Default => LogHelper.Log;
    }

    internal static class PrintLog
    {
        internal static ILog Default => LogHelper.Log;
    }

    internal static class Log4
    {
        internal static ILog Log => LogHelper.Log;
    }

    internal static class LogCenter
    {
        internal static ILog Instance => LogHelper.Log;
    }

    internal static class LogService
    {
        internal static ILog Logger => LogHelper.Log;
    }

    internal class APIClient
    {
        static readonly APIClient instance = new APIClient();
        internal static APIClient GetInstance() => instance;
        internal ILog logger => LogHelper.Log;
    }

    internal static class Loger
    {
        internal static void Error(string message, Exception ex)
        {
            LogHelper.Log.Error(message, ex);
        }
    }
}

namespace xlR08Ygu5juhRgswbK
{
    internal static class PQRGpcD3fYsWgeWKfe
    {
        internal static ILog kOsoBiTul => global::Prilarix.QianChuan.Client.LogHelper.Log;
    }
}

namespace App
{
    internal static class _Log
    {
        internal static void Error(string message, Exception ex)
        {
            global::Prilarix.QianChuan.Client.LogHelper.Log.Error(message, ex);
        }
    }

    internal static class _mainLog
    {
        internal static void Error(string message, Exception ex)
        {
            global::Prilarix.QianChuan.Client.LogHelper.Log.Error(message, ex);
        }
    }
}
