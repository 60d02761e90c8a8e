/*
 * Holds the settings and state of one Kuaishou ad group, tied to its account and plan by id, as a
 * plain property bag with no logic of its own. Almost every scalar is nullable, so a field that
 * was never set stays null rather than reading as zero or false.
 */
using EGroupStatus = QuaveNor.Feed.Kuaishou.EGroupStatus;
namespace QuaveNor.Model
{
    using System;
    using QuaveNor.Kuaishou;
    using QuaveNor.Kuaishou.Model;

    public class GroupKsInfo
    {
        /// <summary>
        /// A null id here means no id has been set. Nothing in this class links the three ids or
        /// checks them against each other.
        /// </summary>
        public System.Nullable<long> AccountId { get; set; }

        public System.Nullable<long> PlanId { get; set; }

        public System.Nullable<long> GroupId { get; set; }

        public string GroupName { get; set; }

        /// <summary>
        /// Pause is a separate property, so a group's status and its paused flag can be set
        /// independently of each other.
        /// </summary>
        public System.Nullable<EGroupStatus> Status { get; set; }

        /// <summary>
        /// true:暂停
        /// </summary>
        public System.Nullable<bool> Pause { get; set; }

        public System.Nullable<int> CreateChannel { get; set; }

        public string ReviewDetail { get; set; }

        public System.Nullable<int> BidType { get; set; }

        /// <summary>
        /// Bid, CpaBid, DeepConversionBid and DayBudget are doubles, so amounts are binary floating
        /// point and may not compare exactly after arithmetic.
        /// </summary>
        public System.Nullable<double> Bid { get; set; }

        public System.Nullable<double> CpaBid { get; set; }

        public System.Nullable<int> OcpxActionType { get; set; }

        /// <summary>
        /// 深度转化类型
        /// 0	无意向应用
        /// 1	中度意向应用
        /// 2	高意向应用
        /// 3	激活意向应用
        /// 4	无意向+高意向应用
        /// 5	应用深度优化（无意向+中度意向+高意向）
        /// 6	应用深度优化（无意向+中度意向+高意向+激活意向）
        /// 注意：仅支持 AD_ACTION_TYPE_DOWNLOAD_COMPLETE、
        /// AD_ACTION_TYPE_DOWNLOAD_CURRENT_PRECISE、
        /// AD_ACTION_TYPE_DOWNLOAD_DAY_PRECISE 的广告目的
        /// </summary>
        public System.Nullable<int> DeepConversionType { get; set; }

        public System.Nullable<double> DeepConversionBid { get; set; }

        public System.Nullable<double> DayBudget { get; set; }

        /// <summary>
        /// The array may be null or empty, and nothing here fixes how many entries it holds.
        /// </summary>
        public double[] DayBudgetSchedule { get; set; }

        public System.Nullable<int> Speed { get; set; }

        public System.Nullable<System.DateTime> BeginTime { get; set; }

        /// <summary>
        /// No check here keeps EndTime after BeginTime; both may also be null.
        /// </summary>
        public System.Nullable<System.DateTime> EndTime { get; set; }

        public PlanSchedule Schedule { get; set; }

        /// <summary>
        /// Schedule and ScheduleTime both describe timing, and nothing in this class keeps them
        /// consistent.
        /// </summary>
        public string ScheduleTime { get; set; }

        /// <summary>
        /// Holds several scene ids at once; null and empty are both possible.
        /// </summary>
        public int[] SceneId { get; set; }

        public System.Nullable<int> ShowMode { get; set; }

        public System.Nullable<int> UnitType { get; set; }

        public System.Nullable<int> ConvertId { get; set; }

        /// <summary>
        /// 不填,//不允许使用 0,//允许使用
        /// </summary>
        public System.Nullable<int> UseAppMarket { get; set; }

        /// <summary>
        /// A null array and an empty array are different values here, and callers must handle both.
        /// </summary>
        public string[] AppStore { get; set; }

        public System.Nullable<int> UrlType { get; set; }

        public System.Nullable<int> WebUriType { get; set; }

        public string Url { get; set; }

        public System.Nullable<long> AppId { get; set; }

        public string AppIconUrl { get; set; }

        public QuaveNor.Kuaishou.Model.DiverseData DiverseData { get; set; }

        public QuaveNor.Kuaishou.Model.Target Target { get; set; }

        public GiftData GiftData { get; set; }

        /// <summary>
        /// 原控制台字段为“brandExperiment”
        /// 广告智能竞价
        /// </summary>
        public System.Nullable<int> SmartBid { get; set; }

        /// <summary>
        /// 广告ROI系数
        /// </summary>
        public System.Nullable<double> RoiRatio { get; set; }

        /// <summary>
        /// 10-横版联盟 14-竖版站内 15-竖版联盟
        /// </summary>
        public System.Nullable<int> SiteType { get; set; }

        /// <summary>
        /// 推广视频跳转至落地页
        /// true--开启
        /// false--关闭
        /// </summary>
        public System.Nullable<bool> VideoLandingPage { get; set; }

        /// <summary>
        /// 广告自动定位
        /// true--开启  false--关闭
        /// </summary>
        public System.Nullable<bool> AutoTarget { get; set; }

        /// <summary>
        /// 广告封面智能优化
        /// true--开启  false--关闭
        /// </summary>
        public System.Nullable<bool> SmartCover { get; set; }

        /// <summary>
        /// 广告创意素材发掘
        /// true--开启  false--关闭
        /// </summary>
        public System.Nullable<bool> AssetMining { get; set; }

        public System.Nullable<long> TemplateId { get; set; }

        public string SchemaUri { get; set; }

        public System.Nullable<System.DateTime> CreateTime { get; set; }

        /// <summary>
        /// CreateTime and UpdateTime are only stored here; nothing in the class sets or updates
        /// them.
        /// </summary>
        public System.Nullable<System.DateTime> UpdateTime { get; set; }

        /// <summary>
        /// 是否开启自动创建视频
        /// </summary>
        public System.Nullable<bool> AutoCreatePhoto { get; set; }
    }
}
