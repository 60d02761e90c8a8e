// The names the HuiChuan client's objective and targeting editors (ModuleObjective, ModuleObjectiveAdd,
// NewTargetingEditor) and the plan-create rules (PlanCreateRules) give their log and texts, handing on to the
// client's log. Their texts are resource texts no part holds: each answers the placeholder the client's
// hidden-string lookups answer ("#" and its key); nothing is decoded.
using System;
using log4net;

namespace Prilarix.HuiChuan.Client
{
    // Loger.Instance.Logger.Error (ModuleObjective): the client's log.
    internal static partial class Loger
    {
        internal static readonly LogHelper.LogInstance Instance = new LogHelper.LogInstance();
    }

    // CLOG.Error(text, ex) (ModuleObjectiveAdd): the client's log.
    internal static class CLOG
    {
        internal static void Error(string message, Exception ex) => Log.Logger.Error(message, ex);
    }

    // Logger.WSLOG (NewTargetingEditor, through its Logger alias): the client's log.
    internal static partial class LogManager
    {
        internal static ILog WSLOG => HuiChuan.Client.Log.Logger;
    }

    // Provide.<text> (ModuleObjectiveAdd): its check and log texts.
    internal static class Provide
    {
        internal static string Client_000 => "#" + nameof(Client_000);
        internal static string HuichuanClient_063 => "#" + nameof(HuichuanClient_063);
        internal static string HuichuanClient_069 => "#" + nameof(HuichuanClient_069);
        internal static string HuichuanClient_070 => "#" + nameof(HuichuanClient_070);
        internal static string HuichuanClient_071 => "#" + nameof(HuichuanClient_071);
        internal static string HuichuanClient_072 => "#" + nameof(HuichuanClient_072);
        internal static string HuichuanClient_075 => "#" + nameof(HuichuanClient_075);
    }

    // CButtonLang.<text> (PlanCreateRules): its group picker's button text and popup titles.
    internal static class CButtonLang
    {
        internal static string SelectBox_Value => "#" + nameof(SelectBox_Value);
        internal static string SelectGroup => "#" + nameof(SelectGroup);
        internal static string Select => "#" + nameof(Select);
    }
}
