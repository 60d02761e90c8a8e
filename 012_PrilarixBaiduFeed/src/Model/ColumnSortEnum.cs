/*
 * Column sort groups numbered 1 to 6, so Import is 6.
 */
namespace Prilarix.Baidu.Feed.Model
{
	public enum ColumnSortEnum
	{
		Account = 1,
		Plan,
		Group,
		Idea,
		Basic,
		Import
	}
}
