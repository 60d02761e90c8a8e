using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// The region codes of a plan's or an account's region target (BPlan.GetSameRegion:
    /// ApiHelper.GetRegions(accId, text)): the stored JSON list of codes; an empty or unreadable
    /// text gives null, as a plan with no regions of its own.
    /// </summary>
    public static class ApiHelper
    {
        public static List<int> GetRegions(long aAccId, string aRegionTarget) => string.IsNullOrEmpty(aRegionTarget) ? null : MyJson.Deserialize<List<int>>(aRegionTarget, null);
    }

    /// <summary> Texts BPlan writes: none, a store URL left empty (a choice: no file shows it). </summary>
    public static class LblStrings
    {
        public const string none = "";
    }

    /// <summary> A plan's device scope (PlanEditor.PurePhone): PC only or mobile only (numbers chosen after All 0). </summary>
    public enum EPcMobileState
    {
        All = 0,
        Pc = 1,
        Mobile = 2
    }
}
