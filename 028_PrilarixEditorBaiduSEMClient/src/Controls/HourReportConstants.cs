using System.Windows;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary> The separator HourReportPlanStaticItem joins its row key with: "#", as HourReportAccountStaticItem joins its own (a choice). </summary>
    internal static class MyConst
    {
        internal const string Splitter1 = "#";
    }

    /// <summary>
    /// The column names HourReport_PlanDay's switches match (on the lower-cased column name): the
    /// names of the plan report's columns (a choice).
    /// </summary>
    internal static class Table_Plan
    {
        internal const string BD_Status = "bd_status";
        internal const string Pause = "pause";
        internal const string PlanName = "planname";
        internal const string PlanId = "planid";
    }

    internal static class Table_Basic
    {
        internal const string DestUrlId = "desturlid";
    }

    /// <summary> The "all" entry of a filter list, as HourReport_PlanStatic writes it. </summary>
    internal static class StringConstants
    {
        internal const string AllText = "全部";
    }

    /// <summary> HourReportControl's theme change handed to each report view: the view is drawn anew. </summary>
    internal static class ThemeRefreshExtensions
    {
        internal static void RefreshThemeHandler(this FrameworkElement view) => view.InvalidateVisual();
    }
}
