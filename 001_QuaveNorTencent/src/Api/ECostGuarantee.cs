using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Cost guarantee states: none, in effect, lapsed, finished, being confirmed, or over-cost
	/// compensation paid, each tagged with a Chinese label; NONE is 0 and so the default.
	/// </summary>
	public enum ECostGuarantee
	{
		[AttachBinderData("无成本保障状态")]
		COST_GUARANTEE_STATUS_NONE,
		[AttachBinderData("成本保障生效中")]
		COST_GUARANTEE_STATUS_EFFECTIVE,
		[AttachBinderData("成本保障已失效")]
		COST_GUARANTEE_STATUS_FAILED,
		[AttachBinderData("成本保障已结束")]
		COST_GUARANTEE_STATUS_FINISHED,
		[AttachBinderData("成本保障确认中")]
		COST_GUARANTEE_STATUS_CONFIRMING,
		[AttachBinderData("超成本赔付已完成")]
		COST_GUARANTEE_STATUS_SUCCEEDED
	}
}
