/*
 * Describes Qianchuan plan data as column schemas: the full plan settings, a plan-to-group list, a
 * report table and a report statistics table keyed by PlanId, and an account report index. Each
 * constructor passes a table name to its base class, calls AppendItem once per column and keeps
 * every returned Column in a readonly field that a get-only property returns unchanged. The
 * Table-derived classes also pass QianChuan.Qianchuan, the report classes do not. Only
 * PlanReportStatis adds behavior: ExecuteSelect turns a date range into day numbers, stores them
 * on the instance, then delegates to OnSelect with the shared QianChuan.PlanReport table.
 */
#pragma warning disable
using System;
using System.Runtime.CompilerServices;
using Prilarix.Data;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Qianchuan;
using Prilarix.Common;


namespace Prilarix.Data.V3.Qianchuan
{
	/// <summary>
	/// 計画表
	/// </summary>
	public class Plan : Table
	{
		#region 字段

		/// <summary>
		/// Column handles for the plan table; each is assigned exactly once, in the constructor,
		/// from the value AppendItem returns, and readonly keeps it from being replaced afterwards.
		/// The 67 fields here match the 67 AppendItem calls in the constructor one to one and in
		/// the same sequence.
		/// </summary>
		private readonly Column planId;
		private readonly Column repeatTag;
		private readonly Column promotionWay;
		private readonly Column marketingGoal;
		private readonly Column marketingScene;
		private readonly Column name;
		private readonly Column status;
		private readonly Column pause;
		/// <summary>
		/// The plan's timestamps are registered as AdCreateTime and AdModifyTime, not as the plain
		/// CreateTime and UpdateTime names that UserAccountReportIndex uses.
		/// </summary>
		private readonly Column adCreateTime;
		private readonly Column adModifyTime;
		private readonly Column labAdType;
		private readonly Column productInfo;
		private readonly Column awemeInfo;
		private readonly Column flowControlMode;
		private readonly Column smartBidType;
		private readonly Column externalAction;
		private readonly Column deepExternalAction;
		/// <summary>
		/// Budget and bid handles; per the property summaries, Budget depends on BudgetMode, CpaBid
		/// on SmartBidType and DCpaBid on DeepBidType, but nothing in this class links these
		/// columns, and each is an independent handle.
		/// </summary>
		private readonly Column budget;
		private readonly Column budgetMode;
		private readonly Column cpaBid;
		private readonly Column dCpaBid;
		private readonly Column videoScheduleType;
		private readonly Column liveScheduleType;
		/// <summary>
		/// Schedule handles: StartTime and EndTime apply only under the start-end schedule type per
		/// their summaries, and ScheduleTime carries the half-hour grid; none of these formats is
		/// parsed or checked in this file.
		/// </summary>
		private readonly Column startTime;
		private readonly Column endTime;
		private readonly Column scheduleTime;
		private readonly Column scheduleFixedRange;
		private readonly Column deepBidType;
		private readonly Column roiGoal;
		private readonly Column targetMd5;
		/// <summary>
		/// Audience targeting handles; several summaries from District onward say they apply when
		/// AudienceMode is AUDIENCE_MODE_CUSTOM, a condition this class never evaluates.
		/// </summary>
		private readonly Column audienceMode;
		private readonly Column district;
		private readonly Column city;
		private readonly Column locationType;
		private readonly Column gender;
		private readonly Column age;
		private readonly Column awemeFanBehaviors;
		private readonly Column awemeFanBehaviorsDays;
		private readonly Column awemeFanCategories;
		private readonly Column awemeFanAccounts;
		private readonly Column autoExtendEnabled;
		private readonly Column autoExtendTargets;
		private readonly Column platform;
		private readonly Column smartInterestAction;
		private readonly Column actionScene;
		private readonly Column actionDays;
		private readonly Column actionCategories;
		private readonly Column actionWords;
		private readonly Column interestCategories;
		private readonly Column interestWords;
		private readonly Column adCampaign;
		private readonly Column retargetingTagsInclude;
		private readonly Column retargetingTagsExclude;
		private readonly Column livePlatformTags;
		/// <summary>
		/// Creative handles; the summaries tie CreativeList, the three programmatic lists and
		/// CreativeAutoGenerate to different creative choices, but here each is a separate column
		/// with no dependency on CreativeMaterialMode.
		/// </summary>
		private readonly Column creativeMaterialMode;
		private readonly Column firstIndustryId;
		private readonly Column secondIndustryId;
		private readonly Column thirdIndustryId;
		private readonly Column adKeywords;
		private readonly Column creativeList;
		private readonly Column programmaticCreativeMediaList;
		private readonly Column programmaticCreativeTitleList;
		private readonly Column programmaticCreativeCard;
		private readonly Column creativeAutoGenerate;
		private readonly Column isHomepageHide;
		private readonly Column isIntelligent;
		private readonly Column dynamicCreative;

		#endregion

		#region 构造函数

		/// <summary>
		/// Passes the table name "Plan", an empty second argument and QianChuan.Qianchuan to Table,
		/// then registers all 67 columns. Each registered name is the field name with its first
		/// letter capitalized, except adCampaign, which is registered as "Ac"; editing a string
		/// here changes the name the base receives without changing the property callers use.
		/// </summary>
		public Plan() : base("Plan", string.Empty, QianChuan.Qianchuan)
		{
			// PlanId is the only column of Plan registered with a second argument, false; the
			// other 66 use the one-argument overload. PlanList passes false for PlanId and
			// GroupId, and UserAccountReportIndex passes it for its first five columns, in the
			// same way.
			planId = base.AppendItem("PlanId", false);
			repeatTag = base.AppendItem("RepeatTag");
			promotionWay = base.AppendItem("PromotionWay");
			marketingGoal = base.AppendItem("MarketingGoal");
			marketingScene = base.AppendItem("MarketingScene");
			name = base.AppendItem("Name");
			status = base.AppendItem("Status");
			pause = base.AppendItem("Pause");
			adCreateTime = base.AppendItem("AdCreateTime");
			adModifyTime = base.AppendItem("AdModifyTime");
			labAdType = base.AppendItem("LabAdType");
			productInfo = base.AppendItem("ProductInfo");
			awemeInfo = base.AppendItem("AwemeInfo");
			flowControlMode = base.AppendItem("FlowControlMode");
			smartBidType = base.AppendItem("SmartBidType");
			externalAction = base.AppendItem("ExternalAction");
			deepExternalAction = base.AppendItem("DeepExternalAction");
			budget = base.AppendItem("Budget");
			budgetMode = base.AppendItem("BudgetMode");
			cpaBid = base.AppendItem("CpaBid");
			dCpaBid = base.AppendItem("DCpaBid");
			videoScheduleType = base.AppendItem("VideoScheduleType");
			liveScheduleType = base.AppendItem("LiveScheduleType");
			startTime = base.AppendItem("StartTime");
			endTime = base.AppendItem("EndTime");
			scheduleTime = base.AppendItem("ScheduleTime");
			scheduleFixedRange = base.AppendItem("ScheduleFixedRange");
			deepBidType = base.AppendItem("DeepBidType");
			roiGoal = base.AppendItem("RoiGoal");
			targetMd5 = base.AppendItem("TargetMd5");
			audienceMode = base.AppendItem("AudienceMode");
			district = base.AppendItem("District");
			city = base.AppendItem("City");
			locationType = base.AppendItem("LocationType");
			gender = base.AppendItem("Gender");
			age = base.AppendItem("Age");
			awemeFanBehaviors = base.AppendItem("AwemeFanBehaviors");
			awemeFanBehaviorsDays = base.AppendItem("AwemeFanBehaviorsDays");
			awemeFanCategories = base.AppendItem("AwemeFanCategories");
			awemeFanAccounts = base.AppendItem("AwemeFanAccounts");
			autoExtendEnabled = base.AppendItem("AutoExtendEnabled");
			autoExtendTargets = base.AppendItem("AutoExtendTargets");
			platform = base.AppendItem("Platform");
			smartInterestAction = base.AppendItem("SmartInterestAction");
			actionScene = base.AppendItem("ActionScene");
			actionDays = base.AppendItem("ActionDays");
			actionCategories = base.AppendItem("ActionCategories");
			actionWords = base.AppendItem("ActionWords");
			interestCategories = base.AppendItem("InterestCategories");
			interestWords = base.AppendItem("InterestWords");
			// The registered name "Ac" differs from both the field and the property name, so
			// anything that refers to this column by its text must use "Ac".
			adCampaign = base.AppendItem("Ac");
			retargetingTagsInclude = base.AppendItem("RetargetingTagsInclude");
			retargetingTagsExclude = base.AppendItem("RetargetingTagsExclude");
			livePlatformTags = base.AppendItem("LivePlatformTags");
			creativeMaterialMode = base.AppendItem("CreativeMaterialMode");
			firstIndustryId = base.AppendItem("FirstIndustryId");
			secondIndustryId = base.AppendItem("SecondIndustryId");
			thirdIndustryId = base.AppendItem("ThirdIndustryId");
			adKeywords = base.AppendItem("AdKeywords");
			creativeList = base.AppendItem("CreativeList");
			programmaticCreativeMediaList = base.AppendItem("ProgrammaticCreativeMediaList");
			programmaticCreativeTitleList = base.AppendItem("ProgrammaticCreativeTitleList");
			programmaticCreativeCard = base.AppendItem("ProgrammaticCreativeCard");
			creativeAutoGenerate = base.AppendItem("CreativeAutoGenerate");
			isHomepageHide = base.AppendItem("IsHomepageHide");
			isIntelligent = base.AppendItem("IsIntelligent");
			// Last registration. A new column needs a field above, a call here and a matching
			// property below, with its name string following the capitalized-field convention.
			dynamicCreative = base.AppendItem("DynamicCreative");
		}

		#endregion

		#region 列定义


		/// <summary>
		/// 广告计划ID
		/// </summary>
		public Column PlanId
		{
			// Every getter in this file carries NoInlining, which stops the JIT from inlining it,
			// so each property read is a real method call that returns the stored handle. It never
			// creates or looks up a Column.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return planId;}
		}


		/// <summary>
		/// 组合版本
		/// </summary>
		public Column RepeatTag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return repeatTag;}
		}


		/// <summary>
		/// 推广方式
		/// </summary>
		public Column PromotionWay
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return promotionWay;}
		}


		/// <summary>
		/// 投放目标
		/// </summary>
		public Column MarketingGoal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return marketingGoal;}
		}


		/// <summary>
		/// 营销场景
		/// </summary>
		public Column MarketingScene
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return marketingScene;}
		}


		/// <summary>
		/// 广告计划名称
		/// </summary>
		public Column Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return name;}
		}


		/// <summary>
		/// 计划状态
		/// </summary>
		public Column Status
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return status;}
		}


		/// <summary>
		/// 暂停/启动
		/// </summary>
		public Column Pause
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return pause;}
		}


		/// <summary>
		/// 创建时间
		/// </summary>
		public Column AdCreateTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return adCreateTime;}
		}


		/// <summary>
		/// 更新时间
		/// </summary>
		public Column AdModifyTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return adModifyTime;}
		}


		/// <summary>
		/// 推广目的
		/// </summary>
		public Column LabAdType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return labAdType;}
		}


		/// <summary>
		/// 带货推荐的商品信息
		/// </summary>
		public Column ProductInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return productInfo;}
		}


		/// <summary>
		/// 抖音账号
		/// </summary>
		public Column AwemeInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return awemeInfo;}
		}


		/// <summary>
		/// 投放速度
		/// </summary>
		public Column FlowControlMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return flowControlMode;}
		}


		/// <summary>
		/// 投放方式
		/// </summary>
		public Column SmartBidType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return smartBidType;}
		}


		/// <summary>
		/// 展示位置
		///ENUM
		///10:资源位
		///11: 穿山甲（头条列表流量）
		///12:抖音直播间
		///13:抖音发出同款，如需要扩展，请联系商业化服务接入
		///14:抖音个人主页
		///15:挑战赛
		///17:音浪（PAAS）
		///18:自定义素材（PAAS）
		///19:抖音春晚组件（PAAS）
		///20: 住宅放账户和挑战赛
		///21: 中插自定义素材
		///22: 住宅放账户
		///23: 穿山甲（信息流）,如需要请联系商业化服务接入
		///29: 穿山甲（应用开屏）,如需要请联系商业化服务接入，下同
		///31: 穿山甲（veeventos）
		///103: 视频贴片广告
		///        </summary>
		public Column ExternalAction
		{
			// Returns the handle only; the numeric codes listed in the summary are not mapped or
			// validated anywhere in this file.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return externalAction;}
		}


		/// <summary>
		/// 深度优化
		/// DeepBidType=DEEP_BID (深度优化)时生效。该参数为广告智能设定转化目标，若未设置deep_external_action，将会默认为external_action;
		///ENUM{
		///AD_CONVERT_TYPE_SHOPPING_ORDER_PAY, # 订单支付
		///AD_CONVERT_TYPE_SHOPPING # 支付ROI:采用支付ROI优化的目标时，payment_amount必填
		///AD_CONVERT_TYPE_AWAKEN_ATTRIBUTION_ACTIVE = 40  #激活唤醒（轻粉）
		///AD_CONVERT_TYPE_AWAKEN_ATTRIBUTION_REGISTER = 41  #注册唤醒（轻粉）
		///AD_CONVERT_TYPE_AWAKEN_ATTRIBUTION_ORDER = 42  #下单唤醒（轻粉）
		///AD_CONVERT_TYPE_AWAKEN_ATTRIBUTION_TEST_DRIVE = 43  #预约唤醒（轻粉）
		///}
		/// </summary>
		public Column DeepExternalAction
		{
			// No fallback to ExternalAction happens in this class; the getter returns only this
			// column's own handle.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return deepExternalAction;}
		}


		/// <summary>
		/// 日预算，BudgetMode=BUDGET_MODE_DAY时必填。
		/// </summary>
		public Column Budget
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return budget;}
		}


		/// <summary>
		/// BUDGET_MODE_DAY
		/// BUDGET_MODE_DYNAMIC
		/// </summary>
		public Column BudgetMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return budgetMode;}
		}


		/// <summary>
		/// 投放方式，SmartBidType=SMART_BID_CUSTOM时，必填
		/// </summary>
		public Column CpaBid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return cpaBid;}
		}


		/// <summary>
		/// 深度转化出价，DeepBidType=DEEP_BID 时生效且必填。
		/// </summary>
		public Column DCpaBid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return dCpaBid;}
		}


		/// <summary>
		/// ENUM
		/// SCHEDULE_FROM_NOW # 从计划生成时开始投放
		/// SCHEDULE_START_END # 设置开始和结束时间
		/// </summary>
		public Column VideoScheduleType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return videoScheduleType;}
		}


		/// <summary>
		/// ENUM
		/// LIVE_SCHEDULE_TYPE_NONE
		/// LIVE_SCHEDULE_TYPE_BY_TIME
		/// </summary>
		public Column LiveScheduleType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return liveScheduleType;}
		}


		/// <summary>
		/// 开始时间，格式：yyyy-MM-dd，【end_time与start_time间隔不小于 1天】，ScheduleType=START_END 时生效
		/// </summary>
		public Column StartTime
		{
			// The summaries of StartTime and EndTime require the end to be at least one day after
			// the start. Because each getter returns only its own handle, this class has no place
			// where the two values are compared.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return startTime;}
		}


		/// <summary>
		/// 结束时间,格式：yyyy-MM-dd，【end_time与start_time间隔不小于 1天】，ScheduleType=START_END 时生效
		/// </summary>
		public Column EndTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return endTime;}
		}


		/// <summary>
		/// 投放时间段,最小粒度半小时。分别表示周一至周日，每天48个0/1数字（0代表不投，1代表投），每天“须完整48位”。每天时段最小粒度为半小时，从零点开始，例如：“0000000000010000**,1000…0” 表示周一第10个半小时投放。
		/// </summary>
		public Column ScheduleTime
		{
			// A full week in the layout described above is 7 × 48 = 336 digits, one per half-hour
			// counted from midnight, with days separated by commas. This class neither parses nor
			// checks that string.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return scheduleTime;}
		}


		/// <summary>
		/// 设置计划在每日ScheduleTime内的投放日期时间段后，为了让设置的投放日期时间段持续有效，可进一步设置该字段。时区为UTC+8（以下简称UTC），比如计划设置投放时间段后未设置ScheduleFixedRange字段，那么计划将始终在该时间段内投放；若计划设置了投放的日期时间段，如2021-10-30 00:00至2021-11-31 12:00内，同时设置了投放时间段ScheduleTime字段，并设置了从UTC某日开始的7天内，即UTC 2021-10-22 00:00至2021-10-28 23:59内，那么计划将从UTC 2021-10-22 00:00投放至UTC 2021-10-28 23:59；若此时将该ScheduleFixedRange再次延长3天，并点击修改更新，那么计划将从UTC 2021-10-22 00:00投放至UTC 2021-10-31 23:59（黑体部分为延长时间范围）；需要注意的是延长时间范围无法覆盖原计划内已经实际生效的部分，例如计划从UTC 2021-10-22 00:00投放至UTC 2021-10-28 23:59内，无法修改为从UTC 2021-10-22 12:00投放3天。
		///[start_date,end_date]:用户手动设置生效范围，范围为[start_date,end_date]，注意此处时间与ScheduleTime一样为UTC
		///[today,days_delta]:以当天开始往后的天数作为生效范围，设置投放UTC当天为起点的N天，、例如：N=7，则以
		///        </summary>
		public Column ScheduleFixedRange
		{
			// The summary allows two shapes, an explicit [start_date,end_date] pair or a
			// [today,days_delta] pair. Both are stored in this one column and are not told apart
			// here.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return scheduleFixedRange;}
		}


		/// <summary>
		/// ENUM
		/// DEEP_BID
		/// </summary>
		public Column DeepBidType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return deepBidType;}
		}


		/// <summary>
		/// ROI,当计划广告类型为小店随心推时，支付ROI优化时Roi_Goal为必传
		/// </summary>
		public Column RoiGoal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return roiGoal;}
		}


		/// <summary>
		/// 定向包ID
		/// </summary>
		public Column TargetMd5
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return targetMd5;}
		}


		/// <summary>
		/// 定向方式
		/// ENUM
		/// AUDIENCE_MODE_SMART:智能定向
		/// AUDIENCE_MODE_CUSTOM:自定义定向
		/// </summary>
		public Column AudienceMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return audienceMode;}
		}


		/// <summary>
		/// 行政区域，AudienceMode=AUDIENCE_MODE_CUSTOM时
		/// </summary>
		public Column District
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return district;}
		}


		/// <summary>
		/// 城市列表ListInt，AudienceMode=AUDIENCE_MODE_CUSTOM时
		/// </summary>
		public Column City
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return city;}
		}


		/// <summary>
		/// 地域定向方式，AudienceMode=AUDIENCE_MODE_CUSTOM时
		/// ENUM
		/// CITY  (按城市定向),当AudienceMode=AUDIENCE_MODE_CUSTOM时，不同location_type，传入参数不同
		/// NOT_ONLY_CITY (按商圈定向),当AudienceMode=AUDIENCE_MODE_CUSTOM时，不同location_type，传入参数不同
		/// </summary>
		public Column LocationType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return locationType;}
		}


		/// <summary>
		/// 性别，AudienceMode=AUDIENCE_MODE_CUSTOM时
		/// ENUM{
		///AD_GENDER_MAN, #男
		///AD_GENDER_WOMAN, #女
		///AD_GENDER_UNLIMITED #不限
		///}
		/// </summary>
		public Column Gender
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return gender;}
		}


		/// <summary>
		/// 年龄段，AudienceMode=AUDIENCE_MODE_CUSTOM时
		/// ENUM{
		///AD_AGE_18_23=1, #18-23岁
		///AD_AGE_24_30=2, #24-30岁
		///AD_AGE_31_40=3, #31-40岁
		///AD_AGE_41_49=4, #41-49岁
		///AD_AGE_50=5, #50岁以上
		///}
		/// </summary>
		public Column Age
		{
			// Codes 1 to 5 from the summary cover five age bands; nothing here restricts the
			// column to that range.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return age;}
		}


		/// <summary>
		/// 互动意向,当AudienceMode=AUDIENCE_MODE_CUSTOM时
		/// ENUM
		/// AD_AWEME_FAN_BEHAVIORS_ENGAGED_LOOKALIKE=1;#大V相似人群
		/// AD_AWEME_FAN_BEHAVIORS_ENGAGED=2;#大V互动人群
		/// </summary>
		public Column AwemeFanBehaviors
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return awemeFanBehaviors;}
		}


		/// <summary>
		/// 账号行为回溯周期 (对应关系参见附录)
		/// </summary>
		public Column AwemeFanBehaviorsDays
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return awemeFanBehaviorsDays;}
		}


		/// <summary>
		/// 投放账号分类,当AudienceMode=AUDIENCE_MODE_CUSTOM时
		/// ENUM
		/// 重点大v账号ID：620000000000000001
		/// 专业咨询账号ID：620000000000000002
		/// 时事媒体账号ID：620000000000000003
		/// 其他类型账号ID：620000000000000006
		/// 游戏类账号ID：620000000000000009
		/// 知名人物账号ID：620000000000000010
		/// 搞笑自黑账号ID：620000000000000011
		/// 时尚辣妈账号ID:620000000000000012
		/// 视频制作账号ID:620000000000000013
		/// 摄影爱好账号ID:620000000000000014
		/// 计算机通讯账号ID:620000000000000015
		/// 公司企业:620000000000000016
		/// 文体运动:620000000000000017
		/// 影视娱乐:620000000000000018
		/// 家居房产:620000000000000019
		/// 车辆交通:620000000000000020
		/// 信息资讯:620000000000000021
		/// 医疗健康:620000000000000022
		/// 政府机构:620000000000000023
		/// 教育培训:620000000000000024
		/// 商业服务:620000000000000025
		/// 生活服务:620000000000000026
		/// </summary>
		public Column AwemeFanCategories
		{
			// The category IDs listed above have 18 digits, for example 620000000000000001, far
			// beyond the int maximum of 2147483647 but within long. Any code converting them needs
			// a 64-bit type; the getter itself does no conversion.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return awemeFanCategories;}
		}


		/// <summary>
		/// 投放的抖音账号(内容需和aweme_fan_categories 保持一致)
		/// </summary>
		public Column AwemeFanAccounts
		{
			// Its summary requires consistency with AwemeFanCategories. The two are separate
			// columns here, and nothing ties them together.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return awemeFanAccounts;}
		}


		/// <summary>
		/// 定向扩展开关,当AudienceMode=AUDIENCE_MODE_CUSTOM时
		/// true 代表打开
		/// false 代表关闭
		/// 若开关打开，抖+会将你设置的定向在保证成本稳定的前提下适当放宽。
		/// </summary>
		public Column AutoExtendEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return autoExtendEnabled;}
		}


		/// <summary>
		/// 控制扩量维度
		/// ENUM
		/// AD_AUTO_EXTEND_TARGET_NEW_CATEGORY=1;#扩展行为兴趣
		/// AD_AUTO_EXTEND_TARGET_NEW_LOCATION=2;#扩展地域
		/// AD_AUTO_EXTEND_TARGET_NEW_INTENTION=3;#扩展发布意向
		/// AD_AUTO_EXTEND_TARGET_NEW_APP_BEHAVIOR=4;#扩展达人广泛兴趣
		/// 控制扩量维度:它将允许广告竞价解决方案为用户决定哪些目标维度可以扩展，以帮助广告获得更多的竞价机会，从优化它以实现优化目标
		///AUTO_EXTEND_TARGETS using an array
		///例如:
		///auto_extend_targets: "[1,2]"
		/// </summary>
		public Column AutoExtendTargets
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return autoExtendTargets;}
		}


		/// <summary>
		/// 投放平台
		/// ENUM
		/// TT_ANDROID_NORMAL # 头条-android（原SHUANGTIAN_ANDROID_NORMAL）
		/// TT_IOS_NORMAL # 今日头条-IOS（原SHUANGTIAN_IOS_NORMAL）
		/// DY_ANDROID_NORMAL # 抖音-android
		/// DY_IOS_NORMAL # 抖音-IOS
		/// TTLITE_ANDROID_NORMAL # 今日头条极速版-android
		/// TTLITE_IOS_NORMAL # 今日头条极速版-IOS
		/// AWEME_LITE_ANDROID_NORMAL # 抖音火山版Android
		/// AWEME_LITE_IOS_NORMAL # 抖音火山版ios
		/// EQUITY_ANDROID_EQUITY # 头条权益包Android
		/// EQUITY_IOS_EQUITY # 头条权益包iOS
		/// EQUITY_APPX_EQUITY # 头条权益包小程序
		/// TUNION_ANDROID_TUNION # 穿山甲android
		/// TUNION_IOS_TUNION # 穿山甲ios
		/// </summary>
		public Column Platform
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return platform;}
		}


		/// <summary>
		/// 兴趣行为定向,当AudienceMode=AUDIENCE_MODE_CUSTOM时
		/// ENUM
		/// IP定向： 620000000000000104
		/// 相似达人：620000000000000007
		/// 达人粉丝：620000000000000008
		/// SEM定向： 620000000000000105
		/// 相似商品：620000000000000115
		/// 相似品牌：620000000000000116
		/// </summary>
		public Column SmartInterestAction
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return smartInterestAction;}
		}


		/// <summary>
		/// 行为场景列表
		/// ListInt
		/// 1：抖音视频广告
		/// 2：今日头条（穿山甲）
		/// 4：头条视频
		/// 8：西瓜视频
		/// 16：抖音评论广告
		/// 32：头条视频评论广告
		/// 64：西瓜视频评论广告
		/// 128:  抖音APP插件
		/// 256:  头条APP插件
		///  穿山甲APP插件:
		/// 2048:  汽水音乐APP插件
		/// 万象投广告 ：
		/// 2: 穿山甲sdk
		/// 4: 头条视频
		/// 8: 西瓜视频
		/// 2048: 汽水音乐
		/// 3: 穿山甲和头条视频
		/// 6: 穿山甲和西瓜视频
		/// 10: 头条视频和西瓜视频
		/// 2050: 穿山甲和汽水音乐
		/// 2052: 头条视频和汽水音乐
		/// 2058: 西瓜视频和汽水音乐
		/// 12: 头条视频和西瓜视频
		/// 2058: 西瓜视频和汽水音乐
		/// 2060: 头条视频和汽水音乐
		/// 2062: 穿山甲 & 汽水音乐& 抖音视频
		/// 2084: 穿山甲 & 汽水音乐& 头条视频
		/// 2094: 穿山甲 & 汽水音乐& 西瓜视频
		/// 2108: 穿山甲 & 汽水音乐& 西瓜视频 & 头条视频
		/// 
		/// AwemeFanDynamic
		/// 1，抖音视频応用
		/// 2，穿山甲
		/// 4，今日头条
		/// 8，西瓜视频
		/// 16，抖音评论応用
		/// 32，今日头条视频评论応用
		/// 64，西瓜视频评论応用
		/// 4096，抖音直播応用
		/// </summary>
		public Column ActionScene
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return actionScene;}
		}


		/// <summary>
		/// 行为回溯周期，ENUM
		/// 行为天数、类目、词三者必须填入其中之一，注意ActionScene-targeting_tag对应类目标签，ActionWord-targeting_tag对应词标签。其中词为搜索词。
		///参考：智能进阶定向-行为兴趣定向（相关参考：抖音直播支持该定向及其信息获取）
		/// </summary>
		public Column ActionDays
		{
			// The rule that one of days, categories or words must be set spans three separate
			// columns and is not enforced by this class.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return actionDays;}
		}


		/// <summary>
		/// 行为类目 类目参数表135
		/// 支持类目在类目参数表515（待提供接入）
		/// </summary>
		public Column ActionCategories
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return actionCategories;}
		}


		/// <summary>
		/// 行为关键词
		/// </summary>
		public Column ActionWords
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return actionWords;}
		}


		/// <summary>
		/// 兴趣类目
		/// </summary>
		public Column InterestCategories
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return interestCategories;}
		}


		/// <summary>
		/// 兴趣关键词
		/// </summary>
		public Column InterestWords
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return interestWords;}
		}


		/// <summary>
		/// 网络连接类型，无限制的话传[]，智能进阶版不支持。数字代表的含义如下:
		///{
		///1: "2G&3G网络",
		///2: "4G",
		///3: "WIFI"}这两个的数组集合 比如上面截图的可以传 [1,2,3] 代表全部都可以投
		/// </summary>
		public Column AdCampaign
		{
			// Exposes the column registered as "Ac"; the property name and the registered string
			// differ.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return adCampaign;}
		}


		/// <summary>
		/// (提交时无需md5加密)ListString 同时定向用户标签，最多添加2000个。
		/// String顺序为{tag}_{time}。
		/// tag是indexs里会配置时间范围，如果传-1代表永久生效。其余时间过后，tag会失效
		/// 使用方式可参考「DMP定向说明」。
		/// </summary>
		public Column RetargetingTagsInclude
		{
			// The tag count limits in this summary and the next are not checked anywhere in this
			// file.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return retargetingTagsInclude;}
		}


		/// <summary>
		/// (提交时无需md5加密)定向用户标签，最多添加10个
		///String顺序为{tag}。
		///tag是indexs里会配置时间范围，如果传-1可以一直投放。其余时间过后，tag会失效
		/// </summary>
		public Column RetargetingTagsExclude
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return retargetingTagsExclude;}
		}


		/// <summary>
		/// 投放平台(当定向方式选择为自定义时，AudienceMode = "AUDIENCE_MODE_CUSTOM"，不参与投放时，传入空[])
		///{
		/// AD_AWEME_LIVE= 1  抖音直播间(人气榜，DOU+直播定制),
		/// AD_AWEME= 2  抖音内容推荐(原首页推荐),
		/// AD_AWEME_MAIN= 3  抖音热点榜,
		/// AD_AWEME_LIVE_FEEDS= 4  抖音直播作品
		/// }
		///如：LIVE_PLATFORM_TAGS=[1,4]，表示该定向包在抖音直播间(人气榜，DOU+直播定制)和视频直播Feed下投放
		/// </summary>
		public Column LivePlatformTags
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return livePlatformTags;}
		}


		/// <summary>
		/// 创意积木方式
		///ENUM
		///CREATIVE_MATERIAL_MODE_CUSTOM
		///CREATIVE_MATERIAL_MODE_PROGRAMMATIC
		///CREATIVE_MATERIAL_MODE_DYNAMIC
		/// </summary>
		public Column CreativeMaterialMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return creativeMaterialMode;}
		}


		/// <summary>
		/// 第一级行业ID
		/// </summary>
		public Column FirstIndustryId
		{
			// The three industry levels are separate columns registered in order First, Second,
			// Third; nothing here checks that they form one chain.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return firstIndustryId;}
		}


		/// <summary>
		/// 第二级行业ID
		/// </summary>
		public Column SecondIndustryId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return secondIndustryId;}
		}


		/// <summary>
		/// 第三级行业ID【txt类目】
		/// </summary>
		public Column ThirdIndustryId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return thirdIndustryId;}
		}


		/// <summary>
		/// 推广关键词,关键词之间用英文逗号隔开
		/// </summary>
		public Column AdKeywords
		{
			// The comma-separated keyword text is held as one column value; no splitting happens
			// in this class.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return adKeywords;}
		}


		/// <summary>
		/// 创意id列表：需将百川CreativeIdeaBatchQuery接口返回data.list.ideaId数组值，转为字符串，数字之间加上英文”_”连接，如"5045456766330777602_5028337478587665416"， 即为属于本广告组的创意
		/// </summary>
		public Column CreativeList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return creativeList;}
		}


		/// <summary>
		/// 程序化视频素材列表，从素材管理获取的素材ID或视频原生广告的创意组件id，如：{"video_ids":[4768528419589128,4765528927502344]}
		///说明：iOS不支持视频原生广告的创意组件id，选择iOS时，此参数为必填。
		/// </summary>
		public Column ProgrammaticCreativeMediaList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return programmaticCreativeMediaList;}
		}


		/// <summary>
		/// 程序化文案title列表，从创意词包获取的文案id列表([CreativeWordDataGet](#接口2))（仅限转化广告组下），如：{"word_ids":[11638485530820622, 11638485530828814, 11638485530833005]}
		/// </summary>
		public Column ProgrammaticCreativeTitleList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return programmaticCreativeTitleList;}
		}


		/// <summary>
		/// 卡片ID列表，从创意词包获取卡片组ID列表([CreativeWordDataGet](#接口3))（仅限转化广告组下），如：{"card_ids":[59864373307]}
		/// </summary>
		public Column ProgrammaticCreativeCard
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return programmaticCreativeCard;}
		}


		/// <summary>
		/// 是否生成创意，true生成，false不生成（选择导入自动化创意才生效）
		/// </summary>
		public Column CreativeAutoGenerate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return creativeAutoGenerate;}
		}


		/// <summary>
		/// 是否隐藏在用户抖音个人主页视频动态中，true隐藏，false不隐藏（选择原生视频广告生效）
		/// </summary>
		public Column IsHomepageHide
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isHomepageHide;}
		}


		/// <summary>
		/// 创意类型 普通-false,智能-true
		/// </summary>
		public Column IsIntelligent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isIntelligent;}
		}


		/// <summary>
		/// 动态创意开关，INTELLIGENCE_AD=INTELLIGENCE_AD状态使用
		/// </summary>
		public Column DynamicCreative
		{
			// Last Plan property. It mirrors the final AppendItem call, so Plan exposes exactly as
			// many Column properties as it registers columns.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return dynamicCreative;}
		}
		#endregion

	}

	/// <summary>
	/// 计划列表表
	/// </summary>
	public class PlanList : Table
	{
		#region 字段

		/// <summary>
		/// Three handles, each assigned once in the constructor and never replaced.
		/// </summary>
		private readonly Column planId;
		private readonly Column groupId;
		private readonly Column planName;

		#endregion

		#region 构造函数

		/// <summary>
		/// Registers under "PlanList" with the same base arguments as Plan. PlanId and GroupId pass
		/// false, and PlanName uses the one-argument overload.
		/// </summary>
		public PlanList() : base("PlanList", string.Empty, QianChuan.Qianchuan)
		{
			planId = base.AppendItem("PlanId", false);
			groupId = base.AppendItem("GroupId", false);
			planName = base.AppendItem("PlanName");
		}

		#endregion

		#region 列定义


		/// <summary>
		/// 广告计划ID
		/// </summary>
		public Column PlanId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return planId;}
		}


		/// <summary>
		/// 广告组ID
		/// </summary>
		public Column GroupId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return groupId;}
		}


		/// <summary>
		/// 广告计划名
		/// </summary>
		public Column PlanName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return planName;}
		}
		#endregion

	}

	/// <summary>
	/// 计划报表
	/// </summary>
	public class PlanReport : TableReport
	{
		#region 字段

		/// <summary>
		/// Single handle, set in the constructor.
		/// </summary>
		private readonly Column planId;

		#endregion

		#region 构造函数

		/// <summary>
		/// Derives from TableReport and passes only the name and an empty string, with no
		/// QianChuan.Qianchuan argument. PlanId is the single column added here and, unlike in Plan
		/// and PlanList, it is registered without the false argument.
		/// </summary>
		public PlanReport() : base("PlanReport", string.Empty)
		{
			planId = base.AppendItem("PlanId");
		}

		#endregion

		#region 列定义


		/// <summary>
		/// 计划ID
		/// </summary>
		public Column PlanId
		{
			// This column, read through the shared QianChuan.PlanReport instance, is the one
			// PlanReportStatis.ExecuteSelect hands to OnSelect.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return planId;}
		}
		#endregion

	}

	/// <summary>
	/// 计划报表统计表
	/// </summary>
	public class PlanReportStatis : TableReportStatis
	{
		#region 字段

		/// <summary>
		/// Single handle, set in the constructor.
		/// </summary>
		private readonly Column planId;

		#endregion

		#region 构造函数

		/// <summary>
		/// Same registration as PlanReport but on TableReportStatis. Its own PlanId is not the
		/// column ExecuteSelect sends to OnSelect.
		/// </summary>
		public PlanReportStatis() : base("PlanReportStatis", string.Empty)
		{
			planId = base.AppendItem("PlanId");
		}

		#endregion

		#region 列定义


		/// <summary>
		/// 计划ID
		/// </summary>
		public Column PlanId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return planId;}
		}
		#endregion


		#region 多维度和多类型查询


		/// <summary>
		/// Overrides the base query entry for a device, a date range and a database index. Both
		/// dates become int day values via DateTimeHelper.GetDay and are packed into a new
		/// MDateInfo assigned to SelectDate. The query itself runs in OnSelect, whose SelectState
		/// is returned as is. Start and end are not compared or swapped, so a start later than the
		/// end passes through unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
		{
			// Both ends go through the same helper, so DayStart and DayEnd share one encoding; the
			// DateTime inputs are not used anywhere else in this method.
			int dayStart = DateTimeHelper.GetDay(dtStartDate);
			int dayEnd = DateTimeHelper.GetDay(dtEndDate);
			// 日期
			SelectDate = new MDateInfo() { Device = device, DayStart = dayStart , DayEnd = dayEnd, DayLastStart = dayStart, DayLastEnd = dayEnd};
			// OnSelect receives no dates or device as parameters, so that data is available to it
			// only as instance state, and SelectDate must be set before this call. DayLastStart
			// and DayLastEnd are set equal to DayStart and DayEnd, so the Last fields repeat the
			// current range. The table passed is the shared QianChuan.PlanReport, not this
			// instance, its PlanId is the only SqlColumn in the array, and dBIndex passes through
			// unchanged.
			return OnSelect(QianChuan.PlanReport, new SqlColumn[] { QianChuan.PlanReport.PlanId }, dBIndex);
		}
		#endregion

	}

    /// <summary>
    /// 关联表
    /// </summary>
    public class UserAccountReportIndex : Table
    {
        #region 字段

        /// <summary>
        /// Seven handles; the first five are registered with false and the two timestamps without
        /// it.
        /// </summary>
        private readonly Column platId;
        private readonly Column accountId;
        private readonly Column rtype;
        private readonly Column reportStart;
        private readonly Column reportEnd;
        private readonly Column updateTime;
        private readonly Column createTime;

        #endregion

        #region 构造函数

        /// <summary>
        /// Registers under "UserAccountReportIndex" with the same base arguments as Plan and
        /// PlanList. UpdateTime and CreateTime are registered last, in that order, after the five
        /// columns that pass false.
        /// </summary>
        public UserAccountReportIndex() : base("UserAccountReportIndex", string.Empty, QianChuan.Qianchuan)
        {
            platId = base.AppendItem("PlatId", false);
            accountId = base.AppendItem("AccountId", false);
            // Registered as "Rtype", with only the first letter of the field name capitalized.
            rtype = base.AppendItem("Rtype", false);
            reportStart = base.AppendItem("ReportStart", false);
            reportEnd = base.AppendItem("ReportEnd", false);
            updateTime = base.AppendItem("UpdateTime");
            createTime = base.AppendItem("CreateTime");
        }

        #endregion

        #region 列定义


        /// <summary>
        /// 平台ID
        /// </summary>
        public Column PlatId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platId;}
        }


        /// <summary>
        /// 账户ID
        /// </summary>
        public Column AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return accountId;}
        }


        /// <summary>
        /// 报告类型
        /// </summary>
        public Column Rtype
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return rtype;}
        }


        /// <summary>
        /// 获取媒体数据的起始日期。格式：YYYY-mm-dd HH:MM :SS
        /// </summary>
        public Column ReportStart
        {
            // ReportStart and ReportEnd are documented as date-and-time text, whereas Plan's
            // StartTime and EndTime are date-only. This class holds no conversion between the two
            // forms.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return reportStart;}
        }


        /// <summary>
        /// 获取媒体数据的结束日期。格式：YYYY-mm-dd HH:MM :SS
        /// </summary>
        public Column ReportEnd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return reportEnd;}
        }


        /// <summary>
        /// 修改时间
        /// </summary>
        public Column UpdateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return updateTime;}
        }


        /// <summary>
        /// 创建时间
        /// </summary>
        public Column CreateTime
        {
            // Final getter. Like the rest, it returns the handle set in the constructor. The
            // property has no setter and the field is readonly, so the handle cannot change after
            // construction.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return createTime;}
        }
        #endregion

    }

}
