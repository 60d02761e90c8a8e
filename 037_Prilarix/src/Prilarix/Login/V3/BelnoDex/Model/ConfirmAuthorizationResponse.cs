/*
 * Carries the outcome of a confirm-authorization call: a success flag plus an error code and
 * description that are filled on failure.
 */
using System;

namespace Prilarix.Login.V3.BelnoDex.Model
{
	[Serializable]
	public class ConfirmAuthorizationResponse
	{
		/// <summary>
		/// AuthRequests.ConfirmAuthorization sets only this flag on success; on failure it either
		/// deserializes the reply text into this type or fills all three properties itself.
		/// </summary>
		public bool ret
		{
			get
			{
				return this.success;
			}
			set
			{
				this.success = value;
			}
		}

		public string error
		{
			get
			{
				return this.errorCode;
			}
			set
			{
				this.errorCode = value;
			}
		}

		public string error_description
		{
			get
			{
				return this.errorDescription;
			}
			set
			{
				this.errorDescription = value;
			}
		}

		private bool success;

		private string errorCode;

		private string errorDescription;
	}
}
