/*
 * Values are positions, not day counts: days_30 is 1, days_90 is 2.
 */
namespace QuaveNor.Feed.Lanmenia
{
	public enum EKeywordTimeDelta
	{
		days_7 = 0,
		days_30,
		days_90
	}
}
