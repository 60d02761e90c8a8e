namespace QuaveNor.Feed.Lanmenia
{
	/// <summary>
	/// Values 3 and 4 are unused; Unextension is 5.
	/// </summary>
	public enum EIdeaStatus
	{
		Pause = 0,
		Auditing = 1,
		Enable = 2,
		Unextension = 5
	}
}
