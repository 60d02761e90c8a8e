using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Optimization goals an ad can aim for, from leads, orders and registrations to retention,
	/// purchases, consultations and credit steps, each tagged with its Chinese label through
	/// AttachBinderData. Members are not grouped by kind, so the numeric value carries no order;
	/// PAGE_CONFIRM_EFFECTIVE_LEADS is 0 and so the default.
	/// </summary>
	public enum EGoal
	{
		[AttachBinderData("有效综合线索")]
		OPTIMIZATIONGOAL_PAGE_CONFIRM_EFFECTIVE_LEADS,
		[AttachBinderData("下单")]
		OPTIMIZATIONGOAL_ECOMMERCE_ORDER,
		[AttachBinderData("注册")]
		OPTIMIZATIONGOAL_APP_REGISTER,
		[AttachBinderData("次日留存")]
		OPTIMIZATIONGOAL_ONE_DAY_RETENTION,
		[AttachBinderData("付费次数")]
		OPTIMIZATIONGOAL_APP_PURCHASE,
		[AttachBinderData("表单预约")]
		OPTIMIZATIONGOAL_LEADS,
		/// <summary>
		/// Labelled as an H5 purchase count although the member name says checkout; the label is
		/// what is shown.
		/// </summary>
		[AttachBinderData("H5付费次数")]
		OPTIMIZATIONGOAL_ECOMMERCE_CHECKOUT,
		[AttachBinderData("H5注册")]
		OPTIMIZATIONGOAL_PROMOTION_CLICK_KEY_PAGE,
		/// <summary>
		/// Carries the same label as LEADS, so the label alone does not tell these two goals apart.
		/// </summary>
		[AttachBinderData("表单预约")]
		OPTIMIZATIONGOAL_PAGE_RESERVATION,
		[AttachBinderData("发货")]
		OPTIMIZATIONGOAL_DELIVERY,
		[AttachBinderData("电话拨打")]
		OPTIMIZATIONGOAL_TELEPHONE_CONSULTATION,
		[AttachBinderData("在线咨询")]
		OPTIMIZATIONGOAL_ONLINE_CONSULTATION,
		[AttachBinderData("首次付费")]
		OPTIMIZATIONGOAL_FIRST_PURCHASE,
		/// <summary>
		/// APPLY, PRE_CREDIT, CREDIT and WITHDRAW_DEPOSITS follow a lending flow: application,
		/// pre-credit, credit, then withdrawal.
		/// </summary>
		[AttachBinderData("进件")]
		OPTIMIZATIONGOAL_APPLY,
		[AttachBinderData("预授信")]
		OPTIMIZATIONGOAL_PRE_CREDIT,
		[AttachBinderData("授信")]
		OPTIMIZATIONGOAL_CREDIT,
		[AttachBinderData("提现")]
		OPTIMIZATIONGOAL_WITHDRAW_DEPOSITS,
		[AttachBinderData("关键页面访问")]
		OPTIMIZATIONGOAL_PROMOTION_VIEW_KEY_PAGE,
		[AttachBinderData("商品详情页浏览")]
		OPTIMIZATIONGOAL_VIEW_COMMODITY_PAGE,
		[AttachBinderData("有效表单预约")]
		OPTIMIZATIONGOAL_CONFIRM_EFFECTIVE_LEADS_RESERVATION,
		[AttachBinderData("综合线索收集")]
		OPTIMIZATIONGOAL_LEADS_COLLECT,
		[AttachBinderData("首次会员购买")]
		OPTIMIZATIONGOAL_PURCHASE_MEMBER_CARD,
		[AttachBinderData("有效在线咨询")]
		OPTIMIZATIONGOAL_CONFIRM_EFFECTIVE_LEADS_CONSULT,
		[AttachBinderData("有效电话拨打")]
		OPTIMIZATIONGOAL_CONFIRM_EFFECTIVE_LEADS_PHONE
	}
}
