/*
 * Registers authentication callbacks on ConfigEvents that turn a stored account into the
 * credential object each platform handler returns, and wraps AuthService requests for tokens,
 * state ids, captchas and logon fixes. Each handler reads the account with User.GetAccountToken;
 * for a login request it first tries a platform-specific token refresh and falls back to the
 * shared Login only when the refresh gets no token. Refreshes go through Setup, which writes the
 * new token into the LoginInfo and persists it with User.ResetToken. Login runs one at a time
 * under _lockLogin and caches each result per account key for five seconds, while three handlers
 * also hold _lockWebLogin around their re-read-and-retry step. RegisterAuthHandlers must run
 * before these ConfigEvents delegates are used, since this class sets them only there.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Auth2;
using Prilarix.Common;
using QuaveNor.Ellanix.Model;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// Only static members; all state is the two lock objects, the login result cache and the
    /// shared AuthService instance.
    /// </summary>
    public class Auth
    {
        /// <summary>
        /// Each ConfigEvents delegate is assigned with "=", so calling this again replaces the
        /// handlers rather than adding more.
        /// </summary>
        internal static void RegisterAuthHandlers()
        {
            ConfigEvents.AuthBaidu = (AuthType tag, SDK.Auth auth, out AuthBaidu val) =>
            {
                val = null;
                // A non-login tag skips straight to reading the stored account, so the credentials
                // returned are whatever was last persisted; Token always comes from
                // BaiduTokenManager rather than from the account.
                if (tag == AuthType.Login && Login(GetLoginInfo(auth)) == AuthStatus.Failure) return AuthStatus.Failure;

                var account = User.GetAccountToken((int)auth.Plat, auth.AccountId);
                if (account == null)
                    return AuthStatus.Failure;
                val = new AuthBaidu
                {
                    UserName = account.AccName,
                    Password = account.LoginPwd,
                    Token = BaiduTokenManager.BaiduToken
                };

                return AuthStatus.Success;
            };

            ConfigEvents.AuthQh360 = (AuthType tag, SDK.Auth auth, out AuthQh360 val) =>
            {
                val = null;
                if (tag == AuthType.Login)
                {
                    var loginInfo = GetLoginInfo(auth);
                    if (loginInfo == null)
                        return AuthStatus.Failure;
                    // The refresh is tried first; Login runs only when the refresh yields no
                    // token, and Failure is returned only if that login also fails.
                    if (!RefreshDianjingToken(loginInfo) && Login(loginInfo) == AuthStatus.Failure)
                        return AuthStatus.Failure;
                }

                var account = User.GetAccountToken((int)auth.Plat, auth.AccountId);
                if (account == null)
                    return AuthStatus.Failure;
                // An empty stored token gets one more refresh with no login fallback; its result
                // is ignored and the account is read again either way.
                if (string.IsNullOrEmpty(account.AToken))
                {
                    var retryInfo = GetLoginInfo(auth);
                    if (retryInfo == null)
                        return AuthStatus.Failure;
                    RefreshDianjingToken(retryInfo);
                    account = User.GetAccountToken((int)auth.Plat, auth.AccountId);
                }

                if (account == null)
                    return AuthStatus.Failure;
                // AccessToken is coerced to an empty string so it is never null here, unlike the
                // other handlers, which copy AToken as it is.
                val = new AuthQh360
                {
                    AccountId = account.AccId,
                    AccessToken = string.IsNullOrEmpty(account.AToken) ? "" : account.AToken,
                    UserName = account.AccName
                };
                return AuthStatus.Success;
            };

            ConfigEvents.AuthSogou = (AuthType tag, SDK.Auth auth, out AuthSogou val) =>
            {
                val = null;
                if (tag == AuthType.Login && Login(GetLoginInfo(auth)) == AuthStatus.Failure)
                    return AuthStatus.Failure;
                var account = User.GetAccountToken((int)auth.Plat, auth.AccountId);
                if (account == null)
                    return AuthStatus.Failure;
                // TokenType comes from the incoming request's ETokenType, not from the stored
                // account.
                val = new AuthSogou
                {
                    AccountId = account.AccId,
                    UserName = account.AccName,
                    Password = account.LoginPwd,
                    TokenType = auth.ETokenType
                };

                return AuthStatus.Success;
            };

            ConfigEvents.AuthVelsalix = (AuthType tag, SDK.Auth auth, out AuthVelsalix val) =>
            {
                val = null;

                // loginInfo is built for every tag because the empty-token retry below needs it,
                // so an unknown account fails even when no login is requested.
                var loginInfo = GetLoginInfo(auth);

                if (loginInfo == null)
                    return AuthStatus.Failure;

                if (tag == AuthType.Login)
                {
                    // Snapshot of the credentials before the refresh; Setup writes Token and
                    // possibly Password into loginInfo, so the snapshot differs after a successful
                    // refresh. For example "7|Sm|p|Token|old" becomes "7|Sm|p|Token|new" once a
                    // new token is set.
                    var tempToken = string.Format("{0}|Sm|{1}|Token|{2}", loginInfo.AccountId, loginInfo.Password,
                        loginInfo.Token);

                    if (!tryFreshVelsalixToken(loginInfo))
                        if (Login(loginInfo) == AuthStatus.Failure)
                            return AuthStatus.Failure;

                    // Reached when both refresh and login left the credentials as they were;
                    // success is only reported when something actually changed. loginInfo comes
                    // from GetLoginInfo, which returns null for an unknown account; that case
                    // returns Failure before this point.
                    if (tempToken.Equals(string.Format("{0}|Sm|{1}|Token|{2}", loginInfo.AccountId, loginInfo.Password,
                        loginInfo.Token)))
                        return AuthStatus.Failure;
                }

                // Serializes the read, empty-token retry and re-read with the AuthHuichuan and
                // AuthBelnoDex handlers, which use the same lock; a Login called inside it also
                // takes _lockLogin.
                lock (_lockWebLogin)
                {
                    var info = User.GetAccountToken((int)auth.Plat, auth.AccountId);
                    if (info == null)
                        return AuthStatus.Failure;

                    // An empty stored token triggers one more refresh, falling back to a full
                    // login; the AuthVelsalix is then built from info read again after that refresh.
                    if (string.IsNullOrEmpty(info.AToken))
                    {
                        if (!tryFreshVelsalixToken(loginInfo))
                            if (Login(loginInfo) == AuthStatus.Failure)
                                return AuthStatus.Failure;
                        info = User.GetAccountToken((int)auth.Plat, auth.AccountId);
                        if (info == null)
                            return AuthStatus.Failure;
                    }

                    // Target holds the account name only for accounts with a parent (ParId > 0)
                    // and is null otherwise; ClientTarget is a fixed value.
                    val = new AuthVelsalix
                    {
                        AccountId = info.AccId,
                        ClientTarget = "40",
                        Token = info.AToken,
                        UserName = info.AccName,
                        Target = info.ParId > 0 ? info.AccName : null
                    };
                }

                return AuthStatus.Success;
            };

            ConfigEvents.AuthToutiao = (AuthType tag, SDK.Auth auth, out AuthToutiao val) =>
            {
                val = null;
                if (tag == AuthType.Login)
                {
                    var loginInfo = GetLoginInfo(auth);
                    if (loginInfo == null)
                        return AuthStatus.Failure;
                    // RefreshToutiaoToken picks the agent call by ParId; unlike AuthVelsalix there
                    // is no check that the credentials changed and no retry on an empty stored
                    // token.
                    if (!RefreshToutiaoToken(loginInfo) && Login(loginInfo) == AuthStatus.Failure)
                        return AuthStatus.Failure;
                }

                var account = User.GetAccountToken((int)auth.Plat, auth.AccountId);
                if (account == null)
                    return AuthStatus.Failure;
                // AccessToken is copied from the stored account without a check, so it may be null
                // or empty.
                val = new AuthToutiao
                {
                    AccountId = account.AccId,
                    AccessToken = account.AToken,
                    UserName = account.AccName
                };

                return AuthStatus.Success;
            };

            ConfigEvents.AuthKuaishou = (AuthType tag, SDK.Auth auth, out AuthKuaishou val) =>
            {
                val = null;

                if (tag == AuthType.Login)
                {
                    var temp = GetLoginInfo(auth);
                    if (temp == null)
                        return AuthStatus.Failure;
                    // Same change check as AuthVelsalix: after the refresh or login, an unchanged
                    // AccountId, Password and Token triple yields Failure.
                    var tempToken = string.Format("{0}|Sm|{1}|Token|{2}", temp.AccountId, temp.Password,
                        temp.Token);

                    if (!TryRefreshKuaiShouToken(temp))
                        if (Login(temp) == AuthStatus.Failure)
                            return AuthStatus.Failure;

                    if (tempToken.Equals(string.Format("{0}|Sm|{1}|Token|{2}", temp.AccountId, temp.Password,
                        temp.Token)))
                        return AuthStatus.Failure;
                }

                // The stored account is read without _lockWebLogin and with no retry when its
                // token is empty.
                var account = User.GetAccountToken((int)auth.Plat, auth.AccountId);
                if (account == null)
                    return AuthStatus.Failure;
                val = new AuthKuaishou
                {
                    AccountId = account.AccId,
                    AccessToken = account.AToken,
                    UserName = account.AccName
                };

                return AuthStatus.Success;
            };

            ConfigEvents.AuthTencent = (AuthType tag, SDK.Auth auth, out AuthTencent val) =>
            {
                val = null;
                if (tag == AuthType.Login)
                {
                    var loginInfo = GetLoginInfo(auth);
                    if (loginInfo == null)
                        return AuthStatus.Failure;
                    // Follows AuthToutiao with the Tencent refresh; for a non-login tag only the
                    // stored account is read.
                    if (!RefreshTencentToken(loginInfo) && Login(loginInfo) == AuthStatus.Failure)
                        return AuthStatus.Failure;
                }

                var account = User.GetAccountToken((int)auth.Plat, auth.AccountId);
                if (account == null)
                    return AuthStatus.Failure;
                val = new AuthTencent
                {
                    AccountId = account.AccId,
                    AccessToken = account.AToken,
                    UserName = account.AccName
                };

                return AuthStatus.Success;
            };

            // Builds the same AuthVelsalix shape as AuthVelsalix but uses tryFreshHuichuanToken,
            // whose refresh can also replace the password held in loginInfo.
            ConfigEvents.AuthHuichuan = (AuthType tag, SDK.Auth auth, out AuthVelsalix val) =>
            {
                val = null;

                var loginInfo = GetLoginInfo(auth);
                if (loginInfo == null)
                    return AuthStatus.Failure;

                if (tag == AuthType.Login)
                {
                    var tempToken = string.Format("{0}|Sm|{1}|Token|{2}", loginInfo.AccountId, loginInfo.Password,
                        loginInfo.Token);

                    if (!tryFreshHuichuanToken(loginInfo))
                        if (Login(loginInfo) == AuthStatus.Failure)
                            return AuthStatus.Failure;

                    if (tempToken.Equals(string.Format("{0}|Sm|{1}|Token|{2}", loginInfo.AccountId, loginInfo.Password,
                        loginInfo.Token)))
                        return AuthStatus.Failure;
                }

                lock (_lockWebLogin)
                {
                    var info = User.GetAccountToken((int)auth.Plat, auth.AccountId);
                    if (info == null)
                        return AuthStatus.Failure;

                    if (string.IsNullOrEmpty(info.AToken))
                    {
                        if (!tryFreshHuichuanToken(loginInfo))
                            if (Login(loginInfo) == AuthStatus.Failure)
                                return AuthStatus.Failure;
                        info = User.GetAccountToken((int)auth.Plat, auth.AccountId);
                        if (info == null)
                            return AuthStatus.Failure;
                    }

                    // Unlike AuthVelsalix, this result carries ParId and the stored login password
                    // and leaves ClientTarget unset.
                    val = new AuthVelsalix
                    {
                        ParId = info.ParId,
                        AccountId = info.AccId,
                        Token = info.AToken,
                        UserName = info.AccName,
                        Password = info.LoginPwd,
                        Target = info.ParId > 0 ? info.AccName : null
                    };
                }

                return AuthStatus.Success;
            };

            ConfigEvents.AuthBelnoDex = (AuthType tag, SDK.Auth auth, out AuthVelsalix val) =>
            {
                // The 天猫UD value is rewritten to UD on the caller's auth object before any lookup,
                // so the account is looked up under UD and the caller sees the changed Plat
                // afterwards.
                if (auth.Plat == EPlatform.天猫UD) auth.Plat = EPlatform.UD;
                
                val = null;

                var loginInfo = GetLoginInfo(auth);
                if (loginInfo == null)
                    return AuthStatus.Failure;

                if (tag == AuthType.Login)
                {
                    var tempToken = string.Format("{0}|Sm|{1}|Token|{2}", loginInfo.AccountId, loginInfo.Password,
                        loginInfo.Token);

                    if (!tryFreshBelnoDexToken(loginInfo))
                        if (Login(loginInfo) == AuthStatus.Failure)
                            return AuthStatus.Failure;

                    if (tempToken.Equals(string.Format("{0}|Sm|{1}|Token|{2}", loginInfo.AccountId, loginInfo.Password,
                        loginInfo.Token)))
                        return AuthStatus.Failure;
                }

                lock (_lockWebLogin)
                {
                    var info = User.GetAccountToken((int)auth.Plat, auth.AccountId);
                    if (info == null)
                        return AuthStatus.Failure;

                    if (string.IsNullOrEmpty(info.AToken))
                    {
                        if (!tryFreshBelnoDexToken(loginInfo))
                            if (Login(loginInfo) == AuthStatus.Failure)
                                return AuthStatus.Failure;
                        info = User.GetAccountToken((int)auth.Plat, auth.AccountId);
                        if (info == null)
                            return AuthStatus.Failure;
                    }

                    // AR and APK are read from the stored account; tryFreshBelnoDexToken sets them
                    // on loginInfo from the first token response entry.
                    val = new AuthVelsalix
                    {
                        ParId = info.ParId,
                        AccountId = info.AccId,
                        Token = info.AToken,
                        UserName = info.AccName,
                        Password = info.LoginPwd,
                        Target = info.ParId > 0 ? info.AccName : null,
                        AR = info.AR,
                        APK = info.APK,
                    };
                }

                return AuthStatus.Success;
            };

            // Yields null when no account matches, through the null-conditional access.
            ConfigEvents.GetAccountName = (plat, accId) => User.GetAccountToken((int)plat, accId)?.AccName;
            ConfigEvents.GetOrgId = () => User.GroupId;
            ConfigEvents.GetUserId = () => User.UserId;
        }

        [Serializable]
        public class AuthSgRequest
        {
            public string sg_account { get; set; }
        }

        [Serializable]
        public class AuthSgResponse
        {
            public bool state { set; get; }
        }

        /// <summary>
        /// Wraps sgAccount in an AuthSgRequest and returns the ReauthenticateSg result unchanged.
        /// </summary>
        public static Result<AuthSgResponse> AuthSgDel(string sgAccount)

        {
            var postData = new AuthSgRequest();
            postData.sg_account = sgAccount;
            return _wa.ReauthenticateSg(postData);
        }

        /// <summary>
        /// Wraps sgAccount in an AuthSgRequest and returns the AuthenticateSg result unchanged.
        /// </summary>
        public static Result<AuthSgResponse> AuthSgIsExists(string sgAccount)
        {
            var postData = new AuthSgRequest();
            postData.sg_account = sgAccount;
            return _wa.AuthenticateSg(postData);
        }


        /// <summary>
        /// HuiChuanToken sets only accid, so gid and umid are sent at their default of zero.
        /// </summary>
        [Serializable]
        public class MTokenRequest
        {
            public long gid { set; get; }
            public long umid { set; get; }
            public long accid { set; get; }
        }

        [Serializable]
        public class MAgentTokenRequest
        {
            public long parid { set; get; }
        }

        /// <summary>
        /// tryFreshBelnoDexToken reads ar, apk, at and pwd from the first entry; tid, an and dt are
        /// not read in this file.
        /// </summary>
        [Serializable]
        public class MTokenResponse
        {
            public int ar { set; get; }
            public string apk { set; get; }
            public long tid { set; get; }
            public string at { set; get; }
            public string an { set; get; }
            public string pwd { set; get; }
            public string dt { set; get; }
        }

        /// <summary>
        /// Used by tryFreshBelnoDexToken for accounts without a parent; the list result is passed
        /// back untouched.
        /// </summary>
        public static Result<List<MTokenResponse>> HuiChuanToken(long accId)
        {
            var postData = new MTokenRequest();
            postData.accid = accId;

            return _wa.GetTokens(postData);
        }

        /// <summary>
        /// Used by tryFreshBelnoDexToken when the account has a parent, keyed by the parent id.
        /// </summary>
        public static Result<List<MTokenResponse>> HuiChuanAgentToken(long parid)
        {
            var postData = new MAgentTokenRequest();
            postData.parid = parid;

            return _wa.GetAgentTokens(postData);
        }

        [Serializable]
        public class MStateIdRequest
        {
            public int AccountRole { get; set; }
            public int Source { get; set; }
            public string AppKey { get; set; }
            public EPlatform Plat { get; set; }
        }

        [Serializable]
        public class MStateIdResponse
        {
            public string StateId { set; get; }
            public string AppKey { set; get; }
            public string OauthURL { set; get; }
        }

        public static Result<MStateIdResponse> GetState(MStateIdRequest postData)
        {
            return _wa.GetStateId(postData);
        }

        /// <summary>
        /// Adds the captcha image bytes and its key to the inherited Code and Message.
        /// </summary>
        public class MCaptchaImageRespone : MAuthResultFalure
        {
            public byte[] Image { get; set; }
            public string CaptchaKey { get; set; }
        }

        [Serializable]
        public class MAuthResultFalure
        {
            public long Code { get; set; }
            public string Message { get; set; }
        }

        public static Result<MCaptchaImageRespone> HuiChuanCaptcha()
        {
            return _wa.GetCaptchaImage();
        }

        [Serializable]
        public class MHuiChuanAuthRequest
        {
            public string StateId { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
            public string ImageCode { get; set; }
            public string ImageKey { get; set; }
        }

        public static Result<MAuthResultFalure> HuiChuanAuth(MHuiChuanAuthRequest postData)
        {
            return _wa.AuthenticateHuiChuan(postData);
        }

        [Serializable]
        public class MLogonFixRequest
        {
            public int AccountRole { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
            public string AccessToken { get; set; }
        }

        public class MLoginAccountResponse : MAuthResultFalure
        {
            public int AccRole { get; set; }
            public string APPKey { set; get; }
            public string AccessToken { set; get; }
            public long AccountId { set; get; }
            public long ParentId { set; get; }
            public string AccountName { set; get; }
        }

        public static Result<MLoginAccountResponse> HuiChuanFix(MLogonFixRequest postData)
        {
            return _wa.LogonFix(postData);
        }

        internal static bool RefreshDianjingToken(LoginInfo lInfo)
        {
            // AccRole 1, set by GetLoginInfo for accounts with a parent, picks the agent call; a
            // null response or body yields a null token, which Setup turns into false.
            var at = lInfo.AccRole == 1
                ? Account.GetTokenDianjingAgent(lInfo.AccountId)?.Body?.AccessToken
                : Account.GetTokenDianjing(lInfo.AccountId)?.Body?.AccessToken;
            return Setup(lInfo, at);
        }

        public static bool tryFreshVelsalixToken(LoginInfo lInfo)
        {
            // An empty AppKey is replaced with a fixed default on lInfo itself, so the value stays
            // on lInfo for later calls.
            if (string.IsNullOrEmpty(lInfo.AppKey)) lInfo.AppKey = "1673";
            // Accounts with a parent are refreshed through the agent call with ParName passed
            // through MyMD5.Encrypt16; others go by AccountId and AppKey.
            var at = lInfo.ParId > 0
                ? Account.GetTokenVelsalixAgent(lInfo.AppKey, MyMD5.Encrypt16(lInfo.ParName))?.Body?.AccessToken
                : Account.GetTokenVelsalix(lInfo.AccountId, lInfo.AppKey)?.Body?.AccessToken;
            return Setup(lInfo, at);
        }

        internal static bool TryRefreshKuaiShouToken(LoginInfo lInfo)
        {
            // A missing response or body leaves the token null, so Setup returns false.
            return Setup(lInfo, Account.GetTokenKuaiShou(lInfo.AccountId, 0)?.Body?.AccessToken);
        }

        internal static bool RefreshToutiaoToken(LoginInfo lInfo)
        {
            var at = lInfo.ParId > 0
                ? Account.GetTokenToutiaoAgent(lInfo.ParId)?.Body?.AccessToken
                : Account.GetTokenToutiao(lInfo.AccountId)?.Body?.AccessToken;

            // Accounts with a parent are refreshed by ParId through the agent call, others by
            // AccountId.
            return Setup(lInfo, at);
        }

        internal static bool RefreshTencentToken(LoginInfo lInfo)
        {
            var at = lInfo.ParId > 0
                ? Account.GetTokenTencentAgent(lInfo.ParId)?.Body?.AccessToken
                : Account.GetTokenTencent(lInfo.AccountId)?.Body?.AccessToken;
            return Setup(lInfo, at);
        }

        public static bool tryFreshHuichuanToken(LoginInfo lInfo)
        {
            // Fills a fixed default AppKey when empty; unlike most refreshers, this one checks the
            // response status and body explicitly and passes the returned pwd so Setup can replace
            // the password too.
            if (string.IsNullOrEmpty(lInfo.AppKey)) lInfo.AppKey = "2011";
            var tmp = lInfo.ParId > 0
                ? Account.GetTokenHuichuanAgent(lInfo.ParId)
                : Account.GetTokenHuichuan(lInfo.AccountId);

            if (tmp.status != ResutStatus.Success) return false;
            if (tmp.Body == null) return false;
            return Setup(lInfo, tmp.Body.AccessToken, tmp.Body.pwd);
        }

        public static bool tryFreshBelnoDexToken(LoginInfo lInfo)
        {
            if (string.IsNullOrEmpty(lInfo.AppKey)) lInfo.AppKey = "DF53977DFDD6";
            // Goes through this class's HuiChuanToken and HuiChuanAgentToken wrappers over
            // AuthService rather than the Account calls the other refreshers use.
            var tmp = lInfo.ParId > 0 ? HuiChuanAgentToken(lInfo.ParId) : HuiChuanToken(lInfo.AccountId);

            if (tmp.status != ResutStatus.Success) return false;
            if (tmp.Body == null) return false;
            // Only the first entry of the returned list is used, and an empty list counts as
            // failure. AR and APK are copied onto lInfo before Setup, so they remain there even
            // when the token is empty and Setup returns false.
            var first = tmp.Body.FirstOrDefault();
            if (first == null) return false;
            lInfo.AR = first.ar;
            lInfo.APK = first.apk;
            return Setup(lInfo, first.at, first.pwd);
        }

        /// <summary>
        ///  成功则返回true，失败返回false
        /// </summary>
        /// <param name="info"></param>
        /// <param name="token"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        static bool Setup(LoginInfo info, string token, string password = null)
        {
            // A null or empty token leaves info untouched and returns false; a non-empty token is
            // written and persisted, and the password changes only when a non-empty one is given.
            if (!string.IsNullOrEmpty(token))
            {
                info.Token = token;
                if (!string.IsNullOrEmpty(password)) info.Password = password;
                // ResetToken receives a one-element array holding this info, including any AppKey
                // default set by the caller.
                User.ResetToken(new[] { info });
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null when no stored account matches; callers check for null or pass it to
        /// Login, which returns Failure.
        /// </summary>
        static LoginInfo GetLoginInfo(SDK.Auth auth)
        {
            var account = User.GetAccountToken((int)auth.Plat, auth.AccountId);
            if (account == null) return null;
            var loginInfo = new LoginInfo();
            loginInfo.AccountId = account.AccId;
            // AccRole is derived rather than stored: 1 when the account has a parent (ParId > 0),
            // else 0; Login and RefreshDianjingToken branch on it.
            loginInfo.AccRole = account.ParId > 0 ? 1 : 0;
            loginInfo.ParId = account.ParId;
            loginInfo.ParName = account.ParName;
            loginInfo.AppKey = account.AppKey;
            loginInfo.Plat = (EPlatform)account.PlatId;
            loginInfo.Token = account.AToken;
            loginInfo.UserName = account.AccName;
            // For these two platform values the stored token is replaced with the shared
            // BaiduTokenManager.BaiduToken.
            if (auth.Plat == EPlatform.Baidu || auth.Plat == EPlatform.Bczx)
                loginInfo.Token = BaiduTokenManager.BaiduToken;
            return loginInfo;
        }

        static AuthStatus Login(LoginInfo lInfo)
        {
            // Logins run one at a time under _lockLogin, cache check included, so a concurrent
            // request for the same key waits and then gets the cached result.
            lock (_lockLogin)
            {
                var info = lInfo;
                if (info == null)
                    return AuthStatus.Failure;

                // The cache key joins the plat number and account id, so plat 3 with account 42
                // gives "3_42"; agent role uses the parent id instead, giving "dj_3_7" for ParId
                // 7, so all accounts under one parent share one entry.
                var key = ((int)info.Plat).ToString() + "_" + info.AccountId;
                if (info.AccRole == 1)
                    key = "dj_" + ((int)info.Plat).ToString() + "_" + info.ParId;

                // A result newer than five seconds is returned without calling ConfigEvents.Login,
                // whether it was Success or Failure.
                if (_logonStatus.TryGetValue(key, out var value))
                    if ((DateTime.Now - value.timestamp).TotalSeconds <= 5)
                        return value.status;

                // The callback receives the accounts produced by the login; a null or empty array
                // skips all account and token updates.
                var status = ConfigEvents.Login?.Invoke(info, item =>
                    {
                        if (item == null || item.Length == 0)
                            return;


                        // For this platform with an agent login, item[0] is treated as the agent
                        // and the remaining entries as its accounts, whose tokens go out in one
                        // SetTokenDianjingAgent call; with a single entry the token list is empty.
                        if (info.Plat == EPlatform.百度营销 && info.AccRole == 1)
                        {
                            var lInfos = new LoginInfo[item.Length - 1];
                            Array.Copy(item, 1, lInfos, 0, lInfos.Length);
                            // dj token
                            Account.SetTokenDianjingAgent(new Account.SetTokenDJARequest
                                {
                                    Name = item[0].UserName,
                                    Tokens = lInfos.Select(a => new Account.SetTokenDJ
                                    {
                                        UserId = a.AccountId,
                                        UserName = a.UserName,
                                        AccessToken2 = a.Token
                                    }).ToList()
                                }
                            );
                        }

                        // Agent logins on these two platforms update the agent password through
                        // PlatAgentEditPwd from item[0]; every other login registers each returned
                        // account with AddAcount.
                        if ((info.Plat == EPlatform.天猫UD || info.Plat == EPlatform.百度营销) && info.AccRole == 1)
                        {
                            Account.PlatAgentEditPwd((Prilarix.Common.EPlatform)info.Plat, (Prilarix.Common.EProduct)EProduct.Ellanix, item[0].UserName,
                                item[0].Password); // 解决代理账户修改密码后，长号对应密码不匹配
                        }
                        else
                        {
                            // add account
                            foreach (var targetInfo in item)
                                Account.AddAcount(new Account.MAccAdd
                                    {
                                        Aid = targetInfo.AccountId,
                                        AName = targetInfo.UserName,
                                        LName = targetInfo.UserName,
                                        LPwd = targetInfo.Password,
                                        Plat = (Prilarix.Common.EPlatform)targetInfo.Plat,
                                        Proid = (Prilarix.Common.EProduct)EProduct.Ellanix
                                    }
                                );
                        }

                        // handle token
                        User.SetAccountToken(item.Select(a => new MAccountTokenItem
                        {
                            AccId = a.AccountId,
                            AccName = a.UserName,
                            AppKey = a.AppKey,
                            AToken = a.Token,
                            LoginName = a.UserName,
                            LoginPwd = a.Password,
                            ParId = a.ParId,
                            ParName = a.ParName,
                            PlatId = (int)a.Plat
                        }).ToList());
                    }) ??
                                 AuthStatus.Failure;

                // The result is cached even when ConfigEvents.Login is unset and Failure is
                // substituted; entries are overwritten per key and never removed here.
                _logonStatus[key] = (DateTime.Now, status);
                return status;
            }
        }

        /// <summary>
        /// _lockLogin may be taken while _lockWebLogin is held, never the reverse.
        /// </summary>
        static readonly object _lockLogin = new object();
        static readonly object _lockWebLogin = new object();
        /// <summary>
        /// Maps each Login cache key to when its last login finished and the status it returned.
        /// </summary>
        static readonly ConcurrentDictionary<string, (DateTime timestamp, AuthStatus status)> _logonStatus =
            new ConcurrentDictionary<string, (DateTime timestamp, AuthStatus status)>();

        /// <summary>
        /// Returns string.Empty for every plat and ltype.
        /// </summary>
        public static string GetWebLoginAudit(EPlatform plat, int ltype)
        {
            return string.Empty;
        }

        /// <summary>
        /// Single AuthService instance shared by every request wrapper in this class.
        /// </summary>
        static readonly AuthService _wa = new AuthService();
    }
}
