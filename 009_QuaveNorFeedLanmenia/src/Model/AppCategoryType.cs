/*
 * Recursive category node: a nullable value, a name, and child nodes.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
	public class AppCategoryType
	{
		public int? Value
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

		public AppCategoryType[] Children
		{
			get;
			set;
		}
	}
}
