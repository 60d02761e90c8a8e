namespace QuaveNor.Feed.Lanmenia
{
	public enum EIntelliTargeting
	{
		/// <summary>
		/// Close is 0 and Open 500; only these two values are defined.
		/// </summary>
		Close,
		Open = 500
	}
}
