/*
 * Marks consumption as high or low, each with a Chinese label.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	public enum EConsumptionStatus
	{
		[AttachBinderData("高消费")]
		HIGH,
		[AttachBinderData("低消费")]
		LOW
	}
}
