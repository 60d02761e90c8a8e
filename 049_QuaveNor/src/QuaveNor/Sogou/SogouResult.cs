/*
 * Models the reply to an API call: a status, a description, an array of failures, optional
 * counters and a typed data payload. A Result starts in LocalFail status, so one that is never
 * filled from a response reads as failed. Each ApiFailure can turn its position text into a number
 * through PositionNumber, which pulls one group out with a regular expression and falls back to
 * -1.
 */
using System;
using System.Text.RegularExpressions;
using Prilarix.Common;
using log4net;

namespace QuaveNor.Sogou
{
	public class Result<T> where T : class, new()
	{
		private ResultStatus _status;

		private string _desc;

		private ApiFailure[] _failures;

		/// <summary>
		/// These counters are nullable so that a count missing from the reply stays null instead of
		/// reading as zero.
		/// </summary>
		private long? _oprs;

		private long? _oprtime;

		private long? _quota;

		private long? _rquota;

		private T _data;

		public ResultStatus status
		{
			get
			{
				return _status;
			}
			set
			{
				_status = value;
			}
		}

		public string desc
		{
			get
			{
				return _desc;
			}
			set
			{
				_desc = value;
			}
		}

		public ApiFailure[] failures
		{
			get
			{
				return _failures;
			}
			set
			{
				_failures = value;
			}
		}

		public long? oprs
		{
			get
			{
				return _oprs;
			}
			set
			{
				_oprs = value;
			}
		}

		public long? oprtime
		{
			get
			{
				return _oprtime;
			}
			set
			{
				_oprtime = value;
			}
		}

		public long? quota
		{
			get
			{
				return _quota;
			}
			set
			{
				_quota = value;
			}
		}

		public long? rquota
		{
			get
			{
				return _rquota;
			}
			set
			{
				_rquota = value;
			}
		}

		public T data
		{
			get
			{
				return _data;
			}
			set
			{
				_data = value;
			}
		}

		public Result()
		{
			_status = ResultStatus.LocalFail;
		}
	}
	[Serializable]
	public class ApiFailure
	{
		private long _code;

		private string _fleave;

		private string _position;

		private string _message;

		public long code
		{
			get
			{
				return _code;
			}
			set
			{
				_code = value;
			}
		}

		public string fleave
		{
			get
			{
				return _fleave;
			}
			set
			{
				_fleave = value;
			}
		}

		public string position
		{
			get
			{
				return _position;
			}
			set
			{
				_position = value;
			}
		}

		public string message
		{
			get
			{
				return _message;
			}
			set
			{
				_message = value;
			}
		}

		public int PositionNumber
		{
			get
			{
				// With no position there is nothing to parse, and -1 marks that, just as it marks
				// a parse failure.
				if (position == null)
				{
					return -1;
				}
				Match match = Regex.Match(position, ApiRoutes.EndpointTable.NAaj9tk2il(3442));
				if (match != null)
				{
					// If the group did not match, its Value is empty, TryParse fails, and control
					// takes the logging path below.
					if (int.TryParse(match.Groups[ApiRoutes.EndpointTable.NAaj9tk2il(3480)].Value, out var result))
					{
						return result;
					}
					// The log line carries both position and message so that the entry that could
					// not be parsed can be traced.
					global::Logging.AppLogger.Log.Error(ApiRoutes.EndpointTable.NAaj9tk2il(3494)
						 + position
						+ ApiRoutes.EndpointTable.NAaj9tk2il(3570)
						 + message
						+ ApiRoutes.EndpointTable.NAaj9tk2il(3442));
					return -1;
				}
				return -1;
			}
		}
	}
}
