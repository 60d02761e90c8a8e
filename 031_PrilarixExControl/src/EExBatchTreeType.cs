namespace Prilarix.ExControl
{
	/// <summary>
	/// The attached names are the display labels for account, plan and unit, ordered from top to
	/// bottom.
	/// </summary>
	public enum EExBatchTreeType
	{
		[Prilarix.Common.AttachBinderData("账户")]
		Account,
		[Prilarix.Common.AttachBinderData("计划")]
		FirstLevel,
		[Prilarix.Common.AttachBinderData("单元")]
		SecondLevel,
		// The name BatchContain gives the plan level.
		[Prilarix.Common.AttachBinderData("计划")]
		Plan = FirstLevel,
		// BatchSelect's choice with no level named (its prompt reads only 请勾选); no value shown, numbered after SecondLevel.
		SelectRoot = 3,
		// 030 PlanControl's batch add with no level to pick below the plan; no value shown, numbered after SelectRoot.
		Not = 4,
		// 030 GroupControl's batch add of new groups; no value shown, numbered after Not.
		新建 = 5,
		// The Baidu SEM client (027/028) names these: the same members under its names, the rest
		// numbered after the largest (a choice).
		CP = 6,
		CPU = 7,
		CPUO = 8,
		EmptyGroup = 9,
		EmptyPlan = 10,
		Group = SecondLevel,
		None = 12,
		plan = Plan,
	}
}
