using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	/// <summary>
	/// 联想/关联 类型枚举
	/// </summary>
	public enum EJoinUnion
	{
		/// <summary>
		/// join is 1 and notJoin is 0, so the default value is notJoin.
		/// </summary>
		[AttachBinderData("关联")]
		join = 1,
		[AttachBinderData("不关联")]
		notJoin = 0,
		// 030 PlanAdd's first choice (the plan's default); no value shown, so the number after join.
		计划默认 = 2,
		// 030 PlanControl's names for the same two states.
		Join = join,
		UnJoin = notJoin
	}
}
