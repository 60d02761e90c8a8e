using Prilarix.Editor.BaiduSEM.Common;

namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// 方案实体类(与SDK不一样的)
    /// </summary>
    public class MPlan
    {
        /// <summary>
        /// 网页+移动
        /// </summary>
        public EJoinUnion? JoinUnion { get; set; }
     
        /// <summary>
        /// 计划名
        /// </summary>
        public string PlanName { get; set; }

        /// <summary>
        /// 预算
        /// </summary>
        public double PlanBudget { get; set; }

        /// <summary>
        /// 否定关键词
        /// </summary>
        public string NegativeWords { get; set; }

        /// <summary>
        /// 否定关键词个数
        /// </summary>
        public int NegativeCount { get; set; }
        
        /// <summary>
        /// 精准否定关键词 
        /// </summary>
        public string ExactNegativeWords { get; set; }

        /// <summary>
        /// 精准否定关键词个数
        /// </summary>
        public int ExactNegatieCount { get; set; }

        /// <summary>
        /// 投放日程
        /// </summary>
        public string Schedule { get; set; }

        /// <summary>
        /// 投放区域,地区名称可以到各级省、市名称（与region对应）
        /// </summary>
        public string Region { get; set; }

        /// <summary>
        /// 地区外投放：0 不在该城市投放【默认】,1 扩展到地域相关的省市投放【推荐】,2 扩展到全国投放
        /// </summary>
        public int RegionType { get; set; }

        /// <summary>
        /// 展现方式 0--优选推广地域 1--轮播均匀投放 2--优先流畅投放
        /// </summary>
        public EShowProb ShowProb { get; set; }

        /// <summary>
        /// 是否暂停 
        /// 0--启用
        /// 1--暂停
        /// </summary>
        public EPause Pause { get; set; }

        /// <summary>
        /// 出价偏好（原名low_price）
        /// 是否为最低价投放 
        /// 0--否 1--开启
        /// </summary>
        public EBidPrefer BidPrefer { get; set; }

        /// <summary>
        /// 移动折扣
        /// 取值范围70~130
        /// </summary>
        public double PriceRatio { get; set; }

        /// <summary>
        /// 电脑折扣
        /// </summary>
        public double PcPriceRatio { get; set; }

        /// <summary>
        /// 1.泛晓流 2.搜索流量
        /// </summary>
        public EAdtype Adtype { get; set; }

        /// <summary>
        /// 标签
        /// </summary>
        public ETagType Tag { get; set; }

        /// <summary>
        /// 本地状态
        /// </summary>
        public string LocalStatus { get; set; }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long PlanId { get; set; }

        /// <summary>
        /// 区域出价系数
        /// </summary>
        public RegionPriceFactor[] regionPriceFactors { get; set; }

        /// <summary>
        /// Returns a plan whose fields match this one. Every field is a value type, a nullable enum
        /// or an immutable string except regionPriceFactors, so only that field can tie the copy to
        /// the source.
        /// </summary>
        public MPlan Copy()
        {
            // regionPriceFactors is assigned by reference, so both plans hold the same array.
            // Replacing an element, or changing a RegionPriceFactor inside it, shows up in both
            // plans. Only assigning a new array to one plan separates them. NegativeCount and
            // ExactNegatieCount are copied as stored and are not recomputed from the word strings,
            // so they match the copied words only if they matched on the source.
            return new MPlan
            {
                JoinUnion = JoinUnion,
                PlanName = PlanName,
                PlanBudget = PlanBudget,
                NegativeWords = NegativeWords,
                NegativeCount = NegativeCount,
                ExactNegativeWords = ExactNegativeWords,
                ExactNegatieCount = ExactNegatieCount,
                Schedule = Schedule,
                Region = Region,
                RegionType = RegionType,
                regionPriceFactors = regionPriceFactors,
                ShowProb = ShowProb,
                Pause = Pause,
                BidPrefer = BidPrefer,
                PriceRatio = PriceRatio,
                PcPriceRatio = PcPriceRatio,
                Adtype = Adtype,
                Tag = Tag,
                LocalStatus = LocalStatus,
                PlanId = PlanId
            };
        }
    }
}
