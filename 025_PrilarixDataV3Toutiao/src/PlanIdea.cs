using Prilarix.Data.V3;


namespace Prilarix.Data.V3.Toutiao
{
	/// <summary>
	/// 创意表
	/// </summary>
	public class PlanIdea : Table
	{
		#region 表结构定义
		/// <summary>
		/// Fields are readonly and have no initializer here, so they are filled by the Table base
		/// through reflection or similar; renaming a field can break that mapping, and the name
		/// must stay in step with its getter.
		/// </summary>
		readonly Column _planId;

		/// <summary>
		/// 计划ID;对外参数名:plan_id
		/// </summary>
		public Column PlanId
		{
			// NoInlining keeps each getter a real call frame, so code that resolves the column
			// from the calling property (stack walk or method name) keeps working; removing it can
			// make Release builds resolve the wrong column.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _planId; }
		}

		/// <summary>
		/// Stored as the platform sends it: 0 marks a duplicated material as failed, while 1 or an
		/// empty value lets the platform filter the duplicate into the unusable list, so null and 1
		/// must be treated alike.
		/// </summary>
		readonly Column _repeatTag;

		/// <summary>
		/// 巨量千川使用重复标识<br />
		/// 如果填0，表示不允许有旧素材和新素材的重复，此场景下，后写入的素材【推广状态=推广失败】且【推广失败原因=素材重复】。<br />
		/// 如果填1 或者为空，则系统会将这些重复素材过滤，记录在【不可用素材】中。
		/// </summary>
		public Column RepeatTag
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _repeatTag; }
		}

		readonly Column _clickTrackUrl;

		/// <summary>
		/// 监测链接
		/// </summary>
		public Column ClickTrackUrl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _clickTrackUrl; }
		}

		/// <summary>
		/// Derived as the latest modify time plus htu_updated, so it moves whenever ModifyTime
		/// changes; compare ModifyTime when only local edits matter.
		/// </summary>
		readonly Column _updateTime;

		/// <summary>
		/// 抖音同步更新时间
		/// 创意维度更新时间为 最新修改时间 + htu_updated
		/// </summary>
		public Column UpdateTime
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _updateTime; }
		}

		readonly Column _modifyTime;

		/// <summary>
		/// 最新修改时间
		/// </summary>
		public Column ModifyTime
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _modifyTime; }
		}

		/// <summary>
		/// Carries no summary; its contents are read through the child tables keyed by PlanId and
		/// ArrIndex rather than from this column alone.
		/// </summary>
		readonly Column _metarials;

		public Column Metarials
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _metarials; }
		}

		readonly Column _creativeCreateTime;

		/// <summary>
		/// 创意创建时间
		/// </summary>
		public Column CreativeCreateTime
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _creativeCreateTime; }
		}

		readonly Column _creativeModifyTime;

		/// <summary>
		/// 创意更新时间
		/// </summary>
		public Column CreativeModifyTime
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _creativeModifyTime; }
		}

		readonly Column _templateImageId;

		/// <summary>
		/// DPA模板图片id
		/// </summary>
		public Column TemplateImageId
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _templateImageId; }
		}

		/// <summary>
		/// Codes are sparse (0, 1, 3, 4, 10); 2 and 5 to 9 are not listed, so map values explicitly
		/// instead of by position or range.
		/// </summary>
		readonly Column _dpaTemplate;

		/// <summary>
		/// DPA类型
		/// 0-线索通
		/// 1-品牌通
		/// 3-商品目录
		/// 4-小店直播间
		/// 10-沉浸式短视频Pro
		/// </summary>
		public Column DpaTemplate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _dpaTemplate; }
		}

		/// <summary>
		/// Values 1, 2 and 4 look like flags but are listed as single choices; do not combine them
		/// with bitwise OR.
		/// </summary>
		readonly Column _dpaVideoTemplateType;

		/// <summary>
		/// DPA视频模板类型
		/// 1-视频流
		/// 2-视频流+主副标题
		/// 4-沉浸式
		/// </summary>
		public Column DpaVideoTemplateType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _dpaVideoTemplateType; }
		}

		readonly Column _dpaVideoTaskIds;

		/// <summary>
		/// DPA视频任务ids
		/// </summary>
		public Column DpaVideoTaskIds
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _dpaVideoTaskIds; }
		}

		/// <summary>
		/// Stored as a JSON-style list such as "[1, 2, 3]", so it must be parsed as a list, not
		/// compared as one number.
		/// </summary>
		readonly Column _subTitle;

		/// <summary>
		/// 副标题ID列表，如"[1, 2, 3]"
		/// 1：官方号
		/// 2：灵感表达
		/// 3：用户评论点赞数
		/// </summary>
		public Column SubTitle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _subTitle; }
		}

		/// <summary>
		/// Several values apply only when the marketing goal is sales leads with account live
		/// streaming; INVENTORY_FOR_BIND is the fallback when a binding is required but no other
		/// type fits.
		/// </summary>
		readonly Column _inventoryType;

		/// <summary>
		/// 库存类型（列表大类)，包含： <br />
		/// INVENTORY_FEED: 信息流，仅在【营销目标 = 销售线索】、【营销场景 = 直播场景-账户直播】时适用。 <br />
		/// INVENTORY_UNIVERSAL: 【全类型】，包括火山引擎、今日头条、番茄小说、抖音、西瓜视频、穿山甲，仅在【营销目标 = 销售线索】、【营销场景 = 直播场景-账户直播】时适用。 <br />
		/// INVENTORY_SEARCH: 搜索场景，仅在【营销目标 = 销售线索】、【营销场景 = 直播场景-账户直播】时适用。 <br />
		/// INVENTORY_VIDEO_FEED: 视频场景，火山引擎、今日头条、番茄小说、抖音、西瓜视频、穿山甲，仅在【营销目标 = 销售线索】、【营销场景 = 直播场景-账户直播】时适用。 <br />
		/// INVENTORY_FEED_DPA_CATALOG: 动态目录-信息流。 <br />
		/// INVENTORY_VIDEO_FEED_DPA_CATALOG: 动态目录-视频流。 <br />
		/// INVENTORY_FEED_DPA_ESSENTIAL: 动态通栏。 <br />
		/// INVENTORY_VIDEO_FEED_DPA_ESSENTIAL: 动态通栏视频素材。 <br />
		/// INVENTORY_FEED_DPA_MASTER_CATALOG: 动态-通栏目录。 <br />
		/// INVENTORY_VIDEO_FEED_DPA_MASTER_CATALOG: 动态-通栏目录视频版。 <br />
		/// INVENTORY_FOR_BIND: LANDING_TYPE_FORM（直播-线索收集），创建推广目标和创意时需要绑定库存，但投放范围不属于本文其他库存类型时，使用 “INVENTORY_FOR_BIND”，<br />
		/// 例如 投放范围是“按照地域圈定 > 使用智能推荐地域&选择地域“时。 <br />
		/// "INVENTORY_STAGGERED_CATALOG": 综合意向素材库存（综合意向素材目前只支持抖音这类支持万象库存域的库存）-抖音。 <br />
		/// "INVENTORY_FEED_STAGGERED_CATALOG": 综合意向素材库存（综合意向素材目前只支持抖音这类支持万象库存域的库存）-抖音搜索。 <br />
		/// "INVENTORY_VIDEO_STAGGERED_CATALOG": 综合意向素材库存（综合意向素材目前只支持抖音这类支持万象库存域的库存）-抖音视频页。 <br />
		/// "INVENTORY_FEED_STAGGERED_CATALOG_LIVE": 综合意向素材库存（综合意向素材目前只支持抖音直播PC端，B端直播类型为账户直播时使用）-抖音直播信息流。 <br />
		/// "INVENTORY_VIDEO_FEED_STAGGERED_CATALOG_LIVE": 综合意向素材库存（综合意向素材目前只支持抖音直播PC端，B端直播类型为账户直播时使用）-抖音直播视频流。 <br />
		/// "INVENTORY_STAGGERED_CATALOG_LIVE": 综合意向素材库存（综合意向素材目前只支持抖音直播PC端，B端直播类型为账户直播时使用）-抖音直播万象库存域。 <br />
		/// "INVENTORY_FEED_TT": 今日头条展现位-信息流。 <br />
		/// "INVENTORY_FEED_NOVEL_CATALOG": 时刻库存域-番茄小说。 <br />
		/// "INVENTORY_CSJ_AWEME_S_SHARE": 穿山甲信息流-抖音。 <br />
		/// "INVENTORY_FS_AWEME_S_SHARE": 抖音用户页（巨量广告API已支持，突破API规划升级中暂不支持，将在【1.4版本】开放）。 <br />
		/// "INVENTORY_STAGGERED_CATALOG_LIVE_OPTIMIZE": 多合一直播-全域推广类型（抖音直播的商品卡也投抖音万象库存域，域名为stagger）；
		/// </summary>
		public Column InventoryType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _inventoryType; }
		}

		readonly Column _externalUrl;

		/// <summary>
		/// 三方追踪链接，仅 CREATIVE_MATERIAL_MODE_CUSTOM 自定义创意支持
		/// </summary>
		public Column ExternalUrl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _externalUrl; }
		}

		readonly Column _adDownloadStatus;

		/// <summary>
		/// 仅在媒体库存（INVENTORY_VIDEO_FEED、INVENTORY_FEED）+ landing_type(直达原生落地页、落地页、原生落地页）+原生落地页携带as_brand以及landing_two_page_title 有值时，表示禁用广告代下载能力，反之开启
		/// </summary>
		public Column AdDownloadStatus
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _adDownloadStatus; }
		}

		/// <summary>
		/// Informational only: the value actually chosen is InventoryType, and these codes are not
		/// used when creating the plan.
		/// </summary>
		readonly Column _smartInventory;

		/// <summary>
		/// 智能投放类型(列表小类）（注：实际选择的是 inventory_type，下列值不用于推广计划的创建）包含： <br />
		/// AWEME_SEARCH: 抖音搜索（搜索） <br />
		/// AWEME_PROFILE: 抖音（个人主页） <br />
		/// AWEME_LIVE_FEED: 抖音（直播间Feed）-视频版 <br />
		/// AWEME_LIVE_VIDEO_FEED: 抖音（直播间Feed）-图片版 <br />
		/// AWEME_LIVE_STAGGERED_CATALOG: 抖音（万象）-视频版 <br />
		/// AWEME_LIVE_STAGGERED_CATALOG_IMAGE: 抖音（万象）-图片版 <br />
		/// NOVEL_NATIVE: 番茄小说（阅读器原生信息流） <br />
		/// NOVEL_TERMINAL: 番茄小说（开屏） <br />
		/// NOVEL_INSERT_SCREEN: 番茄小说（插屏） <br />
		/// AWEME_FEED: 抖音（信息流）图片版 <br />
		/// AWEME_VIDEO_FEED: 抖音（短视频/精选页Feed）-视频版 <br />
		/// AWEME_STAGGERED_CATALOG: 抖音（万象）-视频版 <br />
		/// AWEME_STAGGERED_CATALOG_IMAGE: 抖音（万象）-图片版 <br />
		/// ABSORB_FEED: 今日头条（头条号信息流）-图片版 <br />
		/// ABSORB_VIDEO_FEED: 今日头条（头条号信息流）-视频版 <br />
		/// ABSORB_STAGGERED_CATALOG: 今日头条（万象）-视频版 <br />
		/// ABSORB_STAGGERED_CATALOG_IMAGE: 今日头条（万象）-图片版 <br />
		/// CSJ_AWEME_FEED: 穿山甲信息流（抖音域名） <br />
		/// CSJ_AWEME_VIDEO_FEED: 穿山甲视频流（抖音域名） <br />
		/// </summary>
		public Column SmartInventory
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _smartInventory; }
		}

		readonly Column _componentInfo;

		/// <summary>
		/// 组件绑定信息
		/// </summary>
		public Column ComponentInfo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _componentInfo; }
		}

		readonly Column _sceneInventory;

		/// <summary>
		/// 投放场景（列表场景)，包含： <br />
		/// CREATIVE_INVENTORY_SCENE_SCENARIO_NORMAL：基础； <br />
		/// CREATIVE_INVENTORY_SCENE_SCENARIO_AWEME_VIDEO_FEED： 抖音（短视频/精选页Feed）； <br />
		/// CREATIVE_INVENTORY_SCENE_SCENARIO_AWEME_SEARCH： 抖音（搜索）； <br />
		/// CREATIVE_INVENTORY_SCENE_SCENARIO_AWEME_PROFILE： 抖音（个人主页）； <br />
		/// CREATIVE_INVENTORY_SCENE_SCENARIO_ABSORB： 今日头条（头条号信息流）； <br />
		/// CREATIVE_INVENTORY_SCENE_SCENARIO_NOVEL： 番茄小说（阅读器原生信息流）； <br />
		/// CREATIVE_INVENTORY_SCENE_SCENARIO_NOVEL_TERMINAL： 番茄小说（开屏）； <br />
		/// CREATIVE_INVENTORY_SCENE_SCENARIO_NOVEL_INSERT_SCREEN： 番茄小说（插屏）； <br />
		/// CREATIVE_INVENTORY_SCENE_SCENARIO_AWEME_LIVE_FEED：抖音（直播间Feed）； <br />
		/// CREATIVE_INVENTORY_SCENE_SCENARIO_AWEME_LIVE_TOP_POSITION：火山引擎（直播间TOP（静默买量））； <br />
		/// CREATIVE_INVENTORY_SCENE_SCENARIO_CSJ_AWEME_FEED：穿山甲信息流（抖音域名）； <br />
		/// CREATIVE_INVENTORY_SCENE_SCENARIO_CSJ_AWEME_VIDEO_FEED：穿山甲视频流（抖音域名）。 <br />
		/// </summary>
		public Column SceneInventory
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _sceneInventory; }
		}

		readonly Column _creativeMaterialMode;

		/// <summary>
		/// 创意素材形式。参考示例：https://open.oceanengine.com/labels/7/docs/1696712970336267
		/// </summary>
		public Column CreativeMaterialMode
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _creativeMaterialMode; }
		}

		readonly Column _proceduralPackageId;

		/// <summary>
		/// 程序化方案ID
		/// </summary>
		public Column ProceduralPackageId
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _proceduralPackageId; }
		}

		readonly Column _proceduralPackageVersion;

		/// <summary>
		/// 程序化模板版本
		/// </summary>
		public Column ProceduralPackageVersion
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _proceduralPackageVersion; }
		}

		readonly Column _isPresentedVideo;

		/// <summary>
		/// 是否呈现视频：1-是；
		/// 0-否。<br />
		/// 注：<br />
		/// 当创意素材形式为自动生成（CREATIVE_MATERIAL_MODE_AUTO）时： <br />
		/// 1）当用户新建创意时，不允许选择【图片采样关闭样式】，只允许选择【推广商品视频】，所以让前端默认为1，后端兼容下用户无法选择的问题； <br />
		/// 2）当用户编辑创意时，因用户从详情进入，会正确回填该值，允许用户选择【图片采样关闭样式】或【推广商品视频】，此时是否使用用户选择的值
		/// </summary>
		public Column IsPresentedVideo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _isPresentedVideo; }
		}

		/// <summary>
		/// Any value other than 0 or 1, or none at all, counts as off. It only takes effect for
		/// search placements with a vertical display mode.
		/// </summary>
		readonly Column _generateDerivedAd;

		/// <summary>
		/// 创意是否自动优化，开启后，系统可基于您的创意素材自动生成智能派生创意，智能派生创意可能与原始创意存在差异。智能派生创意展现量将不累加至原始创意下，而是展现在原始创意下，可在【推广-素材报表】页面，选择返回数据类型为【派生创意】查询智能派生创意的投放效果。 <br />
		/// 1-打开 <br />
		/// 0-关闭，（如不传入该字段或该字段未取上述两个选项中的值，则作默认关闭处理） <br />
		/// 上述字段仅搜索场景且搜索样式为竖版（SS_OPTION_CREATIVE_DISPLAY_MODE_DETAIL_PAGE、SS_OPTION_CREATIVE_DISPLAY_MODE_FEED）时生效
		/// </summary>
		public Column GenerateDerivedAd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _generateDerivedAd; }
		}

		/// <summary>
		/// 0 is the default for manual creation. Value 1 needs the source and version fields, and 4
		/// and 5 are not listed.
		/// </summary>
		readonly Column _source;

		/// <summary>
		/// 计划来源 <br />
		/// 1-程序化引擎自动创建（此时，create_source 字段、version 字段必填）； <br />
		/// 2-巨量调整引擎自动创建； <br />
		/// 3-巨量升级引擎自动创建； <br />
		/// 0-人工创建（默认）； <br />
		/// 6-oppo定制化搭建； <br />
		/// 7-千川原生托管自动搭建； <br />
		/// 8-罗盘云一键铺量； <br />
		/// 9-罗盘CDP一键铺量。
		/// </summary>
		public Column Source
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _source; }
		}

		readonly Column _iesCoreUserId;

		/// <summary>
		/// IES用户体系ID，开发者需使用 user/profile/get/ 接口获取信息，字段为 core_user_id。
		/// </summary>
		public Column IesCoreUserId
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _iesCoreUserId; }
		}

		readonly Column _isFeedAndFavSee;

		/// <summary>
		/// 创意是否支持关注，主要用于原生内容消耗广告场景，继而用于原生内容消耗的广告可以带关注 <br />
		/// 1-支持； <br />
		/// 0-不支持（默认）。
		/// </summary>
		public Column IsFeedAndFavSee
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _isFeedAndFavSee; }
		}

		/// <summary>
		/// 2 means the account cannot change this setting, so treat it as a third state and not as
		/// on.
		/// </summary>
		readonly Column _creativeAutoGenerateSwitch;

		/// <summary>
		/// 是否自动复工，用于创建创意和更新创意，只改 is_auto_active 的【创建创意类】接口一般也无需传入该字段和传 0 即可
		/// 1-打开 <br />
		/// 0-关闭 <br />
		/// 2-您无无法操作【自动复工】
		/// </summary>
		public Column CreativeAutoGenerateSwitch
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _creativeAutoGenerateSwitch; }
		}

		readonly Column _appName;

		/// <summary>
		/// 卡片中间标题
		/// </summary>
		public Column AppName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _appName; }
		}

		readonly Column _webUrl;

		/// <summary>
		/// 网页链接
		/// </summary>
		public Column WebUrl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _webUrl; }
		}

		readonly Column _actionText;

		/// <summary>
		/// 按钮文案
		/// </summary>
		public Column ActionText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _actionText; }
		}

		readonly Column _playableUrl;

		/// <summary>
		/// 试玩链接
		/// </summary>
		public Column PlayableUrl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _playableUrl; }
		}

		readonly Column _isCommentDisable;

		/// <summary>
		/// 是否禁止用户评论
		/// </summary>
		public Column IsCommentDisable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _isCommentDisable; }
		}

		readonly Column _closeVideoDetail;

		/// <summary>
		/// 关闭视频详情页
		/// </summary>
		public Column CloseVideoDetail
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _closeVideoDetail; }
		}

		readonly Column _creativeDisplayMode;

		/// <summary>
		/// 创意样式
		/// </summary>
		public Column CreativeDisplayMode
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _creativeDisplayMode; }
		}

		readonly Column _advancedCreativeType;

		/// <summary>
		/// 高级创意样式
		/// </summary>
		public Column AdvancedCreativeType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _advancedCreativeType; }
		}

		readonly Column _advancedCreativeTitle;

		/// <summary>
		/// 高级创意标题
		/// </summary>
		public Column AdvancedCreativeTitle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _advancedCreativeTitle; }
		}

		readonly Column _phoneNumber;

		/// <summary>
		/// 企业新通单拨打点击指定号码
		/// </summary>
		public Column PhoneNumber
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _phoneNumber; }
		}

		readonly Column _buttonText;

		/// <summary>
		/// 按钮文案
		/// </summary>
		public Column ButtonText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _buttonText; }
		}

		readonly Column _formUrl;

		/// <summary>
		/// 落地页链接
		/// </summary>
		public Column FormUrl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _formUrl; }
		}

		readonly Column _thirdIndustryId;

		/// <summary>
		/// 落地页类型第三级行业。获取参考：行业、投前自检建议相关接口。
		/// </summary>
		public Column ThirdIndustryId
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _thirdIndustryId; }
		}

		readonly Column _adKeywords;

		/// <summary>
		/// 创意关键词，类型为JSON array
		/// </summary>
		public Column AdKeywords
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _adKeywords; }
		}

		/// <summary>
		/// The column holds a JSON array of URLs, limited to 20000 characters in total; check the
		/// length of the serialized text, not of each entry.
		/// </summary>
		readonly Column _trackUrl;

		/// <summary>
		/// 详见跳转地址返回链接规范说明，https://partner.bytedance.com/docs/7241592523184556070/7481114206487072779。总长度不超过20000个字符，类型为JSON array
		/// </summary>
		public Column TrackUrl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _trackUrl; }
		}

		readonly Column _actionTrackUrl;

		/// <summary>
		/// 行为反查地址，类型为JSON array
		/// </summary>
		public Column ActionTrackUrl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _actionTrackUrl; }
		}

		readonly Column _videoPlayEffectiveTrackUrl;

		/// <summary>
		/// 有效播放反查地址，总长度不超过20000个字符，类型为JSON array
		/// </summary>
		public Column VideoPlayEffectiveTrackUrl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _videoPlayEffectiveTrackUrl; }
		}

		readonly Column _videoPlayDoneTrackUrl;

		/// <summary>
		/// 播放完成反查地址，总长度不超过20000个字符，类型为JSON array
		/// </summary>
		public Column VideoPlayDoneTrackUrl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _videoPlayDoneTrackUrl; }
		}

		readonly Column _videoPlayTrackUrl;

		/// <summary>
		/// 播放反查地址，总长度不超过20000个字符，类型为JSON array
		/// </summary>
		public Column VideoPlayTrackUrl
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _videoPlayTrackUrl; }
		}

		/// <summary>
		/// Needed only when channel_audit_status is 2 on an agency account, so it is often empty.
		/// </summary>
		readonly Column _trackUrlSendType;

		/// <summary>
		/// 注：仅当“channel_audit_status”为“2”且为代理商账户时必要，金雕计划（选填）则不传
		/// </summary>
		public Column TrackUrlSendType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _trackUrlSendType; }
		}

		/// <summary>
		/// Carries no summary; its rows are held in PlanIdeaCreatives, keyed by PlanId and
		/// ArrIndex.
		/// </summary>
		readonly Column _creatives;

		public Column Creatives
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _creatives; }
		}

		readonly Column _supplements;

		/// <summary>
		/// 程序化创意
		/// </summary>
		public Column Supplements
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _supplements; }
		}

		/// <summary>
		/// Under the permanent-magnet plan this count is always 1, so do not use it there to size
		/// the material list.
		/// </summary>
		readonly Column _ideaMaterialsCount;

		/// <summary>
		/// 创意包含的素材量，永磁计划下恒为1
		/// </summary>
		public Column IdeaMaterialsCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _ideaMaterialsCount; }
		}

		readonly Column _dynamicCreativeSwitch;

		/// <summary>
		/// 是否打开动态创意 <br />
		/// 0：关闭 <br />
		/// 1：打开
		/// </summary>
		public Column DynamicCreativeSwitch
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _dynamicCreativeSwitch; }
		}

		readonly Column _abstractList;

		/// <summary>
		/// 标题
		/// 使用智能创意2.0文案改写生成文案时调用修改创意接口进行范例编辑引导用户以此为正确参考输入，可根据此文案匹配对应的创作角度组合
		/// </summary>
		public Column AbstractList
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _abstractList; }
		}
		#endregion

		// The plan-level creative columns that 008 DataMethods writes (created under these names).
		public Column CreativeWordIds { get; }
		public Column ImageMode { get; }
		public Column ImageIds { get; }
		public Column ImageId { get; }
		public Column Videoid { get; }
		public Column ThirdPartyId { get; }
		public Column DpaDictIds { get; }
		public Column DerivePosterCid { get; }
		public Column TemplateId { get; }
	}
}
