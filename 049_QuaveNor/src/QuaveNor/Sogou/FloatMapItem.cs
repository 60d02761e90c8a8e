/*
 * Pairs a string key with a float value; they start as null and zero until set.
 */
namespace QuaveNor.Sogou
{
	public class FloatMapItem
	{
		private string _key;

		private float _value;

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

		public float value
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
