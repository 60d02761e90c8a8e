namespace QuaveNor.Feed.Lanmenia
{
	/// <summary>
	/// Precision levels 1 to 3; default 0 matches no member.
	/// </summary>
	public enum EPrecision
	{
		General = 1,
		High = 2,
		Intention = 3
	}
}
