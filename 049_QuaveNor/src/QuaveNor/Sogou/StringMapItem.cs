/*
 * Pairs a string key with a string value; both stay null until set.
 */
namespace QuaveNor.Sogou
{
	public class StringMapItem
	{
		private string _key;

		private string _value;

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

		public string value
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
