using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Fund states: normal, insufficient balance or frozen, each with a Chinese label.
	/// </summary>
	public enum EFundStatus
	{
		[AttachBinderData("有效")]
		FUND_STATUS_NORMAL,
		[AttachBinderData("余额不足")]
		FUND_STATUS_NOT_ENOUGH,
		[AttachBinderData("资金冻结")]
		FUND_STATUS_FROZEN
	}
}
