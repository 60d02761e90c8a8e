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
		Unextension = 5,
		// 021 DataMethods stores a creative with no state as Editing (held locally, not yet sent);
		// the code shows no value for it, so it takes a number no platform state uses.
		Editing = 150
	}
}
