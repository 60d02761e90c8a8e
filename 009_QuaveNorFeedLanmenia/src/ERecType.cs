namespace QuaveNor.Feed.Lanmenia
{
	public enum ERecType
	{
		/// <summary>
		/// Lower-case names matter if serialised by name.
		/// </summary>
		app,
		word,
		url
	}
}
