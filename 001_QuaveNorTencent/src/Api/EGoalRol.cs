using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// ROI goals: 30-day order ROAS, first-day purchase ROAS and first-day monetization ROAS, each
	/// with a Chinese label.
	/// </summary>
	public enum EGoalRol
	{
		[AttachBinderData("下单 ROI")]
		GOAL_30DAY_ORDER_ROAS,
		[AttachBinderData("首日付费 ROI")]
		GOAL_1DAY_PURCHASE_ROAS,
		[AttachBinderData("首日变现 ROI")]
		GOAL_1DAY_MONETIZATION_ROAS
	}
}
