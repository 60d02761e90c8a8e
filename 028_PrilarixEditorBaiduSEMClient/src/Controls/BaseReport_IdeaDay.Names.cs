// The lower-cased column names BaseReport_IdeaDay switches on (its grid columns and export cells), and the name
// suffixes it marks in titles. No file shows them: each is the name of the V3 column it stands for (IdeaReport.Day,
// the status/pause columns, the plan and group ids), lower-cased as the screen compares (a choice).
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    internal static class SemAccount
    {
        internal const string Status = "status";
        internal const string Pause = "pause";
    }

    internal static class SemAccountDay
    {
        internal const string bdstatus = "bdstatus";
    }

    internal static class SemStat
    {
        internal const string Date = "day";
        internal const string PlanIds = "planid";
        internal const string GroupIds = "groupid";
        internal const string Cost = "Cost";
        internal const string PlatformCost = "PlatformCost";
    }

    internal static class ReportCommonColumn
    {
        internal const string WordDate = "day";
    }
}
