/*
 * Marks an app user as active or paying, each with a Chinese label.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	public enum EAppActIdType
	{
		[AttachBinderData("活跃")]
		ACTIVE,
		[AttachBinderData("付费")]
		PAID
	}
}
