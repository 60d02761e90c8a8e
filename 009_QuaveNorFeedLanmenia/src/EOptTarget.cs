namespace QuaveNor.Feed.Lanmenia
{
	public enum EOptTarget
	{
		/// <summary>
		/// Show is 2 and Conv 3.
		/// </summary>
		Click = 1,
		Show,
		Conv
	}
}
