// Names BaseReport_GroupStatic and its row (BaseReportGroupStaticItem) read and no part declares, written from their calls.
namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class BaseReport_GroupStatic
    {
        // AdvSearchFilterKey: the grid's custom-filter title of an advanced search (JwDataGridFilterCustomType.AdvSearch, as the sibling screens give).
        private const string AdvSearchFilterKey = JwDataGridFilterCustomType.AdvSearch;

        // GetDateDisplay (the row's day cell): the chosen range, as the export writes it; empty before a screen opens.
        internal static string GetDateDisplay() => _ExportDate?.Invoke() ?? string.Empty;

        // ColumnEnum.日期: the title and key of the date column.
        internal enum ColumnEnum
        {
            日期,
        }

        // LoginTemplateEnum.合川: the key number of the screen's search; no value shown, the 307 the sibling report screens give (a choice).
        internal enum LoginTemplateEnum
        {
            合川 = 307,
        }

        // DateFormat.Default: the day column's export format (GConstant.InternalFormatDate's).
        internal static class DateFormat
        {
            internal const string Default = Common.GConstant.InternalFormatDate;
        }

        // Const.Handicap1Desc-4Desc: the texts of handicap codes 4, 8, 16 and 32; no file shows them: each is its own name (a choice).
        internal static class Const
        {
            internal const string Handicap1Desc = nameof(Handicap1Desc);
            internal const string Handicap2Desc = nameof(Handicap2Desc);
            internal const string Handicap3Desc = nameof(Handicap3Desc);
            internal const string Handicap4Desc = nameof(Handicap4Desc);
        }
    }
}
