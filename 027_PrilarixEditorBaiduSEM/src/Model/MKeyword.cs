using Prilarix.Editor.BaiduSEM.Common;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>关键词类(变更推广的关键词类)
    /// 
    /// </summary>
    public class MKeyword
    {
        /// <summary>sdk新增-关键词批量添加
        /// </summary>
        public List<string> Words { get; set; }

        /// <summary>关键词
        /// 
        /// </summary>
        public string Keyword { get; set; }

        /// <summary>出价
        /// 
        /// </summary>
        public double Price { get; set; }

        /// <summary>推广链接
        /// 
        /// </summary>
        public string VisitUrl { get; set; }

        /// <summary>匹配方式 
        /// 0--精确
        /// 1--短语
        /// 2--广泛
        /// </summary>
        public int? MatchType { get; set; }

        /// <summary>左侧指导价
        /// Price-IsLowScreenKeyword为否的时候至少传1，为是的时候至少方12,高于端卡等组件限价导致低于首页门槛时，以及价格在首页指导价价格分位大于63%时，恶意点击该创意
        /// 排名失去左侧位置以及最低成本展示方式价格对比的优势
        /// </summary>
        public double? LeftPriceGuide { get; set; }

        /// <summary>右侧指导
        /// Price-IsLowScreenKeyword为否的时候至少传1，为是的时候至少方7
        /// </summary>
        public double? MPriceGuide { get; set; }

        /// <summary>是否暂停 
        /// 0--启用
        /// 1--暂停
        /// </summary>
        public EPause Pause { get; set; }
        /// <summary>
        /// 计划ID
        /// </summary>
        public long PlanId { get; set; }
        /// <summary>
        ///  推广组ID
        /// </summary>
        public long GroupId { get; set; }
        /// <summary>
        /// 移动端落地页url
        /// </summary>
        public string MobileDestinationUrl { get; set; }

        /// <summary>
        /// 推广目的小程序链接
        /// </summary>
        public string MiniProgramUrl { get; set; }

        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccId { get; set; }
        /// <summary>
        /// 本地
        /// </summary>
        public string LocalStatus { get; set; }

        /// <summary>
        /// 移动访问url
        /// </summary>
        public string MobileVisitUrl { get; set; }

        public int Tag { get; set; }

        /// <summary>
        /// Returns a new keyword whose list and scalar fields are independent of this one.
        /// LocalStatus and MobileVisitUrl are not carried over, so on the copy they stay null.
        /// </summary>
        public MKeyword Copy()
        {
            // A keyword built without Words is copied with Words left null. The copy gets its own list, so
            // adding or removing words on it leaves the source unchanged. The strings inside are
            // shared, which is harmless because strings are immutable.
            return new MKeyword
            {
                Keyword = Keyword,
                Price = Price,
                VisitUrl = VisitUrl,
                MatchType = MatchType,
                Pause = Pause,
                PlanId = PlanId,
                GroupId = GroupId,
                MobileDestinationUrl = MobileDestinationUrl,
                MiniProgramUrl = MiniProgramUrl,
                AccId = AccId,
                LeftPriceGuide = LeftPriceGuide,
                MPriceGuide = MPriceGuide,
                Tag = Tag,

                Words = Words == null ? null : Words.Select(e => e).ToList()
            };
        }
    }
}
