/*
 * Holds a login's account name, password, callback and whether the account may be changed. Unlike
 * its namespace siblings, it has no role, id, extra data or re-login flag.
 */
using System;

namespace Prilarix.Login.V3.Sogou.Model
{
	public class MAccountLoginInfo
	{
		private string accountName;

		private string accountPassword;

		private bool canChangeAccount;

		private Func<ResAccList[], LoginResult> loginCallBack;

		public string AccountName
		{
			get
			{
				return accountName;
			}
			set
			{
				accountName = value;
			}
		}

		public string AccountPassword
		{
			get
			{
				return accountPassword;
			}
			set
			{
				accountPassword = value;
			}
		}

		public bool CanChangeAccount
		{
			get
			{
				return canChangeAccount;
			}
			set
			{
				canChangeAccount = value;
			}
		}

		public Func<ResAccList[], LoginResult> LoginCallBack
		{
			get
			{
				return loginCallBack;
			}
			set
			{
				loginCallBack = value;
			}
		}

		/// <summary>
		/// Only CanChangeAccount gets a non-default start value. The name, password and callback
		/// stay null until they are set.
		/// </summary>
		public MAccountLoginInfo()
		{
			canChangeAccount = true;
		}
	}
}
