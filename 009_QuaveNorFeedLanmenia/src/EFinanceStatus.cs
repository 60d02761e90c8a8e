namespace QuaveNor.Feed.Lanmenia
{
	/// <summary>
	/// Declared in order from 0, BalanceIsZeroAndBudgetCollision is 3, the sum of the two single
	/// conditions (1 + 2).
	/// </summary>
	public enum EFinanceStatus
	{
		Normal,
		BudgetCollision,
		BalanceIsZero,
		BalanceIsZeroAndBudgetCollision
	}
}
