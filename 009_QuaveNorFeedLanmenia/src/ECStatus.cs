/*
 * Pass/fail states, each carrying a display label through AttachBinderData.
 */
using Prilarix.Common;

namespace QuaveNor.Feed.Lanmenia
{
	public enum ECStatus
	{
		[AttachBinderData("通过")]
		Pass,
		[AttachBinderData("未通过")]
		NoPass
	}
}
