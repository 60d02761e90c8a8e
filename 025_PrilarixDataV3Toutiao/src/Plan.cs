using Prilarix.Common;

namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    ///广告计划
    /// </summary>
    public class Plan : Table
    {
        // The plan id is the row key: PlanControl's cache names no key columns and reads Key[0] as the plan id.
        public Plan() { SetPrimaryKey(new ColumnSort(PlanId)); }

        /// <summary>
        ///计划ID
        ///</summary>
        public Column PlanId { get; }
        /// <summary>
        ///重复标签
        ///</summary>
        public Column RepeatTag { get; }
        /// <summary>
        ///广告状态
        ///</summary>
        public Column Status { get; }
        /// <summary>
        ///是否暂停投放
        ///</summary>
        public Column Pause { get; }
        /// <summary>
        ///最高出价
        ///</summary>
        public Column MaxPrice { get; }
        /// <summary>
        ///竞价策略
        ///</summary>
        public Column BidType { get; }
        /// <summary>
        ///广告单次转化出价
        ///</summary>
        public Column CpaBid { get; }
        /// <summary>
        ///深度优化竞价策略
        ///</summary>
        public Column DeepBidType { get; }
        /// <summary>
        ///广告优化目标
        ///</summary>
        public Column OcpxActionType { get; }
        /// <summary>
        ///深度优化目标类型
        ///</summary>
        public Column DeepConversionType { get; }
        /// <summary>
        ///深度优化出价
        ///</summary>
        public Column DeepConversionBid { get; }
        /// <summary>
        ///开始时间
        ///</summary>
        public Column StartDate { get; }
        /// <summary>
        ///结束时间
        ///</summary>
        public Column EndDate { get; }
        /// <summary>
        ///投放时间
        ///</summary>
        public Column Schedule { get; }
        /// <summary>
        ///场景ID
        ///</summary>
        public Column SceneId { get; }
        /// <summary>
        ///订阅URL
        ///</summary>
        public Column SubscribeUrl { get; }
        /// <summary>
        ///表单ID
        ///</summary>
        public Column FormId { get; }
        /// <summary>
        ///表单位置
        ///</summary>
        public Column FormIndex { get; }
        /// <summary>
        ///应用简介
        ///</summary>
        public Column AppDesc { get; }
        /// <summary>
        ///应用介绍
        ///</summary>
        public Column AppIntroduction { get; }
        /// <summary>
        ///应用缩略图
        ///</summary>
        public Column AppThumbnails { get; }
        /// <summary>
        ///年龄段
        ///</summary>
        public Column AgesRange { get; }
        /// <summary>
        ///网络类型
        ///</summary>
        public Column Network { get; }
        /// <summary>
        ///更新时间
        ///</summary>
        public Column UpdateTime { get; }
        /// <summary>
        ///投放范围
        ///</summary>
        public Column DeliveryRange { get; }
        /// <summary>
        ///视频类型
        ///</summary>
        public Column UnionVideoType { get; }
        /// <summary>
        ///监测链接
        ///</summary>
        public Column TrackUrl { get; }
        /// <summary>
        ///转化类监测链接
        ///</summary>
        public Column ActionTrackUrl { get; }
        /// <summary>
        ///视频有效播放监测链接
        ///</summary>
        public Column VideoPlayEffectiveTrackUrl { get; }
        /// <summary>
        ///视频播放完成率监测链接
        ///</summary>
        public Column VideoPlayDoneTrackUrl { get; }
        /// <summary>
        ///视频播放监测链接
        ///</summary>
        public Column VideoPlayTrackUrl { get; }
        /// <summary>
        ///监测链接转化日志类型
        ///</summary>
        public Column TrackUrlSendType { get; }
        /// <summary>
        ///监控链接类型
        ///</summary>
        public Column TrackUrlGroupType { get; }
        /// <summary>
        ///组合监控链接id
        ///</summary>
        public Column TrackUrlGroupId { get; }
        /// <summary>
        ///预算类型
        ///</summary>
        public Column BudgetMode { get; }
        /// <summary>
        ///预算
        ///</summary>
        public Column Budget { get; }
        /// <summary>
        ///智能优化方式
        ///</summary>
        public Column SmartBidType { get; }
        /// <summary>
        ///预期转化成本
        ///</summary>
        public Column AdjustCpa { get; }
        /// <summary>
        ///预期投入产出比
        ///</summary>
        public Column RoiGoal { get; }
        /// <summary>
        ///广告修改时间
        ///</summary>
        public Column ModifyTime { get; }
        /// <summary>
        ///广告组修改时间
        ///</summary>
        public Column GroupUpdateTime { get; }
        /// <summary>
        ///广告组添加时间
        ///</summary>
        public Column GroupAddTime { get; }
        /// <summary>
        ///学习期状态
        ///</summary>
        public Column LearningPhase { get; }
        /// <summary>
        ///隐藏已安装用户
        ///</summary>
        public Column HideIfConverted { get; }
        /// <summary>
        ///隐藏正在下载用户
        ///</summary>
        public Column HideIfExists { get; }
        /// <summary>
        ///流量控制模式
        ///</summary>
        public Column FlowControlMode { get; }
        /// <summary>
        ///投放类型
        ///</summary>
        public Column InventoryType { get; }
        /// <summary>
        ///自定义版位
        ///</summary>
        public Column InventoryCatalog { get; }
        /// <summary>
        ///智能版位
        ///</summary>
        public Column SmartInventory { get; }
        /// <summary>
        ///场景性版位
        ///</summary>
        public Column SceneInventory { get; }
        /// <summary>
        ///广告类型
        ///</summary>
        public Column PromotionType { get; }
        /// <summary>
        ///抖音号
        ///</summary>
        public Column AwemeAccount { get; }
        /// <summary>
        ///转化目标列表
        ///</summary>
        public Column ExternalActions { get; }
        /// <summary>
        ///深度优化目标
        ///</summary>
        public Column DeepExternalAction { get; }
        /// <summary>
        ///上下文定向设置
        ///</summary>
        public Column FeedDeliverySearch { get; }
        /// <summary>
        ///智能放量
        ///</summary>
        public Column IntelligentFlowSwitch { get; }
        /// <summary>
        ///转化目标
        ///</summary>
        public Column ExternalAction { get; }
        /// <summary>
        ///门店ID
        ///</summary>
        public Column AdvertiserStoreIds { get; }
        /// <summary>
        ///直达链接
        ///</summary>
        public Column OpenUrl { get; }
        /// <summary>
        ///下载跳转方式
        ///</summary>
        public Column DownloadType { get; }
        /// <summary>
        ///落地页链接
        ///</summary>
        public Column ExternalUrl { get; }
        /// <summary>
        ///下载链接
        ///</summary>
        public Column DownloadUrl { get; }
        /// <summary>
        ///APP类型
        ///</summary>
        public Column AppType { get; }
        /// <summary>
        ///下载方式
        ///</summary>
        public Column DownloadMode { get; }
        /// <summary>
        ///商品库ID
        ///</summary>
        public Column ProductPlatformId { get; }
        /// <summary>
        ///新商品库ID
        ///</summary>
        public Column ProductPlatformIdNew { get; }
        /// <summary>
        ///动态创意类型
        ///</summary>
        public Column DpaAdtype { get; }
        /// <summary>
        ///动态创意落地页链接
        ///</summary>
        public Column DpaExternalUrls { get; }
        /// <summary>
        ///动态创意直达链接
        ///</summary>
        public Column DpaOpenUrls { get; }
        /// <summary>
        ///分类类型
        ///</summary>
        public Column CategoryType { get; }
        /// <summary>
        ///商品类目
        ///</summary>
        public Column DpaCategories { get; }
        /// <summary>
        ///商品
        ///</summary>
        public Column DpaProducts { get; }
        /// <summary>
        ///落地页自定义参数
        ///</summary>
        public Column ExternalUrlParams { get; }
        /// <summary>
        ///直达链接参数
        ///</summary>
        public Column OpenUrlParams { get; }
        /// <summary>
        ///产品库唯一值
        ///</summary>
        public Column UniqueFk { get; }
        /// <summary>
        ///定向包ID
        ///</summary>
        public Column TargetingPackageId { get; }
        /// <summary>
        ///定向包MD5
        ///</summary>
        public Column TargetMd5 { get; }
        /// <summary>
        ///受众匹配类型
        ///</summary>
        public Column Audience { get; }
        /// <summary>
        ///投放日期类型
        ///</summary>
        public Column ScheduleType { get; }
        /// <summary>
        ///深度优化目标出价
        ///</summary>
        public Column DeepCpabid { get; }
        /// <summary>
        ///自定义转化时长
        ///</summary>
        public Column ConvertedTimeDuration { get; }
        /// <summary>
        ///投入产出比目标
        ///</summary>
        public Column LubanRoiGoal { get; }
        /// <summary>
        ///快应用落地页
        ///</summary>
        public Column QuickAppUrl { get; }
        /// <summary>
        ///应用包名
        ///</summary>
        public Column Package { get; }
        /// <summary>
        ///按钮创意类型
        ///</summary>
        public Column AdvancedCreativeType { get; }
        /// <summary>
        ///运营分组标题
        ///</summary>
        public Column GamePackageDesc { get; }
        /// <summary>
        ///运营分组ID
        ///</summary>
        public Column GamePackageBatchId { get; }
        /// <summary>
        ///游戏头像
        ///</summary>
        public Column GamePackageThumbnailIds { get; }
        /// <summary>
        ///自定义推广目标对象
        ///</summary>
        public Column ProductId { get; }
        /// <summary>
        ///自定义推广目标ID
        ///</summary>
        public Column ProductIdNew { get; }
        /// <summary>
        ///产品库分组ID
        ///</summary>
        public Column AssetId { get; }
        /// <summary>
        ///落地页参数来源
        ///</summary>
        public Column ParamsType { get; }
        /// <summary>
        ///动态创意落地页链接字段
        ///</summary>
        public Column DpaExternalUrlField { get; }
        /// <summary>
        ///动态创意直达链接类型
        ///</summary>
        public Column DpaOpenUrlType { get; }
        /// <summary>
        ///动态创意直达链接字段
        ///</summary>
        public Column DpaOpenUrlField { get; }
        /// <summary>
        ///动态创意商品目标
        ///</summary>
        public Column DpaProductTarget { get; }
        /// <summary>
        ///动态创意本地受众
        ///</summary>
        public Column DpaLocalAudience { get; }
        /// <summary>
        ///价值优化出价模式
        ///</summary>
        public Column ValueOptimizedType { get; }
        /// <summary>
        ///价值优化开关
        ///</summary>
        public Column ValueOptimizedOpen { get; }
        /// <summary>
        ///资产ID
        ///</summary>
        public Column AssetIds { get; }
        /// <summary>
        ///动态创意 模版类型
        ///</summary>
        public Column DpaRecommendType { get; }
        /// <summary>
        ///动态创意自定义素材区域组
        ///</summary>
        public Column DpaLbs { get; }
        /// <summary>
        ///动态创意自定义素材区域-城市
        ///</summary>
        public Column DpaCity { get; }
        /// <summary>
        ///动态创意自定义素材区域-省份
        ///</summary>
        public Column DpaProvince { get; }
        /// <summary>
        ///精细化自定义工具
        ///</summary>
        public Column IncludeCustomActions { get; }
        /// <summary>
        ///精细化自定义排除工具
        ///</summary>
        public Column ExcludeCustomActions { get; }
        /// <summary>
        ///应用商店展示单元
        ///</summary>
        public Column StoreproUnit { get; }
        /// <summary>
        ///应用商店展示类型
        ///</summary>
        public Column StoreType { get; }
        /// <summary>
        ///应用商店榜单ID
        ///</summary>
        public Column StoreproPackId { get; }
        /// <summary>
        ///计费方式
        ///</summary>
        public Column PayMode { get; }
        /// <summary>
        ///出价序列
        ///</summary>
        public Column Bids { get; }
        /// <summary>
        ///转化ID
        ///</summary>
        public Column ConvertId { get; }

        // Columns that 008 DataMethods writes beside GamePackageThumbnailIds and UnionVideoType (created under these names).
        public Column GamePackageThumbnails { get; }
        public Column Speed { get; }
    }
}
