using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Dressing index in eight steps from FREEZING (0) to TORRIDITY (7), so a larger value means
	/// warmer weather; each step has its Chinese label.
	/// </summary>
	public enum EDressingIndex
	{
		[AttachBinderData("寒冷")]
		FREEZING,
		[AttachBinderData("冷")]
		COLD,
		[AttachBinderData("凉")]
		CHILLY,
		[AttachBinderData("温凉")]
		COOL,
		[AttachBinderData("凉舒适")]
		MILDLY_COOL,
		[AttachBinderData("舒适")]
		MILD,
		[AttachBinderData("热舒适")]
		WARM,
		[AttachBinderData("炎热")]
		TORRIDITY
	}
}
