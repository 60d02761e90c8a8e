/*
 * Keeps an in-memory cache of account token data per platform, and SetTokenGetDelegate plugs one
 * shared credential builder into ConfigEvents so each ad platform's client can fetch credentials
 * on demand. GetToken reads the cached TokenData and, when needed, refreshes or regains it through
 * the token service. It then builds the platform-specific auth object while holding a lock on that
 * cache entry. All is folded to Baidu and Velsalix to Velsalix2 wherever a key is built, so each
 * pair shares one entry. A failed refresh raises NoticeAuthFailEvent with a re-authorization URL
 * that includes a per-platform item key, fetched on first use.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

using Prilarix.Common;
using static QuaveNor.Ellanix.V4.OAuth;

// 账户的管理模块

namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// 账户的管理类
    /// </summary>
    public class Auth
    {
        /// <summary>
        /// 注册一个授权错误通知时的回调
        /// </summary>
        public static event Action<EPlatform, string, string, string> NoticeAuthFailEvent;

        /// <summary>
        /// 平台栏目Key
        /// </summary>
        static ConcurrentDictionary<EPlatform, string> _platItemKeyDic = new ConcurrentDictionary<EPlatform, string>();

        /// <summary>
        /// 授权的Token数据缓存
        /// </summary>
        static ConcurrentDictionary<string, OAuth.Token.TokenData> _dicToken = new ConcurrentDictionary<string, Token.TokenData>();

        /// <summary>
        /// 初始化各平台的授权令牌方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTokenGetDelegate()
        {
            // Every platform hook gets the same generic GetToken, and its switch on auth.Plat
            // picks the credential class. The T each caller asks for must therefore match that
            // platform's class, or the (T)(object) cast throws InvalidCastException.
            ConfigEvents.AuthBaidu = GetToken;
            ConfigEvents.AuthQianchuan = GetToken;
            ConfigEvents.AuthSogou = GetToken;
            ConfigEvents.AuthQh360 = GetToken;
            ConfigEvents.AuthBelnoDex = GetToken;
            ConfigEvents.AuthVelsalix = GetToken;
            ConfigEvents.AuthToutiao = GetToken;
            ConfigEvents.AuthWeibo = GetToken;
            ConfigEvents.AuthWelvoZo = GetToken;
            ConfigEvents.AuthTencent = GetToken;
            ConfigEvents.AuthKuaishou = GetToken;

            // The account name comes from cached token data only; an uncached account yields null
            // rather than a service call.
            ConfigEvents.GetAccountName = (plat, accountId) => GetTokenData(plat, accountId)?.Name;
            // Org and user ids are read from User each time a hook is called, not captured when
            // the hooks are installed.
            ConfigEvents.GetOrgId = () => User.OrgId;
            ConfigEvents.GetUserId = () => User.UserId;


            // Returns NoAccessToken when no cached entry exists, when a timeout retry cannot
            // refresh, or when a needed regain fails; otherwise authResult holds the platform
            // credential.
            AuthStatus GetToken<T>(AuthType type, QuaveNor.Auth auth, out T authResult)
            {
                authResult = default;

                // 获取Token数据
                var tokenData = Auth.GetTokenData(auth.Plat, auth.AccountId);
                if (tokenData == null)
                    return AuthStatus.NoAccessToken;

                // For a Next call the token is refreshed first, and the four fields are joined
                // into a fingerprint beforehand so that a refresh that changed nothing can be
                // detected.
                if(type == AuthType.Next) // 超时重试单元只调用1次
                {
                    string accessToken = $"{tokenData.UnionId}_{tokenData.AuthType}_{tokenData.Password}_{tokenData.AccessToken}";
                    if (!DoRefreshToken(auth.Plat, auth.AccountId)) // 刷新令牌获取新令牌
                    {
                        // The failure notice runs on the thread pool so subscriber handlers cannot
                        // delay the caller. It carries the platform, the account id, the cached
                        // name and the re-authorization URL.
                        ThreadPool.QueueUserWorkItem(o=> NoticeAuthFailEvent?.Invoke(auth.Plat, auth.AccountId.ToString(), tokenData.Name, Auth.GetWebLoginSkipUrl(auth.Plat)));
                        return AuthStatus.NoAccessToken;
                    }
                    // The fingerprint is rebuilt from the same tokenData object after the refresh.
                    // Identical fields mean nothing changed, so the call returns NoAccessToken
                    // instead of letting the caller retry with the same credentials.
                    if (accessToken.Equals($"{tokenData.UnionId}_{tokenData.AuthType}_{tokenData.Password}_{tokenData.AccessToken}")) // 如果这次获取到的跟上一次一样则不继续重试
                        return AuthStatus.NoAccessToken;
                }

                // Locking the cached instance means the regain and credential building for one
                // account never run on two threads at once. SetTokenData keeps the first stored
                // instance as the dictionary entry, which keeps this lock object stable.
                lock (tokenData)
                {
                    // 刷新Token
                    if (tokenData.NeedRegain && !DoRegainToken(auth.Plat, auth.AccountId))
                        return AuthStatus.NoAccessToken;


                    switch (auth.Plat)
                    {
                        case EPlatform.Qihu:
                            // An empty 360 token is replaced by a fixed error text, so the request
                            // always carries a non-empty token value.
                            authResult = (T)(object)new AuthQh360()
                            {
                                AccountId = tokenData.UnionId.ToLong(0),
                                AccessToken = string.IsNullOrEmpty(tokenData.AccessToken) ? "360接口token错误" : tokenData.AccessToken,
                                UserName = tokenData.Name
                            };
                            break;

                        case EPlatform.Sogou:
                            authResult = (T)(object)new AuthSogou()
                            {
                                AccountId = tokenData.UnionId.ToLong(0),
                                UserName = tokenData.Name,
                                Password = tokenData.Password,
                                TokenType = auth.ETokenType
                            };
                            break;

                        case EPlatform.Tencent:
                            authResult = (T)(object)new AuthTencent()
                            {
                                AccountId = tokenData.UnionId.ToLong(0),
                                AccessToken = tokenData.AccessToken,
                                UserName = tokenData.Name
                            };
                            break;

                        case EPlatform.Toutiao:
                            authResult = (T)(object)new AuthToutiao()
                            {
                                AccountId = tokenData.UnionId.ToLong(0),
                                AccessToken = tokenData.AccessToken,
                                UserName = tokenData.Name
                            };
                            break;

                        case EPlatform.Kuaishou:
                            authResult = (T)(object)new AuthKuaishou()
                            {
                                AccountId = tokenData.UnionId.ToLong(0),
                                AccessToken = tokenData.AccessToken,
                                UserName = tokenData.Name
                            };
                            break;

                        case EPlatform.Velsalix:
                        // Both Velsalix ids build the same credential; the cache stores either under
                        // Velsalix2.
                        case EPlatform.Velsalix2:
                            // Target is filled with the account name only when AuthType is 2, and
                            // AR passes AuthType through unchanged.
                            authResult = (T)(object)new AuthVelsalix()
                            {
                                AccountId = tokenData.UnionId.ToLong(0),
                                Token = tokenData.AccessToken,
                                UserName = tokenData.Name,
                                Password = tokenData.Password,
                                Target = tokenData.AuthType == 2 ? tokenData.Name : null,
                                AR = tokenData.AuthType
                            };
                            break;

                        // All shares Baidu's cache entry, so it builds the same AuthBaidu.
                        case EPlatform.All:
                        case EPlatform.Baidu:
                            // With AuthType 2 the cached Name becomes Target and AgentName is the
                            // user name. Otherwise Name is the user name and no Target is set.
                            if (tokenData.AuthType == 2)
                                authResult = (T)(object)new AuthBaidu()
                                {
                                    Target = tokenData.Name,
                                    UserName = tokenData.AgentName,
                                    Password = tokenData.Password,
                                    Token = tokenData.AccessToken
                                };
                            else
                                authResult = (T)(object)new AuthBaidu()
                                {
                                    UserName = tokenData.Name,
                                    Password = tokenData.Password,
                                    Token = tokenData.AccessToken
                                };
                            break;

                        case EPlatform.Qianchuan:
                            authResult = (T)(object)new AuthQianchuan
                            {
                                // Qianchuan takes the account id from the request itself instead
                                // of parsing UnionId.
                                AccountId = auth.AccountId,
                                AccessToken = tokenData.AccessToken,
                                UserName = tokenData.Name,
                                Password = tokenData.Password
                            };
                            break;
                    }
                }

                // Every credential path returns AuthStatus 0. A platform not matched by the switch
                // also reaches here, with authResult left at default.
                return 0;
            }

            /// <summary>
            /// 执行获取到重获授权令牌的过程
            /// </summary>
            bool DoRegainToken(EPlatform plat, long accountId)
            {
                // The entry may be null here, in which case null is sent to Token.Get in place of
                // its OpenId. Only a Success status with data replaces the cache entry.
                var tokenData = GetTokenData(plat, accountId);
                var tokenRet = Token.Get(tokenData?.OpenId);
                if (tokenRet.Status == ResutStatus.Success && tokenRet.Data != null)
                {
                    SetTokenData(plat, tokenRet.Data);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// 执行获取到刷新令牌的过程
            /// </summary>
            bool DoRefreshToken(EPlatform plat, long accountId)
            {
                // 刷新了令牌才执行超时重试，没有的话继续报超时
                var tokenData = GetTokenData(plat, accountId);
                if (tokenData == null)
                    return false;

                // The refresh request sends the current union id, name, password and access token
                // along with the OpenId. A failed or empty response leaves the cache unchanged and
                // returns false.
                var model = new Token.FreshModel { UnionId = tokenData.UnionId, Name = tokenData.Name, Password = tokenData.Password, AccessToken = tokenData.AccessToken };
                var tokenRet = Token.Fresh(tokenData.OpenId, model);
                if (tokenRet.Status == ResutStatus.Success && tokenRet.Data != null)
                {
                    SetTokenData(plat, tokenRet.Data);
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 获取平台栏目Key
        /// </summary>
        static string GetItemKey(EPlatform plat)
        {
            try
            {
                // Platforms are folded to the same aliases as the token cache, so All reads
                // Baidu's key and Velsalix reads Velsalix2's.
                if (plat == EPlatform.All) plat = EPlatform.Baidu;
                if (plat == EPlatform.Velsalix) plat = EPlatform.Velsalix2; // 神马移动

                if (_platItemKeyDic.TryGetValue(plat, out string itemKey))
                    return itemKey;

                // 获取OAuth平台栏目整理到本地
                var listRet = UserItem.Get(new UserItem.GetSearchModel() { PlatformId = plat });
                // A failed status or a missing items list skips the filling step and falls through
                // to the second lookup, which then returns null.
                if (listRet.Status == ResutStatus.Success && listRet.Data != null && listRet.Data.Items != null)
                {
                    foreach (var item in listRet.Data.Items)
                    {
                        // Each returned item is stored under its own PlatformId, so one fetch may
                        // fill keys for other platforms too. A later duplicate PlatformId
                        // overwrites the earlier key.
                        _platItemKeyDic[(EPlatform)item.PlatformId] = item.ItemKey;
                    }
                }

                // 再重新从本地字典获取
                if (_platItemKeyDic.TryGetValue(plat, out itemKey))
                    return itemKey;

                // Misses are not cached, so a platform the service never lists triggers a new
                // UserItem.Get on every call.
                return null;
            }
            catch (Exception ex)
            {
                // Any failure is logged and treated as having no key, which GetWebLoginSkipUrl
                // turns into a URL without an itemKey.
                MyLog.Log.Error("自动获取账户授权KEY", ex);
                return null;
            }
        }

        /// <summary>
        /// SDK版本: the version this SDK reports to the account service (HttpOper sends the same
        /// value in its SdkVersion header). SdkManager.Init reads it before initializing.
        /// </summary>
        public static string GetVersion()
        {
            return "4.47.1124.1138";
        }

        /// <summary>
        /// 选择了账户且授权重新授权成功后用户跳转到的页面Url地址
        /// </summary>
        public static string DefaultWebLoginSkipUrl => $"{EllanixConfig.MgrUrl}#/open-authorized-account?appKey={EllanixConfig.AppKey}&tenantType={(User.OrgId > 0 ? 4 : 5)}";

        /// <summary>
        /// 选择了账户且授权重新授权成功后用户跳转到的页面Url地址
        /// </summary>
        public static string GetWebLoginSkipUrl(EPlatform plat)
        {
            if (plat == EPlatform.Kuaishou) return DefaultWebLoginSkipUrl; // 快手此处是无指定，让用户选择账户授权

            var itemKey = GetItemKey(plat);
            // The URL matches DefaultWebLoginSkipUrl, with tenantType 4 when OrgId is positive and
            // 5 otherwise. "&itemKey=" and the key are added only when a key was found; for
            // example, key "abc" appends "&itemKey=abc".
            return $"{EllanixConfig.MgrUrl}#/open-authorized-account?appKey={EllanixConfig.AppKey}&tenantType={(User.OrgId > 0 ? 4 : 5)}{(string.IsNullOrEmpty(itemKey) ? "" : "&itemKey=")}{itemKey}";
        }

        /// <summary>
        /// 授权登入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result Logon(OAuth.Logon.PostModel model, int way = 1)
        {
            try
            {
                // An audit code is fetched by the model's runtime type name and way. A non-success
                // result is returned with its status and header before any logon request is sent.
                var codeRet = Audit.Get(model.GetType().Name, way);
                if (codeRet.Status != ResutStatus.Success)
                    return new Result() { Status = codeRet.Status, Header = codeRet.Header };

                // The first returned AuthCode becomes the model Id, or null when the list is
                // empty.
                model.Id = codeRet.Data.FirstOrDefault()?.AuthCode;
                return OAuth.Logon.Post(model);
            }
            catch (Exception ex)
            {
                // Any exception, including one from a null Data list returned by Audit.Get, is
                // logged and reported as Failure without a header.
                MyLog.Log.Error("OAuth授权登入调用", ex);
                return new Result() { Status = ResutStatus.Failure };
            }
        }

        /// <summary>
        /// 根据获取唯一名称ID获取到对应的授权信息
        /// </summary>
        /// <param name="accountId">用户在平台的账户ID</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OAuth.Token.TokenData GetTokenData(EPlatform plat, long accountId)
        {
            // The numeric id is turned into the string UnionId used in cache keys.
            return GetTokenData(plat, accountId.ToString());
        }

        /// <summary>
        /// The client's platform (Prilarix.Common.EPlatform, numbered the same), as 033's screens pass it.
        /// </summary>
        public static OAuth.Token.TokenData GetTokenData(Prilarix.Common.EPlatform plat, long accountId)
        {
            return GetTokenData((EPlatform)plat, accountId);
        }

        /// <summary>
        /// 根据获取唯一名称ID获取到对应的授权信息
        /// </summary>
        /// <param name="unionId">用户在平台的账户ID</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OAuth.Token.TokenData GetTokenData(EPlatform plat, string unionId)
        {
            // Cache keys are "{(int)plat}_{unionId}" with All folded to Baidu and Velsalix to
            // Velsalix2, so both aliases share one entry.
            if (plat == EPlatform.All) plat = EPlatform.Baidu;
            if (plat == EPlatform.Velsalix) plat = EPlatform.Velsalix2;

            // For example, Velsalix and Velsalix2 with union id "42" both look up
            // "{(int)Velsalix2}_42". A miss returns null without asking the service.
            if (!_dicToken.TryGetValue($"{(int)plat}_{unionId}", out var tokenData))
                return null;
                
            return tokenData;
        }

        /// <summary>
        /// 设置对应的授权信息到本地
        /// </summary>
        // 013 LoginService and TeamDataCache hand the platform of Prilarix.Common (the same numbers).
        public static void SetTokenData(Prilarix.Common.EPlatform plat, OAuth.Token.TokenData data) => SetTokenData((EPlatform)(int)plat, data);

        /// <summary>
        /// Entries are keyed by data.UnionId rather than by any id the caller holds, using the same
        /// alias folding as GetTokenData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetTokenData(EPlatform plat, OAuth.Token.TokenData data)
        {
            // A null data is ignored, so a failed service call can pass its result straight in.
            if (data == null) return;
            if (plat == EPlatform.All) plat = EPlatform.Baidu;
            if (plat == EPlatform.Velsalix) plat = EPlatform.Velsalix2;

            // A new key stores data itself. An existing key keeps the cached object as the entry
            // and calls CopyTo between the two, so the instance GetToken locks on stays the same
            // object.
            if (!_dicToken.TryGetValue($"{(int)plat}_{data.UnionId}", out var td))
                _dicToken[$"{(int)plat}_{data.UnionId}"] = data;
            else 
                td.CopyTo(data);
        }

        /// <summary>
        /// 清除所有账户数据缓存，全部账户重新授权调用
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearTokenData()
        {
            // Only tokens are cleared and item keys stay cached. Every later GetToken returns
            // NoAccessToken until SetTokenData refills the account.
            _dicToken.Clear();
        }

        /// <summary>
        /// 按账户预留信息获取授权信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OAuth.Token.TokenData GetTokenDataByInf(EPlatform plat, string unionId)
        {
            // The local cache is tried first. Only on a miss is the token service queried by
            // platform and union id, and only its first record is used.
            if (plat == EPlatform.All) plat = EPlatform.Baidu;

            var tokenData = GetTokenData(plat, unionId);  // 获取本地的缓存数据
            if (tokenData != null) return tokenData;

            // 从服务器缓存获取
            tokenData = Token.Get(plat, unionId).Data?.FirstOrDefault();
            // No server record leaves the cache untouched and returns null.
            if (tokenData == null)
                return null;

            // Caching the fetched record lets later GetTokenData and GetToken calls find it
            // without another service call.
            SetTokenData(plat, tokenData);
            return tokenData;
        }
    }
}
