namespace QuaveNor.Contracts
{
	using System;
using QuaveNor;
using QuaveNor.Model;

/// <summary>
    /// 	计划信息模型约定
    /// </summary>
    interface IPlanInfo
    {
        /// <summary>
        /// Every member is nullable or an array, so null means the field is not set in the request
        /// and the platform keeps its current value.
        /// </summary>
        long? PlanId { get; }
        string PlanName { get; }
        bool? Pause { get; }
        int? Status { get; }
        double? Budget { get; }
        /// <summary>
        /// Region, negative words, schedule and offline times are whole lists; an empty array
        /// differs from null, which leaves the list untouched.
        /// </summary>
        int[] RegionTarget { get; }
        string[] NegativeWords { get; }
        PlanSchedule[] Schedule { get; }
        /// <summary>
        /// Price ratios are multipliers applied to keyword bids, kept as double and nullable so an
        /// edit can skip them.
        /// </summary>
        double? PriceRatio { get; }
        string[] ExactNegativeWords { get; }
        string[] ExcludeIp { get; }
        OfflineTimeType[] BudgetOfflineTime { get; }
        int? ShowProb { get; }
        int? Device { get; }
        double? PcPriceRatio { get; }
        bool? RmktStatus { get; }
        int? CampaignType { get; }
        /// <summary>
        /// 动态创意
        /// </summary>
        bool? IsDynamicCreative { get; }
        /// <summary>
        /// 动态电话
        /// </summary>
		bool? IsDynamicTagSublink { get; }
        /// <summary>
        /// 动态物料标题
        /// </summary>
		bool? IsDynamicTitle { get; }
        /// <summary>
        /// 动态热搜创意
        /// </summary>
		bool? IsDynamicHotRedirect { get; }
        /// <summary>
        /// 	动态创意排除列表字符串化	
        /// </summary>
		string DynCreativeExclusion { get; }
        /// <summary>
        /// 再营销价格比例
        /// </summary>
		double? RmktPriceRatio { get; }
        /// <summary>
        /// 	偏向, 0-默认, 1-排除 (在投放预期没有达到预期的时候，才会启用该条件)
        /// </summary>
		int? BidPrefer { get; }
        /// <summary>
        /// 参加联盟
        /// </summary>
		string JoinUnion { get; }
        /// <summary>
        /// 联盟出价
        /// </summary>
		double? UnionPrice { get; }
        /// <summary>
        /// 计划请求类型
        /// </summary>
        OptType Opt { get; }
        /// <summary>
        /// 搜索意图开关
        /// </summary>
        bool? SearchIntention { get; }
        /// <summary>
        /// 计划开始日期
        /// </summary>
        DateTime? StartDate { get; }
        /// <summary>
        /// 计划结束日期
        /// </summary>
        DateTime? EndDate { get; }
        /// <summary>
        /// 是否开启手机定位配置
        /// </summary>
        int? IsPrecise { get; }
        /// <summary>
        /// 附加广告类型
        /// </summary>
        string[] ExtendAdType { get; }
    }
}
