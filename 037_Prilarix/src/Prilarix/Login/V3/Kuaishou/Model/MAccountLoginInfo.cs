/*
 * Holds the settings for one login: an account role, an OAuth host, a callback that turns a
 * ResAccList array into a LoginResult, and an extra string and flag that only the same assembly
 * can reach through internal get and set methods. Clone turns one instance into an independent
 * copy.
 */
using System;

namespace Prilarix.Login.V3.Kuaishou.Model
{
	public class MAccountLoginInfo
	{
		private int accRole;

		private Func<ResAccList[], LoginResult> loginCallBack;

		private string oauthHost;

		private string extraData;

		private bool extraFlag;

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

		public string OauthHost
		{
			get
			{
				return oauthHost;
			}
			set
			{
				oauthHost = value;
			}
		}

		internal string GetExtraData()
		{
			return extraData;
		}

		internal void SetExtraData(string value)
		{
			extraData = value;
		}

		internal bool GetExtraFlag()
		{
			return extraFlag;
		}

		internal void SetExtraFlag(bool value)
		{
			extraFlag = value;
		}

		/// <summary>
		/// The copy is shallow: it gets the same string references and the same callback delegate.
		/// Setting a property on the copy later leaves the original unchanged.
		/// </summary>
		internal MAccountLoginInfo Clone()
		{
			MAccountLoginInfo c = new MAccountLoginInfo();
			c.SetExtraData(GetExtraData());
			c.SetExtraFlag(GetExtraFlag());
			c.AccRole = AccRole;
			c.OauthHost = OauthHost;
			c.LoginCallBack = LoginCallBack;
			return c;
		}

		public MAccountLoginInfo()
		{
		}
	}
}
