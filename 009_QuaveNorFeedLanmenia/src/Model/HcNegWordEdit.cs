/*
 * Groups a batch of ids with the NegWords and ExNegWords string lists.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
	public class HcNegWordEdit
	{
		public long[] Ids { get; set; }

		public string[] NegWords { get; set; }

		public string[] ExNegWords { get; set; }
	}
}
