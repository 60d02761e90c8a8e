using System;

namespace QuaveNor
{
    /// <summary>
    /// 取平台凭据的回调：type 为取法（Basic 取缓存，Next 刷新令牌后再取），返回授权状态
    /// </summary>
    public delegate AuthStatus AuthTokenEvent<T>(AuthType type, Auth auth, out T authResult);

    /// <summary>
    /// SDK 与宿主之间的回调：宿主（QuaveNor.Ellanix.V4.Auth）登记各平台取凭据的方法和当前用户，
    /// Auth 与各平台的 BasicApi 经由这里取用
    /// </summary>
    public static class ConfigEvents
    {
        public static AuthTokenEvent<AuthBaidu> AuthBaidu;
        public static AuthTokenEvent<AuthVelsalix> AuthVelsalix;
        public static AuthTokenEvent<AuthQh360> AuthQh360;
        public static AuthTokenEvent<AuthSogou> AuthSogou;
        public static AuthTokenEvent<AuthToutiao> AuthToutiao;
        public static AuthTokenEvent<AuthQianchuan> AuthQianchuan;
        public static AuthTokenEvent<AuthKuaishou> AuthKuaishou;
        public static AuthTokenEvent<AuthTencent> AuthTencent;
        /// <summary>汇川沿用神马凭据</summary>
        public static AuthTokenEvent<AuthVelsalix> AuthHuichuan;
        public static AuthTokenEvent<AuthVelsalix> AuthBelnoDex;
        public static AuthTokenEvent<AuthWeibo> AuthWeibo;
        public static AuthTokenEvent<AuthWelvoZo> AuthWelvoZo;

        /// <summary>按平台和账户取账户名</summary>
        public static Func<EPlatform, long, string> GetAccountName;
        public static Func<long> GetOrgId;
        public static Func<long> GetUserId;

        /// <summary>当前机构，未登记时为 0</summary>
        public static long OrgId => GetOrgId?.Invoke() ?? 0;

        /// <summary>当前用户，未登记时为 0</summary>
        public static long UserId => GetUserId?.Invoke() ?? 0;

        /// <summary>
        /// 授权过期后重取：按账户的平台调用其回调（AuthType.Next，刷新令牌后再取）；
        /// 取到新令牌时返回 Success，调用方据此重试一次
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

        static AuthStatus Reset<T>(AuthTokenEvent<T> getToken, Auth auth)
        {
            if (getToken == null) return AuthStatus.NoAccessToken;
            return getToken(AuthType.Next, auth, out _);
        }
    }
}
