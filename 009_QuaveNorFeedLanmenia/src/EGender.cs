namespace QuaveNor.Feed.Lanmenia
{
	/// <summary>
	/// Woman is 0, so a default-initialised EGender means Woman, not unset.
	/// </summary>
	public enum EGender
	{
		Unlimited = -1,
		Man = 1,
		Woman = 0,
		// 032 BPlanEditorTargeting.GetDefaultModel: 不限 (unlimited)
		不限 = Unlimited,
		// 033 TargetingAdd's default targeting: every gender, as 不限 (alias).
		All = Unlimited,
		// 033 DataHelper's default targetings: every gender (全部定向), unlimited (alias).
		全部定向 = Unlimited
	}
}
