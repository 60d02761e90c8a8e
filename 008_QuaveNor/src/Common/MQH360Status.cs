/*
 * Holds one status row as StatusManager deserializes it from JSON: a numeric code with its
 * description and API code, scoped by device and data type. Properties read and write their fields
 * with no checks.
 */
using QuaveNor.Enum;
namespace QuaveNor.Common
{
	public class MQH360Status
	{
		private EDeviceType _device;

		private EDataType _dataType;

		/// <summary>
		/// Numeric code that GetDesc and the code-lookup methods match and return.
		/// </summary>
		private int _code;

		private string _apiCode;

		private string _desc;

		public EDeviceType device
		{
			get
			{
				return this._device;
			}
			set
			{
				this._device = value;
			}
		}

		public EDataType dataType
		{
			get
			{
				return this._dataType;
			}
			set
			{
				this._dataType = value;
			}
		}

		public int code
		{
			get
			{
				return this._code;
			}
			set
			{
				this._code = value;
			}
		}

		public string apiCode
		{
			get
			{
				return this._apiCode;
			}
			set
			{
				this._apiCode = value;
			}
		}

		public string desc
		{
			get
			{
				return this._desc;
			}
			set
			{
				this._desc = value;
			}
		}
	}
}
