/*
 * Holds the settings for one login: an account name, whether the advertiser may be changed, a
 * re-login flag, an account role and a callback from a ResAccList array to a LoginResult. It also
 * keeps an extra string and flag that only the same assembly can reach through internal methods.
 * Clone copies the settings into a new instance.
 */
using System;

namespace Prilarix.Login.V3.Tencent.Model
{
	public class MAccountLoginInfo
	{
		private string accountName;

		private bool canChangeAdvertiser;

		private string extraData;

		private bool isRelogin;

		private bool extraFlag;

		private int accRole;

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

		public bool CanChangeAdvertiser
		{
			get
			{
				return canChangeAdvertiser;
			}
			set
			{
				canChangeAdvertiser = value;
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

		internal bool GetExtraFlag()
		{
			return extraFlag;
		}

		internal void SetExtraFlag(bool value)
		{
			extraFlag = value;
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

		public MAccountLoginInfo()
		{
			// This goes through the property setter, not the field. The object initializer in
			// Clone then replaces this true with the source's value.
			CanChangeAdvertiser = true;
		}

		/// <summary>
		/// Name, advertiser switch, extra data, extra flag, re-login flag and role are copied.
		/// LoginCallBack is not copied, so the clone's callback is null until a caller sets it.
		/// </summary>
		internal MAccountLoginInfo Clone()
		{
			MAccountLoginInfo c = new MAccountLoginInfo
			{
				AccountName = AccountName,
				CanChangeAdvertiser = CanChangeAdvertiser
			};
			c.SetExtraData(GetExtraData());
			c.SetExtraFlag(GetExtraFlag());
			c.IsRelogin = IsRelogin;
			c.AccRole = AccRole;
			return c;
		}
	}
}
