/*
 * App platforms coded 1, 2 and 4, each a separate bit.
 */
namespace QuaveNor.Feed.Lanmenia
{
	public enum EAppPlatform
	{
		IOS = 1,
		Android = 2,
		Other = 4
	}
}
