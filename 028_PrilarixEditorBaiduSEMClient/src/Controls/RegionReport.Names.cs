// Names the region report screens (RegionReport_PlanCityStatic, RegionReport_PlanProvDay, RegionReport_PlanProvStatic, RegionReport_PlanCityDay)
// read and no part declares, written from those calls: the template fields of their search boxes, their grid search
// key, log and date texts, and the advanced-search titles.
using Prilarix.ExControl;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary> The template fields a search box selects and shows (the sibling screens write "UUID"/"TemplateName"). </summary>
    internal static class FieldName
    {
        internal const string TemplateID = nameof(MAdvSearchTemplateItem.UUID);
        internal const string TemplateName = nameof(MAdvSearchTemplateItem.TemplateName);
    }

    /// <summary> The grid search key's number (RegionReport_PlanCityStatic's SearchUnique); no value shown: the first (a choice). </summary>
    internal enum ColumnSearchKey
    {
        Search = 0,
    }

    /// <summary>
    /// RegionReport_PlanProvDay's texts: its log head and saved-search key (report, data analysis, province by day) and
    /// the export's empty cell. No value shown: the screen's names, and "-" as the sibling exports write (a choice).
    /// </summary>
    internal static class SdkConfig
    {
        internal const string OptLogReport_DataAna = "RegionReport_";
        internal const string Type_Device_Prov_Day = "PlanProvDay";
        internal const string Except_Err = "-";
    }

    /// <summary>
    /// RegionReport_PlanProvStatic's texts: its date format, the grid's advanced-search filter title (as the sibling
    /// screens write it) and the advanced-search window's title (as ShellWindow.PopupShowDialog is given it elsewhere).
    /// </summary>
    internal static class ConstStrings
    {
        internal const string DateFormat_Y_M_D = "yyyy-MM-dd";
        internal const string ColumnKey = FilterTypeEnum.AdvSearch;
    }

    internal static class PromptControlTempValue
    {
        internal const string UserCenter_AdvSearch = "高级搜索";
    }

    /// <summary> RegionReport_PlanCityDay's device filter: the text of its no-limit item (value 0), as the sibling screens write it (a choice). </summary>
    internal static class SearchFilter
    {
        internal const string ValueUnlimited = "全部";
    }

    /// <summary> RegionReport_PlanCityDay's key of the advanced-search filter on its grid; no value shown: the first (a choice). </summary>
    internal enum JwSearchTypes
    {
        UserTemplatesUnique = 0,
    }
}
