/*
 * Wraps three account endpoints of a remote API: reading the current account, changing its daily
 * budget, and listing the child accounts under it. Each method sends the caller's AuthHeader
 * through WebApiClient.HuichuanApi.PostWithRetry, with a URL from BuildUrl of the base class and a
 * PostData body, and returns a typed Result. The nested classes are the request and response
 * bodies that these calls serialize and read back.
 */
using System;

namespace QuaveNor.Lanmenia.Api
{
    /// <summary>
    /// Holds no state of its own, so each call depends only on the header passed in.
    /// </summary>
    public class AccountService : serviceBaisc
    {
        /// <summary>
        /// 获取当前账户信息
        /// </summary>
        public Result<accountInfo> getAccountInfo(AuthHeader header)
        {
            // The body is built from the header alone, with no request data, and the reply is read
            // as accountInfo.
            return WebApiClient.HuichuanApi.PostWithRetry<accountInfo, getAccountInfoRequest>(header, BuildUrl("/api/account/v1/getAccountInfo", ""), new PostData<getAccountInfoRequest>(header), 3, false, true, 0);
        }
        /// <summary>
        /// 修改账户预算
        /// </summary>
        public Result<accountInfo> updateBudget(AuthHeader header, double budget, bool? force = true)
        {
            // A budget of -1 means "no value" and becomes a null budget; any other number goes as
            // its text, e.g. 150.5 becomes "150.5" under a culture that uses a dot as the decimal
            // mark.
            var accountInfoType = new AccountInfoType
            {
                budget = budget == -1 ? null : budget.ToString()
            };
            // Only budget is set on the nested AccountInfoType, so every other account field is
            // left null. The reply is read as accountInfo, the same shape that getAccountInfo
            // returns.
            return WebApiClient.HuichuanApi.PostWithRetry<accountInfo, accountUpdateBudgetInfo>(header, BuildUrl("/api/account/v1/updateBudget", ""), new PostData<accountUpdateBudgetInfo>(header, new accountUpdateBudgetInfo { accountInfoType = accountInfoType, force = force }), 3, false, true, 0);
        }
        /// <summary>
        /// 根据账户Id获取子账户Id（服务商下的子账户）
        /// </summary>
        public Result<childrenAccountInfo> getChildrenAccountByAccountId(AuthHeader header)
        {
            // Reuses getAccountInfoRequest with an empty body, so the account is identified by the
            // header alone.
            return WebApiClient.HuichuanApi.PostWithRetry<childrenAccountInfo, getAccountInfoRequest>(header, BuildUrl("/api/account/v1/getChildrenAccountByAccountId", ""), new PostData<getAccountInfoRequest>(header), 3, false, true, 0);
        }
        #region 类型
        [Serializable]
        public class getAccountInfoRequest
        {
            /// <summary>
            /// None of the methods shown fills this array.
            /// </summary>
            public string[] requestData { get; set; }
        }

        [Serializable]
        public class accountInfo
        {
            /// <summary>
            /// 账户信息
            /// </summary>
            public AccountInfoType accountInfoType { get; set; }
        }
        /// <summary>
        /// Body of updateBudget. force defaults to true there, but a caller may pass null.
        /// </summary>
        [Serializable]
        public class accountUpdateBudgetInfo
        {
            /// <summary>
            /// 账户信息
            /// </summary>
            public AccountInfoType accountInfoType { get; set; }

            /// <summary>
            /// 是否强制下线
            /// </summary>
            public bool? force { get; set; }
        }
        /// <summary>
        /// Serves both as the account data read back from the API and as the partial payload sent
        /// by updateBudget, which is why every field can be null.
        /// </summary>
        public class AccountInfoType
        {
            /// <summary>
            /// 账户ID
            /// </summary>
            public long? accountId { get; set; }

            /// <summary>
            /// 用户ID
            /// </summary>
            public long? userId { get; set; }

            /// <summary>
            /// 账户名称
            /// </summary>
            public string userName { get; set; }

            /// <summary>
            /// 余额
            /// </summary>
            public double? balance { get; set; }

            /// <summary>
            /// 公司名称
            /// </summary>
            public string companyName { get; set; }

            /// <summary>
            /// 注册名称（站点名称）
            /// </summary>
            public string siteName { get; set; }

            /// <summary>
            /// 所属行业
            /// </summary>
            public string industry1 { get; set; }

            /// <summary>
            /// 所属二级行业
            /// </summary>
            public string industry2 { get; set; }

            /// <summary>
            /// 三级行业
            /// </summary>
            public string industry3 { get; set; }

            /// <summary>
            /// 结算方式1：后付费 2：预付费 3：混合
            /// </summary>
            public int? financeState { get; set; }

            /// <summary>
            /// 账户审核状态
            /// 0：待提交 1：待审核 2： 审核失败 3：审核通过 4：资质过期
            /// </summary>
            public int? auditState { get; set; }

            /// <summary>
            /// 账户每日预算
            /// </summary>
            public string budget { get; set; }
        }

        /// <summary>
        /// Reply of getChildrenAccountByAccountId, with one entry for each child account.
        /// </summary>
        [Serializable]
        /// <summary>
        /// 子账户集合
        /// </summary>
        public class childrenAccountInfo
        {
            /// <summary>
            /// 集合
            /// </summary>
            public ChildrenAccount[] childrenAccounts { get; set; }
        }
        /// <summary>
        /// One child account. Id is a plain long, unlike the nullable ids of AccountInfoType.
        /// </summary>
        public class ChildrenAccount
        {
            /// <summary>
            /// 子账户Id
            /// </summary>
            public long Id { get; set; }    

            /// <summary>
            /// 子账户名称
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// 公司名称
            /// </summary>
            public string companyName { get; set; }

            /// <summary>
            /// 站点名称
            /// </summary>
            public string siteName { get; set; }

            /// <summary>
            /// 站点Url
            /// </summary>
            public string siteUrl { get; set; }
        }
        #endregion
    }
}
