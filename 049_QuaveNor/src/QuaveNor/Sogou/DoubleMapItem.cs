/*
 * Pairs a string key with a double value; they start as null and zero until set.
 */
namespace QuaveNor.Sogou
{
	public class DoubleMapItem
	{
		private string _key;

		private double _value;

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

		public double value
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
