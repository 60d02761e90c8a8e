/*
 * Holds the settings of one hosted project as a plain property bag with no logic. Most scalars are
 * nullable, so an unset value stays null instead of reading as zero or false. SiteId and
 * WebUriType are the exceptions: they start at 0 instead of null. Nested arrays and objects carry
 * the photo, fiction, naming and targeting details.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// Nothing here checks values or links fields together, so any rule between them, such as a bid
    /// against the budget or a begin time against an end time, has to be kept by callers.
    /// </summary>
    public class HostingProjectInfo
    {
        public Nullable<Int64> AccountId { get; set; }
        //预算项目ID
        public Nullable<Int64> ProjectId { get; set; }
        public string ProjectName { get; set; }
        /// <summary>
        /// HostingScene holds a single number while SceneIds holds a list, and the class does not
        /// keep the two consistent.
        /// </summary>
        public Nullable<Int32> HostingScene { get; set; }
        public int[] SceneIds { get; set; }
        // 计划状态 : false（开启）true（暂停）
        public Nullable<bool> Pause { get; set; }
        // 计划ID
        public Nullable<Int64> PlanId { get; set; }
        public Nullable<Int32> PlanType { get; set; }
        /// <summary>
        /// app应用id
        /// </summary>
        public Nullable<Int64> AppId { get; set; }
        // 跳转链接
        public string WebUri { get; set; }
        // 是否优先应用市场跳转
        public Nullable<Boolean> UseAppMarket { get; set; }
        // 应用市场列表
        public string[] AppStore { get; set; }
        // 创意标签
        public int[] StickerStyles { get; set; }
        //创意文案
        public string[] CoverSlogans { get; set; }
        // 底bar创意文案
        public string ActionBar { get; set; }
        // 可选文案列表
        public string[] Captions { get; set; }
        public string ClickUrl { get; set; }
        public string ActionbarClickUrl { get; set; }
        public Nullable<Boolean> AutoCreatePhoto { get; set; }
        /// <summary>
        /// Both times are nullable and set independently, and nothing enforces that BeginTime comes
        /// before EndTime.
        /// </summary>
        public Nullable<DateTime> BeginTime { get; set; }
        public Nullable<DateTime> EndTime { get; set; }
        // 日程（默认为空为全时段）
        public List<List<int>> Schedule { get; set; }

        /// <summary>
        /// 日预算
        /// </summary>
        public Nullable<double> DayBudget { get; set; }
        // 优化目标
        public Nullable<Int32> OcpxActionType { get; set; }
        public Nullable<double> CpaBid { get; set; }
        // 深度转化目标
        public Nullable<Int32> DeepConversionType { get; set; }
        /// <summary>
        /// 深度转化出价
        /// </summary>
        public Nullable<double> DeepConversionBid { get; set; }
        // site_id
        public Nullable<Int64> SiteId { get; set; } = 0;
        // 生成智能封面
        public Nullable<bool> SmartCover { get; set; }
        // ROI系数出价系数
        public Nullable<double> RoiRatio { get; set; }
        public Nullable<Int64> ConsultId { get; set; }
        // 商品id
        public Nullable<Int64> MerchandiseId { get; set; }
        // 商品类型
        public Nullable<Int32> MerchandiseType { get; set; }
        public Nullable<Boolean> AssetMining { get; set; }
        // 书籍id
        public Nullable<Int64> FictionId { get; set; }
        // 跳转链接类型
        public Nullable<Int32> WebUriType { get; set; } = 0;
        // 定向
        public AdDspTarget Target { get; set; }

        /// <summary>
        /// FictionInfos, PhotoInfos and PhotoList start as null rather than empty arrays, so code
        /// that reads them must check for null before iterating.
        /// </summary>
        public FictionInfos[] FictionInfos { get; set; }

        public PhotoInfos[] PhotoInfos { get; set; }

        /// <summary>
        /// NameRule, like Target, is a nested object reference that stays null until it is
        /// assigned.
        /// </summary>
        public NameRule NameRule { get; set; }
        /// <summary>
        /// 视频信息列表
        /// </summary>
        public PhotoList[] PhotoList { get; set; }

    }
}
