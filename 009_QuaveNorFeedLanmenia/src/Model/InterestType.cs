/*
 * Recursive interest node: nullable value, name, and its child nodes.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
	public class InterestType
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

		public InterestType[] Children
		{
			get;
			set;
		}
	}
}
