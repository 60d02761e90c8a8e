/*
 * Wraps a QH360 account-info response so it can be read through the shared account-info interface
 * and copied into the common account model. It also turns edit models and manager lists into the
 * service's request and item shapes. Most properties read straight from the wrapped response.
 * Domain lists are split on commas by BasicAdapter.SplitUrl, and the raw status is mapped to a
 * shared code. Properties the response has no field for return null, and ExcludeIp is the only
 * settable one. The static helpers return null when the edit carries nothing to send.
 */
using System;
using Prilarix.Common;
using JC = QuaveNor.QH360.Api.AccountService;

namespace QuaveNor.QH360
{
    /// <summary>
    /// Value comes from the base adapter and is the response passed to the constructor, so every
    /// getter reads that same response.
    /// </summary>
    public class AdapterAcount : BasicAdapterQH360<JC.GetInfoResponse>, Interface.IAccountInfo
    {
        public AdapterAcount(JC.GetInfoResponse value) : base(value) { }

        public int? PlatId
        {
            // This is fixed to the QH360 platform whatever the response holds.
            get => (int)EPlatform.QH360;
        }
        public long? AccountId
        {
            get => Value.uid;
        }
        public string AccountName
        {
            get => Value.userName;
        }
        public string Email
        {
            get => Value.email;
        }
        public string Category
        {
            get => Value.category;
        }
        public string[] OpenDomains
        {
            // A null or empty allowDomain gives an empty array, not null, and "a.com,,b.com" gives
            // two entries because empty pieces are dropped.
            get => BasicAdapter.SplitUrl(Value.allowDomain);
        }
        public string CompanyName
        {
            get => Value.companyName;
        }
        public string Industry1
        {
            get => Value.industry1;
        }
        public string Industry2
        {
            get => Value.industry2;
        }
        public double? Balance
        {
            get => Value.balance;
        }
        public double? Budget
        {
            get => Value.budget;
        }
        public double? MvBudget
        {
            get => Value.mvBudget;
        }
        public double? AppBudget
        {
            get => Value.appBudget;
        }
        public string Resources
        {
            get => Value.resources;
        }
        public string[] AllowMobileDomain
        {
            get => BasicAdapter.SplitUrl(Value.allowMobileDomain);
        }
        public string StarLevel
        {
            get => Value.starLevel;
        }
        public int? Status
        {
            // The raw status is translated as an account on the PC device for every account,
            // whatever device the account actually serves.
            get => MyStatus.StatusManager.ToCode(EPlatform.QH360, EMaterialType.Account, Value.status, EDevice.PC);
        }
        /// <summary>
        /// This is never filled from the response, so it stays null until a caller sets it, and
        /// ToModel copies whatever was assigned.
        /// </summary>
        string[] exip;
        public string[] ExcludeIp { get => exip; set => exip = value; }
        /// <summary>
        /// These members only satisfy the interface and always return null, and none of them is
        /// copied by ToModel.
        /// </summary>
        public int? AccountLevel => null;
        public string Agency => null;
        public int? AllowDevice => null;
        public Model.OfflineTimeType[] BudgetOfflineTime => null;
        public int? BudgetType => null;
        public double? Cost => null;
        public string DynamicCreativeParam => null;
        public bool? IsDynamicCreative => null;
        public bool? IsDynamicHotRedirect => null;
        public bool? IsDynamicTagSublink => null;
        public bool? IsDynamicTitle => null;
        public int? IsMedical => null;
        public double? MobileBalance => null;
        /// <summary>
        /// This returns the default OptType value rather than null, since the type is used without
        /// a nullable wrapper here.
        /// </summary>
        public Model.OptType Opt => default(Model.OptType);
        public double? Payment => null;
        public double? PcBalance => null;
        public string PlatType => null;
        public string RegDomain => null;
        public int[] RegionTarget => null;
        public int? Type => null;
        public int? UserLevel => null;
        public double[] WeeklyBudget => null;

        /// <summary>
        /// The model is built from the getters above, so the domain arrays are split afresh on each
        /// call and Status is looked up again. Model fields with no matching line keep their
        /// defaults.
        /// </summary>
        public Model.AccountInfo ToModel()
        {
            return new Model.AccountInfo()
            {
                PlatId = PlatId,
                AccountId = AccountId,
                AccountName = AccountName,
                Email = Email,
                Category = Category,
                OpenDomains = OpenDomains,
                CompanyName = CompanyName,
                Industry1 = Industry1,
                Industry2 = Industry2,
                Balance = Balance,
                Budget = Budget,
                MvBudget = MvBudget,
                AppBudget = AppBudget,
                Resources = Resources,
                AllowMobileDomain = AllowMobileDomain,
                StarLevel = StarLevel,
                Status = Status,
                ExcludeIp = ExcludeIp
            };
        }

        /// <summary>
        /// Null means no exclusion change, and the caller receives no request. An empty array still
        /// builds a request that sends an empty list.
        /// </summary>
        internal static JC.UpdateExcludeIpRequest ToUpdateExcludeIpRequest(Model.AccountEdit value)
        {
            if (value.ExcludeIp == null)
                return null;
            return new JC.UpdateExcludeIpRequest() { excludeIpList = value.ExcludeIp };
        }

        /// <summary>
        /// Only a missing budget is skipped, so a budget of 0 still produces an update request.
        /// </summary>
        internal static JC.UpdateBudgetRequest ToUpdateBudgetRequest(Model.AccountEdit value)
        {
            if (!value.Budget.HasValue)
                return null;
            return new JC.UpdateBudgetRequest() { budget = value.Budget.Value };
        }

        /// <summary>
        /// A null list gives an empty array rather than null. Otherwise each manager item maps
        /// position for position to a customer item, carrying its token, uid and user name.
        /// </summary>
        internal static Model.CustomerItem[] ToItems(JC.ManagerItem[] efficients)
        { 
            if(efficients == null)
                return new Model.CustomerItem[0];
            var rt = new Model.CustomerItem[efficients.Length];
            for (int i = 0; i < efficients.Length; i++)
                rt[i] = new Model.CustomerItem()
                {
                    accessToken = efficients[i].accessToken,
                    uid = efficients[i].uid,
                    userName = efficients[i].userName
                };
            return rt;
        }
    }
}
