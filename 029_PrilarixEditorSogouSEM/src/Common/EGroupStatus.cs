/*
 * Group statuses: Effective is 200, then 201 and 202; Tobereviewed is 1000.
 */
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	/// <summary>
	/// 推广组状态
	/// </summary>
	public enum EGroupStatus
	{
		[AttachBinderData("有效")]
		Effective = 200,
		[AttachBinderData("暂停")]
		Stop,
		[AttachBinderData("推广计划暂停")]
		PlanStop,
		[AttachBinderData("待审核")]
		Tobereviewed = 1000
	}
}
