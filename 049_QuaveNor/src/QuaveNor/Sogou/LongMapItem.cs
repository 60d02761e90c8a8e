/*
 * Pairs a string key with a long value; they start as null and zero until set.
 */
namespace QuaveNor.Sogou
{
	public class LongMapItem
	{
		private string _key;

		private long _value;

		public string key
		{
			get
			{
				return _key;
			}
			set
			{
				_key = value;
			}
		}

		public long value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}
	}
}
