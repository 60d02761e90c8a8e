/*
 * Exposes Toutiao advertiser account operations as static methods that forward to one shared
 * instance. Each static method resolves an Auth for the Toutiao platform, passing 0 as the third
 * argument, and calls a private method of the same purpose. The private methods call the
 * advertiser service through the Result or Results helpers, each given a request lambda and a
 * selector that shapes the response. Data that comes back is then handed to the matching
 * QuaveNor.DataManager method, so reads and updates also update local account records.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 账户接口
    /// </summary>
    public partial class Account : BasicApiToutiao
    {
        /// <summary>
        /// Created once at type load, so every static call shares this instance and its one
        /// advertiser service client.
        /// </summary>
        private static Account instance = new Account();

        /// <summary>
        /// 账户信息
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public static Return<SDK.Model.AccountTtInfo> Info(long accountId)
        {
            // The account id itself is the key used to resolve the Auth.
            return instance.Info(Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId, 0));
        }

        /// <summary>
        /// 修改预算
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Return<SDK.Model.AccountTtInfo> UpdateBudget(long accountId,SDK.Model.AccountTtEdit data)
        {
            return instance.Update(Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId, 0), data);
        }

        /// <summary>
        /// 账户信息
        /// </summary>
        /// <param name="agentId"></param>
        /// <param name="accountIds"></param>
        /// <returns></returns>
        public static ReturnArray<SDK.Model.AccountTtInfo> Info(long agentId,params long[] accountIds)
        {
            // Auth is resolved from the agent id, and all account ids are sent in one batch query
            // under that agent's auth.
            return instance.Result(agentId, accountIds);
        }

        /// <summary>
        /// 账户头像
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public static ReturnArray<SDK.Model.AccountTtAvatarInfo> List(long accountId)
        {
            return instance.List(Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId, 0));
        } 

        #region 访问

        /// <summary>
        /// 读取账户预算
        /// </summary>
        /// <returns></returns>
        private Return<SDK.Model.AccountTtInfo> Info(Auth auth)
        {
            // First request: the budget read, whose selector keeps only the list part of the
            // response.
            var result = Result(auth, (_auth) =>
            { 
                return mApi.budget_get(_auth, null);
            }, (data) =>
            {
                return data.list;
            });
            // Second request: the fund read. It is made whatever the budget result was, and its
            // data only feeds Balance, which falls back to 0 when that data is null.
            var result1 = Result(auth, (_auth) =>
            {
                return mApi.fund_get(_auth, 0);
            }, (data) =>
            {
                return data;
            });
            // Starts with the budget call's Code and Status and no data, so a failed budget read
            // is what the caller receives.
            Return<SDK.Model.AccountTtInfo> ret = new Return<SDK.Model.AccountTtInfo>()
            {
                Code = result.Code,
                Status = result.Status
            };
            if (result.Status == EStatus.Success)
            {
                // Only after a successful budget read is ret replaced by the public-info call,
                // merging three responses into one model. For example, if the budget list is
                // empty, Budget becomes 0 while Balance still comes from the fund read.
                ret = Result(auth, (_auth) =>
                {
                    return mApi.advertiser_public_info(_auth, null);
                }, (data) =>
                {
                    if (data != null && data.Count > 0)
                    {
                        return new AdapterAccount(data[0])
                        {
                            Budget = result.Data == null || result.Data.Count <= 0 ? 0 : result.Data[0].budget,
                            Balance = result1.Data == null ? 0 : result1.Data.balance,
                            BudgetMode = QuaveNor.EnumHelper.Parse<EBudgetType>(result.Data[0].budget_mode)
                        }.ToModel();
                    }
                    // An empty or null public-info list gives a result with no data.
                    return null;
                });
            }
            if (ret.Data != null)
            {
                // Only a fully built account is passed on, so failed or empty reads leave stored
                // account data as it was.
                QuaveNor.DataManager.Methods.AccountInfo_AutoEvent(auth, ret);
            }
            return ret;
        }

        /// <summary>
        /// 批量读取账户信息
        /// </summary>
        /// <returns></returns>
        private ReturnArray<SDK.Model.AccountTtInfo> Result(long agentId, params long[] accountIds)
        {
            Auth auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, agentId, 0);
            return this.Results(auth, (_auth) =>
            {
                // The params array is copied into a new list for the request.
                return mApi.advertiser_public_info(_auth, new System.Collections.Generic.List<long>(accountIds));
            }, (data) =>
            {
                if (data != null && data.Count > 0)
                {
                    // One adapted model per returned entry, in the order the service returned
                    // them.
                    SDK.Model.AccountTtInfo[] temps = new SDK.Model.AccountTtInfo[data.Count];
                    for (int i = 0; i < data.Count; i++)
                    {
                        temps[i] = new AdapterAccount(data[i]).ToModel();
                    }
                    return temps;
                }
                // A null or empty response yields null rather than an empty array.
                return null;
            });

        }

        /// <summary>
        /// 修改预算
        /// </summary>
        /// <returns></returns>
        private Return<SDK.Model.AccountTtInfo> Update(Auth auth, SDK.Model.AccountTtEdit editinfo)
        {
            var ret = this.Result(auth, (_auth) =>
            {
                // The advertiser id comes from the auth, not from editinfo, so the edit always
                // applies to the authenticated account.
                return mApi.budget_update(_auth, new Api.AdvertiserService.BudgetUpdateReq()
                {
                    advertiser_id = _auth.accountId,
                    budget = editinfo.Budget,
                    budget_mode = editinfo.BudgetMode.ApiName()
                });
            }, (data) =>
            {
                if (data != null)
                {
                    // The returned model is built from the submitted edit, not read back from the
                    // service, so it reflects only the requested values.
                    return editinfo.ToInfo();
                }
                return null;
            });
            // Local account data is updated only when the service reports success.
            if(ret.Status==EStatus.Success)
            {
                QuaveNor.DataManager.Methods.AccountInfo_Update(auth, ret.Data);
            }
            return ret;
        }

        /// <summary>
        /// 获取账户头像
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        private ReturnArray<SDK.Model.AccountTtAvatarInfo> List(Auth auth)
        {
            var ret = Results(auth, (_auth) =>
            {
                return mApi.avatar_get(_auth, auth.AccountId);
            }, (data) =>
            {
                if (data != null)
                {
                    // The single avatar response is wrapped as a one-element array to fit the
                    // array result type.
                    return new List<SDK.Model.AccountTtAvatarInfo>() {
                        new AdapterAccount1(data).ToModel()
                    }.ToArray();
                }
                return null;
            });
            // Only a non-empty avatar array is stored locally.
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                QuaveNor.DataManager.Methods.AccountInfo_AddArray(auth, ret.Datas);
            }
            return ret;
        }
        #endregion
        #region
        private Api.AdvertiserService mApi;

        public Account()
        {
            // Built in the constructor, which runs once for the shared instance.
            mApi = new Api.AdvertiserService();
        }
        #endregion
    }
}
