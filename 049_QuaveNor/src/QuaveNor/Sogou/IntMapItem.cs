/*
 * Pairs a string key with an int value; they start as null and zero until set.
 */
namespace QuaveNor.Sogou
{
	public class IntMapItem
	{
		private string _key;

		private int _value;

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

		public int value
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
