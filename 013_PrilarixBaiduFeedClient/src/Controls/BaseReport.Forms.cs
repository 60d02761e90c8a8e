using System;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // The forms the base report screens' rows and BaseReportControl call: the date range text of a
    // summary report under the names its rows read it by (handing on to the screen's own delegate),
    // and ClearData, which empties a screen's grid.
    public partial class BaseReport_AccountDay
    {
        internal void ClearData() => JwDataGrid_Report.ClearDataSource();
    }

    public partial class BaseReport_AccountStatic
    {
        /// <summary> The row's day, or the report's date range when the row has none. </summary>
        internal static string GetSaveDay(string day) => string.IsNullOrEmpty(day) ? DateRangeText?.Invoke() : day;

        internal void ClearData() => JwDataGrid_Report.ClearDataSource();
    }

    public partial class BaseReport_GroupDay
    {
        internal void ClearData() => JwDataGrid_Report.ClearDataSource();
    }

    public partial class BaseReport_GroupStatic
    {
        internal static Func<string> GetDay => cache;

        internal void ClearData() => JwDataGrid_Report.ClearDataSource();
    }

    public partial class BaseReport_IdeaDay
    {
        internal void ClearData() => JwDataGrid_Report.ClearDataSource();
    }

    public partial class BaseReport_IdeaStatic
    {
        internal static string DayDescProvider() => FormatSearchDate?.Invoke();

        internal void ClearData() => JwDataGrid_Report.ClearDataSource();
    }

    public partial class BaseReport_PlanDay
    {
        internal void ClearData() => JwDataGrid_Report.ClearDataSource();
    }

    public partial class BaseReport_PlanStatic
    {
        internal static string ReportDateText() => ReportDateString?.Invoke();

        internal void ClearData() => JwDataGrid_Report.ClearDataSource();
    }

    /// <summary> The names of the conversion ways 013 BaseReport_IdeaStatic shows (a choice: each the name it bears). </summary>
    internal static class ConvertName
    {
        internal const string 未署名 = "未署名";
        internal const string 在线咨询 = "在线咨询";
        internal const string 图片咨询 = "图片咨询";
    }

    /// <summary> The number formats 013 BaseReport_GroupDay shows its money and CPM columns in (a choice: two decimals, as DisplayHelper shows money). </summary>
    internal static class AppSetting
    {
        internal const string DotCcostFormat = "0.00";
        internal const string Cpm = "0.00";
    }

    /// <summary>
    /// The column names 013 BaseReport_IdeaDay matches its grid columns by: it compares them with
    /// the lowercased column name, so each is the lowercased name of the column it names (a choice;
    /// bd_status is the creative's status column).
    /// </summary>
    internal static class ColumnNameHelper
    {
        internal const string bd_status = "status";
        internal const string pause = "pause";
        internal const string ExamineStatus = "examinestatus";
        internal const string SubmitTime = "submittime";
        internal const string ExamineFailReason = "examinefailreason";
        internal const string ConvertRate = "convertrate";
        internal const string title = "title";
        internal const string planName = "planname";
        internal const string accountName = "accountname";
        internal const string groupName = "groupname";
        internal const string userName = "username";
        internal const string brand = "brand";
        internal const string subtitle = "subtitle";
        internal const string url = "url";
        internal const string ideaId = "ideaid";
        internal const string groupId = "groupid";
    }

    /// <summary> The page ids the report screens name themselves by. </summary>
    internal enum ModuleId
    {
        BaseIdeaAnalyseAggregateDay
    }
}
