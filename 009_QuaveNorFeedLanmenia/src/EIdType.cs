namespace QuaveNor.Feed.Lanmenia
{
	/// <summary>
	/// Numbering starts at 1, so 0 is not a valid member.
	/// </summary>
	public enum EIdType
	{
		Plan = 1,
		Group,
		Idea,
		Keyword,
		Component
	}
}
