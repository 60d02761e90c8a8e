
/*
 * Maps the header cells of downloaded keyword and idea files to column positions, then turns each
 * split data row into a model object. GetKeywordIndex and GetIdeaIndex are called with a header's
 * text and its position i, and store i in the matching field of a KeywordIndex or IdeaIndex.
 * Headers not listed are ignored, and a repeated header overwrites the earlier position. With the
 * index filled, GetKeywordInfo and GetIdeaInfo pass a row's cells and that index to an adapter
 * whose ToModel builds the object.
 */
using Prilarix.Data;
using System.IO;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
    public partial class Download : BasicApiBaidu, IDownload
    {
        /// <summary>
        /// 根据key获取关键字对象
        /// </summary>
        /// <param name="key"></param>
        /// <param name="i"></param>
        /// <param name="ind"></param>
        private void GetKeywordIndex(string key, int i, KeywordIndex ind)
        {
            // Matching is exact and case-sensitive, so a header with extra spaces or other
            // punctuation matches nothing and leaves ind unchanged.
            switch (key)
            {
                case "账户": ind.Account = i; break;
                case "推广计划": ind.Plan = i; break;
                case "推广组": ind.Group = i; break;
                case "关键词": ind.Keyword = i; break;
                case "搜索匹配类型": ind.MatchType = i; break;
                case "搜索价格": ind.SearchPrice = i; break;
                // These labels contain full-width parentheses and trailing text, so a file header
                // must reproduce them character for character to be recognised.
                case "是否删除（1删 2不删）": ind.IsDelete = i; break;
                // This status label ends in "ROG", unlike the idea status label, so keyword and
                // idea headers cannot share one status column name.
                case "推广状态（1推 2不推）ROG": ind.Status = i; break;
                case "计划修改": ind.PlanModify = i; break;
                case "组修改": ind.GroupModify = i; break;
                case "关键词修改": ind.KeywordModify = i; break;
                case "结果": ind.Result = i; break;
                case "re_id": ind.ReId = i; break;
                case "备注": ind.Remark = i; break;
                case "一级网址": ind.Url = i; break;
                case "最大时段溢价": ind.MaxScheduleRatio = i; break;
                case "最大地域溢价": ind.MaxRegionRatio = i; break;
                case "出价系数": ind.BidRatio = i; break;
                case "页面": ind.Page = i; break;
                case "创意标题": ind.Title = i; break;
                case "出价":
                    ind.Bid = i;
                    break;
                case "是否未开发":
                    ind.IsUndeveloped = i;
                    break;
                case "是否新词":
                    ind.IsNew = i;
                    break;
                case "推广计划预算":
                    ind.PlanBudget = i;
                    break;
            }
        }
        /// <summary>
        /// 关键字转对象
        /// </summary>
        /// <param name="aline"></param>
        /// <param name="arry"></param>
        /// <param name="ind"></param>
        /// <returns></returns>
        private KeywordInfo GetKeywordInfo(int aline, string[] arry, KeywordIndex ind)
        {
            // The adapter receives only the cells and the index, so the index should be filled
            // from the header row before any data row is converted here.
            AdapterKeywordFile adapterFile = new AdapterKeywordFile(arry, ind);
            return adapterFile.ToModel();
        }
        /// <summary>
        /// 根据key获取创意对象
        /// </summary>
        /// <param name="key"></param>
        /// <param name="i"></param>
        /// <param name="ind"></param>
        private void GetIdeaIndex(string key, int i, IdeaIndex ind)
        {
            // Several labels match those in GetKeywordIndex, but the positions go into a separate
            // IdeaIndex, so the two file layouts are tracked independently.
            switch (key)
            {
                case "账户": ind.Account = i; break;
                case "推广计划": ind.Plan = i; break;
                case "推广组": ind.Group = i; break;
                case "推广方式（1推 2不推）":
                    ind.PromotionMode = i;
                    break;
                case "是否删除（1删 2不删）":
                    ind.IsDelete = i;
                    break;
                case "关键词":
                    ind.Keyword = i;
                    break;
                case "搜索匹配类型":
                    ind.MatchType = i;
                    break;
                case "一级网址":
                    ind.Url = i;
                    break;
                case "二级网址":
                    ind.SecondUrl = i;
                    break;
                case "移动URL":
                    ind.MobileUrl = i;
                    break;
                case "创意标题":
                    ind.Title = i;
                    break;
                case "描述1":
                    ind.Description1 = i;
                    break;
                case "描述2":
                    ind.Description2 = i;
                    break;
                // Only this exact label, without the suffix used for keywords, sets Status in an
                // idea file.
                case "推广状态（1推 2不推）":
                    ind.Status = i;
                    break;
                case "创意修改":
                    ind.IdeaModify = i;
                    break;

            }
        }
        /// <summary>
        /// 创意行转对象
        /// </summary>
        /// <param name="aline"></param>
        /// <param name="arry"></param>
        /// <param name="ind"></param>
        /// <returns></returns>
        private IdeaInfo GetIdeaInfo(int aline, string[] arry, IdeaIndex ind)
        {
            // A new adapter is built for each row, and this method returns whatever its ToModel
            // produces.
            AdapterIdeaFile adapterFile = new AdapterIdeaFile(arry, ind);
            return adapterFile.ToModel();
        }
    }
}
