/*
 * Keyword states where Unextension is 7, unlike EIdeaStatus, where it is 5.
 */
namespace QuaveNor.Feed.Lanmenia
{
	public enum EKeywordStatus
	{
		Pause = 0,
		Auditing = 1,
		Enable = 2,
		Unextension = 7
	}
}
