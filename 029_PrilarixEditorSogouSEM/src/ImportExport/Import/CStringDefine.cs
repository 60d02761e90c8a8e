// The heading texts (CString), the editor fields they fill (CStringDefine) and the cell separator
// (CSplit) that ImportColumnSource's platform tables name and no part held; written from that
// caller. The platform tables name one heading per field and platform, but no file spells the
// headings of the Baidu, QH360, Velsalix or Sogou sheets: every platform answers the headings that
// the HuiChuan table spells out (a choice). The fields are the Sem editor columns that the CSV
// imports read back by name (PlanEditor.PlanName, GroupEditor.GroupName, KeywordEditor.Keyword...).
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    /// <summary>
    /// 导入列标题
    /// </summary>
    public static class CString
    {
        public static string AccountName(string platform) => "账户名称";
        public static string PlanName(string platform) => "推广计划名称";
        public static string PlanBudget(string platform) => "推广计划预算";
        public static string UnitName(string platform) => "推广单元名称";
        public static string KeywordOrCreative(string platform) => "关键词/创意";
        public static string Price(string platform) => "出价";
        public static string MatchType(string platform) => "匹配模式";
        public static string PCURL(string platform) => "访问URL";
        public static string PhoneURL(string platform) => "移动访问URL";
        public static string KeyWordStatus(string platform) => "关键词状态";
        public static string ExamineStatus(string platform) => "审核状态";
        public static string KeywordsOrCreativeState(string platform) => "审核状态";
        public static string PcPreUrl(string platform) => "PC优选推广URL";
        public static string MobilePreUrl(string platform) => "移动优选推广URL";
    }

    /// <summary>
    /// 导入列对应的物料字段
    /// </summary>
    public static class CStringDefine
    {
        public static readonly ImportColumnItem SogouAccountName = new ImportColumnItem { DataType = ELocalMateriayType.Account, Column = Account.AccountName };
        public static readonly ImportColumnItem SogouPlanName = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.PlanName };
        public static readonly ImportColumnItem SogouPlanBudget = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Budget };
        public static readonly ImportColumnItem SogouUnitName = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.GroupName };
        public static readonly ImportColumnItem SogouKeywordOrCreative = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Keyword };
        public static readonly ImportColumnItem SogouPrice = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Price };
        public static readonly ImportColumnItem SogouMatchType = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MatchType };
        public static readonly ImportColumnItem SogouPCURL = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.PcDestinationUrl };
        public static readonly ImportColumnItem SogouPhoneURL = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MobileDestinationUrl };
        public static readonly ImportColumnItem SogouKeyWordStatus = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Pause };
        public static readonly ImportColumnItem SogouExamineStatus = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Status };
        // The editor tables hold no preferred-URL field: these two stand as columns of their own name.
        public static readonly ImportColumnItem SogouPcPreUrl = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = new Column("PcPreUrl", typeof(string)) };
        public static readonly ImportColumnItem SogouMobilePreUrl = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = new Column("MobilePreUrl", typeof(string)) };
    }

    /// <summary>
    /// 单元格分隔符
    /// </summary>
    public static class CSplit
    {
        // A choice: the import log (StartLog) joins header cells with a comma.
        public const string CellValueSplit = ",";
    }
}
