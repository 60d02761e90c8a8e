/*
 * Tree node: Children nests nodes, Parent is a nullable int like Id, Level defaults to 0.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
	public class TreeItem
	{
		public int? Id
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

		public int? Parent
		{
			get;
			set;
		}

		public int Level
		{
			get;
			set;
		}

		public TreeItem[] Children
		{
			get;
			set;
		}
	}
}
