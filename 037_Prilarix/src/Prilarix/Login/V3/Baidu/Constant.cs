/*
 * Defines request and response shapes for two Baidu account queries, plus the static calls that
 * send them. Each Post wraps the user name, password and token in an AuthBaidu. It pairs that with
 * a URL from ApiUrl and a Model listing field names, then hands them to
 * BaiduApiClient.PostAndDeserialize, which returns a Result of the typed response. The field list
 * is every name of a Field enum, so each call asks for all the fields that enum declares. Each
 * response class has one property per enum name.
 */
using System;
using BaiduLogin;

namespace Prilarix.Login.V3.Baidu 
{
    namespace Api
    {
        public class AccountFeed
        {
            public class GetAccountFeed {
                /// <summary>
                /// 获取账户的基本余额、预算、账户状态等信息。
                /// </summary>
                public static Result<AccountFeedType> Post(string userName, string userPwd, string token)
                {
                    // Enum.GetNames yields the seven Field names in declaration order, userId
                    // through validFlows. So this request always asks for every feed field, and a
                    // caller has no way to ask for a subset.
                    return BaiduApiClient.PostAndDeserialize<AccountFeedType>(
                        new AuthBaidu { UserName = userName, Token = token, Password = userPwd },
                        ApiUrl.AccountFeed.Post,
                        new Model()
                        {
                            accountFeedFields = Enum.GetNames(typeof(Field))
                        });
                }

                /// <summary>
                /// Only the accountFeedFields array goes into the request body. The summary below
                /// records the type each requested field comes back as.
                /// </summary>
                [Serializable]
                public class Model
                {
                    /// <summary>
                    /// userId     userId       long
                    ///balance    余额信息        Double
                    ///budget    预算信息        Double
                    ///balancePackage    资金包个数        int
                    ///userStat    账户状态        int
                    ///uaStatus    账户uaStatus状态，0：此账户UA替换功能可用，1：此账户UA替换功能不可见，2：此账户UA替换功能不可用        int
                    ///validFlows        Array of int
                    /// </summary>
                    public string[] accountFeedFields { get; set; }
                }

                /// <summary>
                /// The request carries member names, not numeric values. Renaming a member changes
                /// the field name sent, and a new member needs a matching property in
                /// AccountFeedType.
                /// </summary>
                [Serializable]
                public enum Field
                { 
                    userId,
                    balance,
                    budget,
                    balancePackage,
                    userStat,
                    uaStatus,
                    validFlows
                }
            }

            [Serializable]
            public class AccountFeedType
            { 
                /// <summary>
                /// userId is the only non-nullable scalar, so if it is never set it stays 0. The
                /// nullable fields stay null instead, which keeps a missing balance or budget
                /// distinct from a real zero.
                /// </summary>
                public long userId { get; set; }
                public Double? balance { get; set; }
                public Double? budget { get; set; }
                public int? balancePackage { get; set; }
                public int? userStat { get; set; }
                public int? uaStatus { get; set; }
                /// <summary>
                /// Like the other reference-typed properties, this stays null when nothing sets it,
                /// so callers should check it before iterating.
                /// </summary>
                public int[] validFlows { get; set; }
            }
        }

        /// <summary>
        /// Unlike in AccountFeed, Field sits directly in Account rather than inside GetAccountInfo.
        /// It is the enum whose names GetAccountInfo sends.
        /// </summary>
        public class Account
        {
            [Serializable]
            public class AccountType
            {
                public long userId { get; set; }
                public Double? balance { get; set; }
                public Double? pcBalance { get; set; }
                public Double? mobileBalance { get; set; }
                public Double? cost { get; set; }
                public Double? payment { get; set; }
                /// <summary>
                /// 预算类型	是	
                /// 0代表不限定预算
                ///1代表限定日预算
                ///2每周不同预算
                ///3自定义	
                /// </summary>
                public int? budgetType { get; set; }
                public Double? budget { get; set; }
                public int[] regionTarget { get; set; }
                public string[] excludeIp { get; set; }
                public string[] openDomains { get; set; }
                public string regDomain { get; set; }
                /// <summary>
                /// Each element pairs a day flag with a time, as described on OfflineTimeType.
                /// </summary>
                public OfflineTimeType[] budgetOfflineTime { get; set; }
                public Double[] weeklyBudget { get; set; }
                public int? userStat { get; set; }
                public bool? isDynamicCreative { get; set; }
                public bool? isDynamicTagSublink { get; set; }
                public bool? isDynamicTitle { get; set; }
                public bool? isDynamicHotRedirect { get; set; }
                public string dynamicCreativeParam { get; set; }
                public int? userLevel { get; set; }
            }


            [Serializable]
            public class OfflineTimeType 
            { 
                /// <summary>
                ///下线星期标记：unValid表示有效时间为00:00至24:00
                ///labour表示工作日，双休表示周六日
                 ///[0,1,2,3,4,5,6]表示一周，1标识周一，以此类推
                ///[0,1,2,3,4]为一周中自定义的任意天或几天 
                /// </summary>
                public int flag { get; set; }
                public DateTime time { get; set; }
            }

            public class GetAccountInfo
            {
                public static Result<AccountType> Post(string userName, string userPwd,
                    string token)
                {
                    // All twenty-one Field names are sent, and each matches one AccountType
                    // property by name. An example is budgetOfflineTime, which comes back as the
                    // OfflineTimeType array.
                    return BaiduApiClient.PostAndDeserialize<AccountType>(
                        new AuthBaidu { UserName = userName, Token = token, Password = userPwd },
                        ApiUrl.Account.Post,
                        new Model()
                        {
                            accountFields = Enum.GetNames(typeof(Field))
                        });
                }

                public class Model
                {
                    public string[] accountFields { get; set; }
                }
            }

            /// <summary>
            /// Declaration order here differs from AccountType's property order. The array is sent
            /// in this order, but matching to properties is by name.
            /// </summary>
            public enum Field
            { 
                userId,
                balance,
                pcBalance,
                mobileBalance,
                budget,
                budgetType,
                budgetOfflineTime,
                cost,
                dynamicCreativeParam,
                excludeIp,
                isDynamicCreative,
                isDynamicTagSublink,
                isDynamicTitle,
                isDynamicHotRedirect,
                openDomains,
                payment,
                regDomain,
                regionTarget,
                userStat,
                weeklyBudget,
                userLevel
            }
        }
    }
}
