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
		BalanceIsZeroAndBudgetCollision,
		// 032 EnumFilterManager's finance filter names these: NoMoney the zero balance (alias); NoPay and TimeLimit show no value,
		// numbered after the largest (3).
		NoMoney = BalanceIsZero,
		NoPay = 4,
		TimeLimit = 5
	}
}
