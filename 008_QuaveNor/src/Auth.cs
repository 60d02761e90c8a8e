/*
 * Maps an account's platform to that platform's auth object and decides what happens when an
 * account's authorisation fails. Static per-platform delegates hold the factories and the reset
 * handlers, and InitSDK fills all of them: the factories cast what
 * DataManager.Methods.GetAuthHeader returns, and the resets call the shared ResetAuth. GetAuth and
 * GetAuthSDK pick a factory by platform and call it with this account, so they return null until
 * InitSDK has run. ResetAuth first tries a token refresh, then a login callback, and after a
 * successful relogin registers the account again from its stored token.
 */
using System;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Baidu;
using QuaveNor.Baidu.Feed;
using QuaveNor.Lanmenia;
using QuaveNor.Interface;
using QuaveNor.Kuaishou;
using QuaveNor.QH360;
using QuaveNor.Velsalix;
using QuaveNor.Sogou;
using QuaveNor.Tencent;
using QuaveNor.Toutiao;

namespace QuaveNor
{
    public partial class Auth
    {
        // The account and its platform under the names 008 Toutiao Download reads them by.
        public long AccountID { get { return AccountId; } }
        public EPlatform AccountType { get { return Plat; } }
        // The account's id as 008 Baidu Download hands it to the local deletes.
        public long Id { get { return AccountId; } }

        [Serializable]
        public class AuthSgRequest
        {
            public string sg_account { get; set; }
        }

        [Serializable]
        public class AuthSgResponse
        {
            public bool state { get; set; }
        }


        /// <summary>
        /// Reset handlers take the account and a code and return the status the account ends in.
        /// InitSDK binds all nine to ResetAuth, which passes the code to
        /// AccountInvalidManager.CheckAndTryRefreshToken.
        /// </summary>
        public delegate EAuthStatus ResetAuthBaiduEvent(Auth auth, long code);
        public delegate EAuthStatus ResetAuthQH360Event(Auth auth, long code);
        public delegate EAuthStatus ResetAuthSogouEvent(Auth auth, long code);
        public delegate EAuthStatus ResetAuthVelsalixEvent(Auth auth, long code);
        public delegate EAuthStatus ResetAuthTencentEvent(Auth auth, long code);
        public delegate EAuthStatus ResetAuthToutiaoEvent(Auth auth, long code);
        public delegate EAuthStatus ResetAuthHuichuanEvent(Auth auth, long code);
        public delegate EAuthStatus ResetAuthKuaishouEvent(Auth auth, long code);
        public delegate EAuthStatus ResetAuthBaiduFeedEvent(Auth auth, long code);


        /// <summary>
        /// Factories that build one platform's auth object from an account; GetAuthSDK calls the
        /// one that matches the platform.
        /// </summary>
        public delegate Baidu.AuthBaidu AuthBaiduEvent(Auth auth);

        public delegate AuthQH360 AuthQH360Event(Auth auth);

        public delegate Sogou.AuthSogou AuthSogouEvent(Auth auth);

        public delegate Velsalix.AuthVelsalix AuthVelsalixEvent(Auth auth);

        public delegate Tencent.AuthTencent AuthTencentEvent(Auth auth);

        public delegate Toutiao.AuthToutiao AuthToutiaoEvent(Auth auth);

        public delegate AuthHuichuan AuthHuichuanEvent(Auth auth);

        public delegate Kuaishou.AuthKuaishou AuthKuaishouEvent(Auth auth);

        public delegate AuthBaiduFeed AuthBaiduFeedEvent(Auth auth);


        /// <summary>
        /// These are static, so one set of factories serves every Auth instance. Each stays null
        /// until InitSDK assigns it.
        /// </summary>
        public static AuthBaiduEvent AuthBaidu;
        public static AuthQH360Event AuthQH360;
        public static AuthVelsalixEvent AuthVelsalix;
        public static AuthSogouEvent AuthSogou;
        public static AuthTencentEvent AuthTencent;
        public static AuthToutiaoEvent AuthToutiao;
        public static AuthHuichuanEvent AuthHuichuan;
        public static AuthKuaishouEvent AuthKuaishou;
        public static AuthBaiduFeedEvent AuthBaiduFeed;

        /// <summary>
        /// The fields are named per platform, but InitSDK points all of them at the same ResetAuth,
        /// so one platform's reset can only diverge by reassigning that field alone.
        /// </summary>
        public static ResetAuthBaiduEvent ResetAuthBaidu;
        public static ResetAuthQH360Event ResetAuthQh360;
        public static ResetAuthVelsalixEvent ResetAuthVelsalix;
        public static ResetAuthSogouEvent ResetAuthSogou;
        public static ResetAuthTencentEvent ResetAuthTencent;
        public static ResetAuthToutiaoEvent ResetAuthToutiao;
        public static ResetAuthHuichuanEvent ResetAuthHuichuan;
        public static ResetAuthKuaishouEvent ResetAuthKuaishou;
        public static ResetAuthBaiduFeedEvent ResetAuthBaiduFeed;

        private EDataType _type;

        public EDataType DataType
        {
            get { return _type; }
            set { _type = value; }
        }

        // The user and organisation under the names QuaveNor.DataMethods keys the account's database by:
        // the UserId and GroupId that Auth.GetAuth fills and the clients' DBKeyHelper read by.
        public long UMainid
        {
            get { return UserId; }
            set { UserId = value; }
        }

        public long Userid
        {
            get { return GroupId; }
            set { GroupId = value; }
        }

        /// <summary>
        /// Resolves the auth object for this account's own platform. The result is null if the
        /// platform has no case in GetAuthSDK or its factory is unset.
        /// </summary>
        internal IAuth GetAuth()
        {
            return GetAuthSDK(Plat);
        }

        /// <summary>
        /// The account's auth as the 008 Kuaishou Download steps take it: a copy of the download's
        /// auth with the data type under which the lists save what they fetch (Insert, the type the
        /// sibling Toutiao lists default to; a choice, as the download screens' auths carry none).
        /// </summary>
        internal static Auth GetAuthShort(Auth auth)
        {
            // MemberwiseClone makes a shallow copy. Setting DataType on the copy leaves the
            // caller's auth untouched, but any field that holds a reference is shared by both
            // objects.
            var step = (Auth)auth.MemberwiseClone();
            step.DataType = EDataType.Insert;
            return step;
        }

        internal IAuth GetAuthSDK(EPlatform plat)
        {
            switch (plat)
            {
                case EPlatform.Baidu:
                    // ?.Invoke yields null instead of throwing when the delegate is unassigned,
                    // for example before InitSDK has run.
                    return AuthBaidu?.Invoke(this);


                case EPlatform.Sogou:
                    return AuthSogou?.Invoke(this);
                case EPlatform.Qh360:
                    return AuthQH360?.Invoke(this);

                case EPlatform.Velsalix:
                    return AuthVelsalix?.Invoke(this);

                case EPlatform.Tencent:
                    return AuthTencent?.Invoke(this);

                case EPlatform.Toutiao:
                    return AuthToutiao?.Invoke(this);

                // Kuaishou (written TMKS) is served by the Kuaishou delegate.
                case EPlatform.KuaiShou:
                    return AuthKuaishou?.Invoke(this);

                case EPlatform.HuiChuan:
                    return AuthHuichuan?.Invoke(this);

                case EPlatform.BaiduFeed:
                    return AuthBaiduFeed?.Invoke(this);

                // Platforms not listed above get no auth object, so callers must handle null.
                default:
                    return null;

            }
        }

        /// <summary>
        /// Must run before GetAuth or GetAuthSDK is used, or every lookup yields null. Calling it
        /// again only reassigns the same handlers.
        /// </summary>
        internal static void InitSDK()
        {
            // Every factory calls the same data-layer method and differs only in the type it casts
            // the result to. The object that comes back must therefore already be of that
            // platform's type.
            AuthBaidu = a => GetAuthHeader<Baidu.AuthBaidu>(a);
            AuthQH360 = a => GetAuthHeader<AuthQH360>(a);
            AuthSogou = a => GetAuthHeader<Sogou.AuthSogou>(a);
            AuthVelsalix = a => GetAuthHeader<Velsalix.AuthVelsalix>(a);
            AuthTencent = a => GetAuthHeader<Tencent.AuthTencent>(a);
            AuthToutiao = a => GetAuthHeader<Toutiao.AuthToutiao>(a);
            AuthHuichuan = a => GetAuthHeader<AuthHuichuan>(a);
            AuthKuaishou = a => GetAuthHeader<Kuaishou.AuthKuaishou>(a);
            AuthBaiduFeed = a => GetAuthHeader<AuthBaiduFeed>(a);

            ResetAuthBaidu = ResetAuth;
            ResetAuthQh360 = ResetAuth;
            ResetAuthSogou = ResetAuth;
            ResetAuthVelsalix = ResetAuth;
            ResetAuthTencent = ResetAuth;
            ResetAuthToutiao = ResetAuth;
            ResetAuthHuichuan = ResetAuth;
            ResetAuthKuaishou = ResetAuth;
            ResetAuthBaiduFeed = ResetAuth;
        }

        /// <summary>
        /// Returns Normal when the token refresh succeeds and ReLogin when the login callback
        /// reports success. It returns Error otherwise, including when no LoginCallback is
        /// registered.
        /// </summary>
        private static EAuthStatus ResetAuth(Auth a, long c)
        {
            var status = EAuthStatus.Normal;
            // A successful refresh returns here, so neither the login callback nor the re-adding
            // of the account runs.
            if (AccountInvalidManager.CheckAndTryRefreshToken(a, c))
                return status;
            // The ?? false turns a missing callback into a failed login.
            var result = AccountInvalidManager.LoginCallback?.Invoke(DataManager.Methods.GetLoginInfo(a)) ?? false;
            status = result ? EAuthStatus.ReLogin : EAuthStatus.Error;
            if (status == EAuthStatus.ReLogin)
            {
                // Looks up the stored token by platform number and account id. With no token the
                // result is still ReLogin, but the account is not added again.
                var ai = QuaveNor.Ellanix.User.GetAccountToken((int) a.Plat, a.AccountId);
                if (ai != null)
                {
                    // Registers the account again with its stored login name and password under
                    // the TxApiManager product. The platform crosses from QuaveNor's EPlatform to
                    // Prilarix.Common.EPlatform by numeric value, so the two enums' values must
                    // line up.
                    QuaveNor.Ellanix.Account.AddAcount(new QuaveNor.Ellanix.Account.MAccAdd
                    {
                        Aid = ai.AccId,
                        AName = ai.AccName,
                        LName = ai.LoginName,
                        LPwd = ai.LoginPwd,
                        Plat = (Prilarix.Common.EPlatform)a.Plat,
                        Proid = Prilarix.Common.EProduct.TxApiManager
                    });
                }
            }

            return status;
        }

        private static T GetAuthHeader<T>(Auth a)
        {
            // This is a cast from object to an unconstrained T. If the data layer returns an
            // object of another type, it throws InvalidCastException here, inside the factory
            // call.
            return (T) DataManager.Methods.GetAuthHeader(a);
        }
    }
}
