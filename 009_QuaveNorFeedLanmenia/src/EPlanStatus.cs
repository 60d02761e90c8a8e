namespace QuaveNor.Feed.Lanmenia
{
	public enum EPlanStatus
	{
		/// <summary>
		/// Value 6 is unused; SoonUnderBudget is 7.
		/// </summary>
		Enable = 0,
		Pause,
		BudgetInf,
		NotInSchedule,
		Auditing,
		AuditReject,
		SoonUnderBudget = 7,
		// 021 DataMethods stores a plan with no state as 计划审核中: the plan under review.
		计划审核中 = Auditing
	}
}
