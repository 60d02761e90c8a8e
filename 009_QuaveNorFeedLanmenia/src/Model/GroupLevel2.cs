/*
 * Second grouping level: a name plus its array of GroupLevel3 entries.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
	public class GroupLevel2
	{
		public string Name2
		{
			get;
			set;
		}

		public GroupLevel3[] GroupLevel3List
		{
			get;
			set;
		}
	}
}
