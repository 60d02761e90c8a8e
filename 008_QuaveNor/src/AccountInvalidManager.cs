/*
 * Sorts per-platform API error codes into account errors and token errors, keeps a cached
 * valid/invalid flag per account, and refreshes expired tokens through a shared account service.
 * IsAccountValid looks up a two-level cache keyed by platform and then account id. On a miss it
 * asks the platform's account lookup for a status and caches false only for AuthFail.
 * CheckAndTryRefreshToken first checks the code with IsAccountTokenError. If the code matches
 * either table, it loads the stored login info and calls the refresh method for that platform.
 * Each refresh method writes the new token back through DataManager.Methods.ResetAccountToken.
 */
using Prilarix.Common;
using System;
using System.Collections.Concurrent;

namespace QuaveNor
{
    /// <summary>
    /// Every member is static, so the cache and the service instance are shared by all callers in
    /// the process.
    /// </summary>
    public class AccountInvalidManager
    {
        /// <summary>
        /// The outer key is the platform enum cast to int and the inner key is the account id. A
        /// value is true unless the last looked-up status was AuthFail. Nothing shown removes
        /// entries, so only a forced check replaces a cached flag.
        /// </summary>
        private static System.Collections.Concurrent.ConcurrentDictionary<int , System.Collections.Concurrent.ConcurrentDictionary<long , bool>> _accountPlatStatusCache = new System.Collections.Concurrent.ConcurrentDictionary<int, System.Collections.Concurrent.ConcurrentDictionary<long, bool>>();

        /// <summary>
        /// One service instance is reused by every tryFresh method for the token requests.
        /// </summary>
        private static readonly QuaveNor.Ellanix.AccService _xiaulu = new QuaveNor.Ellanix.AccService();



        /// <summary>
        /// 账户是否有效
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        internal static bool IsAccountValid(Auth a, bool bForce = false)
        {
            try
            {
                // A cache hit returns at once with no remote call. bForce skips only this lookup;
                // the fresh result below still overwrites the cached flag.
                if (!bForce && _accountPlatStatusCache.TryGetValue((int)a.Plat, out var dicInfo) && dicInfo.TryGetValue(a.AccountId, out var flg))
                    return flg;
                // Starts as Fail, so a platform that is neither supported nor in the switch keeps
                // Fail. Fail is not AuthFail, so such an account is cached and reported as valid
                // (true).
                var status = EStatus.Fail;
                // Supported platforms are looked up with the whole Auth. The four platforms in the
                // switch are looked up by account id only.
                if (Account.IsSupportedPlatform((int)a.Plat))
                    status = Account.Info(a).Status;
                else
                    switch (a.Plat)
                    {
                        case EPlatform.TouTiao:
                            status = QuaveNor.Toutiao.Account.Info(a.AccountId).Status;
                            break;
                        case EPlatform.Kuaishou:
                            status = QuaveNor.Kuaishou.Account.Info(a.AccountId).Status;
                            break;
                        case EPlatform.HuiChuan:
                            status = QuaveNor.Lanmenia.Account.Info(a.AccountId).Status;
                            break;
                        case EPlatform.BaiduFeed:
                            status = QuaveNor.Baidu.Feed.Account.Info(a.AccountId).Status;
                            break;
                    }


                // If the platform's inner dictionary already exists, the flag is written into it.
                // Otherwise a new inner dictionary is created first and the flag is stored there.
                if (_accountPlatStatusCache.TryGetValue((int)a.Plat, out var dicInfo2))
                    dicInfo2[a.AccountId] = status == EStatus.AuthFail ? false : true;
                else
                {
                    _accountPlatStatusCache[(int)a.Plat] = new System.Collections.Concurrent.ConcurrentDictionary<long, bool>();
                    _accountPlatStatusCache[(int)a.Plat][a.AccountId] = status == EStatus.AuthFail ? false : true;
                }
                // The result is read back from the cache just written. For example, an AuthFail
                // status stores false and returns false, and any other status returns true.
                return _accountPlatStatusCache[(int)a.Plat][a.AccountId];
            }
            catch (Exception ex)
            {
                // Any exception, including one from a remote account lookup, is logged and
                // reported as invalid. Nothing is cached in that case, so the next call tries the
                // lookup again.
                LogHelper.Log?.Error($"出错:{ex.ToString()}", ex);
                return false;
            }
        }

        /// <summary>
        /// 账户或token错误时尝试刷新token
        /// </summary>
        /// <returns></returns>
        public static bool CheckAndTryRefreshToken(Auth auth, long code)
        {
            // Account errors also pass this check, not only token errors. For example, Toutiao
            // code 40106 is an account error but still leads to tryFreshToutiaoToken.
            if (IsAccountTokenError(auth.Plat, code))
            {
                // Login info is loaded only after the code has been classified, so a code that is
                // not an error costs no data access.
                LoginInfo loginInfo = DataManager.Methods.GetLoginInfo(auth);
                switch (auth.Plat)
                {
                    case EPlatform.Qh360:
                        return tryFreshQH360Token(loginInfo);
                    case EPlatform.Velsalix:
                        return tryFreshVelsalixToken(loginInfo);
                    case EPlatform.TouTiao:
                        return tryFreshToutiaoToken(loginInfo);
                    case EPlatform.Tencent:
                        return tryFreshTencentToken(loginInfo);
                    case EPlatform.Kuaishou: //快手
                        return tryFreshKuaishouToken(loginInfo);
                    case EPlatform.HuiChuan:
                        return tryFreshHuichuanToken(loginInfo);
                    // Baidu, Sogou and BaiduFeed have error tables but no refresh path here, so
                    // they return false even when the code matches.
                    default:
                        break;
                }
            }
            return false;
        }


        /// <summary>
        /// 是否账户错误，等同于不再重试后返回错误，需要用户干预
        /// </summary>
        /// <param name="plat">平台id</param>
        /// <param name="code">错误值</param>
        /// <returns></returns>
        public static bool IsAccountError(EPlatform plat, long code)
        {
            // Any platform not listed has no account-error table here and returns false for every
            // code.
            switch (plat)
            {
                case EPlatform.Baidu:
                    return IsBaiduAccountError(code);
                case EPlatform.Sogou:
                    return IsSogouAccountError(code);
                case EPlatform.Velsalix:
                    return IsVelsalixAccountError(code);
                case EPlatform.TouTiao:
                    return IsToutiaoAccountError(code);
                case EPlatform.BaiduFeed:
                    return IsBaiduFeedAccountError(code);
            }

            return false;
        }
        /// <summary>
        /// 是否token错误，等同于可以通过refreshtoken接口刷新后在重试
        /// </summary>
        /// <param name="plat">平台id</param>
        /// <param name="code">错误值</param>
        /// <returns></returns>
        public static bool IsTokenError(EPlatform plat, long code)
        {
            // Any platform not listed has no token-error table and returns false. The same number
            // can fall in different categories on different platforms, so the platform must match
            // the code's origin.
            switch (plat)
            {
                case EPlatform.Baidu:
                    return IsBaiduTokenError(code);
                case EPlatform.Qh360:
                    return IsQH360TokenError(code);
                case EPlatform.Sogou:
                    return IsSogouTokenError(code);
                case EPlatform.Velsalix:
                    return IsVelsalixTokenError(code);
                case EPlatform.Tencent:
                    return IsTencentTokenError(code);
                case EPlatform.TouTiao:
                    return IsToutiaoTokenError(code);
                case EPlatform.Kuaishou:
                    return IsKuaishouTokenError(code);
                case EPlatform.HuiChuan:
                    return IbelnoDexTokenError(code);
                case EPlatform.BaiduFeed:
                    return IsBaiduFeedTokenError(code);
            }

            return false;
        }



        /// <summary>
        /// 判断是否是账户连接错误
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        internal static bool IsAccountTokenError(EPlatform plat, long code)
        {
            // The code counts if either table matches. Both checks are pure lookups, so their
            // order does not change the result.
            return IsAccountError(plat, code) || IsTokenError(plat, code);
        }

        /// <summary>
        /// Each table below matches exact values only. Neighbouring numbers that are not listed
        /// return false, so no range is implied.
        /// </summary>
        internal static bool IsQH360TokenError(long a)//360
        {
            switch (a)
            {
                case 70002:
                case 80102:
                case 90201:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 81022 is a five-digit value matched as it stands, separate from the four-digit 81xx
        /// codes.
        /// </summary>
        internal static bool IsBaiduAccountError(long a)//百度
        {
            switch (a)
            {
                case 8100:
                case 8101:
                case 8102:
                case 81022:
                case 8103:
                case 8104:
                case 8201:
                case 8202:
                case 8301:
                case 8303:
                    return true;
                default:
                    return false;
            }
        }
        internal static bool IsBaiduTokenError(long a)//百度
        {
            switch (a)
            {
                case 8401:
                case 8402:
                case 8403:
                case 8404:
                case 8408:
                case 8410:
                case 8412:
                case 8501:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 8603 is an account error for Velsalix, while the HuiChuan table treats 8603 as a token
        /// error.
        /// </summary>
        internal static bool IsVelsalixAccountError(long a)//神马
        {
            switch (a)
            {
                case 8101:
                case 8104:
                case 8201:
                case 8202:
                case 8301:
                case 8303:
                case 8603:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// 8102 is a token error for Velsalix but an account error for BaiduFeed. The same number
        /// means different things on different platforms.
        /// </summary>
        internal static bool IsVelsalixTokenError(long a)//神马
        {
            switch (a)
            {
                case 8102:
                case 8401:
                case 8402:
                case 8403:
                case 8408:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Sogou uses small integers. 10 is a token error here and is also one of the codes in
        /// IsSgBreakError.
        /// </summary>
        internal static bool IsSogouAccountError(long a)//搜狗
        {
            switch (a)
            {
                case 6:
                case 8:
                case 30:
                    return true;
                default:
                    return false;
            }
        }
        internal static bool IsSogouTokenError(long a)//搜狗
        {
            switch (a)
            {
                case 9:
                case 10:
                case 18:
                case 20:
                case 25:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Works on its own, apart from the account/token tables, and includes negative codes.
        /// </summary>
        public static bool IsSgBreakError(long code)
        {
            switch (code)
            {
                case -4:
                case -3:
                case -1:
                case 10:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Returns true for code 2 only.
        /// </summary>
        public static bool IsSgNotAuth(long code)
        {
            switch (code)
            {
                case 2:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Covers 402000 through 402006. 402004 is also in the Kuaishou token table, so it matches
        /// both lists.
        /// </summary>
        internal static bool IsKuaishouAccountError(long a)//快手
        {
            switch (a)
            {
                case 402000:
                case 402001:
                case 402002:
                case 402003:
                case 402004:
                case 402005:
                case 402006:
                    return true;
                default:
                    return false;
            }
        }
        internal static bool IsKuaishouTokenError(long a)//快手
        {
            switch (a)
            {
                case 402004:
                case 402007:
                case 402008:
                case 402009:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Toutiao codes 40102–40109 are split between two tables: 40106 and 40109 are account
        /// errors and the rest are token errors.
        /// </summary>
        internal static bool IsToutiaoAccountError(long a)//头条
        {
            switch (a)
            {
                case 40106:
                case 40109:
                    return true;
                default:
                    return false;
            }
        }
        internal static bool IsToutiaoTokenError(long a)//头条
        {
            switch (a)
            {
                case 40102:
                case 40103:
                case 40104:
                case 40105:
                case 40107:
                case 40108:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Shares most of the 81xx/82xx codes with the Baidu table but leaves out 8301 and adds the
        /// three-digit codes 801 and 802.
        /// </summary>
        internal static bool IsBaiduFeedAccountError(long a)//百度feed
        {
            switch (a)
            {
                case 801:
                case 802:
                case 8102:
                case 8103:
                case 8104:
                case 8201:
                case 8202:
                case 8303:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Unlike the Baidu token table, this one has 8409 and 8423 and lacks 8404 and 8501.
        /// </summary>
        internal static bool IsBaiduFeedTokenError(long a)//百度feed
        {
            switch (a)
            {
                case 8401:
                case 8402:
                case 8403:
                case 8408:
                case 8409:
                case 8410:
                case 8412:
                case 8423:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Tencent has only a token table; IsAccountError returns false for every Tencent code.
        /// </summary>
        internal static bool IsTencentTokenError(long a)//腾讯广告
        {
            switch (a)
            {
                case 11000:
                case 11002:
                case 11005:
                case 11007:
                case 11009:
                case 11010:
                case 11012:
                case 11013:
                case 11014:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// HuiChuan's only recognised code is 8603, which the Velsalix tables count as an account
        /// error.
        /// </summary>
        internal static bool IbelnoDexTokenError(long a)//汇川
        {
            switch (a)
            {
                case 8603:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 360账户token失效时重新获取token
        /// </summary>
        /// <param name="a"></param>
        internal static bool tryFreshQH360Token(LoginInfo a)
        {
            QuaveNor.Ellanix.Result<QuaveNor.Ellanix.AccService.AccTokenDJResponse> fr;
            // An AccRole of 1 selects the agent endpoint and any other value selects the direct
            // one. Both are keyed by account id.
            if (a.AccRole == 1)
                fr = _xiaulu.GetTokenDianjingAgent(a.AccountId);
            else
                fr = _xiaulu.GetTokenDianjing(a.AccountId);
            // Success needs both status 0 and a body. Otherwise the LoginInfo is left unchanged
            // and false is returned.
            if (fr.status == 0 && fr.Body != null)
            {
                // The token is set on the caller's object before it is saved, so the caller can
                // use the new token right away.
                a.Token = fr.Body.AccessToken;
                DataManager.Methods.ResetAccountToken(a);
                return true;
            }
            return false;
        }

        public static bool tryFreshVelsalixToken(LoginInfo lInfo)
        {
            // A missing app key falls back to the Velsalix default client tag before the request is
            // made.
            if (string.IsNullOrEmpty(lInfo.AppKey))
                lInfo.AppKey = QuaveNor.Velsalix.Config.DefaultClient.ClientTag;
            QuaveNor.Ellanix.Result<QuaveNor.Ellanix.AccService.AccTokenSMResponse> fr;
            // A positive ParId selects the agent request, which sends the app key and ParName
            // passed through MyMD5.Encrypt16. Otherwise the request is keyed by account id and app
            // key.
            if (lInfo.ParId > 0)
                fr = _xiaulu.GetTokenVelsalixAgent(lInfo.AppKey, Prilarix.Common.MyMD5.Encrypt16(lInfo.ParName));
            else
                fr = _xiaulu.GetTokenVelsalix(lInfo.AccountId, lInfo.AppKey);
            if (fr.status == 0 && fr.Body != null)
            {
                lInfo.Token = fr.Body.AccessToken;
                // The app key is replaced by the response's access key, so the saved record holds
                // the service's key rather than the fallback.
                lInfo.AppKey = fr.Body.AccessKey;
                DataManager.Methods.ResetAccountToken(lInfo);
                return true;
            }
            return false;
        }

        internal static bool tryFreshKuaishouToken(LoginInfo lInfo)
        {
            // Kuaishou has no agent branch and always refreshes by account id, with 0 as the
            // second argument.
            var fr = _xiaulu.GetTokenKuaiShou(lInfo.AccountId, 0);
            if (fr.status == 0 && fr.Body != null)
            {
                lInfo.Token = fr.Body.AccessToken;
                DataManager.Methods.ResetAccountToken(lInfo);
                return true;
            }
            return false;
        }

        internal static bool tryFreshToutiaoToken(LoginInfo a)
        {
            QuaveNor.Ellanix.Result<QuaveNor.Ellanix.AccService.AccTokenTouTiaoResponse> fr;
            // A positive ParId refreshes through the agent endpoint keyed by ParId. Otherwise the
            // account's own id is used.
            if (a.ParId > 0)
                fr = _xiaulu.GetTokenTouTiaoAgent(a.ParId, 0);
            else
                fr = _xiaulu.GetTokenTouTiao(a.AccountId, 0);
            if (fr.status == 0 && fr.Body != null)
            {
                a.Token = fr.Body.AccessToken;
                DataManager.Methods.ResetAccountToken(a);
                return true;
            }
            return false;
        }

        internal static bool tryFreshTencentToken(LoginInfo a)
        {
            QuaveNor.Ellanix.Result<QuaveNor.Ellanix.AccService.AccTokenTencentResponse> fr;
            // Same pattern as Toutiao: the agent request is keyed by ParId and the direct request
            // by AccountId.
            if (a.ParId > 0)
                fr = _xiaulu.GetTokenTencentAgent(a.ParId, 0);
            else
                fr = _xiaulu.GetTokenTencent(a.AccountId, 0);
            if (fr.status == 0 && fr.Body != null)
            {
                a.Token = fr.Body.AccessToken;
                DataManager.Methods.ResetAccountToken(a);
                return true;
            }
            return false;
        }

        public static bool tryFreshHuichuanToken(LoginInfo lInfo)
        {
            // The fallback app key is the Velsalix default client tag. Neither Huichuan request
            // shown sends AppKey, but the fallback value is still saved along with the token.
            if (string.IsNullOrEmpty(lInfo.AppKey))
                lInfo.AppKey = QuaveNor.Velsalix.Config.DefaultClient.ClientTag;
            QuaveNor.Ellanix.Result<QuaveNor.Ellanix.AccService.AccTokenHCResponse> fr;
            // The agent request carries only Parid and the direct request carries only accid.
            if (lInfo.ParId > 0)
                fr = _xiaulu.GetTokenHuiChuanAgent(new QuaveNor.Ellanix.AccService.GetTokenHCA { Parid = lInfo.ParId });
            else
                fr = _xiaulu.GetTokenHuiChuan(new QuaveNor.Ellanix.AccService.GetTokenHC { accid = lInfo.AccountId });
            if (fr.status == 0 && fr.Body != null)
            {
                lInfo.Token = fr.Body.AccessToken;
                DataManager.Methods.ResetAccountToken(lInfo);
                return true;
            }
            return false;
        }

        /// <summary>
        /// A mutable record passed to the refresh methods. They read AccountId, AccRole, ParId,
        /// AppKey and ParName, and they write Token (and AppKey for Velsalix) before saving. Plat
        /// is stored as an int here, while Auth uses the EPlatform enum.
        /// </summary>
        public class LoginInfo
        {
            public int Plat { get; set; }
            public long AccountId { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
            public string Token { get; set; }
            public int AccRole { get; set; }
            public long Code { get; set; }
            public long ParId { get; set; }
            public string AppKey { get; set; }

            public string ParName { get; set; }


        }

        /// <summary>
        /// 登录回调
        /// </summary>
        public static Func<LoginInfo, bool> LoginCallback;
    }
}
