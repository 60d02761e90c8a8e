using QuaveNor.Toutiao;
using System;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 头条全域推广计划修改
    /// </summary>
    [Serializable]
    public class PlanTtEdit
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int? Index { get; set; }
        /// <summary>
        ///  账户ID
        /// </summary>
        public long? AccountId { get; set; }
        /// <summary>
        ///  广告组ID
        /// </summary>
        public long? GroupId { get; set; }
        /// <summary>
        /// 计划ID
        /// </summary>
        public long? PlanId { get; set; }
        /// <summary>
        /// 计划名称
        /// </summary>
        public string PlanName { get; set; }
        /// <summary>
        /// 组名称
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Operation { get; set; }
        /// <summary>
        ///  启用 / 暂停
        /// </summary>
        public EGroupPutInType? Status { get; set; }
        /// <summary>
        ///  定向方式，默认自选
        /// </summary>
        public ELaunchRange? DeliveryRange { get; set; }
        /// <summary>
        /// 版位
        /// <para>投放范围为自定义（CUSTOM）时必传 </para>
        /// </summary>
        public EFlowVideoIdeaType? UnionVideoType { get; set; }
        /// <summary>
        ///  预算类型
        /// </summary>
        public EBudgetType? BudgetMode { get; set; }
        /// <summary>
        /// 预算金额
        /// </summary>
        public double? Budget { get; set; }
        /// <summary>
        /// 广告开始时间(yyyy-MM-dd HH:mm:ss)
        /// </summary>
        public DateTime? StartTime { get; set; }
        /// <summary>
        /// 广告结束时间(yyyy-MM-dd HH:mm:ss)
        /// </summary>
        public DateTime? EndTime { get; set; }
        /// <summary>
        ///  投放时段类型
        /// </summary>
        public EGroupPutInTimeType? ScheduleType { get; set; }
        /// <summary>
        /// 投放时段,自定义时必填
        /// </summary>
        public PlanTtSchedule[] ScheduleTime { get; set; }
        /// <summary>
        ///  出价方式
        /// </summary>
        public EGroupBidType? Pricing { get; set; }
        /// <summary>
        /// 出价金额
        /// </summary>
        public double? Bid { get; set; }
        /// <summary>
        ///  目标转化成本出价，当出价方式不是目标转化成本时不能传，当出价方式为目标转化成本时必须小于预算的一半。
        /// </summary>
        public double? CpaBid { get; set; }
        /// <summary>
        /// 投放速度
        /// <para>目标转化出价不支持传入LITTLE_CLOSED投放速度  </para>
        /// </summary>
        public EGroupPutInSpeedType? FlowControlMode { get; set; }
        /// <summary>
        ///  转化目标ID
        /// </summary>
        public long? ConvertId { get; set; }
        /// <summary>
        /// 深度优化目标，不传时为非深度优化
        /// </summary>
        public EDeepOpt? DeepBidType { get; set; }
        /// <summary>
        /// 深度优化出价成本，pricing不是目标转化出价时不能传，未配置深度优化目标出价类型时不能传，配置深度优化目标出价类型时必传
        /// <para>- 当出价方式为目标转化成本时，深度优化成本最小单位是0.01元
        /// </para>
        /// </summary>
        public double? DeepCpabid { get; set; }
        /// <summary>
        ///  过滤已转化用户
        /// </summary>
        public EFilterConvUserType? HideIfConverted { get; set; }

        /// <summary>
        ///  达到此转化数隐藏落地页，转化数：如果优化目标为落地页表单提交或电话拨打，则转化数指提交表单数或拨打电话数，如果指定表单/电话转化，
        /// 则根据convert_id判断，如果指定其他行为转化目标，均为所积累转化数    Integer
        /// </summary>
        public int? HideIfExists { get; set; }

        /// <summary>
        ///当投放范围为专业版时可设置广告组出价方式，不传或者传NULL则为不启用，CLICK-优先点击，CONVERT-优先转化
        /// </summary>
        public EAutoBidType? SmartBidType { get; set; }
        /// <summary>
        ///  指标调优-CTR目标 旧
        /// </summary>
        public string AdjustCpa { get; set; }
        /// <summary>
        ///  参数索引，具体配置规则如下：group_external_action和convert_id选择其一
        /// </summary>
        public string UniqueFk { get; set; }
        /// <summary>
        ///  ROI目标
        /// </summary>
        public double? RoiGoal { get; set; }
        /// <summary>
        /// 定向包ID
        /// </summary>
        public long? AudiencePackageId { get; set; }
        /// <summary>
        /// 落地页链接
        /// </summary>
        public string OpenUrl { get; set; }
        /// <summary>
        /// 落地页链接
        /// </summary>
        public string ExternalUrl { get; set; }
        /// <summary>
        /// 抖音号，上限5个
        /// </summary>
        public List<long> AwemeFanAccounts { get; set; }
        /// <summary>
        /// 抖音号类别，上限10个
        /// </summary>
        public List<long> AwemeFanCategories { get; set; }
        /// <summary>
        /// 抖音号行为，上限10个
        /// </summary>
        public List<EBehaviors> AwemeFanBehaviors { get; set; }
        /// <summary>
        /// 下载类型
        /// </summary>
        public EDownloadType? DownloadType { get; set; }
        /// <summary>
        /// 下载链接
        /// </summary>
        public string DownloadUrl { get; set; }
        /// <summary>
        /// 推广目标
        /// </summary>
        public EGroupAppDownloadType? AppType { get; set; }
        /// <summary>
        /// ios包名，长度上限200；
        /// android包名，长度上限512；
        /// 行精推广填写安装后跳转链接，长度上限500
        /// </summary>
        public string Package { get; set; }
        /// <summary>
        ///  安卓最低版本
        /// </summary>
        public EAndroidVersion? AndroidOsv { get; set; }
        /// <summary>
        /// Ios最低版本
        /// </summary>
        public EIosVersion? IosOsv { get; set; }
        /// <summary>
        /// 平台类型，可填安卓ANDROID、ios、IOS、pc
        /// </summary>
        public List<EPlatformType> Platform { get; set; }
        /// <summary>
        /// 投放类型
        /// </summary>
        public EActionAudienceType? AppBehaviorTarget { get; set; }

        /// <summary>
        /// 应用分类
        /// </summary>
        public List<long> AppCategory { get; set; }
        /// <summary>
        /// 应用id
        /// </summary>
        public List<long> AppIds { get; set; }
        /// <summary>
        /// 应用下载方式
        /// </summary>
        public EDownloadMode? DownloadMode { get; set; }
        /// <summary>
        /// 商品目录ID
        /// </summary>
        public long? ProductPlatformId { get; set; }
        /// <summary>
        /// 类目；商品目录关联的类型
        /// </summary>
        public ECategoryType? CategoryType { get; set; }
        /// <summary>
        /// 类目Id列表
        /// </summary>
        public List<int> DpaCategories { get; set; }
        /// <summary>
        /// 商品Id列表
        /// </summary>
        public List<int> DpaProducts { get; set; }

        /// <summary>
        /// Copy carries this value, but ToInfo does not assign it, so it stays on the edit model
        /// only.
        /// </summary>
        public EDPAAdType? DpaAdtype { get; set; }
        /// <summary>
        /// 链接类型
        /// </summary>
        public EParamsType? ParamsType { get; set; }
        /// <summary>
        /// 落地页链接地址
        /// </summary>
        public List<string> DpaExternalUrls { get; set; }
        /// <summary>
        /// 商品字段类型
        /// </summary>
        public string DpaExternalUrlField { get; set; }
        /// <summary>
        /// 链接类型
        /// </summary>
        public EParamsType? DpaOpenUrlType { get; set; }
        /// <summary>
        /// 落地页链接地址
        /// </summary>
        public List<string> DpaOpenUrls { get; set; }
        /// <summary>
        /// 商品字段类型
        /// </summary>
        public string DpaOpenUrlField { get; set; }
        /// <summary>
        /// 推荐策略
        /// </summary>
        public List<DpaProductTarget> DpaProductTarget { get; set; }
        /// <summary>
        /// 推荐策略类型，1接受更多，2接受较多，3接受较少，4接受更少
        /// </summary>
        public int? DpaRecommendType { get; set; }
        /// <summary>
        /// 拓展类型，0关闭，1拓展人群
        /// </summary>
        public int? DpaLocalAudience { get; set; }
        /// <summary>
        /// 本地商家放量方式，可选的取值有：1：本地放量（拓展），投放本地时，自动过滤423地域；
        /// 4：本地放量（拓展），对于本地生活服务（423地域）定向的选择，不会进行过滤
        /// </summary>
        public int? DpaLbs { get; set; }
        /// <summary>
        /// 是否开启拓宽城市，0关闭，1开启
        /// </summary>
        public int? DpaCity { get; set; }
        /// <summary>
        /// 是否开启拓展省份，0关闭，1开启
        /// </summary>
        public int? DpaProvince { get; set; }
        /// <summary>
        /// Dpa广告落地页参数
        /// </summary>
        public string ExternalUrlParams { get; set; }
        /// <summary>
        /// 快应用地址替换字段
        /// </summary>
        public string OpenUrlParams { get; set; }
        /// <summary>
        /// 自定义受众
        /// </summary>
        public List<IncludeCustomActionsItem> IncludeCustomActions { get; set; }
        /// <summary>
        /// 去重人群设置
        /// </summary>
        public List<IncludeCustomActionsItem> ExcludeCustomActions { get; set; }
       
        /// <summary>
        /// StoreproUnit, StoreType, AdvertiserStoreIds and StoreproPackId are passed on by both
        /// Copy and ToInfo. AdvertiserStoreIds is a shared list reference in both results.
        /// </summary>
        public EPutInType? StoreproUnit { get; set; }
        public EStoreType? StoreType { get; set; }
        public List<int> AdvertiserStoreIds { get; set; }
        public int? StoreproPackId { get; set; }
        /// <summary>
        /// Copy carries this list, sharing the same instance, but ToInfo does not assign it, so it
        /// never reaches the plan-information object.
        /// </summary>
        public List<string> ExternalActions { get; set; }
       
        /// <summary>
        /// DMP广告组包含的定向人群
        /// </summary>
        public List<long> RetargetingTagsInclude { get; set; }

        // 065 ModuleCopyPlan and ModuleNewCopy carry the plan's conversion assets and track-url group type as PlanTtInfo holds them.
        public List<long> AssetIds { get; set; }

        public string TrackUrlGroupType { get; set; }

        /// <summary>
        /// DMP广告组排除的定向人群
        /// </summary>
        public List<long> RetargetingTagsExclude { get; set; }
        /// <summary>
        /// 性别。
        /// </summary>
        public EGender? Gender { get; set; }
        /// <summary>
        /// 年龄。
        /// </summary>
        public List<EAge> Age { get; set; }
        /// <summary>
        /// 网络运营商。
        /// </summary>
        public List<ECarrierType> Carrier { get; set; }
        /// <summary>
        /// 网络连接方式。
        /// </summary>
        public List<ENetType> Ac { get; set; }
        /// <summary>
        /// 机型 开启"放量"后，不支持设置品牌过滤 需要不同投放形式的品牌产品组合可参考组合表 品牌名称与品牌ID的映射关系可参考附录
        /// </summary>
        public List<EDeviceBrand> DeviceBrand { get; set; }
        /// <summary>
        /// 资讯类目定投 param 为0或者1，其中1的时候，根据此次传输的分类信息完成定投，0的时候完成放量
        /// </summary>
        public List<EArticleCategory> ArticleCategory { get; set; }
        /// <summary>
        /// 用户行为。
        /// </summary>
        public List<EFirstActive> ActivateType { get; set; }
        /// <summary>
        /// 多地域选择 不可同时不定向
        /// </summary>
        public EDistrict? District { get; set; }
        /// <summary>
        /// 多地域选择 不可同时不定向 映射关系可参考附录
        /// </summary>
        public int[] City { get; set; }
        /// <summary>
        /// 线索收集-myweb商家id
        /// </summary>
        public List<long> BusinessIds { get; set; }
        /// <summary>
        /// 高级地域类型
        /// </summary>
        public ELocationType? LocationType { get; set; }
        /// <summary>
        /// 人群号包
        /// </summary>
        public List<long> AdTagS { get; set; }
        /// <summary>
        /// 行为兴趣-兴趣标签
        /// </summary>
        public List<long> InterestTags { get; set; }
        /// <summary>
        /// 流量场景定向
        /// </summary>
        public EMediaAudience? SuperiorPopularityType { get; set; }
        /// <summary>
        /// 流量圈选包筛选
        /// </summary>
        public List<long> FlowPackage { get; set; }
        /// <summary>
        /// 流量圈选包排除筛选
        /// </summary>
        public List<long> ExcludeFlowPackage { get; set; }
        /// <summary>
        /// 手机操作系统版本
        /// </summary>
        public List<EDeviceType> DeviceType { get; set; }
        /// <summary>
        ///  关闭关联推荐 传1 （暂时只支持专业版广告组创建时，安卓1和ios3，不传或者NULL则为不启用）
        ///  枚举类型包含 全都开启，只开启用户定向转化目标，只开启系统推荐
        /// </summary>

        public int? AutoExtendEnabled { get; set; }
        /// <summary>
        /// 扩量功能打开时候，选择的扩量目标，id为当前定向支持的扩量组 具体详细可参考文档扩量目标
        /// </summary>
        public List<ECanOpenAudience> AutoExtendTargets { get; set; }
        /// <summary>
        /// 出价类型-系统推荐   param 出价类型 选择系统推荐将返回的数组进行选择赋值
        /// </summary>
        public List<int> LaunchPrice { get; set; }
        /// <summary>
        ///  行为兴趣类型
        /// </summary>

        public EActionInterestType? InterestActionMode { get; set; }
        /// <summary>
        ///  行为对象；
        /// </summary>

        public ActionItem Actions { get; set; }
        // The flat form 065 SmartAddPublishInfo sets: hands on to Actions.
        public int? ActionDays { get { return Actions?.ActionDays; } set { (Actions = Actions ?? new ActionItem()).ActionDays = value; } }
        public List<long> ActionCategories { get { return Actions?.ActionCategories; } set { (Actions = Actions ?? new ActionItem()).ActionCategories = value; } }
        public List<long> ActionWords { get { return Actions?.ActionWords; } set { (Actions = Actions ?? new ActionItem()).ActionWords = value; } }
        /// <summary>
        /// 地域版本
        /// </summary>
        public string RegionVersion { get; set; }
        /// <summary>
        /// 自定义兴趣类目定投 每个兴趣类目定向 必须派生兴趣词定向
        /// </summary>
        public List<long> InterestCategories { get; set; }
        /// <summary>
        /// 自定义兴趣词定向 特别重要 兴趣词id、原始词、映射词组成city_code*兴趣词原始词+城市*映射词+城市*映射词的映射词
        /// </summary>
        public List<long> InterestWords { get; set; }
        /// <summary>
        ///  POI定向（最多允许选择50个， 城市仅支持单选）
        /// </summary>
        public List<GeoLocationItem> Geolocation { get; set; }
        /// <summary>
        /// 抖音号粉丝数
        /// </summary>
        public List<long> AwemeFansNumbers { get; set; }
        /// <summary>
        /// 过滤异常活跃账号
        /// </summary>
        public int? FilterAwemeAbnormalActive { get; set; }
        /// <summary>
        /// 按抖音号粉丝数过滤
        /// </summary>
        public int? FilterAwemeFansCount { get; set; }
        /// <summary>
        /// 仅投放发布出品抖音号已有的兴趣
        /// </summary>
        public int? FilterOwnAwemeFans { get; set; }
        /// <summary>
        /// 快应用地址
        /// </summary>
        public string QuickAppUrl { get; set; }
        /// <summary>
        /// 创意构成类型
        /// </summary>
        public EAttachIdeaType? AdvancedCreativeType { get; set; }
        /// <summary>
        /// 小游戏封面列表
        /// </summary>
        public List<string> GamePackageThumbnailIds { get; set; }
        /// <summary>
        /// 小游戏简介
        /// </summary>
        public string GamePackageDesc { get; set; }
        /// <summary>
        /// 小游戏批量上传的批次id，用于查询【试玩代码一键生成工具】的上传进度
        /// </summary>
        public long? GamePackageBatchId { get; set; }
       
        /// <summary>
        /// 出价配置
        /// </summary>
        public List<AdUpdateBidItem> AdUpdateBidItem { get; set; }
        /// <summary>
        /// 修改时间。
        /// </summary>
        public string ModifyTime { get; set; }
        /// <summary>
        /// 库存作用 方
        ///  AUTO: 库存作用目录,
        ///  PUBLIC_INVENTORY: 常规大库存,
        ///  SCENE_INVENTORY: 场景化库存
        /// </summary>
        public EInventoryCatalog? InventoryCatalog { get; set; }

        /// <summary>
        /// 库存类型
        /// <para>取值如下： </para>
        /// <para>AWEME_PORTRAIT: 穿山甲广告，</para>
        /// <para>AWEME_LIVE: 直播feed广告，</para>
        /// <para>STICKER_AD: 贴纸广告</para>
        /// </summary>
        public List<EInventoryType> InventoryType { get; set; }
        /// <summary>
        /// 智能放量
        /// </summary>
        public ESmartInventory? SmartInventory { get; set; }
        /// <summary>
        /// 场景化库存
        /// </summary>
        public ESceneInventory? SceneInventory { get; set; }


        /// <summary>
        /// 展示监测链接
        /// </summary>
        public List<string> TrackUrl { get; set; }
        /// <summary>
        /// 下载完成监测链接
        /// </summary>
        public List<string> ActionTrackUrl { get; set; }
        /// <summary>
        /// 视频播放有效监测链接
        /// </summary>
        public List<string> VideoPlayEffectiveTrackUrl { get; set; }
        /// <summary>
        /// 视频播放完毕监测链接
        /// </summary>
        public List<string> VideoPlayDoneTrackUrl { get; set; }
        /// <summary>
        /// 视频播放监测链接
        /// </summary>
        public List<string> VideoPlayTrackUrl { get; set; }
        /// <summary>
        ///  第三方回传开关 启用 = 1停用 = 0
        /// </summary>
        public ETrackUrlSendType? TrackUrlSendType { get; set; }
        /// <summary>
        ///  第三方转化归因 1：按展示归因
        ///  2：按点击归因
        /// </summary>
        public EConvType? ExternalAction { get; set; }
        /// <summary>
        ///  深度优化第三方转化归因 1：按展示归因
        ///  2：按点击归因
        /// </summary>
        public EConvType? DeepExternalAction { get; set; }

        /// <summary>
        ///   匹配广告
        /// </summary>
        public EFeedDeliverySearch? FeedDeliverySearch { get; set; }

        /// <summary>
        ///  转化目标
        /// </summary>
        public long? AssetId { get; set; }



        /// <summary>
        /// 抖音号
        /// </summary>
        public string AwemeAccount { get; set; }

        /// <summary>
        ///  转化类型。
        /// </summary>
        public List<EActionScene> ActionScene { get; set; }

        /// <summary>
        ///  时间范围
        /// </summary>
        public EAwemeFanTimeScope? AwemeFanTimeScope { get; set; }

        /// <summary>
        ///  职业
        /// </summary>
        public List<ECareer> Career { get; set; }

        /// <summary>
        /// 筛选用户转化时间范围
        /// </summary>
        public EFilterTimeRange? ConvertedTimeDuration { get; set; }
        /// <summary>
        ///  ROI目标
        /// </summary>
        public double? LubanRoiGoal { get; set; }

        /// <summary>
        ///  智能包开关
        /// </summary>

        public EIntelligentFlowSwitch IntelligentFlowSwitch { get; set; }

        // 065 PlanControl's plan copy adds the search words of the source plan to each copy; the
        // plan screens fill them from their search-word module.
        public Prilarix.TouTiao.Client.Controls.Modules.SearchWordItem SearchWord { get; set; }

        /// <summary>
        /// 转换为计划信息
        /// </summary>
        /// <returns></returns>
        public PlanTtInfo ToInfo()
        {
            // Builds the plan-information object from the fields this edit model shares with
            // PlanTtInfo. It copies by reference in the same way as Copy, so the lists, the
            // ScheduleTime and City arrays, and Actions are the same instances on both objects.
            // Mutating one changes the other. Only the assignments listed here travel across.
            // Index, Operation, ModifyTime, DpaAdtype, ExternalActions, AdUpdateBidItem,
            // InventoryType and AwemeFanTimeScope are not passed, so whatever is set on them here
            // does not appear on the result. Code that needs one of these values after conversion
            // has to read it from this object rather than from the PlanTtInfo. The order of the
            // assignments has no effect, because each one only reads a property of this instance.
            return new PlanTtInfo
            {
                AccountId = AccountId,
                GroupId = GroupId,
                PlanId = PlanId,
                PlanName = PlanName,
                GroupName = GroupName,
                Status = Status,
                DeliveryRange = DeliveryRange,
                UnionVideoType = UnionVideoType,
                BudgetMode = BudgetMode,
                Budget = Budget,
                StartTime = StartTime,
                EndTime = EndTime,
                ScheduleType = ScheduleType,
                ScheduleTime = ScheduleTime,
                Pricing = Pricing,
                Bid = Bid,
                CpaBid = CpaBid,
                FlowControlMode = FlowControlMode,
                ConvertId = ConvertId,
                DeepBidType = DeepBidType,
                DeepCpabid = DeepCpabid,
                HideIfConverted = HideIfConverted,
                HideIfExists = HideIfExists,
                SmartBidType = SmartBidType,
                AdjustCpa = AdjustCpa,
                UniqueFk = UniqueFk,
                RoiGoal = RoiGoal,
                AudiencePackageId = AudiencePackageId,
                OpenUrl = OpenUrl,
                ExternalUrl = ExternalUrl,
                AwemeFanAccounts = AwemeFanAccounts,
                AwemeFanCategories = AwemeFanCategories,
                AwemeFanBehaviors = AwemeFanBehaviors,
                DownloadType = DownloadType,
                DownloadUrl = DownloadUrl,
                AppType = AppType,
                Package = Package,
                AndroidOsv = AndroidOsv,
                IosOsv = IosOsv,
                Platform = Platform,
                AppBehaviorTarget = AppBehaviorTarget,
                AppCategory = AppCategory,
                AppIds = AppIds,
                DownloadMode = DownloadMode,
                ProductPlatformId = ProductPlatformId,
                CategoryType = CategoryType,
                DpaCategories = DpaCategories,
                DpaProducts = DpaProducts,
                ParamsType = ParamsType,
                DpaExternalUrls = DpaExternalUrls,
                DpaExternalUrlField = DpaExternalUrlField,
                DpaOpenUrlType = DpaOpenUrlType,
                DpaOpenUrls = DpaOpenUrls,
                DpaOpenUrlField = DpaOpenUrlField,
                DpaProductTarget = DpaProductTarget,
                DpaRecommendType = DpaRecommendType,
                DpaLocalAudience = DpaLocalAudience,
                DpaLbs = DpaLbs,
                DpaCity = DpaCity,
                DpaProvince = DpaProvince,
                ExternalUrlParams = ExternalUrlParams,
                OpenUrlParams = OpenUrlParams,
                IncludeCustomActions = IncludeCustomActions,
                ExcludeCustomActions = ExcludeCustomActions,
                StoreproUnit = StoreproUnit,
                StoreType = StoreType,
                AdvertiserStoreIds = AdvertiserStoreIds,
                StoreproPackId = StoreproPackId,
                RetargetingTagsInclude = RetargetingTagsInclude,
                RetargetingTagsExclude = RetargetingTagsExclude,
                Gender = Gender,
                Age = Age,
                Carrier = Carrier,
                Ac = Ac,
                DeviceBrand = DeviceBrand,
                ArticleCategory = ArticleCategory,
                ActivateType = ActivateType,
                District = District,
                City = City,
                BusinessIds = BusinessIds,
                LocationType = LocationType,
                AdTagS = AdTagS,
                InterestTags = InterestTags,
                SuperiorPopularityType = SuperiorPopularityType,
                FlowPackage = FlowPackage,
                ExcludeFlowPackage = ExcludeFlowPackage,
                DeviceType = DeviceType,
                AutoExtendEnabled = AutoExtendEnabled,
                AutoExtendTargets = AutoExtendTargets,
                LaunchPrice = LaunchPrice,
                InterestActionMode = InterestActionMode,
                Actions = Actions,
                InterestCategories = InterestCategories,
                InterestWords = InterestWords,
                Geolocation = Geolocation,
                AwemeFansNumbers = AwemeFansNumbers,
                FilterAwemeAbnormalActive = FilterAwemeAbnormalActive,
                FilterAwemeFansCount = FilterAwemeFansCount,
                FilterOwnAwemeFans = FilterOwnAwemeFans,
                QuickAppUrl = QuickAppUrl,
                AdvancedCreativeType = AdvancedCreativeType,
                GamePackageThumbnailIds = GamePackageThumbnailIds,
                GamePackageDesc = GamePackageDesc,
                GamePackageBatchId = GamePackageBatchId,
               
                InventoryCatalog = InventoryCatalog,
                
                SmartInventory = SmartInventory,
                SceneInventory = SceneInventory,
                TrackUrl = TrackUrl,
                ActionTrackUrl = ActionTrackUrl,
                VideoPlayEffectiveTrackUrl = VideoPlayEffectiveTrackUrl,

                VideoPlayDoneTrackUrl = VideoPlayDoneTrackUrl,
                VideoPlayTrackUrl = VideoPlayTrackUrl,
                TrackUrlSendType = TrackUrlSendType,
                ExternalAction = ExternalAction,
                DeepExternalAction = DeepExternalAction,

                FeedDeliverySearch = FeedDeliverySearch,

                AssetId = AssetId,
               
                AwemeAccount = AwemeAccount,
              
                ActionScene = ActionScene,
               
                Career = Career,
               
                ConvertedTimeDuration = ConvertedTimeDuration,
              
                LubanRoiGoal = LubanRoiGoal,

                IntelligentFlowSwitch = IntelligentFlowSwitch

            };
        }


        /// <summary>
        /// 拷贝
        /// </summary>
        /// <returns></returns>
        public PlanTtEdit Copy()
        {
            // Makes a new PlanTtEdit whose properties are set one by one from this instance. It is
            // a shallow copy. Nullable value types, enums, DateTime and strings end up
            // independent. Every List, the ScheduleTime and City arrays, and the Actions object
            // are shared by reference with the source. Adding to the copy's Age list, or changing
            // an element of its ScheduleTime array, is therefore seen through the original too. A
            // caller that edits collections on one side only has to assign new instances first.
            // InventoryType and AwemeFanTimeScope are assigned too, and InventoryType is shared by
            // reference like the other lists.
            // IntelligentFlowSwitch is not nullable, so it always carries a value, and the copy
            // gets that same value. A property added to the class has to be added to this
            // initializer by hand, or copies silently lose it.
            return new PlanTtEdit
            {
                Index = Index,
                AccountId = AccountId,
                GroupId = GroupId,
                PlanId = PlanId,
                PlanName = PlanName,
                GroupName = GroupName,
                Operation = Operation,
                Status = Status,
                DeliveryRange = DeliveryRange,
                UnionVideoType = UnionVideoType,
                BudgetMode = BudgetMode,
                ModifyTime = ModifyTime,
                Budget = Budget,
                StartTime = StartTime,
                EndTime = EndTime,
                ScheduleType = ScheduleType,
                ScheduleTime = ScheduleTime,
                Pricing = Pricing,
                Bid = Bid,
                CpaBid = CpaBid,
                FlowControlMode = FlowControlMode,
                ConvertId = ConvertId,
                DeepBidType = DeepBidType,
                DeepCpabid = DeepCpabid,
                HideIfConverted = HideIfConverted,
                HideIfExists = HideIfExists,
                SmartBidType = SmartBidType,
                AdjustCpa = AdjustCpa,
                UniqueFk = UniqueFk,
                RoiGoal = RoiGoal,
                AudiencePackageId = AudiencePackageId,
                OpenUrl = OpenUrl,
                ExternalUrl = ExternalUrl,
                AwemeFanAccounts = AwemeFanAccounts,
                AwemeFanCategories = AwemeFanCategories,
                AwemeFanBehaviors = AwemeFanBehaviors,
                DownloadType = DownloadType,
                DownloadUrl = DownloadUrl,
                AppType = AppType,
                Package = Package,
                AndroidOsv = AndroidOsv,
                IosOsv = IosOsv,
                Platform = Platform,
                AppBehaviorTarget = AppBehaviorTarget,
                AppCategory = AppCategory,
                AppIds = AppIds,
                DownloadMode = DownloadMode,
                ProductPlatformId = ProductPlatformId,
                CategoryType = CategoryType,
                DpaCategories = DpaCategories,
                DpaProducts = DpaProducts,
                DpaAdtype = DpaAdtype,
                ParamsType = ParamsType,
                DpaExternalUrls = DpaExternalUrls,
                DpaExternalUrlField = DpaExternalUrlField,
                DpaOpenUrlType = DpaOpenUrlType,
                DpaOpenUrls = DpaOpenUrls,
                DpaOpenUrlField = DpaOpenUrlField,
                DpaProductTarget = DpaProductTarget,
                DpaRecommendType = DpaRecommendType,
                DpaLocalAudience = DpaLocalAudience,
                DpaLbs = DpaLbs,
                DpaCity = DpaCity,
                DpaProvince = DpaProvince,
                ExternalUrlParams = ExternalUrlParams,
                OpenUrlParams = OpenUrlParams,
                IncludeCustomActions = IncludeCustomActions,
                ExcludeCustomActions = ExcludeCustomActions,
                StoreproUnit = StoreproUnit,
                StoreType = StoreType,
                AdvertiserStoreIds = AdvertiserStoreIds,
                StoreproPackId = StoreproPackId,
                ExternalActions = ExternalActions,
                RetargetingTagsInclude = RetargetingTagsInclude,
                RetargetingTagsExclude = RetargetingTagsExclude,
                Gender = Gender,
                Age = Age,
                Carrier = Carrier,
                Ac = Ac,
                DeviceBrand = DeviceBrand,
                ArticleCategory = ArticleCategory,
                ActivateType = ActivateType,
                District = District,
                City = City,
                BusinessIds = BusinessIds,
                LocationType = LocationType,
                AdTagS = AdTagS,
                InterestTags = InterestTags,
                SuperiorPopularityType = SuperiorPopularityType,
                FlowPackage = FlowPackage,
                ExcludeFlowPackage = ExcludeFlowPackage,
                DeviceType = DeviceType,
                AutoExtendEnabled = AutoExtendEnabled,
                AutoExtendTargets = AutoExtendTargets,
                LaunchPrice = LaunchPrice,
                InterestActionMode = InterestActionMode,
                Actions = Actions,
               
                InterestCategories = InterestCategories,
                InterestWords = InterestWords,
                Geolocation = Geolocation,
                AwemeFansNumbers = AwemeFansNumbers,
                FilterAwemeAbnormalActive = FilterAwemeAbnormalActive,
                FilterAwemeFansCount = FilterAwemeFansCount,
                FilterOwnAwemeFans = FilterOwnAwemeFans,
                QuickAppUrl = QuickAppUrl,
                AdvancedCreativeType = AdvancedCreativeType,
               
                GamePackageDesc = GamePackageDesc,
                GamePackageBatchId = GamePackageBatchId,
                GamePackageThumbnailIds = GamePackageThumbnailIds,
              
                AdUpdateBidItem = AdUpdateBidItem,
                InventoryType = InventoryType,
                AwemeFanTimeScope = AwemeFanTimeScope,
             
                InventoryCatalog = InventoryCatalog,
                
                SmartInventory = SmartInventory,
               
                SceneInventory = SceneInventory,
                TrackUrl = TrackUrl,
                ActionTrackUrl = ActionTrackUrl,
                VideoPlayEffectiveTrackUrl = VideoPlayEffectiveTrackUrl,
               
                VideoPlayDoneTrackUrl = VideoPlayDoneTrackUrl,
                VideoPlayTrackUrl = VideoPlayTrackUrl,
                TrackUrlSendType = TrackUrlSendType,
                ExternalAction = ExternalAction,
                DeepExternalAction = DeepExternalAction,

                FeedDeliverySearch = FeedDeliverySearch,

                AssetId = AssetId,

                AwemeAccount = AwemeAccount,
               
                ActionScene = ActionScene,
               
                Career = Career,
              
                ConvertedTimeDuration = ConvertedTimeDuration,
               
                LubanRoiGoal = LubanRoiGoal,

                IntelligentFlowSwitch = IntelligentFlowSwitch
            };
        }
    }








}
