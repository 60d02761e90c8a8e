using System;
using System.Collections.Generic;

namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// 广告组 as the program holds it (read from the platform, or built from a GroupEdit). Every member may be null: null means "not set".
    /// </summary>
    [Serializable]
    public class GroupInfo
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long? AccountId { get; set; }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long? PlanId { get; set; }

        /// <summary>
        /// 广告组ID
        /// </summary>
        public long? GroupId { get; set; }

        /// <summary>
        /// 广告组名称
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public EGroupStatus? Status { get; set; }

        /// <summary>
        /// 是否暂停
        /// </summary>
        public bool? Pause { get; set; }

        /// <summary>
        /// 创建渠道
        /// </summary>
        public int? CreateChannel { get; set; }

        /// <summary>
        /// 审核拒绝理由
        /// </summary>
        public string ReviewDetail { get; set; }

        /// <summary>
        /// 出价类型
        /// </summary>
        public int? BidType { get; set; }

        /// <summary>
        /// 出价(元)
        /// </summary>
        public double? Bid { get; set; }

        /// <summary>
        /// OCPC出价(元)
        /// </summary>
        public double? CpaBid { get; set; }

        /// <summary>
        /// 优化目标
        /// </summary>
        public int? OcpxActionType { get; set; }

        /// <summary>
        /// 深度转化目标
        /// </summary>
        public int? DeepConversionType { get; set; }

        /// <summary>
        /// 深度转化出价(元)
        /// </summary>
        public double? DeepConversionBid { get; set; }

        /// <summary>
        /// 日预算(元)
        /// </summary>
        public double? DayBudget { get; set; }

        /// <summary>
        /// 分日预算(元)
        /// </summary>
        public double[] DayBudgetSchedule { get; set; }

        /// <summary>
        /// 投放方式
        /// </summary>
        public int? Speed { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? BeginTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// 投放时段
        /// </summary>
        public QuaveNor.Model.PlanSchedule Schedule { get; set; }

        /// <summary>
        /// 投放时段(24*7位)
        /// </summary>
        public string ScheduleTime { get; set; }

        /// <summary>
        /// 资源位置
        /// </summary>
        public int[] SceneId { get; set; }

        /// <summary>
        /// 创意展现方式
        /// </summary>
        public int? ShowMode { get; set; }

        /// <summary>
        /// 创意制作方式
        /// </summary>
        public int? UnitType { get; set; }

        /// <summary>
        /// 转化目标ID
        /// </summary>
        public int? ConvertId { get; set; }

        /// <summary>
        /// 优先从应用商店下载
        /// </summary>
        public int? UseAppMarket { get; set; }

        /// <summary>
        /// 应用商店列表
        /// </summary>
        public string[] AppStore { get; set; }

        /// <summary>
        /// 链接类型
        /// </summary>
        public int? UrlType { get; set; }

        /// <summary>
        /// 落地页类型
        /// </summary>
        public int? WebUriType { get; set; }

        /// <summary>
        /// 落地页链接
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 应用ID
        /// </summary>
        public long? AppId { get; set; }

        /// <summary>
        /// 应用图标
        /// </summary>
        public string AppIconUrl { get; set; }

        /// <summary>
        /// 应用信息
        /// </summary>
        public DiverseData DiverseData { get; set; }

        /// <summary>
        /// 定向
        /// </summary>
        public Target Target { get; set; }

        /// <summary>
        /// 游戏礼包码
        /// </summary>
        public GiftData GiftData { get; set; }

        /// <summary>
        /// 智能出价
        /// </summary>
        public int? SmartBid { get; set; }

        /// <summary>
        /// 付费ROI系数
        /// </summary>
        public double? RoiRatio { get; set; }

        /// <summary>
        /// 预约广告
        /// </summary>
        public int? SiteType { get; set; }

        /// <summary>
        /// 视频落地页
        /// </summary>
        public bool? VideoLandingPage { get; set; }

        /// <summary>
        /// 智能定向
        /// </summary>
        public bool? AutoTarget { get; set; }

        /// <summary>
        /// 智能封面
        /// </summary>
        public bool? SmartCover { get; set; }

        /// <summary>
        /// 素材挖掘
        /// </summary>
        public bool? AssetMining { get; set; }

        /// <summary>
        /// 定向模板ID
        /// </summary>
        public long? TemplateId { get; set; }

        /// <summary>
        /// 调起链接
        /// </summary>
        public string SchemaUri { get; set; }

        /// <summary>
        /// 行为意向智能扩展
        /// </summary>
        public bool? IntentionTarget { get; set; }

        /// <summary>
        /// 落地页组
        /// </summary>
        public PageGroupDetail PageGroupDetail { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 自动生成视频
        /// </summary>
        public bool? AutoCreatePhoto { get; set; }
    }
}
