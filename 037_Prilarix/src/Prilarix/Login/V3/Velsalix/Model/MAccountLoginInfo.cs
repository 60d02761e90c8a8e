/*
 * Holds the input for one login: a long ParId, an account role, a name and password, whether the
 * account may be changed, a re-login flag and a callback from a ResAccList array to a LoginResult.
 * Its extra string is internal and reached only through get and set methods, and there is no
 * Clone.
 */
using System;

namespace Prilarix.Login.V3.Velsalix.Model
{
	public class MAccountLoginInfo
	{
		private long parId;

		private int accRole;

		private string accountName;

		private string accountPassword;

		private bool canChangeAccount;

		private bool isReLogin;

		private string extraData;

		private Func<ResAccList[], LoginResult> loginCallBack;

		public long ParId
		{
			get
			{
				return parId;
			}
			set
			{
				parId = value;
			}
		}

		public int AccRole
		{
			get
			{
				return accRole;
			}
			set
			{
				accRole = value;
			}
		}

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

		public bool IsReLogin
		{
			get
			{
				return isReLogin;
			}
			set
			{
				isReLogin = value;
			}
		}

		/// <summary>
		/// Code outside this assembly can neither read nor set extraData. Within it, extraData is
		/// null until SetExtraData is called.
		/// </summary>
		internal string GetExtraData()
		{
			return extraData;
		}

		internal void SetExtraData(string value)
		{
			extraData = value;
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
		/// Only CanChangeAccount starts as true. ParId and AccRole are 0, IsReLogin is false, and
		/// the strings and callback are null until set.
		/// </summary>
		public MAccountLoginInfo()
		{
			canChangeAccount = true;
		}
	}
}
