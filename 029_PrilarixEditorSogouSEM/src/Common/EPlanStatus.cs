/*
 * Plan statuses with labels: Effective is 100, the next four follow as 101–104, and Tobereviewed
 * is 1000.
 */
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	/// <summary>
	/// 推广计划状态
	/// </summary>
	public enum EPlanStatus
	{
		[AttachBinderData("有效")]
		Effective = 100,
		[AttachBinderData("暂停时段")]
		PausePeriod,
		[AttachBinderData("暂停推广")]
		PausePromotion,
		[AttachBinderData("计划预算撞线(且状态正常)")]
		BudgetCollisionLineNormal,
		[AttachBinderData("账户预算撞线")]
		BudgetCollisionLine,
		[AttachBinderData("待审核")]
		Tobereviewed = 1000
	}
}
