using Prilarix.Common;

namespace QuaveNor.Toutiao
{
	/// <summary>
	/// Only the first member is pinned to 0, and every later member takes the next number in
	/// written order. Inserting or reordering a member renumbers everything after it. Member
	/// open_api keeps its lower-case name as written.
	/// </summary>
	public enum EInventoryMajorStatus
	{
		[AttachBinderData("后验数据缺失")]
		LACK_OF_POSTERIOR_DATA = 0,

		[AttachBinderData("代码bug状态")]
		INVALID_STATUS,

		[AttachBinderData("初始化失败")]
		INIT_FAILED,

		[AttachBinderData("账户日预算不足")]
		ADV_BUDGET_EXCEED,

		[AttachBinderData("鲁班多商品所有商品被关停")]
		GROUP_GOODS_CLOSE,

		[AttachBinderData("过了投放时间，投放停止")]
		OUT_OF_TIME,

		[AttachBinderData("广告组已删除")]
		CAMPAIGNED_DELETED,

		[AttachBinderData("创建广告组中")]
		CREATE_CAMPAIGN,

		[AttachBinderData("素材不足")]
		OUT_OF_CREATIVE,

		[AttachBinderData("天预算不足")]
		OUT_OF_DAILY_BUDGET,

		[AttachBinderData("关闭状态")]
		DISABLE,

		[AttachBinderData("不在投放时间段")]
		NO_SCHEDULE,

		[AttachBinderData("系统错误,并正在重试")]
		RECOVERABLE_ERROR,

		[AttachBinderData("不在当天投放时段")]
		OUT_OF_DAILY_TIME,

		[AttachBinderData("创建中")]
		CREATING,

		[AttachBinderData("系统错误")]
		SYSTEM_ERROR,

		[AttachBinderData("审核失败，投放暂停")]
		AUDIT_FAILED,

		[AttachBinderData("由外部操作")]
		CAMPAIGN_DISABLE,

		[AttachBinderData("改变托管组状态")]
		open_api,

		[AttachBinderData("投放中")]
		DELIVERY_OK
	}

	/// <summary>
	/// ENABLED is pinned to 0 and the rest follow in written order, so a new member belongs at the
	/// end if stored numbers must keep their meaning.
	/// </summary>
	public enum EInventoryMajorSysStatus
	{
		[AttachBinderData("投放中")]
		ENABLED = 0,

		[AttachBinderData("项目处于停投状态")]
		DISABLED,

		[AttachBinderData("已删除")]
		DELETED,

		[AttachBinderData("项目异常关停")]
		SYSTEM_ERROR,

		/// <summary>
		/// ^
		/// ^初始化中
		/// ^
		/// </summary>
		[AttachBinderData("初始化中")]
		INITIALIZING,

		/// <summary>
		/// ^
		/// ^创建中
		/// ^
		/// </summary>
		[AttachBinderData("创建中")]
		CREATING,

		[AttachBinderData("项目投放结束")]
		DONE,

		[AttachBinderData("初始化失败")]
		INIT_FAILED
	}

	/// <summary>
	/// GOODS and GOODS_V2 carry the same display label, so the label alone cannot tell them apart;
	/// compare the member itself.
	/// </summary>
	public enum EInventoryMajorType
	{
		[AttachBinderData("安卓应用下载")]
		ANDROID,

		[AttachBinderData("落地页")]
		EXTERNAL,

		[AttachBinderData("鲁班商品推广")]
		GOODS,

		[AttachBinderData("鲁班商品推广")]
		GOODS_V2,

		[AttachBinderData("ios应用下载")]
		IOS,

		[AttachBinderData("销售线索")]
		LINK
	}

	public enum EInventoryMajorWay
	{
		[AttachBinderData( "优先成本" )]
		CPA,

		[AttachBinderData( "优先消耗." )]
		COST,
		
		[AttachBinderData("游戏大推场景下的激进抢量模式")]
		PUSH
	}

	/// <summary>
	/// Numbers follow written order, so new placements belong at the end. INVENTORY_TEXT_LINK stays
	/// in place; removing it would renumber every later member.
	/// </summary>
	public enum EInventoryType
	{
		[AttachBinderData("头条信息流（广告投放）")]
		INVENTORY_FEED,

		[AttachBinderData("头条文章详情页（已废弃）")]
		INVENTORY_TEXT_LINK,

		[AttachBinderData("西瓜信息流（广告投放）")]
		INVENTORY_VIDEO_FEED,

		[AttachBinderData("火山信息流（广告投放）")]
		INVENTORY_HOTSOON_FEED,

		[AttachBinderData("抖音信息流（广告投放）")]
		INVENTORY_AWEME_FEED,

		[AttachBinderData("穿山甲（广告投放）")]
		INVENTORY_UNION_SLOT,

		[AttachBinderData("ohayoo精品游戏（广告投放）")]
		UNION_BOUTIQUE_GAME,

		[AttachBinderData("穿山甲开屏广告（广告投放）")]
		INVENTORY_UNION_SPLASH_SLOT,

		[AttachBinderData("搜索广告——抖音位（广告投放）")]
		INVENTORY_AWEME_SEARCH,

		[AttachBinderData("搜索广告——头条位（广告投放）")]
		INVENTORY_SEARCH,

		[AttachBinderData("通投智选（广告投放）")]
		INVENTORY_UNIVERSAL,

		[AttachBinderData("轻颜相机")]
		INVENTORY_BEAUTY,

		[AttachBinderData("皮皮虾")]
		INVENTORY_PIPIXIA,

		[AttachBinderData("懂车帝")]
		INVENTORY_AUTOMOBILE,

		[AttachBinderData("好好学习")]
		INVENTORY_STUDY,

		[AttachBinderData("faceu")]
		INVENTORY_FACE_U,

		[AttachBinderData("番茄小说")]
		INVENTORY_TOMATO_NOVEL,
		// 025 DataMethods.insertOne names the Toutiao feed placement 头条.
		头条 = INVENTORY_FEED,
		// Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
		[AttachBinderData("开屏")] 开屏 = 17,
		[AttachBinderData("应用详情页")] 应用详情页 = 18,
		[AttachBinderData("应用首页大图")] 应用首页大图 = 19,
		[AttachBinderData("应用首页Feed")] 应用首页Feed = 20,
		[AttachBinderData("应用首页banner")] 应用首页banner = 21,
		[AttachBinderData("视频片头")] 视频片头 = 22,
		[AttachBinderData("信息流")] 信息流 = 23,
		[AttachBinderData("embed_html")] embed_html = 24,
		[AttachBinderData("搜索框联想词")] 搜索框联想词 = 25,
		[AttachBinderData("暂停")] 暂停 = 26,
		[AttachBinderData("弹窗广告")] 弹窗广告 = 27,
		[AttachBinderData("切换动画")] 切换动画 = 28,
		[AttachBinderData("切换动画下方Tips")] 切换动画下方Tips = 29,
		[AttachBinderData("矩阵")] 矩阵 = 30,
		[AttachBinderData("激励视频")] 激励视频 = 31,
		[AttachBinderData("其他")] 其他 = 32,
		// 065 ModuleDeliveryType names these (numbered after the largest: a choice).
		INVENTORY_NO_LIMITATION = 33,
		INVENTORY_APP = 34,
		INVENTORY_MOMENT = 35,
		INVENTORY_UNION_APP = 36,
		INVENTORY_VIDEO = 37,
		// 065 SmartAddPublishInfo's union slot and game placements (numbered after the largest: a choice).
		UNION_SLOT = 38,
		INSTANT_GAME = 39,
		GOOD_GAME = 40,
		// 065 ModuleIdeaContent's placements: smart and Pangle under the members of that meaning
		// (aliases), the PC and app-store placements after the largest (a choice).
		[AttachBinderData("通投智选（广告投放）")]
		智能 = INVENTORY_UNIVERSAL,
		[AttachBinderData("穿山甲（广告投放）")]
		穿山甲联盟 = INVENTORY_UNION_SLOT,
		PC站内 = 41,
		PC站外 = 42,
		应用商店 = 43,
		// 065 SmartAddStrategyItem's video placement (numbered after the largest: a choice).
		AD_SHOW_TYPE_VIDEO = 44,
		// 065 ModuleIdeaContent (the older piece)'s smart placements: feed, Huoshan and Pangle under the
		// members of that meaning (aliases), live and CIBUM after the largest (a choice).
		[AttachBinderData("头条信息流（广告投放）")]
		NEWS_FEED = INVENTORY_FEED,
		[AttachBinderData("火山信息流（广告投放）")]
		HOTSOON_BROAD = INVENTORY_HOTSOON_FEED,
		[AttachBinderData("穿山甲（广告投放）")]
		AD_ALLIANCE = INVENTORY_UNION_SLOT,
		ZHIBO = 45,
		CIBUM = 46,
		// 065 PlanCreateControl's inventory choices (numbered after the largest: a choice).
		是视频动态封面广告 = 47,
		是图文 = 48,
		传统媒体 = 49,
		// 065 IdeaEditControl's WeChat placements (numbered after the largest: a choice).
		WeChatChannel = 50,
		WeChatCircleOfFriends = 51
	}

	/// <summary>
	/// Members are ordered oldest first, so numeric order matches version order. NONE is 0 and
	/// means no lower bound. There is no member for 10.0, so _10_1 directly follows _9_3
	/// numerically.
	/// </summary>
	public enum EIosVersion
	{
		[AttachBinderData("不限")] NONE,
		// 065 PlanCreateControl's name for no limit (an alias).
		[AttachBinderData("不限")] 不限 = NONE,
		[AttachBinderData("iOS 4.0及以上")] _4_0,
		[AttachBinderData("iOS 4.1及以上")] _4_1,
		[AttachBinderData("iOS 4.2及以上")] _4_2,
		[AttachBinderData("iOS 4.3及以上")] _4_3,
		[AttachBinderData("iOS 5.0及以上")] _5_0,
		[AttachBinderData("iOS 5.1及以上")] _5_1,
		[AttachBinderData("iOS 6.0及以上")] _6_0,
		[AttachBinderData("iOS 7.0及以上")] _7_0,
		[AttachBinderData("iOS 7.1及以上")] _7_1,
		[AttachBinderData("iOS 8.0及以上")] _8_0,
		[AttachBinderData("iOS 8.1及以上")] _8_1,
		[AttachBinderData("iOS 8.2及以上")] _8_2,
		[AttachBinderData("iOS 9.0及以上")] _9_0,
		[AttachBinderData("iOS 9.1及以上")] _9_1,
		[AttachBinderData("iOS 9.2及以上")] _9_2,
		[AttachBinderData("iOS 9.3及以上")] _9_3,
		[AttachBinderData("iOS 10.1及以上")] _10_1,
		[AttachBinderData("iOS 10.2及以上")] _10_2,
		[AttachBinderData("iOS 10.3及以上")] _10_3,
		[AttachBinderData("iOS 11.0及以上")] _11_0,
		[AttachBinderData("iOS 11.1及以上")] _11_1,
		[AttachBinderData("iOS 11.2及以上")] _11_2,
		[AttachBinderData("iOS 11.3及以上")] _11_3,
		[AttachBinderData("iOS 11.4及以上")] _11_4,
		[AttachBinderData("iOS 12.0及以上")] _12_0,
		[AttachBinderData("iOS 12.1及以上")] _12_1
	}

	public enum ELandingPageFlowDisType
	{
		[AttachBinderData("智能分配")]
		FLOW_DISTRIBUTION_TYPE_INTELLIGENCE,

		[AttachBinderData("平均分配")]
		FLOW_DISTRIBUTION_TYPE_AVERAGE
	}

	public enum ELandingPageGroupStatus
	{
		[AttachBinderData("可用")]
		LANDING_GROUP_STATUS_AVAILABLE,

		[AttachBinderData("不可用")]
		LANDING_GROUP_STATUS_UNAVAILABLE
	}

	public enum ELandingPageSiteEnableStatus
	{
		[AttachBinderData("启用")]
		SITE_OPT_STATUS_ENABLE,

		[AttachBinderData("禁用")]
		SITE_OPT_STATUS_DISABLE
	}

	/// <summary>
	/// UNKNOWN is first and so is 0, which makes it the value of an unset field.
	/// </summary>
	public enum ELandingPageSiteExamineStatus
	{
		[AttachBinderData("未知中间态")]
		UNKNOWN,

		[AttachBinderData("审核通过")]
		ACCEPTED,

		[AttachBinderData("审核拒绝")]
		REJECTED,

		[AttachBinderData("审核封禁")]
		BANNED,

		[AttachBinderData("审核中")]
		AUDITING,

		[AttachBinderData("待审核")]
		CREATED
	}

	public enum ELandingType
	{
		[AttachBinderData("销售线索收集")]
		LINK,

		[AttachBinderData("应用推广")]
		APP,

		[AttachBinderData("产品目录推广")]
		DPA,

		[AttachBinderData("商品推广（鲁班）")]
		GOODS,

		[AttachBinderData("门店推广")]
		STORE,

		[AttachBinderData("抖音号推广")]
		AWEME,

		[AttachBinderData("电商店铺推广")]
		SHOP,

		[AttachBinderData("快应用")]
		QUICK_APP,
		// 065 PlanCreateControl's landing types: the app and the off-site link (aliases).
		[AttachBinderData("应用推广")] 应用 = APP,
		[AttachBinderData("销售线索收集")] 站外 = LINK,
		// Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
		[AttachBinderData("应用详情页")] 应用详情页 = 8,
		[AttachBinderData("应用落地页")] 应用落地页 = 9,
		[AttachBinderData("表单页")] 表单页 = 10,
		[AttachBinderData("商品详情页")] 商品详情页 = 11,
		[AttachBinderData("微页面")] 微页面 = 12,
		[AttachBinderData("小程序")] 小程序 = 13,
		[AttachBinderData("微信扩展")] 微信扩展 = 14,
		// 065 ModuleCopyConvert: the link (website) promotion as LINK, and the native landing, numbered after
		// the largest (a choice).
		[AttachBinderData("销售线索收集")] PromotionWebsite = LINK,
		Native = 15,
		// 065 ModuleCopyPlan: the app promotion under its other name (an alias).
		[AttachBinderData("应用推广")] APP_DOWNLOAD = APP,
		// 065 ModuleNewCopy's WeChat and live landings (numbered after the largest: a choice).
		WECHAT = 16,
		LIVE = 17,
		// 065 ModuleGroupSelect: the Android app landing as APP, the applet landing as 小程序 (aliases).
		[AttachBinderData("应用推广")] Android = APP,
		[AttachBinderData("小程序")] WeChatAppletsOrThirdPartyAppletsOrATweetChat = 小程序,
		// 065 SmartAdd's mini-game and platform middle-page landings (numbered after the largest, a choice; its
		// live landing is LIVE above).
		MICRO_GAME = 18,
		平台商中间页落地Android = 19,
		平台商中间页落地IOS = 20,
		// 065 SmartAddStrategyItem's app landing pages (aliases of the platform landing pages).
		LANDING_PAGE_APP_ANDROID = 平台商中间页落地Android,
		LANDING_PAGE_APP_IOS = 平台商中间页落地IOS,
		// 065 TargetCommonControl's names for the link and app landings (aliases).
		[AttachBinderData("销售线索收集")]
		跳转落地页 = LINK,
		[AttachBinderData("应用推广")]
		应用下载 = APP,
		// 065 LaunchTarget's default (link) and application landings (aliases).
		Default = LINK,
		Application = APP,
		// 065 ModuleTargetSelect's iOS landing (numbered after the largest, a choice; its Android landing is Android above).
		IOS = 21,
		// 065 ModulePolicySelect's web landing, the one it queries for every landing but the app (an alias of LINK).
		[AttachBinderData("销售线索收集")] WAP = LINK,
		// 065 ModuleConvert's ad link as LINK (alias); its app landing numbered after the largest (a choice).
		AdLink = LINK,
		Landing = 22,
		// 065 ModuleAdConvert's website and app landings (aliases).
		WebSite = LINK,
		App = APP,
		// 065 ModuleConvertBidNew's resource-link and direct landings (numbered after the largest: a choice).
		RESOURCE_URL = 23,
		DIRECT = 24,
		// 065 BatchAddPreviewItem's landing for a batch that is not an app: the lead-collection link landing (an alias, a choice).
		Reservation = LINK
	}

	/// <summary>
	/// Values are explicit, so their numbers do not depend on member order.
	/// </summary>
	public enum ELaunchRange
	{
		[AttachBinderData("默认")]
		DEFAULT = 0,

		[AttachBinderData("只投放到资讯联盟（穿山甲）")]
		UNION = 1,

		[AttachBinderData("通投智选")]
		UNIVERSAL = 2,
		// Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
		默认 = DEFAULT,
		通投智选 = UNIVERSAL,
		[AttachBinderData("自定义")] 自定义 = 3,
		// 065 SmartAdd PreviewMonitorUrl names it (numbered after the largest: a choice).
		ListContent = 4,
		// 065 ModuleCopyPlan: the custom audience as 自定义, the general delivery as UNIVERSAL (通投), and the
		// original targeting numbered after the largest (a choice).
		[AttachBinderData("自定义")] CUSTOMER = 自定义,
		[AttachBinderData("通投智选")] ALL = UNIVERSAL,
		EXPLODED = 5,
		// 065 SmartAdd's placement module: every placement (the default range) and the feed content (aliases).
		[AttachBinderData("默认")] First_ALL = DEFAULT,
		First_FeedContent = ListContent,
		// 065 SmartAddPublishInfo's delivery ranges (numbered after the largest: a choice).
		SOURCES = 6,
		EXTENSION = 7,
		// 065 PlanEditControl's names for the default and the union range (aliases); PlanCreateControl's
		// video-frame and playable-page ranges numbered after the largest (a choice).
		[AttachBinderData("默认类型")]
		Default = DEFAULT,
		[AttachBinderData("只投放到资讯联盟（穿山甲）")]
		Union = UNION,
		视频画面 = 8,
		互动体验页 = 9,
		// 065 PlanControl.MenuItems: the chosen (custom) range as 自定义 (an alias), its default Small range after the largest.
		SelectRange = 自定义,
		Small = 10,
		// 065 BatchAddTargetCreate's extended range as EXTENSION (alias); BatchAddTargetEdit's retargeting range
		// numbered after the largest (a choice).
		EXTENDED = EXTENSION,
		RETARGET = 11,
		// 065 ModuleConvert's default delivery range (numbered after the largest: a choice).
		Enable = 12,
		// 065 ModuleAdConvert's default delivery range (numbered after the largest: a choice).
		_ = 13
	}

	public enum ELaunchType
	{
		[AttachBinderData( "手动" )]
		MANUAL,

		[AttachBinderData("自动-投放管家")]
		PROCEDURAL,
		// Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
		[AttachBinderData("默认")] 默认 = 2,
		[AttachBinderData("自定义计划")] 自定义计划 = 3
	}

	/// <summary>
	/// DEFAULT is first and so is 0, labelled as not in a learning phase.
	/// </summary>
	public enum ELearningPhase
	{
		[AttachBinderData("不在学习期中")]
		DEFAULT,

		[AttachBinderData("学习中")]
		LEARNING,

		[AttachBinderData("学习成功")]
		LEARNED,

		[AttachBinderData("学习失败")]
		LEARN_FAILED
	}

	/// <summary>
	/// Values start at 1, so a default or zero-initialised field holds no named member. Members 2
	/// to 15 follow in sequence, then numbering jumps to 116, so 117 to 119 come from that restart.
	/// Inserting a member before license_type_15 shifts none of 116 to 119, but shifts every
	/// implicit value after the insertion point.
	/// </summary>
	public enum ELicenseType
	{
		license_type_1 = 1,

		license_type_2,
		license_type_3,
		license_type_4,
		license_type_5,
		license_type_6,
		license_type_7,
		license_type_8,
		license_type_9,
		license_type_10,
		license_type_11,
		license_type_12,
		license_type_13,
		license_type_14,
		license_type_15,
		license_type_116 = 116,
		license_type_117,
		license_type_118,
		license_type_119
	}

	public enum ELocationType
	{
		[AttachBinderData("居住在该地区的用户")]
		HOME = 0,

		[AttachBinderData("到该地区旅行的用户")]
		TRAVEL,

		[AttachBinderData("该地区内的所有用户")]
		ALL,

		[AttachBinderData("正在该地区的用户")]
		CURRENT,
		// 065 PlanControl's region edit: the type a plan without one is read as, every user in the area as
		// PlanEditControl's default (an alias).
		[AttachBinderData("该地区内的所有用户")]
		Default = ALL
	}

	/// <summary>
	/// Values are explicit, so their numbers do not depend on member order.
	/// </summary>
	public enum EMarketingPurpose
	{
		[AttachBinderData("行动转化")]
		CONVERSION = 0,

		[AttachBinderData("用户意向")]
		INTENTION = 1,

		[AttachBinderData("品牌认知")]
		ACKNOWLEDGE = 2,
		// Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
		[AttachBinderData("应用推广")] 应用推广 = 3,
		[AttachBinderData("链接推广")] 链接推广 = 4,
		[AttachBinderData("POI推广")] POI推广 = 5,
		// The default of 065 SmartAddPlanData (numbered after the largest: a choice).
		HUODAO = 6,
		// 065 TtBatchAddEditor names it (numbered after the largest: a choice).
		GoodsPromotion = 7,
		// 065 ModuleBudget names it (numbered after the largest: a choice).
		SihuiDaqiao = 8,
		// 065 PlanItem's default (numbered after the largest: a choice).
		ProductSales = 9,
		// 065 ModuleCopyConvert: the website (link) promotion as 链接推广; the mini-program and the game
		// material purposes numbered after the largest (a choice).
		[AttachBinderData("链接推广")] PROMOTION_WEBSITE = 链接推广,
		WECHAT_APPLET = 10,
		GAME_MATERIAL = 11,
		// 065 ModuleCopyPlan: the goods promotion under its other name; ModuleNewCopy's catalog and WeChat
		// purposes numbered after the largest (a choice).
		PRODUCTS_PROMOTION = GoodsPromotion,
		CATALOG = 12,
		WECHAT = 13,
		// 065 BatchAddGroup's default purpose (numbered after the largest: a choice).
		FANS = 14,
		// 065 SmartAdd's placement module's default: the purpose numbered 2 (an alias).
		[AttachBinderData("品牌认知")] EMarketingPurpose_2 = ACKNOWLEDGE,
		// 065 SmartAddPlanItem's game-order and shop purposes (numbered after the largest: a choice).
		GameOrder = 15,
		Shop = 16,
		// 065 SmartAdd's brand, consideration, video, store and 卷外 purposes (numbered after the largest: a choice).
		ADV_BRAND = 17,
		ADV_CONSIDERATION = 18,
		ADV_VIDEO = 19,
		STORE = 20,
		卷外 = 21,
		// 065 PlanCreateControl's purposes: mobile-app leads as 应用推广, sales leads as 链接推广 and the
		// app goods promotion as GoodsPromotion (aliases).
		移动应用线索 = 应用推广,
		销售线索收集 = 链接推广,
		商品推广_应用 = GoodsPromotion,
		// 065 SmartAddTarget's lead-collection purpose (numbered after the largest: a choice).
		[AttachBinderData("线索收集")] 线索收集 = 22,
		// 065 PlanControl's budget edit: the marketing purpose its floors are set for (numbered after the largest: a choice).
		Marketing = 23,
		// 065 IdeaCreateControl's "all purposes" start value, under which its campaign picker lists every
		// purpose (numbered after the largest: a choice).
		全部 = 24,
		// 065 ProceduralIdeaCreateControl's default purpose (numbered after the largest: a choice).
		PRODUCT = 25,
		// 065 BatchAddPolicyList's default purpose (numbered after the largest: a choice).
		Commodity = 26,
		// 065 BatchAddPolicy's default purpose (numbered after the largest: a choice).
		保量成本 = 27,
		// 065 BatchAddTargetEdit's app download as 应用推广 (alias); BatchAddTargetCreate's default purpose
		// numbered after the largest (a choice).
		APP_DOWNLOAD = 应用推广,
		Engage = 28,
		// 065 ModuleTargetSelect's default purpose, the product purpose PRODUCT (an alias).
		产品 = PRODUCT,
		// 065 ModuleConvertBid's app promotion as 应用推广 (alias); its game and video promotions numbered after
		// the largest (a choice).
		APP_PROMOTION = 应用推广,
		GAME = 29,
		VIDEO_PROMOTION = 30,
		// 065 ModuleConvertBidNew's customer-demand purpose, and its video purpose as VIDEO_PROMOTION
		// (numbered after the largest, a choice; alias).
		CUSTOMER_DEMAND = 31,
		VIDEO = VIDEO_PROMOTION,
		// 065 BatchAddPreviewItem's app install purpose, as APP_DOWNLOAD (an alias).
		AppInstall = 应用推广
	}

	public enum EMaterialSource
	{
		[AttachBinderData("ad后台本地上传")]
		AD_SITE,

		[AttachBinderData("创意中心")]
		CREATIVE_CENTER,

		[AttachBinderData("开放平台")]
		OPEN_API,

		[AttachBinderData("即合视频")]
		SUPPLIER,

		[AttachBinderData("易拍视频")]
		VIDEO_CAPTURE,

		[AttachBinderData("推送视频")]
		ACCOUNT_PUSH,

		[AttachBinderData("星图视频")]
		STAR,

		[AttachBinderData("达人视频")]
		CEWEBRITY_VIDEO,

		[AttachBinderData("其他来源")]
		OTHERS
	}

	/// <summary>
	/// Numbers follow written order from 0, so new kinds belong at the end.
	/// </summary>
	public enum EMaterialType1
	{
		[AttachBinderData("小图")]
		CREATIVE_IMAGE_MODE_SMALL,

		[AttachBinderData("大图")]
		CREATIVE_IMAGE_MODE_LARGE,

		[AttachBinderData("组图")]
		CREATIVE_IMAGE_MODE_GROUP,

		[AttachBinderData("横版视频")]
		CREATIVE_IMAGE_MODE_VIDEO,

		[AttachBinderData("GIF图")]
		CREATIVE_IMAGE_MODE_GIF,

		[AttachBinderData("大图竖图")]
		CREATIVE_IMAGE_MODE_LARGE_VERTICAL,
		[AttachBinderData("竖版视频")]
		CREATIVE_IMAGE_MODE_VIDEO_VERTICAL,

		[AttachBinderData("搜索大图")]
		TOUTIAO_SEARCH_AD_IMAGE,

		[AttachBinderData("搜索小图")]
		SEARCH_AD_SMALL_IMAGE,

		[AttachBinderData("穿山甲开屏图片")]
		CREATIVE_IMAGE_MODE_UNION_SPLASH,

		[AttachBinderData("穿山甲开屏视频")]
		CREATIVE_IMAGE_MODE_UNION_SPLASH_VIDEO,

		[AttachBinderData("搜索橱窗")]
		CREATIVE_IMAGE_MODE_DISPLAY_WINDOW,

		[AttachBinderData("标题类型")]
		MATERIAL_IMAGE_MODE_TITLE,
		// Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
		大图 = CREATIVE_IMAGE_MODE_LARGE,
		组图 = CREATIVE_IMAGE_MODE_GROUP,
		[AttachBinderData("三小图")] 三小图 = 13,
		[AttachBinderData("竖组图")] 竖组图 = 14,
		[AttachBinderData("视频")] 视频 = 15,
		[AttachBinderData("右边视频")] 右边视频 = 16,
		[AttachBinderData("横组图")] 横组图 = 17,
		[AttachBinderData("横向展示的组图")] 横向展示的组图 = 18,
		[AttachBinderData("图文")] 图文 = 19,
		[AttachBinderData("头条问答")] 头条问答 = 20,
		[AttachBinderData("内容组")] 内容组 = 21,
		[AttachBinderData("长图文")] 长图文 = 22,
		[AttachBinderData("大组图")] 大组图 = 23,
		// 065 ModuleIdeaImage names these (numbered after the largest: a choice).
		[AttachBinderData("组图_3图")] 组图_3图 = 24,
		[AttachBinderData("组图_多图")] 组图_多图 = 25,
		// 065 ModuleCopyIdea and ModuleImageSelector: the feed modes under the names QuaveNor.EMaterialType1
		// gives them, and the image-and-text mode as 图文 (aliases).
		[AttachBinderData("小图")] IMAGE_PROMOTION_FEED_SMALL = CREATIVE_IMAGE_MODE_SMALL,
		[AttachBinderData("大图")] IMAGE_PROMOTION_FEED_LANDSCAPE = CREATIVE_IMAGE_MODE_LARGE,
		[AttachBinderData("组图")] IMAGE_PROMOTION_FEED_GROUP = CREATIVE_IMAGE_MODE_GROUP,
		[AttachBinderData("大图竖图")] IMAGE_PROMOTION_FEED_PORTRAIT = CREATIVE_IMAGE_MODE_LARGE_VERTICAL,
		[AttachBinderData("横版视频")] VIDEO_PROMOTION_FEED_LANDSCAPE = CREATIVE_IMAGE_MODE_VIDEO,
		[AttachBinderData("竖版视频")] VIDEO_PROMOTION_FEED_PORTRAIT = CREATIVE_IMAGE_MODE_VIDEO_VERTICAL,
		[AttachBinderData("图文")] ImageAndText = 图文,
		// 065 ADComm's style sets: the vertical and large video and the group images under their other
		// names (aliases), the image video numbered after the largest (a choice).
		[AttachBinderData("竖版视频")] VIDEO_PORTRAIT = CREATIVE_IMAGE_MODE_VIDEO_VERTICAL,
		[AttachBinderData("横版视频")] LARGE_IMAGE_VIDEO = CREATIVE_IMAGE_MODE_VIDEO,
		[AttachBinderData("组图")] IMAGES = CREATIVE_IMAGE_MODE_GROUP,
		IMAGE_VIDEO = 26,
		// 065 ModuleNewCopy's union and up-down video modes (numbered after the largest: a choice).
		Video_Union = 27,
		Up_down_Video = 28,
		// 065 SmartAdd's creative modes: the small, large, group, video and vertical modes under its names (aliases); the carousel, PSD, horizontal-only, half-vertical and native modes numbered after the largest (a choice).
		[AttachBinderData("小图")] SmallImage = CREATIVE_IMAGE_MODE_SMALL,
		[AttachBinderData("大图")] LargeImage = CREATIVE_IMAGE_MODE_LARGE,
		[AttachBinderData("组图")] GroupImage = CREATIVE_IMAGE_MODE_GROUP,
		[AttachBinderData("横版视频")] LargeVideo = CREATIVE_IMAGE_MODE_VIDEO,
		[AttachBinderData("大图竖图")] VerticalImage = CREATIVE_IMAGE_MODE_LARGE_VERTICAL,
		[AttachBinderData("竖版视频")] VerticalVideo = CREATIVE_IMAGE_MODE_VIDEO_VERTICAL,
		[AttachBinderData("组图")] Image_Create = CREATIVE_IMAGE_MODE_GROUP,
		[AttachBinderData("大图")] pairs_image = CREATIVE_IMAGE_MODE_LARGE,
		[AttachBinderData("大图竖图")] Vertical_only = CREATIVE_IMAGE_MODE_LARGE_VERTICAL,
		[AttachBinderData("横版视频")] pairs_video = CREATIVE_IMAGE_MODE_VIDEO,
		[AttachBinderData("竖版视频")] Vertical = CREATIVE_IMAGE_MODE_VIDEO_VERTICAL,
		Carousel = 29,
		PSDV_image = 30,
		Horizontal_only = 31,
		Half_vertical = 32,
		NativeIcon = 33,
		NativeIconComment = 34,
		NativeImage = 35,
		// 065 ModuleIdeaContent's styles: the single, small, vertical large, vertical video and industry
		// three-image modes under the members of that meaning (aliases), the others after the largest (a choice).
		[AttachBinderData("单图")]
		单图 = CREATIVE_IMAGE_MODE_LARGE,
		[AttachBinderData("小图")]
		小图 = CREATIVE_IMAGE_MODE_SMALL,
		[AttachBinderData("竖版大图")]
		竖版大图 = CREATIVE_IMAGE_MODE_LARGE_VERTICAL,
		[AttachBinderData("竖版视频")]
		竖版视频 = CREATIVE_IMAGE_MODE_VIDEO_VERTICAL,
		[AttachBinderData("行业3图")]
		行业3图 = 三小图,
		[AttachBinderData("横版小图")]
		横版小图 = 36,
		[AttachBinderData("通栏图")]
		通栏图 = 37,
		[AttachBinderData("皮皮虾商业广告")]
		皮皮虾商业广告 = 38,
		// 065 ImageSingle's and ImageVideo's material styles: the video, group, vertical video and single
		// image under the members of that meaning (aliases), the others after the largest (a choice).
		[AttachBinderData("横版视频")]
		MATERIAL_VIDEO = CREATIVE_IMAGE_MODE_VIDEO,
		[AttachBinderData("组图")]
		MATERIAL_GROUP_IMG = CREATIVE_IMAGE_MODE_GROUP,
		[AttachBinderData("竖版视频")]
		MATERIAL_VIDEO_VERTICAL = CREATIVE_IMAGE_MODE_VIDEO_VERTICAL,
		[AttachBinderData("单图")]
		MATERIAL_SINGLE_IMG = 单图,
		MATERIAL_HTML_CONTENT = 39,
		MATERIAL_RIIBONVIDEO = 40,
		meldafenvideo = 41,
		// 065 ImageVideoNew's 640x360 video style (numbered after the largest: a choice).
		Text2 = 42,
		// 065 ModuleIdeaContent (the older piece)'s styles: single, group and video modes under the members
		// of that meaning (aliases), the native, playable and element modes after the largest (a choice).
		[AttachBinderData("大图竖图")]
		SINGLE_VERTICAL = CREATIVE_IMAGE_MODE_LARGE_VERTICAL,
		[AttachBinderData("大图")]
		SINGLE_HORIZONTAL = CREATIVE_IMAGE_MODE_LARGE,
		[AttachBinderData("组图")]
		GR_ATLAS = CREATIVE_IMAGE_MODE_GROUP,
		[AttachBinderData("竖版视频")]
		VIDEO_VERTICAL = CREATIVE_IMAGE_MODE_VIDEO_VERTICAL,
		[AttachBinderData("横版视频")]
		VIDEO_HORIZONTAL = CREATIVE_IMAGE_MODE_VIDEO,
		ORIGINAL_MATERIAL_NATIVE_VERTICAL = 43,
		ORIGINAL_MATERIAL_NATIVE_HORIZONTAL = 44,
		PLAY_KEY = 45,
		CREATIVE_ELEMENTS = 46,
		// 065 ModuleIdeaSelect's video-with-group-images mode (numbered after the largest: a choice).
		[AttachBinderData("视频组图")] 视频组图 = 47,
		// 065 IdeaControl's video-first creatives (numbered after the largest: a choice).
		[AttachBinderData("视频优先")] 视频优先 = 48,
		// 065 IdeaEditControl's styles: the three-image, single-image and video modes under the members of that
		// meaning (aliases), the common, carousel and old-position modes after the largest (a choice).
		ThreeImage = 三小图,
		SingleImage = 单图,
		Video = 视频,
		Common = 49,
		Carousel1 = 50,
		Carousel2 = 51,
		OldPositionHorizontal = 52,
		OldPositionVertical = 53,
		OldPositionSquare = 54,
		// 065 IdeaCreateControl's styles: the vertical image under the member of that meaning (alias; its video is
		// the VIDEO below), the poster and customized modes after the largest (a choice).
		VERTICAL_IMAGE = CREATIVE_IMAGE_MODE_LARGE_VERTICAL,
		IMG_POSTERS_AUTHORITY = 55,
		SEARCH_POSTER = 56,
		CUSTOMIZED_CREAT = 57,
		SPLICE_POSTERS = 58,
		SMALL_POSTER = 59,
		IMG_POSTER = 60,
		// 065 ProceduralIdeaCreateControl's and ProceduralIdeaEditControl's material modes: the video, group and
		// single image under the members of that meaning (aliases), the others after the largest (a choice).
		[AttachBinderData("横版视频")] VIDEO = CREATIVE_IMAGE_MODE_VIDEO,
		[AttachBinderData("组图")] GROUP_GRAPH = CREATIVE_IMAGE_MODE_GROUP,
		[AttachBinderData("单图")] SINGLE_GRAPH = 单图,
		[AttachBinderData("横版视频")] 素材视频 = CREATIVE_IMAGE_MODE_VIDEO,
		[AttachBinderData("组图")] 素材组图 = CREATIVE_IMAGE_MODE_GROUP,
		[AttachBinderData("单图")] 单图素材 = 单图,
		SEARCH_VIDEO = 61,
		SEARCH_SINGLE_GRAPH = 62,
		DEFAULT = 63,
		HOT_SEARCH = 64,
		HOTLIST_VIDEO = 65,
		HOTLIST_GRAPH = 66,
		基础组图 = 67,
		竖版视频创意无虚化 = 68,
		图文组合 = 69,
		自动匹配组图与视频 = 70,
		视创意合一组件卡片 = 71,
		视频创意合一基础创意 = 72,
		// 065 BatchAddPreviewItemGridData names the modes by their numbers: the members of those values (aliases).
		_0 = CREATIVE_IMAGE_MODE_SMALL,
		_1 = CREATIVE_IMAGE_MODE_LARGE,
		_2 = CREATIVE_IMAGE_MODE_GROUP,
		_3 = CREATIVE_IMAGE_MODE_VIDEO,
		_5 = CREATIVE_IMAGE_MODE_LARGE_VERTICAL,
		_6 = CREATIVE_IMAGE_MODE_VIDEO_VERTICAL,
		_9 = CREATIVE_IMAGE_MODE_UNION_SPLASH
	}

	public enum EMarketSceneType
	{
		[AttachBinderData("游戏预约")]
		GAME_SUBSCRIBE = 0,

		[AttachBinderData("新游大推及日常投放")]
		GAME_PROMOTION = 1
	}

	/// <summary>
	/// NONE is 0, so zero means no media restriction.
	/// </summary>
	public enum EMediaAudience
	{
		[AttachBinderData("不限")]
		NONE = 0,

		[AttachBinderData("游戏优质媒体")]
		GAME = 1,

		// The names 065's ModuleFlowPackage calls: Default is NONE's other name; FlowPackage is numbered after the largest.
		Default = NONE,
		FlowPackage = 2,
		// 065 PlanCreateControl's name for not turned on (an alias).
		[AttachBinderData("不限")]
		不开启 = NONE,
	}

	/// <summary>
	/// Members are ordered by generation after unknown and wifi. The underscore prefix is needed
	/// because an identifier cannot start with a digit.
	/// </summary>
	public enum ENetType
	{
		[AttachBinderData("unknown")]
		unknown = 0,

		[AttachBinderData("wifi")]
		WIFI,

		[AttachBinderData("2G")]
		_2G,

		[AttachBinderData("3G")]
		_3G,

		[AttachBinderData("4G")]
		_4G
	}

	/// <summary>
	/// Numbering starts at 1, so enable is 1, disable 2 and delete 3, and zero is no named member.
	/// Unlike the neighbouring enums, none of these members carries a display label.
	/// </summary>
	public enum EOptStatus
	{
		enable = 1,
		disable,
		delete,
		// Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
		是 = disable,
		否 = enable,
		[AttachBinderData("不限定")] 不限定 = 4,
		// 065 GroupControl's pause and resume (aliases).
		Pause = disable,
		NoPause = enable,
		// 065 ProceduralIdeaControl's status edit (aliases).
		Update = enable,
		Disable = disable,
		// 065 EasyCopyHelper's name for the same state (an alias).
		OPEN = enable,
		// 065 SmartAdd's names (aliases).
		ENABLE = enable,
		DISABLE = disable,
		// 065 ModuleGroupSelect's names (aliases).
		Start = enable,
		Disabled = disable,
		// 065 IdeaControl's names (aliases).
		Enable = enable
	}

	/// <summary>
	/// NEW_PACKAGE is 0, so an unset field reads as a new package.
	/// </summary>
	public enum EPackageStatus
	{
		[AttachBinderData("新建")]
		NEW_PACKAGE = 0,

		[AttachBinderData("下载中")]
		PARSING,

		[AttachBinderData("成功")]
		SUCCESS,

		[AttachBinderData("失败")]
		FAILED
	}

	/// <summary>
	/// Values are explicit; NONE is 0, so zero means the feature is off.
	/// </summary>
	public enum EParamsType
	{
		[AttachBinderData("不启用")]
		NONE = 0,

		[AttachBinderData("商品库所含链接")]
		DPA = 1,

		[AttachBinderData("自定义链接")]
		CUSTOM = 2
	}

	public enum EPlanOperateStatus
	{
		[AttachBinderData("启用")]
		AD_STATUS_ENABLE,

		[AttachBinderData("暂停")]
		AD_STATUS_DISABLE
	}

	/// <summary>
	/// CAMPAIGN_STATUS_ALL and CAMPAIGN_STATUS_NOT_DELETE describe filter choices rather than a
	/// single plan's state, per their labels.
	/// </summary>
	public enum EPlanStatus
	{
		[AttachBinderData("启用")]
		CAMPAIGN_STATUS_ENABLE = 0,

		[AttachBinderData("暂停")]
		CAMPAIGN_STATUS_DISABLE,

		[AttachBinderData("删除")]
		CAMPAIGN_STATUS_DELETE,

		[AttachBinderData("所有包含已删除")]
		CAMPAIGN_STATUS_ALL,

		[AttachBinderData("所有不包含已删除（状态过滤默认值）")]
		CAMPAIGN_STATUS_NOT_DELETE,

		[AttachBinderData("超出广告主日预算")]
		CAMPAIGN_STATUS_ADVERTISER_BUDGET_EXCEED,
		// Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
		有效 = CAMPAIGN_STATUS_ENABLE,
		暂停 = CAMPAIGN_STATUS_DISABLE,
		[AttachBinderData("合同续签")] 合同续签 = 6,
		[AttachBinderData("账户待审核")] 账户待审核 = 7,
		[AttachBinderData("账户余额0元")] 账户余额0元 = 8,
		[AttachBinderData("账户余额不足")] 账户余额不足 = 9
	}

	/// <summary>
	/// Values are explicit, so their numbers do not depend on member order.
	/// </summary>
	public enum EPlatformType
	{
		[AttachBinderData("android")]
		ANDROID = 0,

		[AttachBinderData("iOS")]
		IOS = 1,

		[AttachBinderData("PC")]
		PC = 2,

		[AttachBinderData("ipad")]
		IPAD = 3,

		[AttachBinderData("wap")]
		WAP = 4,
		// 065 TargetCommonControl's Xigua platform (numbered after the largest: a choice).
		Xigua = 5,
		// 065 BatchAddTargetCreate's platform types: the computer as PC, the Android system under its other
		// name (aliases); the mobile type numbered after the largest (a choice).
		COMPUTER = PC,
		Android = ANDROID,
		Mobile = 6
	}

	public enum EPlatforms
	{
		[AttachBinderData("不限")]
		NONE,

		[AttachBinderData("IOS")]
		IOS,

		[AttachBinderData("ANDROID")]
		ANDROID
	}

	public enum EPlayableDirection
	{
		[AttachBinderData("横竖屏均适配")]
		BOTH,

		[AttachBinderData("只适配竖屏")]
		PORTRAIT,

		[AttachBinderData("校验通过")]
		VALIDATE_SUCCESS,

		[AttachBinderData("只适配横屏")]
		LANDSCAPE
	}

	/// <summary>
	/// VALIDATING is 0, so an unset field reads as still validating.
	/// </summary>
	public enum EPlayableStatus
	{
		[AttachBinderData("校验中")]
		VALIDATING = 0,

		[AttachBinderData("校验失败")]
		VALIDATE_FAIL,

		[AttachBinderData("校验通过")]
		VALIDATE_SUCCESS,

		[AttachBinderData("审核失败")]
		AUDIT_FAIL,

		[AttachBinderData("审核成功")]
		AUDIT_SUCCESS
	}

	public enum EProfileType
	{
		[AttachBinderData("DPA类型")]
		DPA,

		[AttachBinderData("汽车类型")]
		MOTOR,

		[AttachBinderData("教育类型")]
		EDUCATION,

		[AttachBinderData("旅游类型")]
		TRAVEL,

		[AttachBinderData("精准广告")]
		ENGAGEMENT
	}

	/// <summary>
	/// Starts at 1, so promotion_area_2 is 2 and zero is no named member. Neither member carries a
	/// display label.
	/// </summary>
	public enum EPromotionArea
	{
		promotion_area_1 = 1,
		promotion_area_2
	}

	public enum EPromotionType
	{
		[AttachBinderData("商品推广")]
		GOODS = 0,

		[AttachBinderData("直播")]
		LIVE,

		[AttachBinderData("抖音主页")]
		AWEME_HOME_PAGE,

		[AttachBinderData("落地页")]
		LANDING_PAGE_LINK
	}

	/// <summary>
	/// NoPush is 0, so a new record starts as not pushed until set otherwise.
	/// </summary>
	public enum EPushStatus
	{
		[AttachBinderData("未推送")]
		NoPush = 0,

		[AttachBinderData("推送中")]
		Pushing,

		[AttachBinderData("已推送")]
		Pushed,

		[AttachBinderData("推送失败")]
		PushFailed
	}

	public enum EPutInType
	{
		[AttachBinderData("门店")]
		STORE = 0,

		[AttachBinderData("活动")]
		STORE_ACTIVITY
	}

	public enum EQualification
	{
		[AttachBinderData("推广内容")]
		QUALIFICATION_DESCRIPTION,

		[AttachBinderData("营业执照")]
		QUALIFICATION_LICENSE,

		[AttachBinderData("开户资质")]
		QUALIFICATION_ACCOUNT,

		[AttachBinderData("投放资质")]
		QUALIFICATION_AD
	}

	public enum ERaiseStatus
	{
		[AttachBinderData("可以使用一键起量")]
		ENABLE_RAISE,

		[AttachBinderData("不可以使用一键起量")]
		DISABLE_RAISE,

		[AttachBinderData("一键起量中")]
		RAISING,

		[AttachBinderData("一键起量完成")]
		FINISH_RAISE
	}

	public enum ERecharge
	{
		[AttachBinderData("现金")]
		CASH = 0,

		[AttachBinderData("赠款")]
		GRANT
	}

	public enum ERegonLevel
	{
		[AttachBinderData("省级")]
		REGION_LEVEL_PROVINCE,

		[AttachBinderData("市级")]
		REGION_LEVEL_CITY,

		[AttachBinderData("区县级")]
		REGION_LEVEL_DISTRICT,

		[AttachBinderData("商业区级")]
		REGION_LEVEL_BUSINESS_DISTRICT
	}

	public enum ERetargetingType
	{
		[AttachBinderData("不限")]
		RETARGETING_NONE,

		[AttachBinderData("包含人群包")]
		RETARGETING_INCLUDE,

		[AttachBinderData("排除人群包")]
		RETARGETING_EXCLUDE
	}

	/// <summary>
	/// Values are explicit, so members can be reordered without changing their numbers; zero is
	/// None.
	/// </summary>
	public enum ERole
	{
		None = 0,
		Advertiser = 1,
		Agent = 2,
		AgentL1 = 3,
		AgentL2 = 4
	}

	public enum ESceneInventory
	{
		[AttachBinderData("沉浸式竖版视频场景广告位")]
		VIDEO_SCENE = 0,

		[AttachBinderData("信息流场景广告位")]
		FEED_SCENE = 1,

		[AttachBinderData("视频后贴和尾帧场景广告位")]
		TAIL_SCENE = 2,

		// 065 ModuleDeliveryType names these (numbered after the largest: a choice).
		First = 3,
		Search = 4,
		Detial = 5,
		// 065 ModuleIdeaContent's scenes (numbered after the largest: a choice).
		开屏 = 6,
		标准视频 = 7,
		视频插片 = 8,
		// 065 ModuleIdeaContent (the older piece)'s scenes (numbered after the largest: a choice).
		TIKTOK_PRODUCT = 9,
		NEWS_SEARCH = 10,
		NEWS_CHANNEL = 11
	}

	/// <summary>
	/// These members carry no display labels, unlike most enums in this file.
	/// </summary>
	public enum BrilaViaKeyType
	{
		MaterialId,
		Md5,
		Id,
		// 025 DataMethods.SitesWords filters videos by their Url: the next number.
		Url = 3,
		// The names 025 DataMethods+TouTiao (ListVideoTtFileInfoEvent) filters string keys by.
		md5_string = Md5,
		vid_string = Id,
		url_string = Url,
		// The names 065's material lookups (ADComm, ImageVideo, IdeaEditControl) pass to Material.GetImageMd5Detail/GetVideoMd5Detail.
		MD5 = Md5,
		md5 = Md5,
		// 065 ProceduralIdeaCreateControl's name for the video MD5 key (an alias).
		视频MD5 = Md5,
		FileId = Id,
		// The names 039's QianChuan material lookups (File.GetImageMd5Detail/GetVideoMd5Detail) key by.
		ImageId = Id,
		VideoId = Id,
		VideoUrl = Url
	}

	/// <summary>
	/// Values are explicit, so their numbers do not depend on member order.
	/// </summary>
	public enum BrilaViaSubLinkType
	{
		[AttachBinderData( "短子链" )]
		SHORT = 0,

		[AttachBinderData( "长子链" )]
		LONG = 1,

		[AttachBinderData( "标签长子链" )]
		TAG_LONG = 2
	}

	public enum BrilaViaType
	{
		[AttachBinderData("查询全部")]
		ALL,

		[AttachBinderData("只查询广告主创建的应用")]
		CREATE_ONLY,

		[AttachBinderData("只查询被共享的应用")]
		SHARED_ONLY
	}

	public enum BrilaViaWordTriggerWay
	{
		[AttachBinderData("精确匹配")]
		PRECISION,

		[AttachBinderData("短语匹配")]
		PHRASE,

		[AttachBinderData("广泛匹配")]
		EXTENSIVE
	}

	/// <summary>
	/// Member names are lower case as written. none comes last and is labelled as the default,
	/// although its number is 3, not 0.
	/// </summary>
	public enum ESiteAssemblyFloatType
	{
		[AttachBinderData("顶部浮动")]
		top,

		[AttachBinderData("右侧浮动")]
		right,

		[AttachBinderData("底部浮动")]
		bottom,

		[AttachBinderData("不浮动，默认值")]
		none
	}

	/// <summary>
	/// Member names are lower case as written.
	/// </summary>
	public enum ESiteOperateStatus
	{
		[AttachBinderData("发布")]
		published,

		[AttachBinderData("下线")]
		unpublished,

		[AttachBinderData("删除")]
		delete,

		[AttachBinderData("恢复删除")]
		undeleted
	}

	/// <summary>
	/// ENABLE is pinned to 0 and the rest follow in written order. The members mix publish states
	/// with review states in one numbering.
	/// </summary>
	public enum ESiteStatus
	{
		[AttachBinderData("已发布, 已生效（对应后台 “已上线”）")]
		ENABLE = 0,

		[AttachBinderData("不可用")]
		DISABLE,

		[AttachBinderData("已删除")]
		DELETED,

		[AttachBinderData("未发布, 未生效 （对应后台“未上线”）")]
		EDIT,

		[AttachBinderData("惩罚广告主, 站点下线")]
		FORBIDDEN,

		[AttachBinderData("审核通过")]
		AUDIT_ACCEPTED,

		[AttachBinderData("审核拒绝")]
		AUDIT_REJECTED,

		[AttachBinderData("审核封禁")]
		AUDIT_BANNED,

		[AttachBinderData("审核中")]
		AUDIT_DOING
	}

	/// <summary>
	/// CREATIVEFORM and CREATIVEFORMOLD carry the same display label, so the label alone cannot
	/// tell them apart. Member order fixes the implicit numbers, so new members belong at the end.
	/// </summary>
	public enum ESiteType
	{
		[AttachBinderData("默认类型")]
		DEFAULT,

		[AttachBinderData("附加创意表单")]
		CREATIVEFORM,

		[AttachBinderData("附加创意表单")]
		CREATIVEFORMOLD,

		[AttachBinderData("原生表单")]
		SITE_REJECTED,

		[AttachBinderData("门店站点")]
		STORESITE,

		[AttachBinderData("标准化落地页 普通表单")]
		FORM,

		[AttachBinderData("h5 翻页")]
		SLIDE,

		[AttachBinderData("不可发布站点（比如DPA）")]
		NOPUBLISHSITE,

		[AttachBinderData("普通建站 使用应用下载模板")]
		SITE_TRASH,

		[AttachBinderData("程序化落地页")]
		PROGRAM,
		
		[AttachBinderData("自助站点")]
		SELF,
		
		[AttachBinderData("流式站点")]
		STREAMING,
		
		[AttachBinderData("投票站点")]
		POLL,
		
		[AttachBinderData("搜索子链")]
		SUBCHAIN,
		
		[AttachBinderData("小程序站点")]
		MINIAPP,
		
		[AttachBinderData("动态商品站点")]
		DPA,
		
		[AttachBinderData("原生落地页")]
		NATIVE
	}
}
