/*
 * Holds one error record, a numeric ID with its text, stored and returned without validation.
 */
using Prilarix.LanmeNia;

namespace Prilarix.LanmeNia.Client.Manager
{
	public class ErrorItem
	{
		private long id;

		private string errorInfo;

		public long ID
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		public string ErrorInfo
		{
			get
			{
				return errorInfo;
			}
			// Null or empty text is kept as given.
			set
			{
				errorInfo = value;
			}
		}
	}
}
