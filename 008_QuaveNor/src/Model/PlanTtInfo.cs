/*
 * Holds one advertising plan's settings as a flat set of properties, each a plain getter and
 * setter over a private field that starts out null. A value that was never assigned therefore
 * reads back as null rather than as a type default. The one value-type property without a nullable
 * type is IntelligentFlowSwitch. No setter validates, converts or cross-checks its input, so rules
 * such as the one described for Platform are left to the code that fills or sends the object. The
 * only method is ToEdit, which builds a PlanTtEdit by assigning a subset of these properties one
 * to one. The values come from whatever state the object holds at the moment of that call.
 */
using QuaveNor.Toutiao;
using System;
using System.Collections.Generic;

namespace QuaveNor.Model;

/// <summary>
/// 广告计划
/// </summary>
public class PlanTtInfo
{
	// 065 PlanControl's budget edit reads the platform's error text for a plan it rejected (null when accepted).
	public string ErrorMessage { get; set; }

	/// <summary>
	/// 广告主id
	/// </summary>
	private long? _accountId = null;


	/// <summary>
	/// Nullable, so an unset account reads as null instead of 0. ToEdit copies it unchanged, with
	/// no check that it is present or positive.
	/// </summary>
	public long? AccountId
	{
		// Returns the backing field exactly as stored. Nothing is computed, defaulted or cached on
		// read, and the same pattern holds for every field-backed property below.
		get
		{
			return _accountId;
		}
		// Accepts any value, including null, which clears the field. The setter raises no event,
		// so anything displaying this object must re-read it after a change.
		set
		{
			_accountId = value;
		}
	}

	/// <summary>
	/// 广告组ID
	/// </summary>
	private long? _groupId = null;


	/// <summary>
	/// Held separately from PlanId and never checked against it. An object can carry a plan id with
	/// a null group id, or the reverse, and ToEdit passes both through as they are.
	/// </summary>
	public long? GroupId
	{
		get
		{
			return _groupId;
		}
		set
		{
			_groupId = value;
		}
	}

	/// <summary>
	/// 广告计划ID
	/// </summary>
	private long? _planId = null;


	/// <summary>
	/// Nothing here derives this id from UniqueFk or any other field. A null PlanId survives ToEdit
	/// as null.
	/// </summary>
	public long? PlanId
	{
		get
		{
			return _planId;
		}
		set
		{
			_planId = value;
		}
	}

	/// <summary>
	/// 广告计划名
	/// </summary>
	private string _planName = null;


	/// <summary>
	/// Any string, including null or empty, is kept as given. No trimming, length limit or
	/// uniqueness check is applied here.
	/// </summary>
	public string PlanName
	{
		get
		{
			return _planName;
		}
		set
		{
			_planName = value;
		}
	}

	/// <summary>
	/// 广告组名称
	/// </summary>
	private string _groupName = null;


	public string GroupName
	{
		get
		{
			return _groupName;
		}
		set
		{
			_groupName = value;
		}
	}

	/// <summary>
	/// 投放范围
	/// </summary>
	private ELaunchRange? _deliveryRange = null;


	/// <summary>
	/// A nullable enum, so null means no value was chosen, which is distinct from whichever member
	/// has the enum's zero value. ToEdit keeps that distinction because it copies the nullable
	/// value itself.
	/// </summary>
	public ELaunchRange? DeliveryRange
	{
		get
		{
			return _deliveryRange;
		}
		set
		{
			_deliveryRange = value;
		}
	}

	/// <summary>
	/// 创意样式
	/// </summary>
	private EFlowVideoIdeaType? _unionVideoType = null;


	public EFlowVideoIdeaType? UnionVideoType
	{
		get
		{
			return _unionVideoType;
		}
		set
		{
			_unionVideoType = value;
		}
	}

	/// <summary>
	/// 预算类型
	/// </summary>
	private EBudgetType? _budgetMode = null;


	/// <summary>
	/// BudgetMode and Budget are independent fields. Nothing checks that a budget suits the chosen
	/// mode, and ToEdit copies both as they stand.
	/// </summary>
	public EBudgetType? BudgetMode
	{
		get
		{
			return _budgetMode;
		}
		set
		{
			_budgetMode = value;
		}
	}

	/// <summary>
	/// 整体预算
	/// </summary>
	private double? _budget = null;


	/// <summary>
	/// Stored as a double with no rounding on set. For example, assigning 0.1 + 0.2 reads back as
	/// 0.30000000000000004, so code that compares or shows budgets should round rather than test
	/// for exact equality.
	/// </summary>
	public double? Budget
	{
		get
		{
			return _budget;
		}
		set
		{
			_budget = value;
		}
	}

	/// <summary>
	/// 出价
	/// </summary>
	private double? _bid = null;


	/// <summary>
	/// Like Budget, a double with no rounding or range check. Bid, CpaBid and DeepCpabid are
	/// separate slots, and setting one leaves the others untouched.
	/// </summary>
	public double? Bid
	{
		get
		{
			return _bid;
		}
		set
		{
			_bid = value;
		}
	}

	/// <summary>
	/// 广告组出价方式
	/// </summary>
	private EGroupBidType? _pricing = null;


	/// <summary>
	/// Not checked against Bid or CpaBid, so an object may hold a pricing choice together with bid
	/// values that do not match it. ToEdit copies all three.
	/// </summary>
	public EGroupBidType? Pricing
	{
		get
		{
			return _pricing;
		}
		set
		{
			_pricing = value;
		}
	}

	/// <summary>
	/// 期望转化成本
	/// </summary>
	private double? _cpaBid = null;


	/// <summary>
	/// Independent of SmartBidType and DeepCpabid. A null here is passed to the edit object as
	/// null, not as 0.
	/// </summary>
	public double? CpaBid
	{
		get
		{
			return _cpaBid;
		}
		set
		{
			_cpaBid = value;
		}
	}

	/// <summary>
	/// 智能出价方式
	/// </summary>
	private EAutoBidType? _smartBidType = null;


	public EAutoBidType? SmartBidType
	{
		get
		{
			return _smartBidType;
		}
		set
		{
			_smartBidType = value;
		}
	}

	/// <summary>
	/// 平均转化成本
	/// </summary>
	private string _adjustCpa = null;


	/// <summary>
	/// Unlike the other cost fields, this is a string, so it is never parsed or range-checked. A
	/// value such as "12.5" stays text, and ToEdit copies the text.
	/// </summary>
	public string AdjustCpa
	{
		get
		{
			return _adjustCpa;
		}
		set
		{
			_adjustCpa = value;
		}
	}

	/// <summary>
	/// 优化目标ROI系数
	/// </summary>
	private double? _roiGoal = null;


	/// <summary>
	/// A nullable double that ToEdit copies. It is kept apart from LubanRoiGoal, and setting one
	/// does not change the other.
	/// </summary>
	public double? RoiGoal
	{
		get
		{
			return _roiGoal;
		}
		set
		{
			_roiGoal = value;
		}
	}

	/// <summary>
	/// 广告计划修改时间
	/// </summary>
	private DateTime? _adModifyTime = null;


	/// <summary>
	/// ToEdit does not copy this DateTime. It copies the string ModifyTime instead, so an edit
	/// object built from this plan never sees this value.
	/// </summary>
	public DateTime? AdModifyTime
	{
		get
		{
			return _adModifyTime;
		}
		set
		{
			_adModifyTime = value;
		}
	}

	/// <summary>
	/// 广告计划创建时间
	/// </summary>
	private DateTime? _adCreateTime = null;


	/// <summary>
	/// Not carried across by ToEdit. A PlanTtEdit built from this plan leaves its own counterpart,
	/// if it has one, at that type's default.
	/// </summary>
	public DateTime? AdCreateTime
	{
		get
		{
			return _adCreateTime;
		}
		set
		{
			_adCreateTime = value;
		}
	}

	/// <summary>
	/// 广告计划状态
	/// </summary>
	private EGroupPutInType? _status = null;


	/// <summary>
	/// Copied by ToEdit, whereas OptStatus is not. The two values are held side by side with no
	/// rule tying one to the other.
	/// </summary>
	public EGroupPutInType? Status
	{
		get
		{
			return _status;
		}
		set
		{
			_status = value;
		}
	}

	/// <summary>
	/// 学习阶段
	/// </summary>
	private int? _learningPhase = null;


	/// <summary>
	/// A plain nullable int with no range check. ToEdit does not copy it.
	/// </summary>
	public int? LearningPhase
	{
		get
		{
			return _learningPhase;
		}
		set
		{
			_learningPhase = value;
		}
	}

	/// <summary>
	/// 过滤已转化用户
	/// </summary>
	private EFilterConvUserType? _hideIfConverted = null;


	/// <summary>
	/// Copied by ToEdit together with HideIfExists and ConvertedTimeDuration. None of the three is
	/// checked against the others.
	/// </summary>
	public EFilterConvUserType? HideIfConverted
	{
		get
		{
			return _hideIfConverted;
		}
		set
		{
			_hideIfConverted = value;
		}
	}

	/// <summary>
	/// 过滤已创建过广告的转化目标
	/// </summary>
	private int? _hideIfExists = null;


	/// <summary>
	/// Held as an int rather than a bool, so any integer is accepted. Code that reads it should not
	/// assume only 0 and 1 occur.
	/// </summary>
	public int? HideIfExists
	{
		get
		{
			return _hideIfExists;
		}
		set
		{
			_hideIfExists = value;
		}
	}

	/// <summary>
	/// 操作状态
	/// </summary>
	private EPlanOperateStatus? _optStatus = null;


	/// <summary>
	/// Not copied by ToEdit, so an edit object built from this plan starts without this operate
	/// status.
	/// </summary>
	public EPlanOperateStatus? OptStatus
	{
		get
		{
			return _optStatus;
		}
		set
		{
			_optStatus = value;
		}
	}

	/// <summary>
	/// 流量控制模式
	/// </summary>
	private EGroupPutInSpeedType? _flowControlMode = null;


	public EGroupPutInSpeedType? FlowControlMode
	{
		get
		{
			return _flowControlMode;
		}
		set
		{
			_flowControlMode = value;
		}
	}

	/// <summary>
	/// 流量场景
	/// </summary>
	private int[] _inventoryType = null;


	/// <summary>
	/// An int array that ToEdit does not carry across. The enum-based InventoryCatalog,
	/// SmartInventory and SceneInventory are copied.
	/// </summary>
	public int[] InventoryType
	{
		get
		{
			return _inventoryType;
		}
		set
		{
			_inventoryType = value;
		}
	}

	/// <summary>
	/// 监控网址动作
	/// </summary>
	private List<EConvType> _externalActions = null;


	/// <summary>
	/// ToEdit copies the single ExternalAction but not this list, so the list never reaches the
	/// edit object.
	/// </summary>
	public List<EConvType> ExternalActions
	{
		get
		{
			return _externalActions;
		}
		set
		{
			_externalActions = value;
		}
	}

	/// <summary>
	/// 门店ID
	/// </summary>
	private List<int> _advertiserStoreIds = null;


	/// <summary>
	/// Copied by ToEdit as a reference. This method makes no new list, so the plan and the edit
	/// object are handed the same instance.
	/// </summary>
	public List<int> AdvertiserStoreIds
	{
		get
		{
			return _advertiserStoreIds;
		}
		set
		{
			_advertiserStoreIds = value;
		}
	}

	/// <summary>
	/// 打开网址
	/// </summary>
	private string _openUrl = null;


	public string OpenUrl
	{
		get
		{
			return _openUrl;
		}
		set
		{
			_openUrl = value;
		}
	}

	/// <summary>
	/// 下载类型
	/// </summary>
	private EDownloadType? _downloadType = null;


	public EDownloadType? DownloadType
	{
		get
		{
			return _downloadType;
		}
		set
		{
			_downloadType = value;
		}
	}

	/// <summary>
	/// 推广类型
	/// </summary>
	private string _promotionType = null;


	/// <summary>
	/// A free string that ToEdit does not copy.
	/// </summary>
	public string PromotionType
	{
		get
		{
			return _promotionType;
		}
		set
		{
			_promotionType = value;
		}
	}

	/// <summary>
	/// 网站地址
	/// </summary>
	private string _externalUrl = null;


	public string ExternalUrl
	{
		get
		{
			return _externalUrl;
		}
		set
		{
			_externalUrl = value;
		}
	}

	/// <summary>
	/// 应用URL
	/// </summary>
	private string _downloadUrl = null;


	public string DownloadUrl
	{
		get
		{
			return _downloadUrl;
		}
		set
		{
			_downloadUrl = value;
		}
	}

	/// <summary>
	/// 推广的应用类型
	/// </summary>
	private EGroupAppDownloadType? _appType = null;


	public EGroupAppDownloadType? AppType
	{
		get
		{
			return _appType;
		}
		set
		{
			_appType = value;
		}
	}

	/// <summary>
	/// 下载模式
	/// </summary>
	private EDownloadMode? _downloadMode = null;


	/// <summary>
	/// Copied by ToEdit together with DownloadType, DownloadUrl and AppType. Nothing checks that
	/// these fit one another.
	/// </summary>
	public EDownloadMode? DownloadMode
	{
		get
		{
			return _downloadMode;
		}
		set
		{
			_downloadMode = value;
		}
	}

	/// <summary>
	/// 转化归因目录平台ID
	/// </summary>
	private long? _productPlatformId = null;


	public long? ProductPlatformId
	{
		get
		{
			return _productPlatformId;
		}
		set
		{
			_productPlatformId = value;
		}
	}

	/// <summary>
	/// DPA商品推广类型
	/// </summary>
	private EDPAAdType? _dpaAdtype = null;


	/// <summary>
	/// Not copied by ToEdit, although CategoryType, DpaCategories, DpaProducts and the other Dpa
	/// fields are.
	/// </summary>
	public EDPAAdType? DpaAdtype
	{
		get
		{
			return _dpaAdtype;
		}
		set
		{
			_dpaAdtype = value;
		}
	}

	/// <summary>
	/// 目录落地页地址
	/// </summary>
	private List<string> _dpaExternalUrls = null;


	/// <summary>
	/// The list instance itself is handed to the edit object. Adding or removing URLs through
	/// either reference changes the one shared list unless the receiving setter makes its own copy.
	/// </summary>
	public List<string> DpaExternalUrls
	{
		get
		{
			return _dpaExternalUrls;
		}
		set
		{
			_dpaExternalUrls = value;
		}
	}

	/// <summary>
	/// 目录打开网址
	/// </summary>
	private List<string> _dpaOpenUrls = null;


	public List<string> DpaOpenUrls
	{
		get
		{
			return _dpaOpenUrls;
		}
		set
		{
			_dpaOpenUrls = value;
		}
	}

	/// <summary>
	/// DPA类型
	/// </summary>
	private ECategoryType? _categoryType = null;


	public ECategoryType? CategoryType
	{
		get
		{
			return _categoryType;
		}
		set
		{
			_categoryType = value;
		}
	}

	/// <summary>
	/// DPA目标商品库分类
	/// </summary>
	private List<int> _dpaCategories = null;


	public List<int> DpaCategories
	{
		get
		{
			return _dpaCategories;
		}
		set
		{
			_dpaCategories = value;
		}
	}

	/// <summary>
	/// DPA选定的目标商品
	/// </summary>
	private List<int> _dpaProducts = null;


	public List<int> DpaProducts
	{
		get
		{
			return _dpaProducts;
		}
		set
		{
			_dpaProducts = value;
		}
	}

	/// <summary>
	/// 落地页URL类型
	/// </summary>
	private string _externalUrlParams = null;


	/// <summary>
	/// A string that ToEdit copies unchanged. It is not parsed or checked against ParamsType.
	/// </summary>
	public string ExternalUrlParams
	{
		get
		{
			return _externalUrlParams;
		}
		set
		{
			_externalUrlParams = value;
		}
	}

	/// <summary>
	/// 打开网页URL类型
	/// </summary>
	private string _openUrlParams = null;


	public string OpenUrlParams
	{
		get
		{
			return _openUrlParams;
		}
		set
		{
			_openUrlParams = value;
		}
	}

	/// <summary>
	/// 唯一主键
	/// </summary>
	private string _uniqueFk = null;


	/// <summary>
	/// Copied into the edit object as is. Nothing here generates it, checks its format or enforces
	/// that it is unique.
	/// </summary>
	public string UniqueFk
	{
		get
		{
			return _uniqueFk;
		}
		set
		{
			_uniqueFk = value;
		}
	}

	/// <summary>
	/// 定向包ID
	/// </summary>
	private long? _audiencePackageId = null;


	public long? AudiencePackageId
	{
		get
		{
			return _audiencePackageId;
		}
		set
		{
			_audiencePackageId = value;
		}
	}

	/// <summary>
	/// 定向标签
	/// </summary>
	private AudienceItem _audience = null;


	/// <summary>
	/// Not copied by ToEdit. The edit object receives the flat targeting fields such as Gender,
	/// Age, City and InterestTags instead, so values held only inside this object do not reach it.
	/// </summary>
	public AudienceItem Audience
	{
		get
		{
			return _audience;
		}
		set
		{
			_audience = value;
		}
	}

	/// <summary>
	/// 创意样式管理
	/// </summary>
	private PageInfo _pageInfo = null;


	/// <summary>
	/// Not copied by ToEdit.
	/// </summary>
	public PageInfo PageInfo
	{
		get
		{
			return _pageInfo;
		}
		set
		{
			_pageInfo = value;
		}
	}

	/// <summary>
	/// 升级后的草稿状态
	/// </summary>
	private AdReject _adReject = null;


	/// <summary>
	/// Not copied by ToEdit, nor are CreativeReject and MaterialReject. An edit built from a
	/// rejected plan carries none of this rejection detail.
	/// </summary>
	public AdReject AdReject
	{
		get
		{
			return _adReject;
		}
		set
		{
			_adReject = value;
		}
	}

	/// <summary>
	/// 创意审核驳回信息
	/// </summary>
	private List<CreativeReject> _creativeReject = null;


	/// <summary>
	/// A list that stays null until assigned. Code that reads it should check for null before
	/// iterating.
	/// </summary>
	public List<CreativeReject> CreativeReject
	{
		get
		{
			return _creativeReject;
		}
		set
		{
			_creativeReject = value;
		}
	}

	/// <summary>
	/// 素材审核驳回信息
	/// </summary>
	private List<MaterialReject> _materialReject = null;


	public List<MaterialReject> MaterialReject
	{
		get
		{
			return _materialReject;
		}
		set
		{
			_materialReject = value;
		}
	}

	/// <summary>
	/// 是否程序化广告
	/// </summary>
	private int? _isProcedualAd = null;


	/// <summary>
	/// Held as an int and not copied by ToEdit. The AssetId rule about procedural ads is therefore
	/// not visible to the edit object through this flag.
	/// </summary>
	public int? IsProcedualAd
	{
		get
		{
			return _isProcedualAd;
		}
		set
		{
			_isProcedualAd = value;
		}
	}

	/// <summary>
	/// 广告计划开始时间
	/// </summary>
	private DateTime? _startTime = null;


	/// <summary>
	/// Nothing checks that StartTime comes before EndTime. ToEdit copies both, and either may be
	/// null.
	/// </summary>
	public DateTime? StartTime
	{
		get
		{
			return _startTime;
		}
		set
		{
			_startTime = value;
		}
	}

	/// <summary>
	/// 广告计划结束时间
	/// </summary>
	private DateTime? _endTime = null;


	public DateTime? EndTime
	{
		get
		{
			return _endTime;
		}
		set
		{
			_endTime = value;
		}
	}

	/// <summary>
	/// 排期类型
	/// </summary>
	private EGroupPutInTimeType? _scheduleType = null;


	/// <summary>
	/// Copied together with ScheduleTime, with no check that the array matches the chosen schedule
	/// type.
	/// </summary>
	public EGroupPutInTimeType? ScheduleType
	{
		get
		{
			return _scheduleType;
		}
		set
		{
			_scheduleType = value;
		}
	}

	/// <summary>
	/// 排期
	/// </summary>
	private PlanTtSchedule[] _scheduleTime = null;


	/// <summary>
	/// An array passed to the edit object by reference. This method makes no copy, so replacing an
	/// element changes what both objects see.
	/// </summary>
	public PlanTtSchedule[] ScheduleTime
	{
		get
		{
			return _scheduleTime;
		}
		set
		{
			_scheduleTime = value;
		}
	}

	/// <summary>
	/// 深度优化目标
	/// </summary>
	private long? _convertId = null;


	/// <summary>
	/// Copied by ToEdit together with DeepBidType, DeepCpabid and DeepExternalAction. None of them
	/// is required whenever another is set.
	/// </summary>
	public long? ConvertId
	{
		get
		{
			return _convertId;
		}
		set
		{
			_convertId = value;
		}
	}

	/// <summary>
	/// 深度出价方式
	/// </summary>
	private EDeepOpt? _deepBidType = null;


	public EDeepOpt? DeepBidType
	{
		get
		{
			return _deepBidType;
		}
		set
		{
			_deepBidType = value;
		}
	}

	/// <summary>
	/// 深度期望转化成本
	/// </summary>
	private double? _deepCpabid = null;


	public double? DeepCpabid
	{
		get
		{
			return _deepCpabid;
		}
		set
		{
			_deepCpabid = value;
		}
	}

	/// <summary>
	/// 转化时间范围
	/// </summary>
	private EFilterTimeRange? _convertedTimeDuration = null;


	/// <summary>
	/// A nullable enum copied by ToEdit. Null here stays distinct from the enum's zero member.
	/// </summary>
	public EFilterTimeRange? ConvertedTimeDuration
	{
		get
		{
			return _convertedTimeDuration;
		}
		set
		{
			_convertedTimeDuration = value;
		}
	}

	/// <summary>
	/// 鲁班引擎ROI
	/// </summary>
	private double? _lubanRoiGoal = null;


	public double? LubanRoiGoal
	{
		get
		{
			return _lubanRoiGoal;
		}
		set
		{
			_lubanRoiGoal = value;
		}
	}

	/// <summary>
	/// 快应用URL
	/// </summary>
	private string _quickAppUrl = null;


	/// <summary>
	/// Copied by ToEdit. The string is not checked as a URL.
	/// </summary>
	public string QuickAppUrl
	{
		get
		{
			return _quickAppUrl;
		}
		set
		{
			_quickAppUrl = value;
		}
	}

	/// <summary>
	/// 高级创意类型
	/// </summary>
	private EAttachIdeaType? _advancedCreativeType = null;


	public EAttachIdeaType? AdvancedCreativeType
	{
		get
		{
			return _advancedCreativeType;
		}
		set
		{
			_advancedCreativeType = value;
		}
	}

	/// <summary>
	/// 游戏包简单描述
	/// </summary>
	private string _gamePackageDesc = null;


	public string GamePackageDesc
	{
		get
		{
			return _gamePackageDesc;
		}
		set
		{
			_gamePackageDesc = value;
		}
	}

	/// <summary>
	/// 游戏试玩素材包批量id
	/// </summary>
	private long? _gamePackageBatchId = null;


	public long? GamePackageBatchId
	{
		get
		{
			return _gamePackageBatchId;
		}
		set
		{
			_gamePackageBatchId = value;
		}
	}

	/// <summary>
	/// 游戏试玩素材包片头ID
	/// </summary>
	private List<string> _gamePackageThumbnailIds = null;


	/// <summary>
	/// A list of strings handed to the edit object by reference, next to GamePackageDesc and
	/// GamePackageBatchId, which are copied by value.
	/// </summary>
	public List<string> GamePackageThumbnailIds
	{
		get
		{
			return _gamePackageThumbnailIds;
		}
		set
		{
			_gamePackageThumbnailIds = value;
		}
	}

	/// <summary>
	/// 推广产品编号
	/// </summary>
	private string _productId = null;


	/// <summary>
	/// Not copied by ToEdit, and neither are AppDesc, AppIntroduction and AppThumbnails.
	/// </summary>
	public string ProductId
	{
		get
		{
			return _productId;
		}
		set
		{
			_productId = value;
		}
	}

	/// <summary>
	/// 应用简单描述
	/// </summary>
	private string _appDesc = null;


	public string AppDesc
	{
		get
		{
			return _appDesc;
		}
		set
		{
			_appDesc = value;
		}
	}

	/// <summary>
	/// 应用详细描述
	/// </summary>
	private string _appIntroduction = null;


	public string AppIntroduction
	{
		get
		{
			return _appIntroduction;
		}
		set
		{
			_appIntroduction = value;
		}
	}

	/// <summary>
	/// 应用图标
	/// </summary>
	private List<string> _appThumbnails = null;


	/// <summary>
	/// Starts null and is not carried across by ToEdit.
	/// </summary>
	public List<string> AppThumbnails
	{
		get
		{
			return _appThumbnails;
		}
		set
		{
			_appThumbnails = value;
		}
	}

	/// <summary>
	/// 关注视频号
	/// </summary>
	private List<long> _awemeFanAccounts = null;


	public List<long> AwemeFanAccounts
	{
		get
		{
			return _awemeFanAccounts;
		}
		set
		{
			_awemeFanAccounts = value;
		}
	}

	/// <summary>
	/// 关注目标URL
	/// </summary>
	private string _subscribeUrl = null;


	/// <summary>
	/// Not copied by ToEdit, although AwemeFanAccounts, AwemeFanCategories and AwemeFanBehaviors
	/// are.
	/// </summary>
	public string SubscribeUrl
	{
		get
		{
			return _subscribeUrl;
		}
		set
		{
			_subscribeUrl = value;
		}
	}

	/// <summary>
	/// 关注品类
	/// </summary>
	private List<long> _awemeFanCategories = null;


	public List<long> AwemeFanCategories
	{
		get
		{
			return _awemeFanCategories;
		}
		set
		{
			_awemeFanCategories = value;
		}
	}

	/// <summary>
	/// 关注行为类型
	/// </summary>
	private List<EBehaviors> _awemeFanBehaviors = null;


	public List<EBehaviors> AwemeFanBehaviors
	{
		get
		{
			return _awemeFanBehaviors;
		}
		set
		{
			_awemeFanBehaviors = value;
		}
	}

	/// <summary>
	/// 包名
	/// </summary>
	private string _package = null;


	/// <summary>
	/// A string copied by ToEdit with no format check.
	/// </summary>
	public string Package
	{
		get
		{
			return _package;
		}
		set
		{
			_package = value;
		}
	}

	/// <summary>
	/// 安卓系统版本
	/// </summary>
	private EAndroidVersion? _androidOsv = null;


	/// <summary>
	/// AndroidOsv and IosOsv are independent of Platform. A version can be set for a system that
	/// the Platform list does not contain.
	/// </summary>
	public EAndroidVersion? AndroidOsv
	{
		get
		{
			return _androidOsv;
		}
		set
		{
			_androidOsv = value;
		}
	}

	/// <summary>
	/// ios系统版本
	/// </summary>
	private EIosVersion? _iosOsv = null;


	public EIosVersion? IosOsv
	{
		get
		{
			return _iosOsv;
		}
		set
		{
			_iosOsv = value;
		}
	}

	/// <summary>
	/// 操作系统
	/// </summary>
	private List<EPlatformType> _platform = null;

	///<summary>
	///操作系统
	///<para>广告位类型为【信息流】时，该字段必传，否则会被忽略</para>
	///<para>广告位类型为【开屏】时，该字段由平台自动填充</para>
	///</summary>
	public List<EPlatformType> Platform
	{
		get
		{
			return _platform;
		}
		// The rule described in the summary is not enforced here. A null or empty list is accepted
		// whatever the placement type is.
		set
		{
			_platform = value;
		}
	}

	/// <summary>
	/// 行为定制推荐类型
	/// </summary>
	private EActionAudienceType? _appBehaviorTarget = null;


	public EActionAudienceType? AppBehaviorTarget
	{
		get
		{
			return _appBehaviorTarget;
		}
		set
		{
			_appBehaviorTarget = value;
		}
	}

	/// <summary>
	/// 应用内行为定制推荐-行为类型
	/// </summary>
	private List<long> _appCategory = null;


	/// <summary>
	/// Copied by ToEdit as a reference, together with AppBehaviorTarget and AppIds.
	/// </summary>
	public List<long> AppCategory
	{
		get
		{
			return _appCategory;
		}
		set
		{
			_appCategory = value;
		}
	}

	/// <summary>
	/// 应用类型ID
	/// </summary>
	private List<long> _appIds = null;


	public List<long> AppIds
	{
		get
		{
			return _appIds;
		}
		set
		{
			_appIds = value;
		}
	}

	/// <summary>
	/// url拼接类型
	/// </summary>
	private EParamsType? _paramsType = null;


	public EParamsType? ParamsType
	{
		get
		{
			return _paramsType;
		}
		set
		{
			_paramsType = value;
		}
	}

	/// <summary>
	/// 目标回传URL
	/// </summary>
	private string _dpaExternalUrlField = null;


	public string DpaExternalUrlField
	{
		get
		{
			return _dpaExternalUrlField;
		}
		set
		{
			_dpaExternalUrlField = value;
		}
	}

	/// <summary>
	/// 目标打开URL
	/// </summary>
	private EParamsType? _dpaOpenUrlType = null;


	/// <summary>
	/// Typed as EParamsType, like ParamsType, while the matching DpaOpenUrlField and
	/// DpaExternalUrlField are plain strings.
	/// </summary>
	public EParamsType? DpaOpenUrlType
	{
		get
		{
			return _dpaOpenUrlType;
		}
		set
		{
			_dpaOpenUrlType = value;
		}
	}

	/// <summary>
	/// DPA打开网址-链接
	/// </summary>
	private string _dpaOpenUrlField = null;


	public string DpaOpenUrlField
	{
		get
		{
			return _dpaOpenUrlField;
		}
		set
		{
			_dpaOpenUrlField = value;
		}
	}

	/// <summary>
	/// 潜在目标人群包
	/// </summary>
	private List<DpaProductTarget> _dpaProductTarget = null;


	/// <summary>
	/// The list of DpaProductTarget items is handed over by reference, so the edit object and this
	/// plan end up pointing at the same items.
	/// </summary>
	public List<DpaProductTarget> DpaProductTarget
	{
		get
		{
			return _dpaProductTarget;
		}
		set
		{
			_dpaProductTarget = value;
		}
	}

	/// <summary>
	/// 人群选择策略
	/// </summary>
	private int? _dpaRecommendType = null;


	public int? DpaRecommendType
	{
		get
		{
			return _dpaRecommendType;
		}
		set
		{
			_dpaRecommendType = value;
		}
	}

	/// <summary>
	/// 商圈定向
	/// </summary>
	private int? _dpaLocalAudience = null;


	public int? DpaLocalAudience
	{
		get
		{
			return _dpaLocalAudience;
		}
		set
		{
			_dpaLocalAudience = value;
		}
	}

	/// <summary>
	/// LBS
	/// </summary>
	private int? _dpaLbs = null;


	public int? DpaLbs
	{
		get
		{
			return _dpaLbs;
		}
		set
		{
			_dpaLbs = value;
		}
	}

	/// <summary>
	/// 同城市
	/// </summary>
	private int? _dpaCity = null;


	public int? DpaCity
	{
		get
		{
			return _dpaCity;
		}
		set
		{
			_dpaCity = value;
		}
	}

	/// <summary>
	/// 同省份
	/// </summary>
	private int? _dpaProvince = null;


	public int? DpaProvince
	{
		get
		{
			return _dpaProvince;
		}
		set
		{
			_dpaProvince = value;
		}
	}

	/// <summary>
	/// 触发行为选择
	/// </summary>
	private List<IncludeCustomActionsItem> _includeCustomActions = null;


	/// <summary>
	/// Uses the same element type as ExcludeCustomActions. Nothing stops one action from appearing
	/// in both lists.
	/// </summary>
	public List<IncludeCustomActionsItem> IncludeCustomActions
	{
		get
		{
			return _includeCustomActions;
		}
		set
		{
			_includeCustomActions = value;
		}
	}

	/// <summary>
	/// 排除行为
	/// </summary>
	private List<IncludeCustomActionsItem> _excludeCustomActions = null;


	/// <summary>
	/// Copied by ToEdit alongside IncludeCustomActions, with no overlap check.
	/// </summary>
	public List<IncludeCustomActionsItem> ExcludeCustomActions
	{
		get
		{
			return _excludeCustomActions;
		}
		set
		{
			_excludeCustomActions = value;
		}
	}

	/// <summary>
	/// 门店通投单元类型
	/// </summary>
	private EPutInType? _storeproUnit = null;


	public EPutInType? StoreproUnit
	{
		get
		{
			return _storeproUnit;
		}
		set
		{
			_storeproUnit = value;
		}
	}

	/// <summary>
	/// 推广目标类型
	/// </summary>
	private EStoreType? _storeType = null;


	public EStoreType? StoreType
	{
		get
		{
			return _storeType;
		}
		set
		{
			_storeType = value;
		}
	}

	/// <summary>
	/// 线索收集广告ID
	/// </summary>
	private int? _storeproPackId = null;


	public int? StoreproPackId
	{
		get
		{
			return _storeproPackId;
		}
		set
		{
			_storeproPackId = value;
		}
	}

	/// <summary>
	/// 自定义人群包ID
	/// </summary>
	private List<long> _retargetingTagsInclude = null;


	/// <summary>
	/// Nothing checks that an id here is absent from RetargetingTagsExclude. Both lists are copied
	/// by reference.
	/// </summary>
	public List<long> RetargetingTagsInclude
	{
		get
		{
			return _retargetingTagsInclude;
		}
		set
		{
			_retargetingTagsInclude = value;
		}
	}

	/// <summary>
	/// 自定义排除人群包id
	/// </summary>
	private List<long> _retargetingTagsExclude = null;


	public List<long> RetargetingTagsExclude
	{
		get
		{
			return _retargetingTagsExclude;
		}
		set
		{
			_retargetingTagsExclude = value;
		}
	}

	/// <summary>
	/// 性别定向
	/// </summary>
	private EGender? _gender = null;


	/// <summary>
	/// A single nullable value, whereas Age, Carrier and Ac are lists. Null here means no gender
	/// was set.
	/// </summary>
	public EGender? Gender
	{
		get
		{
			return _gender;
		}
		set
		{
			_gender = value;
		}
	}

	/// <summary>
	/// 年龄定向
	/// </summary>
	private List<EAge> _age = null;


	public List<EAge> Age
	{
		get
		{
			return _age;
		}
		set
		{
			_age = value;
		}
	}

	/// <summary>
	/// 运营商定向
	/// </summary>
	private List<ECarrierType> _carrier = null;


	public List<ECarrierType> Carrier
	{
		get
		{
			return _carrier;
		}
		set
		{
			_carrier = value;
		}
	}

	/// <summary>
	/// 联网方式定向
	/// </summary>
	private List<ENetType> _ac = null;


	public List<ENetType> Ac
	{
		get
		{
			return _ac;
		}
		set
		{
			_ac = value;
		}
	}

	/// <summary>
	/// 设备品牌
	/// </summary>
	private List<EDeviceBrand> _deviceBrand = null;


	public List<EDeviceBrand> DeviceBrand
	{
		get
		{
			return _deviceBrand;
		}
		set
		{
			_deviceBrand = value;
		}
	}

	/// <summary>
	/// 关注的资讯分类
	/// </summary>
	private List<EArticleCategory> _articleCategory = null;


	public List<EArticleCategory> ArticleCategory
	{
		get
		{
			return _articleCategory;
		}
		set
		{
			_articleCategory = value;
		}
	}

	/// <summary>
	/// 人群包-设备激活时间
	/// </summary>
	private List<EFirstActive> _activateType = null;

	///<summary>
	///人群包-设备激活时间
	///<para>"ONE_DAY_AGO"("1"): 1 天内
	///<para>"WITHIN_SEVEN_DAYS"("2"):7 天内</para>
	///<para>"WITHIN_THIRTY_DAYS"("4"):30 天内</para>
	///<para>"MORE_THAN_THIRTY_DAYS"("5"):大于 30 天</para>
	///</para>
	///</summary>
	public List<EFirstActive> ActivateType
	{
		get
		{
			return _activateType;
		}
		// Accepts any list of EFirstActive members, including duplicates. Nothing de-duplicates or
		// orders them.
		set
		{
			_activateType = value;
		}
	}

	/// <summary>
	/// 行政区定向
	/// </summary>
	private EDistrict? _district = null;


	public EDistrict? District
	{
		get
		{
			return _district;
		}
		set
		{
			_district = value;
		}
	}

	/// <summary>
	/// 区域定向
	/// </summary>
	private int[] _city = null;


	/// <summary>
	/// An int array copied by ToEdit as a reference. Nothing checks it against District or
	/// LocationType.
	/// </summary>
	public int[] City
	{
		get
		{
			return _city;
		}
		set
		{
			_city = value;
		}
	}

	/// <summary>
	/// 商圈名ID
	/// </summary>
	private List<long> _businessIds = null;


	public List<long> BusinessIds
	{
		get
		{
			return _businessIds;
		}
		set
		{
			_businessIds = value;
		}
	}

	/// <summary>
	/// 样式ID
	/// </summary>
	private long? _formId = null;


	/// <summary>
	/// FormId and FormIndex are not copied by ToEdit.
	/// </summary>
	public long? FormId
	{
		get
		{
			return _formId;
		}
		set
		{
			_formId = value;
		}
	}

	/// <summary>
	/// 样式下标
	/// </summary>
	private int? _formIndex = null;


	public int? FormIndex
	{
		get
		{
			return _formIndex;
		}
		set
		{
			_formIndex = value;
		}
	}

	/// <summary>
	/// 定向方式
	/// </summary>
	private ELocationType? _locationType = null;


	public ELocationType? LocationType
	{
		get
		{
			return _locationType;
		}
		set
		{
			_locationType = value;
		}
	}

	/// <summary>
	/// 粗颗粒度标签
	/// </summary>
	private List<long> _adTagS = null;


	/// <summary>
	/// AdTagS and InterestTags are separate lists that ToEdit copies by reference, with no check
	/// between them.
	/// </summary>
	public List<long> AdTagS
	{
		get
		{
			return _adTagS;
		}
		set
		{
			_adTagS = value;
		}
	}

	/// <summary>
	/// 细颗粒度标签
	/// </summary>
	private List<long> _interestTags = null;


	public List<long> InterestTags
	{
		get
		{
			return _interestTags;
		}
		set
		{
			_interestTags = value;
		}
	}

	/// <summary>
	/// 媒体达人定向方式
	/// </summary>
	private EMediaAudience? _superiorPopularityType = null;


	public EMediaAudience? SuperiorPopularityType
	{
		get
		{
			return _superiorPopularityType;
		}
		set
		{
			_superiorPopularityType = value;
		}
	}

	/// <summary>
	/// 指定流量包
	/// </summary>
	private List<long> _flowPackage = null;


	/// <summary>
	/// Nothing checks that an id here is absent from ExcludeFlowPackage.
	/// </summary>
	public List<long> FlowPackage
	{
		get
		{
			return _flowPackage;
		}
		set
		{
			_flowPackage = value;
		}
	}

	/// <summary>
	/// 排除流量包
	/// </summary>
	private List<long> _excludeFlowPackage = null;


	public List<long> ExcludeFlowPackage
	{
		get
		{
			return _excludeFlowPackage;
		}
		set
		{
			_excludeFlowPackage = value;
		}
	}

	/// <summary>
	/// 终端类型
	/// </summary>
	private List<EDeviceType> _deviceType = null;


	public List<EDeviceType> DeviceType
	{
		get
		{
			return _deviceType;
		}
		set
		{
			_deviceType = value;
		}
	}

	/// <summary>
	/// 人群拓展
	/// </summary>
	private int? _autoExtendEnabled = null;


	/// <summary>
	/// An int rather than a bool. AutoExtendTargets is not cleared when this is turned off, so both
	/// are copied as they are.
	/// </summary>
	public int? AutoExtendEnabled
	{
		get
		{
			return _autoExtendEnabled;
		}
		set
		{
			_autoExtendEnabled = value;
		}
	}

	/// <summary>
	/// 人群拓展目标
	/// </summary>
	private List<ECanOpenAudience> _autoExtendTargets = null;


	public List<ECanOpenAudience> AutoExtendTargets
	{
		get
		{
			return _autoExtendTargets;
		}
		set
		{
			_autoExtendTargets = value;
		}
	}

	/// <summary>
	/// 支持的联通设备价格
	/// </summary>
	private List<int> _launchPrice = null;


	/// <summary>
	/// A list of ints handed to the edit object by reference, with no range check on the entries.
	/// </summary>
	public List<int> LaunchPrice
	{
		get
		{
			return _launchPrice;
		}
		set
		{
			_launchPrice = value;
		}
	}

	/// <summary>
	/// 行为兴趣方式
	/// </summary>
	private EActionInterestType? _interestActionMode = null;


	public EActionInterestType? InterestActionMode
	{
		get
		{
			return _interestActionMode;
		}
		set
		{
			_interestActionMode = value;
		}
	}

	/// <summary>
	/// 系统行为
	/// </summary>
	private ActionItem _actions = null;


	/// <summary>
	/// Not copied by ToEdit, although InterestActionMode, InterestCategories and InterestWords are.
	/// </summary>
	public ActionItem Actions
	{
		get
		{
			return _actions;
		}
		set
		{
			_actions = value;
		}
	}

	/// <summary>
	/// 行为类目
	/// </summary>
	private List<long> _interestCategories = null;


	public List<long> InterestCategories
	{
		get
		{
			return _interestCategories;
		}
		set
		{
			_interestCategories = value;
		}
	}

	/// <summary>
	/// 搜索词
	/// </summary>
	private List<long> _interestWords = null;


	public List<long> InterestWords
	{
		get
		{
			return _interestWords;
		}
		set
		{
			_interestWords = value;
		}
	}

	/// <summary>
	/// 地理位置
	/// </summary>
	private List<GeoLocationItem> _geolocation = null;


	/// <summary>
	/// A list of GeoLocationItem handed over by reference.
	/// </summary>
	public List<GeoLocationItem> Geolocation
	{
		get
		{
			return _geolocation;
		}
		set
		{
			_geolocation = value;
		}
	}

	/// <summary>
	/// 视频号粉丝规模
	/// </summary>
	private List<long> _awemeFansNumbers = null;


	public List<long> AwemeFansNumbers
	{
		get
		{
			return _awemeFansNumbers;
		}
		set
		{
			_awemeFansNumbers = value;
		}
	}

	/// <summary>
	/// 是否过滤异常活跃用户
	/// </summary>
	private int? _filterAwemeAbnormalActive = null;


	/// <summary>
	/// These three filters are ints copied by ToEdit with no range check.
	/// </summary>
	public int? FilterAwemeAbnormalActive
	{
		get
		{
			return _filterAwemeAbnormalActive;
		}
		set
		{
			_filterAwemeAbnormalActive = value;
		}
	}

	/// <summary>
	/// 是否过滤没有视频号的用户
	/// </summary>
	private int? _filterAwemeFansCount = null;


	public int? FilterAwemeFansCount
	{
		get
		{
			return _filterAwemeFansCount;
		}
		set
		{
			_filterAwemeFansCount = value;
		}
	}

	/// <summary>
	/// 过滤自己视频号粉丝
	/// </summary>
	private int? _filterOwnAwemeFans = null;


	public int? FilterOwnAwemeFans
	{
		get
		{
			return _filterOwnAwemeFans;
		}
		set
		{
			_filterOwnAwemeFans = value;
		}
	}

	/// <summary>
	/// 广告日预算
	/// </summary>
	private List<AdUpdateBudgetItem> _data = null;


	/// <summary>
	/// Not copied by ToEdit, and neither are AdIds and AdUpdateBidItem.
	/// </summary>
	public List<AdUpdateBudgetItem> Data
	{
		get
		{
			return _data;
		}
		set
		{
			_data = value;
		}
	}

	/// <summary>
	/// 广告ID list
	/// </summary>
	private List<long> _adIds = null;


	public List<long> AdIds
	{
		get
		{
			return _adIds;
		}
		set
		{
			_adIds = value;
		}
	}

	/// <summary>
	/// 广告出价更新请求
	///  由于广告出价更新多接口，因此支持一次调用修改广告的 CPM 出价或 CPC 出价，而非两者同时修改。
	/// </summary>
	private List<AdUpdateBidItem> _adUpdateBidItem = null;


	/// <summary>
	/// The summary's rule of changing one bid kind per call is not enforced here. Any mix of items
	/// is accepted.
	/// </summary>
	public List<AdUpdateBidItem> AdUpdateBidItem
	{
		get
		{
			return _adUpdateBidItem;
		}
		set
		{
			_adUpdateBidItem = value;
		}
	}

	/// <summary>
	/// 文件最后修改时间
	/// </summary>
	private string _modifyTime = null;


	/// <summary>
	/// A string that is never parsed as a date. It is the only modify-time value that ToEdit
	/// copies.
	/// </summary>
	public string ModifyTime
	{
		get
		{
			return _modifyTime;
		}
		set
		{
			_modifyTime = value;
		}
	}

	/// <summary>
	/// 流量目录
	/// </summary>
	private EInventoryCatalog? _inventoryCatalog = null;


	public EInventoryCatalog? InventoryCatalog
	{
		get
		{
			return _inventoryCatalog;
		}
		set
		{
			_inventoryCatalog = value;
		}
	}

	/// <summary>
	/// 广告位
	/// </summary>
	private ESmartInventory? _smartInventory = null;


	public ESmartInventory? SmartInventory
	{
		get
		{
			return _smartInventory;
		}
		set
		{
			_smartInventory = value;
		}
	}

	/// <summary>
	/// 开屏场景ID
	/// </summary>
	private ESceneInventory? _sceneInventory = null;


	public ESceneInventory? SceneInventory
	{
		get
		{
			return _sceneInventory;
		}
		set
		{
			_sceneInventory = value;
		}
	}

	/// <summary>
	/// 监控链接
	/// </summary>
	private List<string> _trackUrl = null;


	/// <summary>
	/// Copied by reference together with ActionTrackUrl and the three video-play lists.
	/// </summary>
	public List<string> TrackUrl
	{
		get
		{
			return _trackUrl;
		}
		set
		{
			_trackUrl = value;
		}
	}

	/// <summary>
	/// 监控链接
	/// </summary>
	private List<string> _actionTrackUrl = null;


	public List<string> ActionTrackUrl
	{
		get
		{
			return _actionTrackUrl;
		}
		set
		{
			_actionTrackUrl = value;
		}
	}

	/// <summary>
	/// Starts null like the other lists. ToEdit passes it to the edit object by reference.
	/// </summary>
	private List<string> _videoPlayEffectiveTrackUrl = null;


	public List<string> VideoPlayEffectiveTrackUrl
	{
		get
		{
			return _videoPlayEffectiveTrackUrl;
		}
		set
		{
			_videoPlayEffectiveTrackUrl = value;
		}
	}

	/// <summary>
	/// Like VideoPlayEffectiveTrackUrl, a list of strings that is copied by reference and never
	/// checked as URLs.
	/// </summary>
	private List<string> _videoPlayDoneTrackUrl = null;


	public List<string> VideoPlayDoneTrackUrl
	{
		get
		{
			return _videoPlayDoneTrackUrl;
		}
		set
		{
			_videoPlayDoneTrackUrl = value;
		}
	}

	/// <summary>
	/// Same handling as the two lists above. Null until assigned, and passed through ToEdit by
	/// reference.
	/// </summary>
	private List<string> _videoPlayTrackUrl = null;


	public List<string> VideoPlayTrackUrl
	{
		get
		{
			return _videoPlayTrackUrl;
		}
		set
		{
			_videoPlayTrackUrl = value;
		}
	}

	/// <summary>
	/// 发送链接类型
	/// </summary>
	private ETrackUrlSendType? _trackUrlSendType = null;


	public ETrackUrlSendType? TrackUrlSendType
	{
		get
		{
			return _trackUrlSendType;
		}
		set
		{
			_trackUrlSendType = value;
		}
	}

	/// <summary>
	/// 转化目标
	/// </summary>
	private EConvType? _externalAction = null;


	/// <summary>
	/// A single conversion target that ToEdit copies. The ExternalActions list is not linked to it.
	/// </summary>
	public EConvType? ExternalAction
	{
		get
		{
			return _externalAction;
		}
		set
		{
			_externalAction = value;
		}
	}

	/// <summary>
	/// 深度转化目标
	/// </summary>
	private EConvType? _deepExternalAction = null;


	public EConvType? DeepExternalAction
	{
		get
		{
			return _deepExternalAction;
		}
		set
		{
			_deepExternalAction = value;
		}
	}

	/// <summary>
	/// 搜索广告推广状态
	/// </summary>
	private EFeedDeliverySearch? _feedDeliverySearch = null;


	public EFeedDeliverySearch? FeedDeliverySearch
	{
		get
		{
			return _feedDeliverySearch;
		}
		set
		{
			_feedDeliverySearch = value;
		}
	}

	/// <summary>
	/// 素材包id
	/// </summary>
	private long? _assetId = null;

	///<summary>
	///素材包id
	///<para> 程序化广告必须绑定素材包，如需使用素材包作为创意样式，则同时设置优选创意为【启用】</para>
	///<para> 素材包管理-新增素材包接口</para>
	///</summary>
	public long? AssetId
	{
		get
		{
			return _assetId;
		}
		// The requirement in the summary is not enforced. A null AssetId is accepted for any plan,
		// and ToEdit copies it.
		set
		{
			_assetId = value;
		}
	}

	/// <summary>
	/// 视频号账户
	/// </summary>
	private string _awemeAccount = null;


	public string AwemeAccount
	{
		get
		{
			return _awemeAccount;
		}
		set
		{
			_awemeAccount = value;
		}
	}

	/// <summary>
	/// 投放场景列表
	/// </summary>
	private List<EActionScene> _actionScene = null;


	public List<EActionScene> ActionScene
	{
		get
		{
			return _actionScene;
		}
		set
		{
			_actionScene = value;
		}
	}

	/// <summary>
	/// 职业
	/// </summary>
	private List<ECareer> _career = null;


	public List<ECareer> Career
	{
		get
		{
			return _career;
		}
		set
		{
			_career = value;
		}
	}

	/// <summary>
	/// 全路径流量智能投放
	/// </summary>
	private EIntelligentFlowSwitch _intelligentFlowSwitch;

	/// <summary>
	/// The only value-type property without a nullable type, so a plan that never set it holds the
	/// enum's default member. ToEdit copies that member, and the edit object cannot tell an unset
	/// value from a chosen one.
	/// </summary>
	public EIntelligentFlowSwitch IntelligentFlowSwitch
	{
		get
		{
			return _intelligentFlowSwitch;
		}
		set
		{
			_intelligentFlowSwitch = value;
		}
	}

	/// <summary>
	/// 监控链接类型
	/// </summary>
	private string _trackUrlGroupType = null;

	// Stored by 025 DataMethods.insertOne in the Plan columns of the same names (read back by the 065 plan
	// lists); the API adapters leave them null.
	public string TrackUrlGroupType
	{
		get
		{
			return _trackUrlGroupType;
		}
		set
		{
			_trackUrlGroupType = value;
		}
	}

	/// <summary>
	/// 组合监控链接id
	/// </summary>
	private long? _trackUrlGroupId = null;

	/// <summary>
	/// Not copied by ToEdit, and neither is TrackUrlGroupType.
	/// </summary>
	public long? TrackUrlGroupId
	{
		get
		{
			return _trackUrlGroupId;
		}
		set
		{
			_trackUrlGroupId = value;
		}
	}

	/// <summary>
	/// 价值优化出价模式
	/// </summary>
	private int? _valueOptimizedType = null;

	/// <summary>
	/// ValueOptimizedType and ValueOptimizedOpen are plain ints with no range check, and ToEdit
	/// copies neither.
	/// </summary>
	public int? ValueOptimizedType
	{
		get
		{
			return _valueOptimizedType;
		}
		set
		{
			_valueOptimizedType = value;
		}
	}

	/// <summary>
	/// 价值优化开关
	/// </summary>
	private int? _valueOptimizedOpen = null;

	public int? ValueOptimizedOpen
	{
		get
		{
			return _valueOptimizedOpen;
		}
		set
		{
			_valueOptimizedOpen = value;
		}
	}

	/// <summary>
	/// 资产ID
	/// </summary>
	private List<long> _assetIds = null;

	/// <summary>
	/// ToEdit copies the single AssetId but not this list.
	/// </summary>
	public List<long> AssetIds
	{
		get
		{
			return _assetIds;
		}
		set
		{
			_assetIds = value;
		}
	}

	/// <summary>
	/// 转换成编辑对象
	/// </summary>
	/// <returns></returns>
	public PlanTtEdit ToEdit()
	{
		// Runs each assignment in the listed order through PlanTtEdit's setters. Value-type fields
		// are taken as they stand at this call. Lists, arrays and nested objects are handed over
		// as references, and this method makes no copies of them. Properties left out of the list,
		// such as ErrorMessage, Audience and the rejection details, get whatever defaults
		// PlanTtEdit gives them.
		var edit = new PlanTtEdit
		{
			AccountId = this.AccountId,
			GroupId = this.GroupId,
			PlanId = this.PlanId,
			PlanName = this.PlanName,
			GroupName = this.GroupName,
			Status = this.Status,
			DeliveryRange = this.DeliveryRange,
			UnionVideoType = this.UnionVideoType,
			BudgetMode = this.BudgetMode,
			ModifyTime = this.ModifyTime,
			Budget = this.Budget,
			StartTime = this.StartTime,
			EndTime = this.EndTime,
			ScheduleType = this.ScheduleType,
			ScheduleTime = this.ScheduleTime,
			Pricing = this.Pricing,
			Bid = this.Bid,
			CpaBid = this.CpaBid,
			FlowControlMode = this.FlowControlMode,
			ConvertId = this.ConvertId,
			DeepBidType = this.DeepBidType,
			DeepCpabid = this.DeepCpabid,
			HideIfConverted = this.HideIfConverted,
			HideIfExists = this.HideIfExists,
			SmartBidType = this.SmartBidType,
			AdjustCpa = this.AdjustCpa,
			UniqueFk = this.UniqueFk,
			RoiGoal = this.RoiGoal,
			AudiencePackageId = this.AudiencePackageId,
			OpenUrl = this.OpenUrl,
			ExternalUrl = this.ExternalUrl,
			AwemeFanAccounts = this.AwemeFanAccounts,
			AwemeFanCategories = this.AwemeFanCategories,
			AwemeFanBehaviors = this.AwemeFanBehaviors,
			DownloadType = this.DownloadType,
			DownloadUrl = this.DownloadUrl,
			AppType = this.AppType,
			Package = this.Package,
			AndroidOsv = this.AndroidOsv,
			IosOsv = this.IosOsv,
			Platform = this.Platform,
			AppBehaviorTarget = this.AppBehaviorTarget,
			AppCategory = this.AppCategory,
			AppIds = this.AppIds,
			DownloadMode = this.DownloadMode,
			ProductPlatformId = this.ProductPlatformId,
			CategoryType = this.CategoryType,
			DpaCategories = this.DpaCategories,
			DpaProducts = this.DpaProducts,
			ParamsType = this.ParamsType,
			DpaExternalUrls = this.DpaExternalUrls,
			DpaExternalUrlField = this.DpaExternalUrlField,
			DpaOpenUrlType = this.DpaOpenUrlType,
			DpaOpenUrls = this.DpaOpenUrls,
			DpaOpenUrlField = this.DpaOpenUrlField,
			DpaProductTarget = this.DpaProductTarget,
			DpaRecommendType = this.DpaRecommendType,
			DpaLocalAudience = this.DpaLocalAudience,
			DpaLbs = this.DpaLbs,
			DpaCity = this.DpaCity,
			DpaProvince = this.DpaProvince,
			ExternalUrlParams = this.ExternalUrlParams,
			OpenUrlParams = this.OpenUrlParams,
			IncludeCustomActions = this.IncludeCustomActions,
			ExcludeCustomActions = this.ExcludeCustomActions,
			StoreproUnit = this.StoreproUnit,
			StoreType = this.StoreType,
			AdvertiserStoreIds = this.AdvertiserStoreIds,
			StoreproPackId = this.StoreproPackId,
			RetargetingTagsInclude = this.RetargetingTagsInclude,
			RetargetingTagsExclude = this.RetargetingTagsExclude,
			Gender = this.Gender,
			Age = this.Age,
			Carrier = this.Carrier,
			Ac = this.Ac,
			DeviceBrand = this.DeviceBrand,
			ArticleCategory = this.ArticleCategory,
			ActivateType = this.ActivateType,
			District = this.District,
			City = this.City,
			BusinessIds = this.BusinessIds,
			LocationType = this.LocationType,
			AdTagS = this.AdTagS,
			InterestTags = this.InterestTags,
			SuperiorPopularityType = this.SuperiorPopularityType,
			FlowPackage = this.FlowPackage,
			ExcludeFlowPackage = this.ExcludeFlowPackage,
			DeviceType = this.DeviceType,
			AutoExtendEnabled = this.AutoExtendEnabled,
			AutoExtendTargets = this.AutoExtendTargets,
			LaunchPrice = this.LaunchPrice,
			InterestActionMode = this.InterestActionMode,
			InterestCategories = this.InterestCategories,
			InterestWords = this.InterestWords,
			Geolocation = this.Geolocation,
			AwemeFansNumbers = this.AwemeFansNumbers,
			FilterAwemeAbnormalActive = this.FilterAwemeAbnormalActive,
			FilterAwemeFansCount = this.FilterAwemeFansCount,
			FilterOwnAwemeFans = this.FilterOwnAwemeFans,
			QuickAppUrl = this.QuickAppUrl,
			AdvancedCreativeType = this.AdvancedCreativeType,
			GamePackageThumbnailIds = this.GamePackageThumbnailIds,
			GamePackageDesc = this.GamePackageDesc,
			GamePackageBatchId = this.GamePackageBatchId,
			InventoryCatalog = this.InventoryCatalog,
			SmartInventory = this.SmartInventory,
			SceneInventory = this.SceneInventory,
			TrackUrl = this.TrackUrl,
			ActionTrackUrl = this.ActionTrackUrl,
			VideoPlayEffectiveTrackUrl = this.VideoPlayEffectiveTrackUrl,
			VideoPlayDoneTrackUrl = this.VideoPlayDoneTrackUrl,
			VideoPlayTrackUrl = this.VideoPlayTrackUrl,
			TrackUrlSendType = this.TrackUrlSendType,
			ExternalAction = this.ExternalAction,
			DeepExternalAction = this.DeepExternalAction,
			FeedDeliverySearch = this.FeedDeliverySearch,
			AssetId = this.AssetId,
			AwemeAccount = this.AwemeAccount,
			ActionScene = this.ActionScene,
			Career = this.Career,
			ConvertedTimeDuration = this.ConvertedTimeDuration,
			LubanRoiGoal = this.LubanRoiGoal,
			IntelligentFlowSwitch = this.IntelligentFlowSwitch,
		};

		// Returns a new object on every call. Two calls give two PlanTtEdit instances, which are
		// still handed the same list and array references from this plan.
		return edit;
	}
}
