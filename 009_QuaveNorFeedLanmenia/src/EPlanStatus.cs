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
		计划审核中 = Auditing,
		// 032 EnumFilterManager's plan-state filter names these: Valid and PauseCustomer the enabled and paused states (aliases); the
		// others show no value and no member of their meaning, numbered after the largest (7).
		Valid = Enable,
		PauseCustomer = Pause,
		WaitTime = 8,
		OverTime = 9,
		OverDay = 10,
		PauseDaySpend = 11,
		NoMoney = 12
	}
}
