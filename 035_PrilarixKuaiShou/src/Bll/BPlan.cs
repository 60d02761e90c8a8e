/*
 * Maps user-facing column labels to promotion-plan database columns and runs plan queries against
 * the database chosen for an account. Two static dictionaries pair each label with an SqlColumn
 * taken from the Account, Plan, PlanList or PlanReportStatis tables. A label is English when the
 * current culture's LCID is 1033 (en-US) and Chinese otherwise. Each query method first turns the
 * account id into a DBIndex through DBKeyHelper, then builds a Command on the Plan table, runs it
 * on that index and returns the rows from ExecuteDataReader(...).Read(). Every member is static,
 * so the maps and SelectedColumn are shared by all callers in the process.
 */
namespace Prilarix.KuaiShou.Bll
{
	using Prilarix.KuaiShou.Helper;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Runtime.CompilerServices;
	using Prilarix.Data.V3;

	/// <summary>
	/// Every member is static, so an instance carries no state. Callers pick columns from the label
	/// maps, optionally store a selection in SelectedColumn, and pass SqlColumn values to the
	/// Select and GetPlanBudget helpers.
	/// </summary>
	public class BPlan
	{
		/// <summary>
		/// Maps each display label to the column that supplies its value, mixing identity columns
		/// from Account, Plan and PlanList with metric columns from PlanReportStatis. Each culture
		/// test runs once, during static initialization. The labels therefore follow the culture of
		/// the thread that first touches BPlan, and later culture changes do not alter the keys.
		/// The initializer calls Add for each pair, so a duplicate label in either language throws
		/// ArgumentException while the type initializes and leaves BPlan unusable. The default
		/// string comparer is case-sensitive and ordinal, so a lookup must match a label exactly,
		/// spaces and punctuation included.
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
		{
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Account ID" : "账户ID",
				Prilarix.Data.V3.KuaiShou.Account.AccountId
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Account Name" : "账户名称",
				Prilarix.Data.V3.KuaiShou.Account.AccountName
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Plan ID" : "推广计划ID",
				Prilarix.Data.V3.KuaiShou.Plan.PlanId
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Promotion Plan Name" : "推广计划名称",
				Prilarix.Data.V3.KuaiShou.PlanList.PlanName
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Operation Status" : "操作状态",
				Prilarix.Data.V3.KuaiShou.Plan.Pause
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Plan Dispaly Status" : "计划状态",
				Prilarix.Data.V3.KuaiShou.Plan.Status
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Plan Budget(CNY) " : "计划预算(元)",
				Prilarix.Data.V3.KuaiShou.Plan.DayBudget
			},			
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Budget Schedule" : "投放时段",
				Prilarix.Data.V3.KuaiShou.Plan.DayBudgetSchedule
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Marketing Goal" : "营销目标",
				Prilarix.Data.V3.KuaiShou.Plan.PlanType
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Hosting Project ID" : "代运营项目ID",
				Prilarix.Data.V3.KuaiShou.Plan.HostingProjectId
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Hosting Project" : "代运营项目",
				Prilarix.Data.V3.KuaiShou.Plan.HostingProjectName
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Cost(CNY)" : "花费(元)",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Cost
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Display" : "展现",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Display
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Click" : "点击",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Click
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Click(Owned)" : "自有点击",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Aclick
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Conv" : "转化量",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Conv
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "CTR(%)" : "点击率(%)",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.CTR
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Play 3s Ratio(%)" : "3秒播放率(%)",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Play3sRatio
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Conversion Rate(%)" : "转化率(%)",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.ConvRatio
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "CPM(CNY)" : "千次展示花费(元)",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.CPM
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "CPC(CNY)" : "点击花费(元)",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.CPC
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Convresion Cost" : "转化成本",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.ConvCost
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Share" : "分享",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Share
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Comment" : "评论",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Comment
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Like" : "点赞",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Like
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Follow" : "关注",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Follow
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Cancel Follow" : "取消关注",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.CancelFollow
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Report" : "举报",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Report
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Hide" : "屏蔽",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Block
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Not Interested" : "反馈意见（不感兴趣）",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Negative
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Form Submission" : "提交表单",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Submit
			},

			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "App Download Started" : "应用下载开始",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.DownloadStarted
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "App Download Completed" : "应用下载完成",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.DownloadCompleted
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "App Activation" : "应用激活",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Activation
			},
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Payment (same day)" : "付费 (当日)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventPayFirstDay
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Payment Amount (same day)" : "付费金额 (当日) (Deprecate)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventPayPurchaseAmountFirstDay
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Payment ROI (same day)" : "付费金额 (当日) - 花费 (Deprecate)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventPayFirstDayRoi
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Payment" : "付费",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventPay
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Payment Amount" : "付费金额",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventPayPurchaseAmount
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Payment ROI" : "付费金额 - 花费",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventPayRoi
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Registration" : "注册",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventRegister
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Cost per Registration" : "注册成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventRegisterCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Registration Rate" : "注册率",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventRegisterRatio
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App" : "进件",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventJinJianApp
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App Cost" : "进件成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventJinJianAppCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Complete the advisory" : "完成资质授权页面的停留",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventCreditGrantApp
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Complete the advisory  Cost" : "完成资质授权页面的成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventCreditGrantAppCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Complete the advisory Rate" : "完成资质授权页面的比率",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventCreditGrantAppRatio
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Orders" : "订单数",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventOrderPaid
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Order Amount" : "订单额",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventOrderPaidPurchaseAmount
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Order Cost" : "订单成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventOrderPaidCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Next Day Stay" : "次日留存",                
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNextDayStay
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Next Day Stay Cost" : "次日留存成本",                
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNextDayStayCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Next Day Stay Rate" : "次日留存率",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNextDayStayRatio
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Order Leads" : "表单提交",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.FormCount
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Order Leads Cost" : "表单提交成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.FormCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Order Leads Rate" : "表单提交率",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.FormActionRatio
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App Landing Page" : "进件 (落地页)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventJinJianLandingPage
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App Landing Page Cost" : "进件成本 (落地页)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventJinJianLandingPageCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Qualification Authorization Landing Page" : "完成资质授权 (落地页)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventCreditGrantLandingPage
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Qualification Authorization Landing Page Cost" : "完成资质授权 (落地页成本)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventCreditGrantLandingPageCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Qualification Authorization Landing Page Conversion Rate" : "完成资质授权 (落地页转化率)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventCreditGrantLandingPageRatio
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Valid Clues" : "有效线索",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventValidClues
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Valid Clues Cost" : "有效线索成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventValidCluesCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Ad Product count" : "广告商品数",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.AdProductCnt
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Ecommerce product card" : "商品加购数",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventGoodsView
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Account merchant recommend fans" : "账户-商家主页粉丝推荐",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.MerchantRecoFans
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Ecommerce product card cost" : "商品加购成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventGoodsViewCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Account merchant recommend fans cost" : "账户-商家主页粉丝推荐成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.MerchantRecoFansCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "New users placing order cost" : "新用户下单成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserPayCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "New placing order rate" : "新用户下单率",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserPayRatio
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Button clicks" : "按钮点击数",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventButtonClick
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Button clicks cost" : "按钮点击成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventButtonClickCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Button clicks rate" : "按钮点击率",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventButtonClickRatio
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "5Second View Rate" : "5秒播放率",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.Play5sRatio
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Play End Rate" : "完播率",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.PlayEndRatio
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "ROI" : "ROI",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventOrderPaidRoi
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App New" : "进件 (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserJinjianApp
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App New Cost" : "进件成本 (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserJinjianAppCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App New ROI" : "进件 (New) - 花费",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserJinjianAppRoi
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Qualification Authorization New" : "完成资质授权 (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserCreditGrantApp
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Qualification Authorization New Cost" : "完成资质授权成本 (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserCreditGrantAppCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Qualification Authorization New Conversion Rate" : "完成资质授权转化率 (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserCreditGrantAppRoi
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App Page New" : "进件 (New) (Landing Page)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserJinjianPage
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App Page New Cost" : "进件落地页成本 (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserJinjianPageCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App Page New Conversion Rate" : "进件落地页转化率 (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserJinjianPageRoi
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Qualification Authorization Page New" : "完成资质授权 (Landing Page) (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserCreditGrantPage
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Qualification Authorization Page New Cost" : "完成资质授权 (落地页成本) (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserCreditGrantPageCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Qualification Authorization Page New Conversion Rate" : "完成资质授权 (落地页转化率) (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserCreditGrantPageRoi
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Add to Wechat" : "添加微信",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventAddWechat
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Add to Wechat Cost" : "添加微信成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventAddWechatCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Add to Wechat Rate" : "添加微信率",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventAddWechatRatio
            }
		};

		/// <summary>
		/// Holds the same label-to-column pairs as DisplayColumn, except that it has no entry for
		/// Plan.DayBudgetSchedule ("Budget Schedule") or Plan.HostingProjectId ("Hosting Project
		/// ID"). A label such as "Hosting Project ID" is therefore found in DisplayColumn but not
		/// here. The two maps are separate literals, so a metric added to one does not appear in
		/// the other until it is added there too. The rules for DisplayColumn also apply: labels
		/// are fixed at type initialization and must be unique.
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> AdvSearchColumn = new Dictionary<string, SqlColumn>()
		{
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Account ID" : "账户ID",
				Prilarix.Data.V3.KuaiShou.Account.AccountId
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Account Name" : "账户名称",
				Prilarix.Data.V3.KuaiShou.Account.AccountName
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Plan ID" : "推广计划ID",
				Prilarix.Data.V3.KuaiShou.Plan.PlanId
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Promotion Plan Name" : "推广计划名称",
				Prilarix.Data.V3.KuaiShou.PlanList.PlanName
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Operation Status" : "操作状态",
				Prilarix.Data.V3.KuaiShou.Plan.Pause
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Plan Dispaly Status" : "计划状态",
				Prilarix.Data.V3.KuaiShou.Plan.Status
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Plan Budget(CNY) " : "计划预算(元)",
				Prilarix.Data.V3.KuaiShou.Plan.DayBudget
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Marketing Goal" : "营销目标",
				Prilarix.Data.V3.KuaiShou.Plan.PlanType
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Hosting Project" : "代运营项目",
				Prilarix.Data.V3.KuaiShou.Plan.HostingProjectName
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Cost(CNY)" : "花费(元)",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Cost
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Display" : "展现",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Display
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Click" : "点击",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Click
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Click(Owned)" : "自有点击",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Aclick
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Conv" : "转化量",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Conv
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "CTR(%)" : "点击率(%)",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.CTR
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Play 3s Ratio(%)" : "3秒播放率(%)",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Play3sRatio
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Conversion Rate(%)" : "转化率(%)",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.ConvRatio
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "CPM(CNY)" : "千次展示花费(元)",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.CPM
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "CPC(CNY)" : "点击花费(元)",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.CPC
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Convresion Cost" : "转化成本",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.ConvCost
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Share" : "分享",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Share
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Comment" : "评论",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Comment
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Like" : "点赞",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Like
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Follow" : "关注",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Follow
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Cancel Follow" : "取消关注",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.CancelFollow
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Report" : "举报",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Report
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Hide" : "屏蔽",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Block
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Not Interested" : "反馈意见（不感兴趣）",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Negative
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "Form Submission" : "提交表单",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Submit
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "App Download Started" : "应用下载开始",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.DownloadStarted
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "App Download Completed" : "应用下载完成",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.DownloadCompleted
			},
			{
				CultureInfo.CurrentCulture.LCID == 1033 ? "App Activation" : "应用激活",
				Prilarix.Data.V3.KuaiShou.PlanReportStatis.Activation
			},
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Payment (same day)" : "付费 (当日)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventPayFirstDay
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Payment Amount (same day)" : "付费金额 (当日) (Deprecate)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventPayPurchaseAmountFirstDay
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Payment ROI (same day)" : "付费金额 (当日) - 花费 (Deprecate)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventPayFirstDayRoi
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Payment" : "付费",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventPay
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Payment Amount" : "付费金额",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventPayPurchaseAmount
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Payment ROI" : "付费金额 - 花费",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventPayRoi
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Registration" : "注册",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventRegister
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Cost per Registration" : "注册成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventRegisterCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Registration Rate" : "注册率",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventRegisterRatio
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App" : "进件",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventJinJianApp
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App Cost" : "进件成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventJinJianAppCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Complete the advisory" : "完成资质授权页面的停留",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventCreditGrantApp
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Complete the advisory  Cost" : "完成资质授权页面的成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventCreditGrantAppCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Complete the advisory Rate" : "完成资质授权页面的比率",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventCreditGrantAppRatio
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Orders" : "订单数",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventOrderPaid
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Order Amount" : "订单额",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventOrderPaidPurchaseAmount
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Order Cost" : "订单成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventOrderPaidCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Next Day Stay" : "次日留存",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNextDayStay
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Next Day Stay Cost" : "次日留存成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNextDayStayCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Next Day Stay Rate" : "次日留存率",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNextDayStayRatio
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Order Leads" : "表单提交",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.FormCount
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Order Leads Cost" : "表单提交成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.FormCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Order Leads Rate" : "表单提交率",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.FormActionRatio
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App Landing Page" : "进件 (落地页)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventJinJianLandingPage
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App Landing Page Cost" : "进件成本 (落地页)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventJinJianLandingPageCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Qualification Authorization Landing Page" : "完成资质授权 (落地页)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventCreditGrantLandingPage
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Qualification Authorization Landing Page Cost" : "完成资质授权 (落地页成本)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventCreditGrantLandingPageCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Qualification Authorization Landing Page Conversion Rate" : "完成资质授权 (落地页转化率)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventCreditGrantLandingPageRatio
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Valid Clues" : "有效线索",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventValidClues
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Valid Clues Cost" : "有效线索成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventValidCluesCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Ad Product count" : "广告商品数",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.AdProductCnt
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Ecommerce product card" : "商品加购数",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventGoodsView
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Account merchant recommend fans" : "账户-商家主页粉丝推荐",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.MerchantRecoFans
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Ecommerce product card cost" : "商品加购成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventGoodsViewCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Account merchant recommend fans cost" : "账户-商家主页粉丝推荐成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.MerchantRecoFansCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "New users placing order cost" : "新用户下单成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserPayCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "New placing order rate" : "新用户下单率",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserPayRatio
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Button clicks" : "按钮点击数",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventButtonClick
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Button clicks cost" : "按钮点击成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventButtonClickCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Button clicks rate" : "按钮点击率",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventButtonClickRatio
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "5Second View Rate" : "5秒播放率",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.Play5sRatio
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Play End Rate" : "完播率",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.PlayEndRatio
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "ROI" : "ROI",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventOrderPaidRoi
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App New" : "进件 (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserJinjianApp
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App New Cost" : "进件成本 (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserJinjianAppCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App New ROI" : "进件 (New) - 花费",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserJinjianAppRoi
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Qualification Authorization New" : "完成资质授权 (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserCreditGrantApp
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Qualification Authorization New Cost" : "完成资质授权成本 (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserCreditGrantAppCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Qualification Authorization New Conversion Rate" : "完成资质授权转化率 (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserCreditGrantAppRoi
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App Page New" : "进件 (New) (Landing Page)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserJinjianPage
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App Page New Cost" : "进件落地页成本 (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserJinjianPageCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Go To App Page New Conversion Rate" : "进件落地页转化率 (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserJinjianPageRoi
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Qualification Authorization Page New" : "完成资质授权 (Landing Page) (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserCreditGrantPage
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Qualification Authorization Page New Cost" : "完成资质授权 (落地页成本) (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserCreditGrantPageCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Qualification Authorization Page New Conversion Rate" : "完成资质授权 (落地页转化率) (New)",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventNewUserCreditGrantPageRoi
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Add to Wechat" : "添加微信",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventAddWechat
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Add to Wechat Cost" : "添加微信成本",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventAddWechatCost
            },
            {
                CultureInfo.CurrentCulture.LCID == 1033 ? "Add to Wechat Rate" : "添加微信率",
                Prilarix.Data.V3.KuaiShou.PlanReportStatis.EventAddWechatRatio
            }
		};

		/// <summary>
		/// Holds a column selection as Prilarix.Data.V3.Column values, not the SqlColumn values
		/// used by the maps and query methods. The property is static and starts as null until
		/// something assigns it. One value is shared by every caller and thread, so the last
		/// assignment replaces the selection for all of them.
		/// </summary>
		public static Prilarix.Data.V3.Column[] SelectedColumn { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		/// <summary>
		/// Returns the requested columns from the Plan table of the account's database. accId only
		/// chooses the database: the command has no WhereBuilder and no joins, so the rows are not
		/// narrowed to one account or plan. Only Plan is named in the command, so the columns to
		/// pass are Plan columns, not the Account, PlanList or PlanReportStatis entries found in
		/// the label maps. For example, Select(7, Plan.DayBudget) binds to this overload. A call
		/// with a long as its second argument, such as Select(7, 42L), binds to the planId overload
		/// below with an empty column list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IEnumerable<DataReaderItem> Select(long accId, params SqlColumn[] planColumns)
		{
			// The account id decides which database index the query runs on. The same call with
			// another account id reads the Plan table of whichever database that id maps to.
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
			// Builds the command from the given columns, runs it on the chosen index and returns
			// the rows as DataReaderItem values. Nothing is filtered, so the caller receives every
			// Plan row in that database.
			return Prilarix.Data.V3.KuaiShou.Plan.Select(planColumns).ExecuteDataReader(dBIndex).Read();
		}

		/// <summary>
		/// Returns the requested columns for one plan, with Plan joined to PlanList and then to
		/// Account. Because of these joins, columns from Plan, PlanList and Account can be
		/// requested together, which covers the identity entries at the top of DisplayColumn, such
		/// as PlanList.PlanName or Account.AccountName. PlanReportStatis is not joined, so the
		/// metric entries in the maps have no table to come from in this query. A call such as
		/// Select(7, 42L, Account.AccountName, PlanList.PlanName) binds here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IEnumerable<DataReaderItem> Select(long accId, long planId, params SqlColumn[] columns)
		{
            // All three joined tables are read through one command on this one index. The plan,
            // plan-list and account rows must therefore sit in the same database for the joins to
            // find matches.
            DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
			// The command is built from the caller's columns first. The joins and filter below
			// then change this same object, so they must be added before ExecuteDataReader runs
			// it.
			Command obj = Prilarix.Data.V3.KuaiShou.Plan.Select(columns);
			// This is an inner join on PlanId, so a plan with no PlanList row produces no output.
			// If PlanList holds several rows with the same PlanId, the plan comes back once for
			// each of those rows. This join is also what makes PlanList.PlanName, the plan-name
			// column used in the label maps, available to this query.
			obj.InnerJoin(Prilarix.Data.V3.KuaiShou.PlanList, new ColumnPair(Prilarix.Data.V3.KuaiShou.Plan.PlanId, Prilarix.Data.V3.KuaiShou.PlanList.PlanId));
			// This join uses a PlanList column, so it depends on the join above being added first.
			// The account is reached through PlanList.AccountId, not through accId. For example,
			// with accId 7 and a plan 42 whose PlanList.AccountId is 9, the row comes back with
			// account 9's data if that account is stored in the same database. A PlanList row with
			// no matching Account row removes the plan from the result.
			obj.InnerJoin(Prilarix.Data.V3.KuaiShou.Account, new ColumnPair(Prilarix.Data.V3.KuaiShou.PlanList.AccountId, Prilarix.Data.V3.KuaiShou.Account.AccountId));
			// The cast wraps the long as a query value, and the == operator on the column builds a
			// condition expression rather than a C# bool. Assigning WhereBuilder replaces any
			// condition already set on the command. If no Plan row has the given planId, the query
			// returns no rows.
			obj.WhereBuilder = (Prilarix.Data.V3.KuaiShou.Plan.PlanId == (Value)planId);
			// Runs the assembled join on the account's database. Depending on the matches, the
			// sequence can hold zero, one or several rows for the single planId.
			return obj.ExecuteDataReader(dBIndex).Read();
		}

		/// <summary>
		/// Reads only the budget amount and the budget schedule of one plan. There are no joins, so
		/// a plan that has no PlanList or Account row still returns its budget here, while the
		/// joined Select overload would return nothing for it. The result is a sequence, not a
		/// single value, so the caller must handle the case where no row matches the planId.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IEnumerable<DataReaderItem> GetPlanBudget(long accId, long planId)
		{
			// The account id picks the database here in the same way as in the two Select
			// overloads. The plan must live in that database to be found.
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
			// The command selects DayBudget first and DayBudgetSchedule second. Any caller that
			// reads the returned values by position relies on this order.
			Command obj = Prilarix.Data.V3.KuaiShou.Plan.Select(Prilarix.Data.V3.KuaiShou.Plan.DayBudget, Prilarix.Data.V3.KuaiShou.Plan.DayBudgetSchedule);
			// The filter is on Plan.PlanId alone, built in the same way as in the joined Select
			// overload. A planId with no Plan row gives an empty result.
			obj.WhereBuilder = (Prilarix.Data.V3.KuaiShou.Plan.PlanId == (Value)planId);
			// Runs the query on the account's database and returns the budget rows as
			// DataReaderItem values.
			return obj.ExecuteDataReader(dBIndex).Read();
		}
	}
}
