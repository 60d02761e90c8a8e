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
		SoonUnderBudget = 7
	}
}
