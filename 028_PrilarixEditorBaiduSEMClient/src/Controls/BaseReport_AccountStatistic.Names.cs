// The names BaseReport_AccountStatic and its rows (BaseReportAccountStaticItem) read: the report-wide day text
// (DayTextProvider, which the screen keeps as its export title's date range, NonStaticTitleGetter), the grid's
// advanced-search filter title (FilterTypeEnum) and the column-title suffixes (ListColumn).
using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class BaseReport_AccountStatic
    {
        internal static Func<string> DayTextProvider => NonStaticTitleGetter;
    }

    /// <summary> The filter titles the report grids set a custom where under (the sibling screens write "高级搜索"). </summary>
    internal static class FilterTypeEnum
    {
        internal const string AdvSearch = "高级搜索";
    }

    /// <summary>
    /// The column-name suffixes the account summary screen marks in its titles, and the marks. No file shows them:
    /// the column names as the V3 tables create them (CTR, CPC, ...Rate) and the marks the day screen writes (a choice).
    /// </summary>
    internal static class ListColumn
    {
        internal const string _str_Ctr = "CTR";
        internal const string _str_Cpc = "CPC";
        internal const string _str_Rate = "Rate";
        internal const string _title_Ctr = "(%)";
        internal const string _title_Cpc = "(元)";
        internal const string _title_Rate = "(%)";
    }
}
