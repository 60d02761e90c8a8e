/*
 * Defines the shapes of the account-info response and a static call that sends a caller's name and
 * password to the "account/getaccountinfo" endpoint. GetAccountInfo.Post wraps the credentials in
 * an AuthSogou and returns a Result<Data>. That Data holds one AccountInfoType, which in turn
 * nests BudgetOfflineTimeType entries. Most numeric fields are nullable, so readers must handle a
 * missing value, as the login control does with GetValueOrDefault.
 */
using System;

namespace Prilarix.Login.V3.Sogou.Api
{
    /// <summary>
    /// Acts only as an outer scope for the nested types, which the login control imports with a
    /// using static directive.
    /// </summary>
    public class Account
    {
        [Serializable]
        public class AccountInfoType
        {
            /// <summary>
            /// 帐户ID
            /// </summary>
            public long? accountid { get; set; }
            /// <summary>
            /// 推广状态
            /// </summary>
            public string status { get; set; }
            /// <summary>
            /// 余额
            /// </summary>
            public double? balance { get; set; }
            /// <summary>
            /// 总消费
            /// </summary>
            public double? totalCost { get; set; }
            /// <summary>
            /// 总划款
            /// </summary>
            public double? totalPay { get; set; }
            /// <summary>
            /// 预算
            /// </summary>
            public double? budget { get; set; }
            /// <summary>
            /// 计划类型
            /// </summary>
            public int? type { get; set; }
            /// <summary>
            /// 地域
            /// </summary>
            public int[] regions { get; set; }
            /// <summary>
            /// IP黑名单
            /// </summary>
            public string[] excludeIps { get; set; }
            /// <summary>
            /// 域名白名单
            /// </summary>
            public string[] domains { get; set; }
            /// <summary>
            /// 预算支出排期
            /// </summary>
            public BudgetOfflineTimeType[] budgetOfflineTime { get; set; }
            /// <summary>
            /// 账户级别
            /// </summary>
            public int? accountLevel { get; set; }
        }

        [Serializable]
        public class BudgetOfflineTimeType
        {
            public int flag { get; set; }
            /// <summary>
            /// 预算排期生效时间
            /// </summary>
            public DateTime time { get; set; }
        }

        /// <summary>
        /// 查询账户信息
        /// </summary>
        public class GetAccountInfo
        {
            /// <summary>
            /// Builds the credentials from the two arguments and posts an empty object as the
            /// parameter, so the request carries nothing beyond the credentials and the path.
            /// </summary>
            public static Result<Data> Post(string userName, string userPwd)
            {
                var auth = new AuthSogou
                {
                    UserName = userName,
                    Password = userPwd
                };
                var parameter = new object();
                return ApiRequest.PostRequest<Data>(auth, "account/getaccountinfo", parameter);
            }

            [Serializable]
            public class Data
            {
                /// <summary>
                /// This is the only payload field, and the login control treats a null here as a
                /// failed login.
                /// </summary>
                public AccountInfoType accountInfoType { get; set; }
            }
        }
    }
}
