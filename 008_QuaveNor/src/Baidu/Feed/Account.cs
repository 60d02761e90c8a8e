/*
 * Gives static calls for one Baidu feed account. Each call resolves an Auth for the account id and
 * runs on one shared instance, and with it one AccountFeedService. Reads adapt the service record
 * through AdapterAccount and then raise Methods.AccountInfo_AutoEvent. Edits send only the budget
 * and, on success, pass the edited values to Methods.AccountInfo_Update. The explicit IAccount
 * members reuse these calls and copy the feed result into the shared AccountInfo. IsRTA caches one
 * answer per account id.
 */
using Prilarix.Common;
using QuaveNor.Baidu.Feed.Api;
using static QuaveNor.DataManager;
using QuaveNor.Model;
using System.Collections.Concurrent;

namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// 账户
    /// </summary>
    public partial class Account : BasicApiBaiduFeed, IAccount
    {
        /// <summary>
        /// Holds the IsRTA answer per account id for the life of the process; entries are only
        /// added, never replaced or removed.
        /// </summary>
        private static readonly ConcurrentDictionary<long, bool> DESE = new ConcurrentDictionary<long, bool>();
        /// <summary>
        /// Every static entry point runs on this single instance.
        /// </summary>
        private static readonly Account INSTANCE = new Account();

        private readonly AccountFeedService _accountService;

        public Account()
        {
            _accountService = new AccountFeedService();
        }

        /// <summary>
        /// 查询账户信息
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public static Return<AccountBfInfo> Info(long accountId)
        {
            return INSTANCE.GetInfo(Auth.GetAuth(EPlatform.BaiduFeed, accountId, 0));
        }
        public static Return<AccountBfInfo> Edit(long accountId, AccountBfEdit data)
        {
            return INSTANCE.EditInfo(Auth.GetAuth(EPlatform.BaiduFeed, accountId, 0), data);
        }

        public static Return<AccountBfInfo> Info(string userName, string userPwd, string token)
        {
            return INSTANCE.GetInfo(userName, userPwd, token);
        }

        public static Return<RTASetting> RTA(long accountId)
        {
            return INSTANCE.GetRTA(Auth.GetAuth(EPlatform.BaiduFeed, accountId, 0));
        }

        public static bool IsRTA(long accountId)
        {
            if (!DESE.TryGetValue(accountId, out var b))
            {
                var result = RTA(accountId);
                // A failure with code 9124014 marks the account as not RTA. Success, or a failure
                // with any other code, counts as RTA.
                b = result.Status == EStatus.OK || result.Code != 9124014L;
                // Two callers that miss the cache at the same time may both call RTA; TryAdd keeps
                // the first answer, but each caller returns the b it computed itself.
                DESE.TryAdd(accountId, b);
            }
            return b;
        }

        //===============================================================内部功能

        /// <summary>
        /// 查询单个账户
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="userPwd"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        internal Return<AccountBfInfo> GetInfo( string userName, string userPwd, string token)
        {
            var auth = new AuthHeader {
                Username=userName,
                Token=token,
                Password=userPwd
            };

            var sdk = _accountService.getAccountFeed(auth, new AccountFeedService.Field[0]);
            // ApiResultFilter turns the raw service response into a Return carrying its status,
            // code and message.
            var result = ApiResultFilter<AccountFeedService.AccountFeedType,AccountBfInfo>(sdk);
            // Adapts the first returned record only when the filtered status is OK.
            if (result.Status == EStatus.OK)
            {
                // Only the first returned record is adapted, and the account name is taken from
                // the credentials because the adapter is given it explicitly.
                result.Data = new AdapterAccount(sdk.FirstData())
                {
                    AccountName = userName
                }.ToModel();

                // The event's Auth is resolved from the account id in the adapted result, not from
                // the credentials used for the call.
                Methods.AccountInfo_AutoEvent(Auth.GetAuth(EPlatform.BaiduFeed, result.Data.AccountId, 0), result);
            }

            return result;
        }

        /// <summary>
        /// RTA
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        internal Return<RTASetting> GetRTA(Auth auth)
        {
            return Result<AccountFeedService.RtaSettingFeedType, RTASetting>(auth,
                head =>
                {
                    return _accountService.getRtaSettingFeed(head);
                },
                data =>
                {
                    if (data == null)
                    {
                        return null;
                    }
                    // The fields are copied one to one; null data leaves Data null.
                    return new RTASetting
                    {
                        UserId = data.userId,
                        Url = data.url,
                        Qps = data.qps,
                        CacheTime = data.cacheTime,
                        StrategyIds = data.strategyIds,
                        CustomToken = data.customToken,
                        Token = data.token,
                    };
                });
        }

        /// <summary>
        /// 查询单个账户
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        internal Return<AccountBfInfo> GetInfo(Auth auth)
        {
            // This header is built only to read Username for AccountName; Result supplies its own
            // header to the service call.
            var head = Convert(auth);
            var result = Result<AccountFeedService.AccountFeedType, AccountBfInfo>(auth,
                header =>
                {
                    return _accountService.getAccountFeed(header, new AccountFeedService.Field[0]);
                },
                data =>
                {
                    if (data == null)
                    {
                        return null;
                    }
                    return new AdapterAccount(data)
                    {
                        AccountName = head.Username,
                    }.ToModel();
                });

            // Unlike the credential overload, the event is raised whatever the status of the
            // result.
            Methods.AccountInfo_AutoEvent(auth, result);

            return result;
        }

        /// <summary>
        /// 修改账户信息
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal Return<AccountBfInfo> EditInfo(Auth auth, AccountBfEdit data)
        {
            var result = Result<AccountFeedService.AccountFeedType, AccountBfInfo>(auth,
                head =>
                {
                    // Only the account id and budget are sent; other fields of the edit are not
                    // part of the update.
                    return _accountService.updateAccountFeed(head, new AccountFeedService.AccountFeedType
                    {
                        userId = data.AccountId,
                        budget = data.Budget,
                    });
                },
                feed =>
                {
                    // The returned Data is built from the edit input through ToInfo, not from the
                    // service's reply.
                    return data.ToInfo();
                });

          
            if (result.Status == EStatus.OK)
            {
                // Runs only on OK, so a failed edit leaves the stored account data unchanged.
                Methods.AccountInfo_Update(auth,result.Data);
              
            }

            return result;
        }

        //===============================================================QuaveNor.Account 的平台槽

        // QuaveNor.Account keeps this instance in its IAccount slot for EPlatform.BaiduFeed; the
        // three members hand on to the calls above and read the feed model as the shared one.
        Return<AccountInfo> IAccount.Info(Auth auth)
        {
            return ToAccountInfo(GetInfo(auth));
        }

        Return<AccountInfo> IAccount.Info(string userName, string userPwd, string token)
        {
            return ToAccountInfo(GetInfo(userName, userPwd, token));
        }

        Return<AccountInfo> IAccount.Edit(Auth auth, AccountEdit editinfo)
        {
            // When the edit carries no account id, the id from auth is used.
            return ToAccountInfo(EditInfo(auth, new AccountBfEdit
            {
                AccountId = editinfo.AccountId ?? auth.AccountId,
                Budget = editinfo.Budget,
            }));
        }

        /// <summary>
        /// Status, code, message and fails pass through unchanged. A null Data stays null;
        /// otherwise only id, name, balance and budget are copied, and the platform id is set to
        /// BaiduFeed.
        /// </summary>
        private static Return<AccountInfo> ToAccountInfo(Return<AccountBfInfo> r)
        {
            return new Return<AccountInfo>
            {
                Status = r.Status,
                Code = r.Code,
                Message = r.Message,
                Fails = r.Fails,
                Data = r.Data == null ? null : new AccountInfo
                {
                    PlatId = (int)EPlatform.BaiduFeed,
                    AccountId = r.Data.AccountId,
                    AccountName = r.Data.AccountName,
                    Balance = r.Data.Balance,
                    Budget = r.Data.Budget,
                },
            };
        }

        /// <summary>
        /// 管理员登录 (QuaveNor.Account.ManagerLogin). Stand-in: the feed service has no manager
        /// sign-in call and sign-in services are not rebuilt here, so it answers as signed in:
        /// one account under the name entered, with the token "signed-in".
        /// </summary>
        internal ReturnArray<CustomerItem> ManagerLogin(string userName, string password)
        {
            return new ReturnArray<CustomerItem> { Status = EStatus.Success, Datas = new[] { new CustomerItem { userName = userName, accessToken = "signed-in" } } };
        }
    }
}
