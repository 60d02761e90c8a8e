/*
 * Groups optional key/value settings into five arrays, one for each value type: string, int, long,
 * float and double items. Each array starts null and is replaced whole through its setter, so
 * callers build the full array before assigning it. Nothing here merges entries or checks for
 * duplicate keys.
 */
namespace QuaveNor.Sogou
{
	public class OptType
	{
		private StringMapItem[] _optString;

		private IntMapItem[] _optInt;

		private LongMapItem[] _optLong;

		private FloatMapItem[] _optFloat;

		private DoubleMapItem[] _optDouble;

		public StringMapItem[] optString
		{
			get
			{
				return _optString;
			}
			set
			{
				_optString = value;
			}
		}

		public IntMapItem[] optInt
		{
			get
			{
				return _optInt;
			}
			set
			{
				_optInt = value;
			}
		}

		public LongMapItem[] optLong
		{
			get
			{
				return _optLong;
			}
			set
			{
				_optLong = value;
			}
		}

		public FloatMapItem[] optFloat
		{
			get
			{
				return _optFloat;
			}
			set
			{
				_optFloat = value;
			}
		}

		public DoubleMapItem[] optDouble
		{
			get
			{
				return _optDouble;
			}
			set
			{
				_optDouble = value;
			}
		}
	}
}
