using Prilarix.Common;
using System;

namespace QuaveNor {
	/// <summary>
	/// 认证对象
	/// </summary>
	[Serializable]
	public partial class Auth {
		// 039 BaseReportControl's token category of a QianChuan report read; no value shown, so select is the default token type 0 (a choice).
		public enum EQianchuanCategory { select = 0 }

		#region 变量
		/// <summary>
		/// 路由控制符
		/// </summary>
		private DataOperation operation;
		/// <summary>
		/// 平台
		/// </summary>
		private EPlatform plat;
		/// <summary>
		/// 组ID
		/// </summary>
		private long groupId;
		/// <summary>
		/// 用户ID
		/// </summary>
		private long userId;
		/// <summary>
		/// 账户ID
		/// </summary>
		private long accountId;
		/// <summary>
		/// 账户类型
		/// </summary>
		private int tokenType;
		#endregion

		#region 属性
		/// <summary>
		/// 路由控制符
		/// </summary>
		public DataOperation Operation { get => operation; set => operation = value; }

		/// <summary>
		/// 平台
		/// </summary>
		public EPlatform Plat { get => plat; set => plat = value; }
		/// <summary>
		/// 组ID
		/// </summary>
		public long GroupId { get => groupId; set => groupId = value; }
		/// <summary>
		/// 用户ID
		/// </summary>
		public long UserId { get => userId; set => userId = value; }
		/// <summary>
		/// 账户ID
		/// </summary>
		public long AccountId { get => accountId; set => accountId = value; }
		/// <summary>
		/// 账户类型
		/// </summary>
		public int ETokenType { get => tokenType; set => tokenType = value; }
		#endregion

		#region Method
		/// <summary>
		/// 尝试获取 Auth.Baidu
		/// </summary>
		/// <param name="authBaidu">百度凭据信息</param>
		/// <returns></returns>
		public bool TryAuthBaidu(out AuthBaidu authBaidu) {
			// An unset callback means no credential source for this platform: the out value is
			// null and the result is false, never an exception.
			if (ConfigEvents.AuthBaidu == null) {
				authBaidu = null;
				return false;
			}

			// Only AuthStatus.Normal counts as success; any other status returns false, though the
			// out value is whatever the callback assigned and may be non-null.
			return ConfigEvents.AuthBaidu(AuthType.Basic, this, out authBaidu) == AuthStatus.Normal;
		}
		/// <summary>
		/// 尝试获取 Auth.Velsalix
		/// </summary>
		/// <param name="authVelsalix">神马凭据信息</param>
		/// <returns></returns>
		public bool TryAuthVelsalix(out AuthVelsalix authVelsalix) {
			if (ConfigEvents.AuthVelsalix == null) {
				authVelsalix = null;
				return false;
			}

			return ConfigEvents.AuthVelsalix(AuthType.Basic, this, out authVelsalix) == AuthStatus.Normal;
		}
		/// <summary>
		/// 尝试获取 Auth.Qh360
		/// </summary>
		/// <param name="authQh360">360凭据信息</param>
		/// <returns></returns>
		public bool TryAuthQh360(out AuthQh360 authQh360) {
			if (ConfigEvents.AuthQh360 == null) {
				authQh360 = null;
				return false;
			}

			return ConfigEvents.AuthQh360(AuthType.Basic, this, out authQh360) == AuthStatus.Normal;
		}
		/// <summary>
		/// 尝试获取 Auth.Sogou
		/// </summary>
		/// <param name="authSogou">搜狗凭据信息</param>
		/// <returns></returns>
		public bool TryAuthSogou(out AuthSogou authSogou) {
			if (ConfigEvents.AuthSogou == null) {
				authSogou = null;
				return false;
			}

			return ConfigEvents.AuthSogou(AuthType.Basic, this, out authSogou) == AuthStatus.Normal;
		}
		/// <summary>
		/// 尝试获取 Auth.Toutiao
		/// </summary>
		/// <param name="authToutiao">头条凭据信息</param>
		/// <returns></returns>
		public bool TryAuthToutiao(out AuthToutiao authToutiao) {
			if (ConfigEvents.AuthToutiao == null) {
				authToutiao = null;
				return false;
			}

			return ConfigEvents.AuthToutiao(AuthType.Basic, this, out authToutiao) == AuthStatus.Normal;
		}
		/// <summary>
		/// 尝试获取 Auth.Qianchuan
		/// </summary>
		/// <param name="authQianchuan">千川凭据信息</param>
		/// <returns></returns>
		public bool TryAuthQianchuan(out AuthQianchuan authQianchuan) {
			if (ConfigEvents.AuthQianchuan == null) {
				authQianchuan = null;
				return false;
			}

			return ConfigEvents.AuthQianchuan(AuthType.Basic, this, out authQianchuan) == AuthStatus.Normal;
		}
		/// <summary>
		/// 尝试获取 Auth.Kuaishou
		/// </summary>
		/// <param name="authKuaishou">快手凭据信息</param>
		/// <returns></returns>
		public bool TryAuthKuaishou(out AuthKuaishou authKuaishou) {
			if (ConfigEvents.AuthKuaishou == null) {
				authKuaishou = null;
				return false;
			}

			return ConfigEvents.AuthKuaishou(AuthType.Basic, this, out authKuaishou) == AuthStatus.Normal;
		}
		/// <summary>
		/// 尝试获取 Auth.Tencent
		/// </summary>
		/// <param name="authTencent">腾讯凭据信息</param>
		/// <returns></returns>
		public bool TryAuthTencent(out AuthTencent authTencent) {
			if (ConfigEvents.AuthTencent == null) {
				authTencent = null;
				return false;
			}

			return ConfigEvents.AuthTencent(AuthType.Basic, this, out authTencent) == AuthStatus.Normal;
		}
		/// <summary>
		/// 尝试获取 Auth.Huichuan
		/// </summary>
		/// <param name="authVelsalix">汇川凭据信息</param>
		/// <returns></returns>
		public bool TryAuthHuichuan(out AuthVelsalix authVelsalix) {
			// This platform reuses the AuthVelsalix credential type but reads its own AuthHuichuan
			// callback, so a Velsalix callback alone does not serve it.
			if (ConfigEvents.AuthHuichuan == null) {
				authVelsalix = null;
				return false;
			}

			// Every Try method passes AuthType.Basic and this record, so the callback picks
			// credentials from Plat, AccountId, GroupId, UserId, Operation and ETokenType.
			return ConfigEvents.AuthHuichuan(AuthType.Basic, this, out authVelsalix) == AuthStatus.Normal;
		}
		/// <summary>
		/// 尝试获取 Auth.BelnoDex
		/// </summary>
		/// <param name="authVelsalix">神马汇川凭据信息</param>
		/// <returns></returns>
		public bool TryAuthBelnoDex(out AuthVelsalix authVelsalix) {
			// The AuthVelsalix credential type is shared here as well, taken from the separate
			// AuthBelnoDex callback.
			if (ConfigEvents.AuthBelnoDex == null) {
				authVelsalix = null;
				return false;
			}

			return ConfigEvents.AuthBelnoDex(AuthType.Basic, this, out authVelsalix) == AuthStatus.Normal;
		}
		/// <summary>
		/// 尝试获取 Auth.Weibo
		/// </summary>
		/// <param name="authWeibo">微博凭据信息</param>
		/// <returns></returns>
		public bool TryAuthWeibo(out AuthWeibo authWeibo) {
			if (ConfigEvents.AuthWeibo == null) {
				authWeibo = null;
				return false;
			}

			return ConfigEvents.AuthWeibo(AuthType.Basic, this, out authWeibo) == AuthStatus.Normal;
		}
		/// <summary>
		/// 尝试获取 Auth.WelvoZo
		/// </summary>
		/// <param name="authWelvoZo">知乎凭据信息</param>
		/// <returns></returns>
		public bool TryAuthWelvoZo(out AuthWelvoZo authWelvoZo) {
			if (ConfigEvents.AuthWelvoZo == null) {
				authWelvoZo = null;
				return false;
			}

			return ConfigEvents.AuthWelvoZo(AuthType.Basic, this, out authWelvoZo) == AuthStatus.Normal;
		}


		/// <summary>
		/// 将 Plat 和 AccountId 转换为 Auth
		/// </summary>
		/// <param name="plat">平台</param>
		/// <param name="accountId">账户Id</param>
		/// <param name="operation">操作类型</param>
		/// <param name="tokenType">token类型</param>
		/// <returns></returns>
		/// <summary>
		/// The same for callers (009 Component) that name the platform by Prilarix.Common.EPlatform, whose numbers are QuaveNor's.
		/// </summary>
		public static Auth GetAuth(Prilarix.Common.EPlatform plat, long accountId, DataOperation operation = DataOperation.Auto, int tokenType = 0) => GetAuth((EPlatform)(int)plat, accountId, operation, tokenType);

		public static Auth GetAuth(EPlatform plat, long accountId, DataOperation operation = DataOperation.Auto, int tokenType = 0) {
			// Only plat, accountId, operation and tokenType come from the caller; GroupId and
			// UserId are read from the global settings at the moment of the call, so records built
			// before and after those settings change can differ.
			return new Auth {
				Plat = plat,
				AccountId = accountId,
				Operation = operation,
				ETokenType = tokenType,
				// 其它字段使用全局配置
				GroupId = ConfigEvents.OrgId,
				UserId = ConfigEvents.UserId,
			};
		}
		/// <summary>
		/// 将 Plat 和 AccountId 转换为 Auth
		/// </summary>
		/// <param name="plat">平台</param>
		/// <param name="accountId">账户Id</param>
		/// <param name="operation">操作类型</param>
		/// <param name="tokenType">token类型</param>
		/// <returns></returns>
		/// <summary> The same for callers (030 DownloadMulti) that name the platform by Prilarix.Common.EPlatform and the account by its text id. </summary>
		public static Auth GetAuth(Prilarix.Common.EPlatform plat, string accountId, DataOperation operation = DataOperation.Auto, int tokenType = 0) => GetAuth((EPlatform)(int)plat, accountId, operation, tokenType);

		public static Auth GetAuth(EPlatform plat, string accountId, DataOperation operation = DataOperation.Auto, int tokenType = 0) {
			// The string id goes through ToLong before delegating, so both overloads give the same
			// record for the same numeric id; what an empty or non-numeric string becomes is
			// decided by ToLong.
			return GetAuth(plat, accountId.ToLong(), operation, tokenType);
		}

		/// <summary>
		/// 获取账户名
		/// </summary>
		/// <returns></returns>
		/// <summary>The account's name (GetUserName), as 008 Baidu Download reads it.</summary>
		public string UserName => GetUserName();
		public string GetUserName() {
			// With no GetAccountName callback configured this returns null rather than throwing,
			// so callers must allow for a null name.
			return ConfigEvents.GetAccountName?.Invoke(Plat, AccountId);
		}
		/// <summary>
		/// 复制一个副本
		/// </summary>
		/// <returns></returns>
		public Auth Copy() {
			// Copy rebuilds through GetAuth, so GroupId and UserId come from the current
			// ConfigEvents.OrgId and ConfigEvents.UserId, not from this record; a record whose
			// group or user was set by hand loses those values in the copy.
			return GetAuth(Plat, AccountId, Operation, ETokenType);
		}
		#endregion
	}
}
