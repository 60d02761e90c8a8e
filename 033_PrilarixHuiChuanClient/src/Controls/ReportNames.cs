// Names the report screens and rows (SearchWordReport_Day, SearchWordReport_Statis, BaseReportGroupDayItem) read and no part declares.
namespace Prilarix.HuiChuan.Client.Controls
{
    // The grid's custom-filter title for an advanced search (013 MStaticConfig.GeneralAdvSearch's value).
    internal static class JwDataGridFilterCustomType
    {
        internal const string AdvSearch = "高级筛选";
    }

    // ExDataRow.JoinChar (BaseReportGroupDayItem): the separator of a report row's key parts; no value shown,
    // the one the sibling day rows (BaseReportAccountDayItem, BaseReportKeywordDayItem) write (a choice).
    internal static class ExDataRow
    {
        internal const string JoinChar = "-";
    }

    internal static class TablbrilaViaTemplateInfo
    {
        // The search-template tab code of the search-word statistics report: no value shown, a choice.
        internal const string SEARCHTEMPLATE_TABCODE_WordReportStatic = "WordReportStatic";
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    internal static class GConstant
    {
        // The date format of the report's date range text: no value shown, a choice.
        internal const string InternalFormatDate = "yyyy-MM-dd";
    }
}

// Data.V3.Xiaolu.DataCache.UserId (SearchWordReport_Day, ComponentSearchThreePic): the signed-in user's id,
// which the Ellanix data cache holds.
namespace Prilarix.Data.V3.Xiaolu
{
    internal static class DataCache
    {
        internal static long UserId => Prilarix.Data.V3.Ellanix.DataCache.UserId;
    }

    // Data.V3.Xiaolu.DataManager.Methods (ReportMaterialControl: its export folder and report range): the Ellanix
    // data layer's methods, which hold them.
    internal static class DataManager
    {
        internal static Prilarix.Data.V3.Ellanix.DataMethods Methods => Prilarix.Data.V3.Ellanix.DataManager.Methods;
    }
}
