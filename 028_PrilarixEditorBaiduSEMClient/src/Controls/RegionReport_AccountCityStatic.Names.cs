// Names RegionReport_AccountCityStatic and its row AccountCityStaticItem read and no part declares: the report-wide day
// text the rows show (the screen's date range, showDateTimeParam), the module code its saved searches and grid state go
// under, the template fields of its search box and the advanced-search window's title.
using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class RegionReport_AccountCityStatic
    {
        internal static Func<string> DayProvider => showDateTimeParam;
    }

    internal enum ModuleEnum
    {
        Editor_BaiduSEM_RegionReport_AccountCityStatic = 0,
    }

    /// <summary>
    /// The key a screen's saved searches and grid state go under: the module's name (the sibling screens key them by
    /// their own name), joined by "_" to the grid's number as the siblings write "_" + 154; KeyAdv names the thread that
    /// fills the advanced-search columns. No value shown: these (a choice).
    /// </summary>
    internal static class ModuleCodeManager
    {
        internal const string KeyTab = "_";
        internal const string KeyAdv = "_advsearch";

        internal static string GetModuleCode(ModuleEnum module) => module.ToString();
    }

    /// <summary> The template fields a search box selects and shows (FieldName's). </summary>
    internal static class SearchAdvConst
    {
        internal const string KeyAdvSearchId = FieldName.TemplateID;
        internal const string KeyAdvSearchName = FieldName.TemplateName;
    }

    public partial class ShellWindow
    {
        /// <summary> The advanced-search window's title, as the sibling region screens give it. </summary>
        internal const string DialogResizeName = "高级筛选";
    }
}
