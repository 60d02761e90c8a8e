using System.Collections.Generic;
using System.Linq;

namespace QuaveNor
{
    /// <summary>
    /// The form the Baidu feed client (013) calls: a code that may be unset. An unset code has no
    /// description and gives an empty string, as an unknown code does.
    /// </summary>
    public partial class BaiduFeedEnumManager
    {
        // A choice: the stored unlimited targeting list, as the 013 life-stage and target-package popups read it.
        public const string DEFAULT_UNLIMITED = "[0]";

        /// <summary>
        /// 通过Code去描述名（可空）
        /// </summary>
        public static string GetDescByCode(BaiduFeedEnum aType, int? Code)
        {
            return Code.HasValue ? GetDescByCode(aType, Code.Value) : string.Empty;
        }

        /// <summary>
        /// A list of codes, as 013 GroupOcpcControl asks for the deep goals: the first code's item that the
        /// type's table holds; null when none does.
        /// </summary>
        public static BaiduFeedEnumModel GetItemByCode(BaiduFeedEnum aType, int[] Codes)
        {
            return Codes?.Select(c => GetItemByCode(aType, c)).FirstOrDefault(m => m != null);
        }

        /// <summary>
        /// A list of codes, as the 013 grid rows call it: their descriptions joined by the
        /// separator; no list gives an empty string.
        /// </summary>
        public static string GetDescByCode(BaiduFeedEnum aType, int[] Codes, string separator)
        {
            return Codes == null ? string.Empty : string.Join(separator, Codes.Select(c => GetDescByCode(aType, c)));
        }

        public static string GetDescByCode(BaiduFeedClassifyEnum aType, int[] Codes, string separator)
        {
            return Codes == null ? string.Empty : string.Join(separator, Codes.Select(c => GetDescByCode(aType, c)));
        }

        /// <summary>
        /// A classify code: the article category is read from BaiduFeedClassifyManager's table; a
        /// classify with no table here gives an empty string, as an unknown code does.
        /// </summary>
        public static string GetDescByCode(BaiduFeedClassifyEnum aType, int? Code)
        {
            if (!Code.HasValue)
            {
                return string.Empty;
            }
            return aType == BaiduFeedClassifyEnum.ArticleCategoryV1 ? BaiduFeedClassifyManager.GetArticleByID(Code.Value) : string.Empty;
        }

        /// <summary>
        /// 013 PlanCreatecontrol: the budget price types but the given one, as the items text of its
        /// bid editor (a JSON list of key and name); no table gives an empty list.
        /// </summary>
        public static string GetDescByCodeExceptBudgetPrice(int? Code)
        {
            var items = (GetSource(BaiduFeedEnum.BudgetPrice) ?? new List<BaiduFeedEnumModel>())
                .Where(m => m.code != Code).Select(m => new { key = m.code.ToString(), name = m.name });
            return Newtonsoft.Json.JsonConvert.SerializeObject(items);
        }

        /// <summary>
        /// A classify tree as 013's targeting modules read it (id to item): the article, app and interest
        /// tables that BaiduFeedClassifyManager holds; a classify with no table gives an empty tree.
        /// </summary>
        public static Dictionary<int, ClassifyItem> GetSource(BaiduFeedClassifyEnum aType)
        {
            Dictionary<int, ClassifyItem> table = null;
            switch (aType)
            {
                case BaiduFeedClassifyEnum.ArticleCategoryV1: table = BaiduFeedClassifyManager.AllArticle; break;
                case BaiduFeedClassifyEnum.AppType: table = BaiduFeedClassifyManager.AllAppClassify; break;
                case BaiduFeedClassifyEnum.Interest: table = BaiduFeedClassifyManager.AllNewInterests; break;
            }
            return table ?? new Dictionary<int, ClassifyItem>();
        }

        /// <summary>
        /// GetSource for the audience tables that BaiduFeedClassifyManager holds; any other gives null.
        /// </summary>
        private static List<BaiduFeedEnumModel> ClassifySource(BaiduFeedEnum aType)
        {
            Dictionary<int, string> table = null;
            switch (aType)
            {
                case BaiduFeedEnum.Age: table = BaiduFeedClassifyManager.AgeIdToDesc; break;
                case BaiduFeedEnum.Sex: table = BaiduFeedClassifyManager.GenderIdToDesc; break;
                case BaiduFeedEnum.Education: table = BaiduFeedClassifyManager.EduIdToDesc; break;
                case BaiduFeedEnum.Device: table = BaiduFeedClassifyManager.OsIdToDesc; break;
                case BaiduFeedEnum.Net: table = BaiduFeedClassifyManager.NetIdToDesc; break;
                case BaiduFeedEnum.AndroidVersion: table = BaiduFeedClassifyManager.AndroidVersionIdToDesc; break;
                case BaiduFeedEnum.IosVersion: table = BaiduFeedClassifyManager.IOSVersionIdToDesc; break;
                case BaiduFeedEnum.LifeStage: table = BaiduFeedClassifyManager.LifeStageIdToDesc; break;
                case BaiduFeedEnum.Intention: table = BaiduFeedClassifyManager.IntentIntensionIdToDesc; break;
                case BaiduFeedEnum.KeywordExt: table = BaiduFeedClassifyManager.KeywordsExtendIdToDesc; break;
                case BaiduFeedEnum.UserActionType: table = BaiduFeedClassifyManager.UserActionTypeIdToDesc; break;
                case BaiduFeedEnum.IndustryCategory: table = BaiduFeedClassifyManager.AllMedia?.ToDictionary(kv => kv.Key, kv => kv.Value.desc); break;
            }
            return table?.Select(kv => new BaiduFeedEnumModel { code = kv.Key, name = kv.Value }).ToList();
        }
    
        /// <summary>
        /// The table as name to code (the reverse of the code lookups), the form 013 CommonFilterHelper
        /// builds its filters from; null where GetSource has no table. Hands on to GetSource.
        /// </summary>
        public static Dictionary<string, int> GetSourceRe(BaiduFeedEnum aType)
        {
            var source = GetSource(aType);
            if (source == null)
            {
                return null;
            }
            var result = new Dictionary<string, int>();
            foreach (var item in source)
            {
                result[item.name] = item.code;
            }
            return result;
        }
    }

    /// <summary>
    /// The names 013 AccountControl reads an entry by: Key its code, Value its name.
    /// </summary>
    public partial class BaiduFeedEnumModel
    {
        public int Key => code;

        public string Value => name;
    }
}
