// Names _BaseReport_AccountDay (BaseReport_AccountDay) reads and no part declares, written from its calls, inside
// the screen so that they hide no other class of the namespace. No file shows their values: each is a choice,
// the texts in the form of the sibling report screens', the column names the built tables' lower-cased names.
namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class BaseReport_AccountDay
    {
        // The page key of the screen's templates and search box: its own name.
        private string TabName => "BaseReport_AccountDay";

        // The lower-cased column names its column and export switches match (AccountReport's "day", "device", ...).
        internal static class ReportColumn
        {
            internal const string Day = "day";
            internal const string device = "device";
            internal const string bdStatus = "status";
            internal const string pauseType = "pause";
            internal const string platform = "platid";
            internal const string time = "hour";
        }

        internal static class DictionaryExtensionTranslation
        {
            internal const string MyTips = "渠道、账户名称、账户ID";
            internal const string _PartialSuffix = "(%)";
            internal const string _AverageSuffix = "(平均)";
            internal const string _ShareSuffix = "(占比)";
            internal const string MyAccount_Analysis = "BaseReport_AccountDay-推广账户分日报表";
            internal const string Default = "-";
            internal const string Desk = "电脑端";
            internal const string VelsaLix = "移动端";
            internal const string Unknown = "全部设备";
            internal const string Hour = ":00-";
            internal const string MoreHour = ":59";
            internal const string _AdvSearchTitle = JwDataGridFilterCustomType.AdvSearch;
        }

        // The device filter's item texts (the export's, DictionaryExtensionTranslation's).
        internal static class FilterHelper
        {
            internal const string Unknown = DictionaryExtensionTranslation.Unknown;
            internal const string VelsaLix = DictionaryExtensionTranslation.VelsaLix;
            internal const string Desk = DictionaryExtensionTranslation.Desk;
        }

        // Suffixes of the screen's search and column-load thread keys, and its tracking texts.
        internal static class PageName
        {
            internal const string MySearch = "_";
            internal const string AllSearch = "_AllSearch";
            internal const string Report_ClickSearch = "表格搜索";
            internal const string Report_ClickSort = "排序切换：";
            internal const string Report_ClickFilter = "筛选切换：";
            internal const string Page = "BaseReport_AccountDay";
        }

        // The log texts of its failing steps (ToDescription gives the name).
        internal enum ColumnNameType
        {
            PageInitError,
            LoadFilterColumnError,
            ExportError,
            LoadDataError
        }

        internal static class TitleKey
        {
            internal const string AdvSearchError = "_AdvSearchError";
            internal const string MoveTemplateError = "_MoveTemplateError";
            internal const string Tip = "提示";
        }

        internal static class TipType
        {
            internal const string AreYouDeleteTemplate = "是否确认删除";
            internal const string Question = "？";
        }

        internal static class TypeTranslation
        {
            internal const string DateTime = "日期";
        }
    }

    internal static class BaseReportAccountDayNames
    {
        internal static string ToDescription(this BaseReport_AccountDay.ColumnNameType type) => type.ToString();
    }
}
