/*
 * Holds one set of login credentials and converts implicitly into either the mobile or the email
 * logon model, with UserName becoming the Mobile or Email field.
 */
using System;

namespace QuaveNor.Ellanix.V4
{
	[Serializable]
	public class LoginInfo
	{
		public string UserName { get; set; }

		public string Password { get; set; }

		public string Code { get; set; }

		public static implicit operator Logon.Mobile.Model(LoginInfo data)
		{
			return new Logon.Mobile.Model
			{
				Mobile = data.UserName,
				Password = data.Password,
				Code = data.Code
			};
		}

		public static implicit operator Logon.Email.Model(LoginInfo data)
		{
			return new Logon.Email.Model
			{
				Email = data.UserName,
				Password = data.Password,
				Code = data.Code
			};
		}
	}
}
