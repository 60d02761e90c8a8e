/*
 * Lowercase names, so ToString gives contain, equal or multi_contain as written.
 */
namespace QuaveNor.Feed.Lanmenia
{
	public enum EMatchType
	{
		contain,
		equal,
		multi_contain
	}
}
