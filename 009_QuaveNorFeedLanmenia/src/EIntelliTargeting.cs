namespace QuaveNor.Feed.Lanmenia
{
	public enum EIntelliTargeting
	{
		/// <summary>
		/// Close is 0 and Open 500; only these two values are defined.
		/// </summary>
		Close,
		Open = 500,
		// The names 033 TargetIntelli gives the two states.
		DoNotUse = Close,
		Enable = Open
	}
}
