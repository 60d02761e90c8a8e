/*
 * Carries the result of a login: an error code and text, an account uin and id, and an access
 * token. It also holds a WPF Window as owner and a re-login flag.
 */
using System;
using System.Windows;

namespace Prilarix.Login.V3.Tencent.Model
{
	[Serializable]
	public class MAccountLoginRsponse
	{
		private long errorCode;

		private string errorText;

		private long accountUin;

		private long accountId;

		private string accessToken;

		private Window owner;

		private bool isRelogin;

		/// <summary>
		/// The public names are lower snake_case while the backing fields are camelCase. Any
		/// mapping that matches by property name depends on these exact spellings, so renaming one
		/// changes that match.
		/// </summary>
		public long error_code
		{
			get
			{
				return errorCode;
			}
			set
			{
				errorCode = value;
			}
		}

		public string error
		{
			get
			{
				return errorText;
			}
			set
			{
				errorText = value;
			}
		}

		public long account_uin
		{
			get
			{
				return accountUin;
			}
			set
			{
				accountUin = value;
			}
		}

		public long account_id
		{
			get
			{
				return accountId;
			}
			set
			{
				accountId = value;
			}
		}

		public string access_token
		{
			get
			{
				return accessToken;
			}
			set
			{
				accessToken = value;
			}
		}

		/// <summary>
		/// Owner is a live Window reference kept next to the plain data values. Any code that
		/// copies or stores this object also carries that window reference.
		/// </summary>
		public Window Owner
		{
			get
			{
				return owner;
			}
			set
			{
				owner = value;
			}
		}

		public bool IsRelogin
		{
			get
			{
				return isRelogin;
			}
			set
			{
				isRelogin = value;
			}
		}

		public MAccountLoginRsponse()
		{
		}
	}
}
