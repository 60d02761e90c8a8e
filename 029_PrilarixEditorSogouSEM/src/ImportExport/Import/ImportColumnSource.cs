/*
 * Holds lookup tables that translate the column headers of an imported sheet into CStringDefine
 * keys, each paired with the CLR type its cells are read as. There is one table per source
 * platform, each keyed by that platform's header text. GetColumns picks a table from an EPlatform
 * value. Every table here and the header list below are static, so all callers share the same
 * instances. All of them are built once, in the type initializer, before first use.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    public partial class ImportColumnSource
    {
        #region 字段

        /// <summary>
        /// Keys are literal header text rather than CString lookups. Only the budget and bid
        /// columns are typed Double; every other column is String. Dictionary lookups use the
        /// default ordinal comparer, so a header has to match exactly, including case and spacing.
        /// </summary>
        public static readonly Dictionary<string, ImportColumnItem> HuiChuanColumn = new Dictionary<string, ImportColumnItem>()
        {
            {"账户名称", new ImportColumnItem(CStringDefine.SogouAccountName,typeof(String))},
            {"推广计划名称", new ImportColumnItem(CStringDefine.SogouPlanName,typeof(String))},
            {"推广计划预算", new ImportColumnItem(CStringDefine.SogouPlanBudget,typeof(Double))},
            {"推广单元名称", new ImportColumnItem(CStringDefine.SogouUnitName,typeof(String))},
            {"关键词/创意", new ImportColumnItem(CStringDefine.SogouKeywordOrCreative,typeof(String))},
            {"出价", new ImportColumnItem(CStringDefine.SogouPrice,typeof(Double))},
            {"匹配模式", new ImportColumnItem(CStringDefine.SogouMatchType,typeof(String))},
            {"访问URL", new ImportColumnItem(CStringDefine.SogouPCURL,typeof(String))},
            {"移动访问URL", new ImportColumnItem(CStringDefine.SogouPhoneURL,typeof(String))},
            {"关键词状态", new ImportColumnItem(CStringDefine.SogouKeyWordStatus,typeof(String))},
            {"审核状态", new ImportColumnItem(CStringDefine.SogouExamineStatus,typeof(String))},
            {"PC优选推广URL", new ImportColumnItem(CStringDefine.SogouPcPreUrl,typeof(String))},
            {"移动优选推广URL", new ImportColumnItem(CStringDefine.SogouMobilePreUrl,typeof(String))}
        };

        /// <summary>
        /// Keys come from CString helpers called with the platform tag. If two helper calls ever
        /// return the same text, the collection initializer throws ArgumentException and the whole
        /// type fails to initialize, so every field becomes unusable. The review-status header
        /// comes from CString.ExamineStatus here, while the Baidu, Velsalix and Sogou tables use
        /// KeywordsOrCreativeState for the same target.
        /// </summary>
        public static readonly Dictionary<string, ImportColumnItem> QH360Column = new Dictionary<string, ImportColumnItem>()
        {
            {CString.AccountName("QH360"), new ImportColumnItem(CStringDefine.SogouAccountName,typeof(String))},
            {CString.PlanName("QH360"), new ImportColumnItem(CStringDefine.SogouPlanName,typeof(String))},
            {CString.PlanBudget("QH360"), new ImportColumnItem(CStringDefine.SogouPlanBudget,typeof(Double))},
            {CString.UnitName("QH360"), new ImportColumnItem(CStringDefine.SogouUnitName,typeof(String))},
            {CString.KeywordOrCreative("QH360"), new ImportColumnItem(CStringDefine.SogouKeywordOrCreative,typeof(String))},
            {CString.Price("QH360"), new ImportColumnItem(CStringDefine.SogouPrice,typeof(Double))},
            {CString.MatchType("QH360"), new ImportColumnItem(CStringDefine.SogouMatchType,typeof(String))},
            {CString.PCURL("QH360"), new ImportColumnItem(CStringDefine.SogouPCURL,typeof(String))},
            {CString.PhoneURL("QH360"), new ImportColumnItem(CStringDefine.SogouPhoneURL,typeof(String))},
            {CString.KeyWordStatus("QH360"), new ImportColumnItem(CStringDefine.SogouKeyWordStatus,typeof(String))},
            {CString.ExamineStatus("QH360"), new ImportColumnItem(CStringDefine.SogouExamineStatus,typeof(String))},
            {CString.PcPreUrl("QH360"), new ImportColumnItem(CStringDefine.SogouPcPreUrl,typeof(String))},
            {CString.MobilePreUrl("QH360"), new ImportColumnItem(CStringDefine.SogouMobilePreUrl,typeof(String))}
        };

        /// <summary>
        /// Unlike the other tables, this one has 15 entries. Two extra literal headers point at the
        /// same SogouKeywordOrCreative target as the CString.KeywordOrCreative header, so several
        /// source columns can resolve to one target key. Their literal text must not collide with
        /// any CString-produced key, or initialization throws.
        /// </summary>
        public static readonly Dictionary<string, ImportColumnItem> BaiduColumn = new Dictionary<string, ImportColumnItem>()
        {
            {CString.AccountName("Baidu"), new ImportColumnItem(CStringDefine.SogouAccountName,typeof(String))},
            {CString.PlanName("Baidu"), new ImportColumnItem(CStringDefine.SogouPlanName,typeof(String))},
            {CString.PlanBudget("Baidu"), new ImportColumnItem(CStringDefine.SogouPlanBudget,typeof(Double))},
            {CString.UnitName("Baidu"), new ImportColumnItem(CStringDefine.SogouUnitName,typeof(String))},
            {CString.KeywordOrCreative("Baidu"), new ImportColumnItem(CStringDefine.SogouKeywordOrCreative,typeof(String))},
            {"关键词类型", new ImportColumnItem(CStringDefine.SogouKeywordOrCreative,typeof(String))},
            {"描述1", new ImportColumnItem(CStringDefine.SogouKeywordOrCreative,typeof(String))},
            {CString.Price("Baidu"), new ImportColumnItem(CStringDefine.SogouPrice,typeof(Double))},
            {CString.MatchType("Baidu"), new ImportColumnItem(CStringDefine.SogouMatchType,typeof(String))},
            {CString.PCURL("Baidu"), new ImportColumnItem(CStringDefine.SogouPCURL,typeof(String))},
            {CString.PhoneURL("Baidu"), new ImportColumnItem(CStringDefine.SogouPhoneURL,typeof(String))},
            {CString.KeyWordStatus("Baidu"), new ImportColumnItem(CStringDefine.SogouKeyWordStatus,typeof(String))},
            {CString.KeywordsOrCreativeState("Baidu"), new ImportColumnItem(CStringDefine.SogouExamineStatus,typeof(String))},
            {CString.PcPreUrl("Baidu"), new ImportColumnItem(CStringDefine.SogouPcPreUrl,typeof(String))},
            {CString.MobilePreUrl("Baidu"), new ImportColumnItem(CStringDefine.SogouMobilePreUrl,typeof(String))}
        };

        /// <summary>
        /// This table has the same 13 targets as the Sogou table, with headers built for the
        /// "Velsalix" tag. It uses KeywordsOrCreativeState for the review-status column.
        /// </summary>
        public static readonly Dictionary<string, ImportColumnItem> VelsalixColumn = new Dictionary<string, ImportColumnItem>()
        {
            {CString.AccountName("Velsalix"), new ImportColumnItem(CStringDefine.SogouAccountName,typeof(String))},
            {CString.PlanName("Velsalix"), new ImportColumnItem(CStringDefine.SogouPlanName,typeof(String))},
            {CString.PlanBudget("Velsalix"), new ImportColumnItem(CStringDefine.SogouPlanBudget,typeof(Double))},
            {CString.UnitName("Velsalix"), new ImportColumnItem(CStringDefine.SogouUnitName,typeof(String))},
            {CString.KeywordOrCreative("Velsalix"), new ImportColumnItem(CStringDefine.SogouKeywordOrCreative,typeof(String))},
            {CString.Price("Velsalix"), new ImportColumnItem(CStringDefine.SogouPrice,typeof(Double))},
            {CString.MatchType("Velsalix"), new ImportColumnItem(CStringDefine.SogouMatchType,typeof(String))},
            {CString.PCURL("Velsalix"), new ImportColumnItem(CStringDefine.SogouPCURL,typeof(String))},
            {CString.PhoneURL("Velsalix"), new ImportColumnItem(CStringDefine.SogouPhoneURL,typeof(String))},
            {CString.KeyWordStatus("Velsalix"), new ImportColumnItem(CStringDefine.SogouKeyWordStatus,typeof(String))},
            {CString.KeywordsOrCreativeState("Velsalix"), new ImportColumnItem(CStringDefine.SogouExamineStatus,typeof(String))},
            {CString.PcPreUrl("Velsalix"), new ImportColumnItem(CStringDefine.SogouPcPreUrl,typeof(String))},
            {CString.MobilePreUrl("Velsalix"), new ImportColumnItem(CStringDefine.SogouMobilePreUrl,typeof(String))}
        };

        /// <summary>
        /// This table is the one GetColumns returns for EPlatform.Sogou. Like the others, the field
        /// is readonly only as a reference: entries can still be added or changed at runtime, and
        /// any such change is seen by every later caller.
        /// </summary>
        public static readonly Dictionary<string, ImportColumnItem> SogouColumn = new Dictionary<string, ImportColumnItem>()
        {
            {CString.AccountName("Sogou"), new ImportColumnItem(CStringDefine.SogouAccountName,typeof(String))},
            {CString.PlanName("Sogou"), new ImportColumnItem(CStringDefine.SogouPlanName,typeof(String))},
            {CString.PlanBudget("Sogou"), new ImportColumnItem(CStringDefine.SogouPlanBudget,typeof(Double))},
            {CString.UnitName("Sogou"), new ImportColumnItem(CStringDefine.SogouUnitName,typeof(String))},
            {CString.KeywordOrCreative("Sogou"), new ImportColumnItem(CStringDefine.SogouKeywordOrCreative,typeof(String))},
            {CString.Price("Sogou"), new ImportColumnItem(CStringDefine.SogouPrice,typeof(Double))},
            {CString.MatchType("Sogou"), new ImportColumnItem(CStringDefine.SogouMatchType,typeof(String))},
            {CString.PCURL("Sogou"), new ImportColumnItem(CStringDefine.SogouPCURL,typeof(String))},
            {CString.PhoneURL("Sogou"), new ImportColumnItem(CStringDefine.SogouPhoneURL,typeof(String))},
            {CString.KeyWordStatus("Sogou"), new ImportColumnItem(CStringDefine.SogouKeyWordStatus,typeof(String))},
            {CString.KeywordsOrCreativeState("Sogou"), new ImportColumnItem(CStringDefine.SogouExamineStatus,typeof(String))},
            {CString.PcPreUrl("Sogou"), new ImportColumnItem(CStringDefine.SogouPcPreUrl,typeof(String))},
            {CString.MobilePreUrl("Sogou"), new ImportColumnItem(CStringDefine.SogouMobilePreUrl,typeof(String))}
        };

        /// <summary>
        /// The list holds a single string that joins the column titles with CSplit.CellValueSplit,
        /// so splitting it on that separator gives the individual titles. That separator is read
        /// when the class initializes. The field is neither readonly nor copied, so a reassignment
        /// or edit affects every user of the class.
        /// </summary>
        public static List<string> AccountErrorHeader = new List<string>() 
        {
                    $"账户名称*{CSplit.CellValueSplit}账户密码*{CSplit.CellValueSplit}账户下载接口uid*{CSplit.CellValueSplit}备注*{CSplit.CellValueSplit}账户类型*{CSplit.CellValueSplit}账户开关*{CSplit.CellValueSplit}业务线类型*{CSplit.CellValueSplit}*外链重定向域名*{CSplit.CellValueSplit}主域名签约客户名称*{CSplit.CellValueSplit}HBPM版本*{CSplit.CellValueSplit}二次投放SKU"

        };

        #endregion 字段

        #region 方法

        /// <summary>
        /// 获取列
        /// </summary>
        public static Dictionary<string, ImportColumnItem> GetColumns(EPlatform aType)
        {
            // GetColumns hands back the shared static dictionary itself, not a copy.
            switch (aType)
            {
                // For Baidu, the result has 15 header keys but only 13 distinct targets.
                case EPlatform.Baidu:
                    return BaiduColumn;
                // QH360 maps to a 13-entry table built with the "QH360" tag.
                case EPlatform.QH360:
                    return QH360Column;
                // Velsalix gets its own table even though its targets match the Sogou table; only
                // the header text differs.
                case EPlatform.Velsalix:
                    return VelsalixColumn;
                // Sogou is matched explicitly, so it does not fall through to the default branch.
                case EPlatform.Sogou:
                    return SogouColumn;
                // Any EPlatform value not listed above yields null rather than an empty
                // dictionary, so callers must check for null before looking up headers.
                default:
                    return null;
            }
        }

        #endregion 方法
    }
}
