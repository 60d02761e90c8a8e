/*
 * Leaf group entry; GroupId is a non-nullable int, defaulting to 0.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
	public class GroupLevel3
	{
		public int GroupId
		{
			get;
			set;
		}

		public string Name3
		{
			get;
			set;
		}
	}
}
