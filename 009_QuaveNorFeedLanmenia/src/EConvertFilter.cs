/*
 * Filter levels 0 to 3, then Com at 5 and App at 6.
 */
namespace QuaveNor.Feed.Lanmenia
{
	public enum EConvertFilter
	{
		None,
		Account,
		Group,
		Plan,
		Com = 5,
		App
	}
}
