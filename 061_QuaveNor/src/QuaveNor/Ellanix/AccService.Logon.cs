/*
 * Declares the serializable request and response classes nested in AccService, each a set of
 * private fields behind public get/set properties with no checks or logic. Requests either name
 * one account (AccInfo.accid), a list of accounts (AccInfos.accids), or a user and account pair to
 * delete (DelLogon); the empty per-platform subclasses reuse those shapes unchanged. Responses
 * carry account balances, costs, budgets, a status and an update time. The two "Full" request
 * classes derive from a response class, so a full request carries every response field plus its
 * own. Because the classes are marked [Serializable], runtime serialization works on the private
 * fields, so renaming a field changes the serialized form even when the property names stay the
 * same.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Xml.Serialization;
using System.Data.OleDb;
using log4net;
using Prilarix;




namespace QuaveNor.Ellanix
{
    public partial class AccService : ServiceBase
    {
        public partial class SetHuichuanLogonRequest
        {
            /// <summary>
            /// pwd adds no storage of its own: it reads and writes the same password member, so a
            /// value set through either name is seen through both.
            /// </summary>
            public String pwd { get { return password; } set { password = value; } }
        }

        /// <summary>
        /// Carries the pair of ids a logon deletion needs; both are longs and default to 0 when a
        /// caller leaves one unset, and nothing here rejects 0 or negative ids.
        /// </summary>
        [Serializable]
        public class DelLogon
        {
            private long _userid;
            /// <summary>
            /// Stored as logonAccountId but exposed as accid, the same public name AccInfo uses, so
            /// callers see one name for the account id across request types.
            /// </summary>
            private long logonAccountId;

            public long userid { get { return _userid; } set { _userid = value; } }
            public long accid { get { return logonAccountId; } set { logonAccountId = value; } }
        }

        /// <summary>
        /// Adds no members, so an instance holds exactly the userid and accid of DelLogon; only the
        /// type name differs, as with the three sibling subclasses below.
        /// </summary>
        [Serializable]
        public class DelLogonBaidu : DelLogon { }

        [Serializable]
        public class DelLogonDianjing : DelLogon { }

        [Serializable]
        public class DelLogonSogou : DelLogon { }

        [Serializable]
        public class DelLogonVelsalix : DelLogon { }

        [Serializable]
        public class AccInfo
        {
            private long accountId;
            public long accid { get { return accountId; } set { accountId = value; } }
        }

        [Serializable]
        public class AccInfos
        {
            /// <summary>
            /// Starts as null rather than an empty list, so code that reads accids must handle null
            /// unless the caller assigned a list; duplicate ids are kept as given.
            /// </summary>
            private List<long> accountIds;
            public List<long> accids { get { return accountIds; } set { accountIds = value; } }
        }

        [Serializable]
        public class AccInnerBaiduRequest
        {
            private int requestCount;
            /// <summary>
            /// No range check: an unset count is 0, and negative values pass through unchanged.
            /// </summary>
            public int count { get { return requestCount; } set { requestCount = value; } }
        }

        [Serializable]
        public class AccInnerBaiduResponse
        {
            private long baiduAccountId;
            private String baiduAccountName;
            private String baiduAccountPlatform;
            private String baiduAccountPassword;


            public long AccountId { get { return baiduAccountId; } set { baiduAccountId = value; } }
            public String AccountName { get { return baiduAccountName; } set { baiduAccountName = value; } }
            public String AccountPlatform { get { return baiduAccountPlatform; } set { baiduAccountPlatform = value; } }
            public String AccountPassword { get { return baiduAccountPassword; } set { baiduAccountPassword = value; } }
        }

        [Serializable]
        public class GetInfoBaiduRequest : AccInfo { }

        [Serializable]
        public class GetInfosBaiduRequest : AccInfos { }

        [Serializable]
        public class GetInfoDianjingRequest : AccInfo { }

        [Serializable]
        public class GetInfosDianjingRequest : AccInfos { }

        /// <summary>
        /// Unset numeric fields stay 0, strings stay null, and UpdateTime2 stays DateTime.MinValue,
        /// so a consumer cannot tell an unset value from a real zero by the value alone.
        /// </summary>
        [Serializable]
        public class AccInfoDJResponse
        {
            private long djUserId;
            private string djUserName;
            private string djCampaignName;
            private int djStatus;
            private string djErrorMessage;
            private double djBalance;
            private double djBudgetUsed;
            private double djMaxBudget;
            private DateTime djUpdateTime;
            public long uid { get { return djUserId; } set { djUserId = value; } }
            public string UserName { get { return djUserName; } set { djUserName = value; } }
            public string CampaignName { get { return djCampaignName; } set { djCampaignName = value; } }
            public int Status { get { return djStatus; } set { djStatus = value; } }
            public string ErrorMessage { get { return djErrorMessage; } set { djErrorMessage = value; } }
            public double Balance { get { return djBalance; } set { djBalance = value; } }
            public double BudgetUsed { get { return djBudgetUsed; } set { djBudgetUsed = value; } }
            public double MaxBudget { get { return djMaxBudget; } set { djMaxBudget = value; } }
            public DateTime UpdateTime2 { get { return djUpdateTime; } set { djUpdateTime = value; } }
        }

        /// <summary>
        /// Inherits all nine AccInfoDJResponse properties and adds nine ad-level ones, so one
        /// object carries eighteen values; code that builds it from a response must copy the
        /// inherited part itself, as no constructor does it.
        /// </summary>
        [Serializable]
        public class AccInfoDJFullRequest : AccInfoDJResponse
        {
            private string keyword;
            private int adGroupId;
            private string adTitle;
            private string adDescription;
            private string city;
            private string tag1;
            private string tag2;
            private string referrer;
            private int impressionCount;

            public string Keyword { get { return keyword; } set { keyword = value; } }
            public int AdGroupId { get { return adGroupId; } set { adGroupId = value; } }
            public string AdTitle { get { return adTitle; } set { adTitle = value; } }
            public string AdDescription { get { return adDescription; } set { adDescription = value; } }
            public string City { get { return city; } set { city = value; } }
            public string Tag1 { get { return tag1; } set { tag1 = value; } }
            public string Tag2 { get { return tag2; } set { tag2 = value; } }
            public string Referrer { get { return referrer; } set { referrer = value; } }
            public int ImpressionCount { get { return impressionCount; } set { impressionCount = value; } }
        }

        /// <summary>
        /// Holds the same numeric data as AccInfoSGResponse except AccountName, but the two classes
        /// share no base and their property names differ (TotalCost3 vs TotalCost2, Type4 vs Type2,
        /// UpdateTime6 vs UpdateTime3), so copying between them has to map each property by hand.
        /// </summary>
        [Serializable]
        public class MUserCacheSogou
        {
            private long cachedAccountId;
            private double cachedBalance;
            
            private double cachedTotalCost;
            private double cachedTotalPayment;
            private double cachedBudgetUsed;
            private int cachedType;
            private DateTime cachedUpdateTime;
            public long AccountId { get { return cachedAccountId; } set { cachedAccountId = value; } }
            public double Balance { get { return cachedBalance; } set { cachedBalance = value; } }
            public double TotalCost3 { get { return cachedTotalCost; } set { cachedTotalCost = value; } }
            public double TotalPayment { get { return cachedTotalPayment; } set { cachedTotalPayment = value; } }
            public double BudgetUsed { get { return cachedBudgetUsed; } set { cachedBudgetUsed = value; } }
            public int Type4 { get { return cachedType; } set { cachedType = value; } }
            public DateTime UpdateTime6 { get { return cachedUpdateTime; } set { cachedUpdateTime = value; } }
        }

        [Serializable]
        public class GetInfoSogouRequest : AccInfo { }

        [Serializable]
        public class GetInfosSogouRequest : AccInfos { }

        /// <summary>
        /// Balance, TotalCost2, TotalPayment and BudgetUsed are doubles, so sums of them can carry
        /// binary rounding error; an unset UpdateTime3 reads as DateTime.MinValue.
        /// </summary>
        [Serializable]
        public class AccInfoSGResponse
        {
            private long sgAccountId;
            private string sgAccountName;
            private double sgBalance;
            private double sgTotalCost;
            private double sgTotalPayment;
            private double sgBudgetUsed;
            private int sgType;
            private DateTime sgUpdateTime;
            public long AccountId { get { return sgAccountId; } set { sgAccountId = value; } }
            public string AccountName { get { return sgAccountName; } set { sgAccountName = value; } }
            public double Balance { get { return sgBalance; } set { sgBalance = value; } }
            public double TotalCost2 { get { return sgTotalCost; } set { sgTotalCost = value; } }
            public double TotalPayment { get { return sgTotalPayment; } set { sgTotalPayment = value; } }
            public double BudgetUsed { get { return sgBudgetUsed; } set { sgBudgetUsed = value; } }
            public int Type2 { get { return sgType; } set { sgType = value; } }
            public DateTime UpdateTime3 { get { return sgUpdateTime; } set { sgUpdateTime = value; } }
        }

        [Serializable]
        public partial class AccInfoSGFullRequest : AccInfoSGResponse
        {
            /// <summary>
            /// These four string fields start as null and, like the inherited ones, are part of the
            /// runtime-serialized state of an AccInfoSGFullRequest.
            /// </summary>
            private string reference;
            private string endpointList;
            private string description;
            private string option;
        }
    }
}
