/*
 * Builds and sends account requests to a remote JSON service. getAccountInfo turns the requested
 * Field values into name strings, puts them in a getAccountInfoRequest and posts it.
 * updateAccountInfo wraps an AccountInfoType built by the caller in an updateAccountInfoRequest
 * and posts that. Both methods wrap their body in PostData together with the AuthHeader, resolve a
 * relative endpoint path through BuildUrl, and pass the payload to HttpPoster.PostWithRetry, which
 * returns a Result typed as AccountInfoType. The nested request and data classes have no logic
 * beyond property accessors over private fields.
 */
namespace QuaveNor.Baidu.Api
{
    using System;
    using Transport;

    public class AccountService : serviceBaisc
    {
        [System.Serializable]
        public class getAccountInfoRequest
        {
            /// <summary>
            /// Holds the names of the fields to return. Each entry is a Field member name, which
            /// matches the AccountInfoType property of the same name.
            /// </summary>
            private string[] _accountFields;
            public string[] accountFields { get => _accountFields; set => _accountFields = value; }
        }

        [System.Serializable]
        public class updateAccountInfoRequest
        {
            /// <summary>
            /// The account values to write. updateAccountInfo sets this to the caller's instance
            /// without copying it.
            /// </summary>
            private AccountInfoType _accountInfo;
            public AccountInfoType accountInfo { get => _accountInfo; set => _accountInfo = value; }
        }

        [System.Serializable]
        public class AccountInfoType
        {
            private long _userId;
            /// <summary>
            /// The nullable numbers and flags let a missing value stay null instead of reading as
            /// zero or false. userId above is a plain long, so it reads 0 when unset.
            /// </summary>
            private Nullable<double> _balance;
            private Nullable<double> _pcBalance;
            private Nullable<double> _mobileBalance;
            private Nullable<double> _cost;
            private Nullable<double> _payment;
            private Nullable<int> _budgetType;
            private Nullable<double> _budget;
            private int[] _regionTarget;
            private string[] _excludeIp;
            private string[] _openDomains;
            private string _regDomain;
            private OfflineTimeType[] _budgetOfflineTime;
            private double[] _weeklyBudget;
            private Nullable<int> _userStat;
            private Nullable<bool> _isDynamicCreative;
            private Nullable<bool> _isDynamicTagSublink;
            private Nullable<bool> _isDynamicTitle;
            private Nullable<bool> _isDynamicHotRedirect;
            private string _dynamicCreativeParam;
            private Nullable<int> _userLevel;
            public long userId { get => _userId; set => _userId = value; }
            public Nullable<double> balance { get => _balance; set => _balance = value; }
            public Nullable<double> pcBalance { get => _pcBalance; set => _pcBalance = value; }
            public Nullable<double> mobileBalance { get => _mobileBalance; set => _mobileBalance = value; }
            public Nullable<double> cost { get => _cost; set => _cost = value; }
            public Nullable<double> payment { get => _payment; set => _payment = value; }
            public Nullable<int> budgetType { get => _budgetType; set => _budgetType = value; }
            public Nullable<double> budget { get => _budget; set => _budget = value; }
            public int[] regionTarget { get => _regionTarget; set => _regionTarget = value; }
            public string[] excludeIp { get => _excludeIp; set => _excludeIp = value; }
            public string[] openDomains { get => _openDomains; set => _openDomains = value; }
            public string regDomain { get => _regDomain; set => _regDomain = value; }
            public OfflineTimeType[] budgetOfflineTime { get => _budgetOfflineTime; set => _budgetOfflineTime = value; }
            public double[] weeklyBudget { get => _weeklyBudget; set => _weeklyBudget = value; }
            public Nullable<int> userStat { get => _userStat; set => _userStat = value; }
            public Nullable<bool> isDynamicCreative { get => _isDynamicCreative; set => _isDynamicCreative = value; }
            public Nullable<bool> isDynamicTagSublink { get => _isDynamicTagSublink; set => _isDynamicTagSublink = value; }
            public Nullable<bool> isDynamicTitle { get => _isDynamicTitle; set => _isDynamicTitle = value; }
            public Nullable<bool> isDynamicHotRedirect { get => _isDynamicHotRedirect; set => _isDynamicHotRedirect = value; }
            public string dynamicCreativeParam { get => _dynamicCreativeParam; set => _dynamicCreativeParam = value; }
            public Nullable<int> userLevel { get => _userLevel; set => _userLevel = value; }
        }

        [System.Serializable]
        public class OfflineTimeType
        {
            private int _flag;
            private DateTime _time;
            public int flag { get => _flag; set => _flag = value; }
            public DateTime time { get => _time; set => _time = value; }
        }

        /// <summary>
        /// Each of the 21 member names is spelled exactly like an AccountInfoType property, so a
        /// name sent in accountFields corresponds to the property that receives it.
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

        /// <summary>
        /// 获取账户信息
        /// </summary>
        public Result<AccountInfoType> getAccountInfo(AuthHeader header, params Field[] fields)
        {
            PostData<getAccountInfoRequest> data = new PostData<getAccountInfoRequest>(header);
            // A null array comes from passing null explicitly, and an empty one from calling with
            // no fields; both mean every field. For example, getAccountInfo(h) sends all 21 names,
            // while getAccountInfo(h, Field.balance, Field.cost) sends only "balance" and "cost".
            if (fields == null || fields.Length == 0)
            {
                // System.Enum.GetNames returns the member names in declaration order, so adding a member
                // to Field adds it to every full fetch.
                data.body.accountFields = System.Enum.GetNames(typeof(Field));
            }
            else
            {
                var names = new string[fields.Length];
                for (int i = 0; i < fields.Length; i++)
                {
                    // Enum ToString yields the member name, but a value cast from an undefined
                    // number yields its digits instead. Duplicate fields are passed on as given.
                    names[i] = fields[i].ToString();
                }
                data.body.accountFields = names;
            }
            // The final argument 3 is passed to PostWithRetry unchanged, and both methods use the
            // same value.
            return HttpPoster.PostWithRetry<AccountInfoType>(BuildUrl(@"/json/sms/service/NoahAccountService/getAccountInfo", @""), data.Data(), 3);
        }

        /// <summary>
        /// 更新账户信息
        /// </summary>
        public Result<AccountInfoType> updateAccountInfo(AuthHeader header, AccountInfoType accountType)
        {
            PostData<updateAccountInfoRequest> data = new PostData<updateAccountInfoRequest>(header);
            // Nothing in accountType is checked or copied here, so whatever the caller set goes
            // into the body as it is.
            data.body.accountInfo = accountType;
            return HttpPoster.PostWithRetry<AccountInfoType>(BuildUrl(@"/json/sms/service/NoahAccountService/updateAccountInfo", @""), data.Data(), 3);
        }
    }
}
