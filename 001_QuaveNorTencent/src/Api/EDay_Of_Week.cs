namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Days of the week with MONDAY as 0; System.DayOfWeek puts Sunday at 0, so casting between the
	/// two shifts every day by one.
	/// </summary>
	public enum EDay_Of_Week
	{
		MONDAY,
		TUESDAY,
		WEDNESDAY,
		THURSDAY,
		FRIDAY,
		SATURDAY,
		SUNDAY
	}
}
