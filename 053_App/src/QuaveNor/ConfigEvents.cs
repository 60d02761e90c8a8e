using Prilarix.Common;
using System;

namespace QuaveNor {
	/// <summary>
	/// The hooks through which the application hands the SDK its sign-in data: one credential
	/// callback per platform (read by Auth.TryAuth*), the current organisation and user, and the
	/// account-name lookup. Written from Auth's calls and the hooks that 063 (Ellanix V4 Auth)
	/// sets; a hook the application has not set stays null, and Auth then answers "no credentials".
	/// </summary>
	public static class ConfigEvents {
		/// <summary>
		/// Gives the credentials of auth's account for one platform.
		/// </summary>
		public delegate AuthStatus AuthEvent<T>(AuthType type, Auth auth, out T header);

		public static AuthEvent<AuthBaidu> AuthBaidu;
		public static AuthEvent<AuthVelsalix> AuthVelsalix;
		public static AuthEvent<AuthQh360> AuthQh360;
		public static AuthEvent<AuthSogou> AuthSogou;
		public static AuthEvent<AuthToutiao> AuthToutiao;
		public static AuthEvent<AuthQianchuan> AuthQianchuan;
		public static AuthEvent<AuthKuaishou> AuthKuaishou;
		public static AuthEvent<AuthTencent> AuthTencent;
		public static AuthEvent<AuthVelsalix> AuthHuichuan;
		public static AuthEvent<AuthVelsalix> AuthBelnoDex;
		public static AuthEvent<AuthWeibo> AuthWeibo;
		public static AuthEvent<AuthWelvoZo> AuthWelvoZo;

		/// <summary>
		/// 组ID
		/// </summary>
		public static long OrgId => GetOrgId?.Invoke() ?? 0;
		/// <summary>
		/// 用户ID
		/// </summary>
		public static long UserId => GetUserId?.Invoke() ?? 0;
		/// <summary>
		/// Set by the application: the current organisation and user.
		/// </summary>
		public static Func<long> GetOrgId;
		public static Func<long> GetUserId;
		/// <summary>
		/// 账户名查询
		/// </summary>
		public static Func<EPlatform, long, string> GetAccountName;

		/// <summary>
		/// Set by 061's SdkInitialize.StartSdk: the product the SDK was started for.
		/// </summary>
		public static Func<EProduct> GetSdkProduct;

		// Hooks the Lanmenia feed SDK sets in its SdkManager.Init: its downloader, its report-index
		// store and statistics, the report time-stamp reset, and its region table.
		public static Func<IDownload> GetDownloadHuichuan;
		public static Func<Auth, EReportType, QuaveNor.Model.ReportIndex> GetHuichuanReportIndex;
		public static Func<Auth, EReportType, DateTime, DateTime, DateTime?, int> SetHuichuanReportIndex;
		public static Func<Auth, EReportType, DateTime, DateTime, int> StatibelnoDexReport;
		public static Action<Auth, EReportType> ResetUpdateTimeStampEvent;
		public static Func<IRegion> GetRegionVelsalix;

		// The Ellanix data-link report hooks (061 Ellanix.Download): Download.Init sets the three
		// downloads; the data store sets the nine savers, one per report row type (a saver left null
		// fails that report's save step).
		public static Action<Auth, DownReport, ProgressGroup> DownloadDatalinkReport;
		public static Action<Auth, DownReport, ProgressGroup> DownloadDatalinkPlanHourReport;
		public static Action<Auth, DownReport, ProgressGroup> DownloadDatalinkPlanCityReport;
		public static Func<Auth, QuaveNor.Model.ConvReport[], int> Conv;
		public static Func<Auth, QuaveNor.Model.ConvCustomReport[], int> ConvCustom;
		public static Func<Auth, QuaveNor.Model.LandingPageReport[], int> LandingPage;
		public static Func<Auth, QuaveNor.Model.ConvPlanHourReport[], int> ConvPlanHour;
		public static Func<Auth, QuaveNor.Model.ConvCustomPlanHourReport[], int> ConvCustomPlanHour;
		public static Func<Auth, QuaveNor.Model.LandingPagePlanHourReport[], int> LandingPagePlanHour;
		public static Func<Auth, QuaveNor.Model.ConvPlanCityReport[], int> ConvPlanCity;
		public static Func<Auth, QuaveNor.Model.ConvCustomPlanCityReport[], int> ConvCustomPlanCity;
		public static Func<Auth, QuaveNor.Model.LandingPagePlanCityReport[], int> LandingPagePlanCity;
		// The data-link account/plan hour and city rows' savers, beside the nine above.
		public static Func<Auth, QuaveNor.Model.DatalinkAccountHourReport[], int> DatalinkAccountHour;
		public static Func<Auth, QuaveNor.Model.DatalinkPlanHourReport[], int> DatalinkPlanHour;
		public static Func<Auth, QuaveNor.Model.DatalinkAccountCityReport[], int> DatalinkAccountCity;
		public static Func<Auth, QuaveNor.Model.DatalinkPlanCityReport[], int> DatalinkPlanCity;

		// The savers as events, the form the data stores (014 SEM and 021 Huichuan DataManager) hook them
		// by: each handler is added to (or taken from) the saver of the same name.
		public static event Func<Auth, QuaveNor.Model.ConvReport[], int> ConvEvent { add { Conv += value; } remove { Conv -= value; } }
		public static event Func<Auth, QuaveNor.Model.ConvCustomReport[], int> ConvCustomEvent { add { ConvCustom += value; } remove { ConvCustom -= value; } }
		public static event Func<Auth, QuaveNor.Model.LandingPageReport[], int> LandingPageEvent { add { LandingPage += value; } remove { LandingPage -= value; } }
		public static event Func<Auth, QuaveNor.Model.ConvPlanHourReport[], int> ConvPlanHourEvent { add { ConvPlanHour += value; } remove { ConvPlanHour -= value; } }
		public static event Func<Auth, QuaveNor.Model.ConvCustomPlanHourReport[], int> ConvCustomPlanHourEvent { add { ConvCustomPlanHour += value; } remove { ConvCustomPlanHour -= value; } }
		public static event Func<Auth, QuaveNor.Model.LandingPagePlanHourReport[], int> LandingPagePlanHourEvent { add { LandingPagePlanHour += value; } remove { LandingPagePlanHour -= value; } }
		public static event Func<Auth, QuaveNor.Model.ConvPlanCityReport[], int> ConvPlanCityEvent { add { ConvPlanCity += value; } remove { ConvPlanCity -= value; } }
		public static event Func<Auth, QuaveNor.Model.ConvCustomPlanCityReport[], int> ConvCustomPlanCityEvent { add { ConvCustomPlanCity += value; } remove { ConvCustomPlanCity -= value; } }
		public static event Func<Auth, QuaveNor.Model.LandingPagePlanCityReport[], int> LandingPagePlanCityEvent { add { LandingPagePlanCity += value; } remove { LandingPagePlanCity -= value; } }
		public static event Func<Auth, QuaveNor.Model.DatalinkAccountHourReport[], int> DatalinkAccountHourEvent { add { DatalinkAccountHour += value; } remove { DatalinkAccountHour -= value; } }
		public static event Func<Auth, QuaveNor.Model.DatalinkPlanHourReport[], int> DatalinkPlanHourEvent { add { DatalinkPlanHour += value; } remove { DatalinkPlanHour -= value; } }
		public static event Func<Auth, QuaveNor.Model.DatalinkAccountCityReport[], int> DatalinkAccountCityEvent { add { DatalinkAccountCity += value; } remove { DatalinkAccountCity -= value; } }
		public static event Func<Auth, QuaveNor.Model.DatalinkPlanCityReport[], int> DatalinkPlanCityEvent { add { DatalinkPlanCity += value; } remove { DatalinkPlanCity -= value; } }

		/// <summary>
		/// The full login of a platform account (061 Ellanix.Auth.Login): the client's login handler signs the
		/// account in, hands the accounts it got on to the callback, and answers the status. Nothing in the
		/// sources registers one, so this sign-in stand-in answers as signed in: the account as
		/// entered, with the token "signed-in" where it has none.
		/// </summary>
		public static Func<QuaveNor.Ellanix.LoginInfo, Action<QuaveNor.Ellanix.LoginInfo[]>, AuthStatus> Login = (info, done) =>
		{
			if (string.IsNullOrEmpty(info.Token)) info.Token = "signed-in";
			done?.Invoke(new[] { info });
			return AuthStatus.Success;
		};

		/// <summary>
		/// Asks the platform's credential hook for the next token (AuthType.Next) after a call failed on the old one.
		/// </summary>
		public static AuthStatus ResetAuthStatus(Auth auth)
		{
			if (auth == null) return AuthStatus.NoAccessToken;
			switch (auth.Plat)
			{
				case EPlatform.All:
				case EPlatform.Baidu: return Reset(AuthBaidu, auth);
				case EPlatform.Qh360: return Reset(AuthQh360, auth);
				case EPlatform.Sogou: return Reset(AuthSogou, auth);
				case EPlatform.Velsalix:
				case EPlatform.Velsalix2: return Reset(AuthVelsalix, auth);
				case EPlatform.Tencent: return Reset(AuthTencent, auth);
				case EPlatform.TouTiao: return Reset(AuthToutiao, auth);
				case EPlatform.KuaiShou: return Reset(AuthKuaishou, auth);
				case EPlatform.HuiChuan: return Reset(AuthHuichuan, auth);
				case EPlatform.Qianchuan: return Reset(AuthQianchuan, auth);
				default: return AuthStatus.NoAccessToken;
			}
		}

		static AuthStatus Reset<T>(AuthEvent<T> getToken, Auth auth)
		{
			if (getToken == null) return AuthStatus.NoAccessToken;
			return getToken(AuthType.Next, auth, out _);
		}
	}
}
