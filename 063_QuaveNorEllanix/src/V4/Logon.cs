using QuaveNor.Ellanix;
using QuaveNor.Ellanix.V4;
using System;
using System.Linq;
using CommonResponse = QuaveNor.Ellanix.V4.Logon.LogonData;

namespace QuaveNor.Ellanix.V4
{
	/// <summary>
	/// Entry point for sub-account login, sign-out and session renewal.
	/// </summary>
	public class Logon
	{
		/// <summary>
		/// Every endpoint URL below is built from this at type initialisation, so
		/// EllanixConfig.BaseUrlSso must be set before Logon is first touched.
		/// </summary>
		private static string HOST = EllanixConfig.BaseUrlSso.TrimEnd('/') + "/SubAccount";
		
		#region 长效登录
		[Serializable]
		public class LogonData
		{
			public int Status { get; set; }
			public string Token { get; set; }
			public int Expire { get; set; }
		}

		/// <summary>
		/// 长效登录
		/// </summary>
		/// <param name="data">请求参数</param>
		 public static Result<CommonResponse> Login(LoginInfo data)
	  {
			// A null request or empty user name cannot be routed to e-mail or mobile, so it fails
			// locally with code -20 and makes no network call.
			if (data == null || string.IsNullOrEmpty(data.UserName))
			{
				return new Result<CommonResponse>()
				{
					Status = ResutStatus.Failure,
					Header = new ResultHeader()
					{
						Code = -20,
						Msg = "账号类型识别失败"
					},
				};
			}
			// A user name containing "@" is sent as an e-mail login, anything else as a mobile
			// login. The casts need conversion operators from LoginInfo to Email.Model and
			// Mobile.Model.
			Result<CommonResponse> ret = data.UserName.Contains("@") ? Email.Post((Email.Model)data) : Mobile.Post((Mobile.Model)data);
			if (ret.Status == ResutStatus.Success
				&& ret.Data != null)
			{						
				// The token is stored only when the call succeeded and returned data, so a failed
				// login leaves any earlier token in place for later requests.
				EllanixConfig.SetAccessToken(ret.Data.Token);
			}
			return ret;
		}
		#endregion 长效登录


		#region Email 邮箱登录
		/// <summary>
		/// Email 邮箱登录
		/// </summary>
		public class Email
		{
			internal static string URL_ADDRESS = HOST + "/login/email";

			/// <summary>
			/// Logon 邮箱登录
			/// </summary>
			/// <param name="model">请求参数</param>
			/// <returns>Result<LogonData> 统一返回数据格式</returns>
			public static Result<LogonData> Post(Model model)
			{
				return HttpOper.Post<LogonData>(URL_ADDRESS, model);
			}

			/// <summary>
			/// 邮箱登录数据结构
			/// </summary>
			[Serializable]
			public class Model
			{
				/// <summary>
				/// 邮箱
				/// </summary>
				public string Email { get; set; }
				/// <summary>
				/// 密码
				/// </summary>
				public string Password { get; set; }
				/// <summary>
				/// 验证码
				/// </summary>
				public string Code { get; set; }
			}
		}
		#endregion Email 邮箱登录

		#region Exit 退出登录
		/// <summary>
		/// Exit 退出登录
		/// </summary>
		public class Exit
		{
			internal static string URL_ADDRESS = HOST + "/login/exit";

			/// <summary>
			/// exit 退出登录
			/// </summary>
			/// <returns>Result<Data> 统一返回数据格式</returns>
			public static Result<Data> Get()
			{
				// Sign-out sends no parameters and does not clear the token stored by Login.
				return HttpOper.Get<Data>(URL_ADDRESS, null);
			}

			/// <summary>
			/// Exit Response
			/// </summary>
			[Serializable]
			public class Data
			{
				/// <summary>
				/// 退出结果状态码 0：成功 1：失败
				/// </summary>
				public int State { get; set; }
			}
		}
		#endregion Exit 退出登录

		#region Mobile 手机登录
		/// <summary>
		/// Mobile 手机登录
		/// </summary>
		public class Mobile
		{
			internal static string URL_ADDRESS = HOST + "/login/mobile";

			/// <summary>
			/// Logon 手机登录
			/// </summary>
			/// <param name="model">请求参数</param>
			/// <returns>Result<LogonData> 统一返回数据格式</returns>
			public static Result<LogonData> Post(Model model)
			{
				return HttpOper.Post<LogonData>(URL_ADDRESS, model);
			}

			/// <summary>
			/// 手机登录数据结构
			/// </summary>
			[Serializable]
			public class Model
			{
				/// <summary>
				/// 手机号
				/// </summary>
				public string Mobile { get; set; }
				/// <summary>
				/// 密码
				/// </summary>
				public string Password { get; set; }
				/// <summary>
				/// 验证码
				/// </summary>
				public string Code { get; set; }
			}
		}
		#endregion Mobile 手机登录

		#region RefreshState 续期
		/// <summary>
		/// RefreshState 续期
		/// </summary>
		public class RefreshState
		{
			internal static string URL_ADDRESS = HOST + "/login/refresh/state";

			/// <summary>
			/// 续期
			/// </summary>
			/// <returns>Result<Data> 统一返回数据格式</returns>
			public static Result<Data> Get()
			{
				// Renewal sends no parameters and relies on the token stored by Login.
				return HttpOper.Get<Data>(URL_ADDRESS, null);
			}

			/// <summary>
			/// RefreshState Response
			/// </summary>
			[Serializable]
			public class Data
			{
				/// <summary>
				/// 状态 0：正常 1：已退出
				/// </summary>
				public int State { get; set; }
			}
		}
		#endregion RefreshState 续期

	}
}
