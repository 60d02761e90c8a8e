// Log: the name the HuiChuan client's screens give their error log (Log.Error, Log.Logger,
// Log.Instance_Error), written from those calls: every member writes to the client's shared logger
// (Prilarix.HuiChuan.Client.ClientLog.Logger); MainControl names it LogManager (LogManager.Worker). A screen that declares its own Log field keeps using it.
using System;
using log4net;

namespace Prilarix.HuiChuan.Client
{
    internal static partial class Log
    {
        internal static ILog Logger => Prilarix.HuiChuan.Client.ClientLog.Logger;

        internal static ILog Instance_Error => Prilarix.HuiChuan.Client.ClientLog.Logger;

        // Log.Instance.Error (ModuleTargetPackage).
        internal static readonly LogHelper.LogInstance Instance = new LogHelper.LogInstance();

        // SeniorEditor/ModuleURLEdit's name for the same log (Log.Grasp.Error).
        internal static ILog Grasp => Prilarix.HuiChuan.Client.ClientLog.Logger;

        // Manager/WordEditManager's and SeniorEditor/ModuleWordEdit's names for the same log (Log.WriteLog().Error, Log.log.Logger.Error).
        internal static ILog WriteLog() => Prilarix.HuiChuan.Client.ClientLog.Logger;
        internal static readonly LogHelper.LogInstance log = LogHelper.Instance;

        // MainControl's worker log (LogManager.Worker, LogManager naming this class there).
        internal static ILog Worker => Prilarix.HuiChuan.Client.ClientLog.Logger;

        // SmartCreatePlanModel's name for the same log (Log.LogInfo.Error).
        internal static ILog LogInfo => Prilarix.HuiChuan.Client.ClientLog.Logger;

        internal static void Error(string message)
        {
            Logger.Error(message);
        }

        internal static void Error(string message, Exception ex)
        {
            Logger.Error(message, ex);
        }

        // RegionReport_AccountProvStatis's name for the same call (Log.WriteError).
        internal static void WriteError(string message, Exception ex) => Logger.Error(message, ex);

        internal static void Error(Exception ex)
        {
            Logger.Error(ex);
        }
    }

    // GlobalLog: ModuleConvert's name for the same log (GlobalLog.Error).
    internal static class GlobalLog
    {
        internal static void Error(string message, Exception ex)
        {
            Log.Error(message, ex);
        }

        // SmartCreateMain's one-argument form (GlobalLog.Error(ex)).
        internal static void Error(Exception ex) => Log.Error(ex);
    }

    // Closeding: the type ModuleGender and ModuleNetwork name their log by (typeof(Closeding)); no part declares it.
    internal sealed class Closeding
    {
    }

    // Log4Helper: the name the smart-create popups (SmartCreate/Network, Platform) give the same log.
    internal static class Log4Helper
    {
        internal static void Error(string message, Exception ex)
        {
            Log.Logger.Error(message, ex);
        }
    }
}
