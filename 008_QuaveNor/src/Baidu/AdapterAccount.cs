/*
 * Adapts a Baidu account record to the shared account interface and model; the base adapter holds
 * the record as Value. Most getters read one field of Value directly. A few getters combine or
 * convert fields. Members the Baidu record does not supply return null or a default. ToModel
 * copies the getter values into an AccountInfo. ToPlatData works the other way, building a Baidu
 * record from an AccountEdit.
 */
using System;

using AccountInfoType = QuaveNor.Baidu.Api.AccountService.AccountInfoType;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// 账户信息器
    /// </summary>
    public class AdapterAccount
        : BasicAdapterBaidu<AccountInfoType>
        , Interface.IAccountInfo
        , global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.AccountInfo>

    {
        /// <summary>
        /// The wrapped record goes to the base class, which exposes it as Value. The getters below
        /// read Value on every call rather than storing their own copies of the fields.
        /// </summary>
        public AdapterAccount(AccountInfoType value) : base(value) { }

        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName { get; set; }
        /// <summary>
        /// 平台账户Id
        /// </summary>
        public int? PlatId
        {
            // This is always 0 for this adapter, whatever the record holds.
            get { return 0; }
        }
        /// <summary>
        /// 账户Id
        /// </summary>
        public long? AccountId
        {
            get { return Value.userId; }
        }
        /// <summary>
        /// 账户余额(含PC、移动平分账户)
        /// </summary>
        public double? Balance
        {
            // Each missing part counts as zero, so the sum is never null. For example, balance
            // null, pcBalance 120.5 and mobileBalance 30 give 150.5.
            get { return Value.balance.GetValueOrDefault() + Value.pcBalance.GetValueOrDefault() + Value.mobileBalance.GetValueOrDefault(); }
        }
        /// <summary>
        /// 总消费
        /// </summary>
        public double? Cost
        {
            get { return Value.cost; }
        }

        /// <summary>
        /// 移动端账户余额
        /// </summary>
        public double? MobileBalance
        {
            get { return Value.mobileBalance; }
        }
        /// <summary>
        /// 是否开启动态创意
        /// </summary>
        public bool? IsDynamicCreative
        {
            get { return Value.isDynamicCreative; }
        }

        /// <summary>
        /// 开启自动跳转
        /// </summary>
        public bool? IsDynamicHotRedirect
        {
            get { return Value.isDynamicHotRedirect; }
        }
        /// <summary>
        /// 开启双链
        /// </summary>
        public bool? IsDynamicTagSublink
        {
            get { return Value.isDynamicTagSublink; }
        }
        /// <summary>
        /// 开启动态标题
        /// </summary>
        public bool? IsDynamicTitle
        {
            get { return Value.isDynamicTitle; }
        }
        /// <summary>
        /// 排除地域ip定向
        /// </summary>
        public string[] ExcludeIp
        {
            get { return Value.excludeIp; }
        }
        /// <summary>
        /// 动态创意参数
        /// </summary>
        public string DynamicCreativeParam
        {
            get { return Value.dynamicCreativeParam; }
        }
        /// <summary>
        /// 预算类型
        /// </summary>
        public int? BudgetType
        {
            get { return Value.budgetType; }
        }

        /// <summary>
        /// 预算
        /// </summary>
        public double? Budget
        {
            get { return Value.budget; }
        }

        /// <summary>
        /// 预算下线时间
        /// </summary>
        public QuaveNor.Model.OfflineTimeType[] BudgetOfflineTime
        {
            get { return ToOfflineTimeType(Value.budgetOfflineTime); }
        }
        /// <summary>
        /// 开启智能跳转域名
        /// </summary>
        public string[] OpenDomains
        {
            get { return Value.openDomains; }
        }
        /// <summary>
        /// 充值金额
        /// </summary>
        public double? Payment
        {
            get { return Value.payment; }
        }
        /// <summary>
        /// PC端余额
        /// </summary>
        public double? PcBalance
        {
            get { return Value.pcBalance; }
        }
        /// <summary>
        /// 注册网址
        /// </summary>
        public string RegDomain
        {
            get { return Value.regDomain; }
        }
        /// <summary>
        /// 地域定向
        /// </summary>
        public int[] RegionTarget
        {
            get { return ToRegionTarget(Value.regionTarget); }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public int? Status
        {
            // The raw userStat is translated into a shared status code for the Baidu platform and
            // the account material type, always with the PC device, whatever device the account
            // uses.
            get { return QuaveNor.MyStatus.StatusManager.ToCode(Prilarix.Common.EPlatform.Baidu, QuaveNor.EMaterialType.Account, Value.userStat, QuaveNor.EDevice.PC); }
        }

        /// <summary>
        /// 用户等级
        /// </summary>
        public int? UserLevel
        {
            get { return Value.userLevel; }
        }
        /// <summary>
        /// 时段预算
        /// </summary>
        public double[] WeeklyBudget
        {
            get { return Value.weeklyBudget; }
        }

        /// <summary>
        /// The members from here through Type have no counterpart in the Baidu record. Each one
        /// always returns null, except Opt, which returns the default OptType.
        /// </summary>
        public int? AccountLevel => null;

        public string Agency => null;

        public int? AllowDevice => null;

        public string[] AllowMobileDomain => null;

        public double? AppBudget => null;

        public string Category => null;

        public string CompanyName => null;

        public string Email => null;

        public string Industry1 => null;

        public string Industry2 => null;

        public int? IsMedical => null;

        public double? MvBudget => null;

        public Model.OptType Opt => default(Model.OptType);

        public string PlatType => null;

        public string Resources => null;

        public string StarLevel => null;

        public int? Type => null;

        /// <summary>
        /// Copies the current getter values into a new AccountInfo. AccountName is the only copied
        /// value not derived from Value; it is whatever was last assigned to the property, and null
        /// if nothing was. The members that always return null are not assigned on the model.
        /// </summary>
        public QuaveNor.Model.AccountInfo ToModel()
        {
            return new QuaveNor.Model.AccountInfo()
            {
                PlatId = PlatId,
                AccountId=AccountId,
                Balance = Balance,
                PcBalance = PcBalance,
                MobileBalance = MobileBalance,
                Cost = Cost,
                Payment = Payment,
                Budget = Budget,
                BudgetType = BudgetType,
                RegionTarget = RegionTarget,
                ExcludeIp=ExcludeIp,
                OpenDomains=OpenDomains,
                RegDomain=RegDomain,
                BudgetOfflineTime=BudgetOfflineTime,
                WeeklyBudget=WeeklyBudget,
                Status=Status,
                IsDynamicCreative=IsDynamicCreative,
                IsDynamicTagSublink=IsDynamicTagSublink,
                IsDynamicTitle=IsDynamicTitle,
                IsDynamicHotRedirect=IsDynamicHotRedirect,
                DynamicCreativeParam= DynamicCreativeParam,
                UserLevel = UserLevel,
                AccountName=AccountName
			};
        }

        /// <summary>
        /// Fields not assigned below keep the defaults of a new AccountInfoType, so cost, balances
        /// and status are never filled from an edit.
        /// </summary>
        internal static AccountInfoType ToPlatData(QuaveNor.Model.AccountEdit auInfo)
        {
            // A missing AccountId becomes userId 0. budgetType follows Budget: no budget leaves it
            // null, a budget of 0 gives 0, and any other value gives 1. For example, Budget 300
            // yields budgetType 1 with budget 300. RegionTarget passes through GetRegionTarget
            // instead of being copied as it is.
            AccountInfoType au = new AccountInfoType()
            {
                userId = auInfo.AccountId.GetValueOrDefault(),
                budgetType = auInfo.Budget == null ? default(int?) : (auInfo.Budget == 0 ? 0 : 1),
                budget = auInfo.Budget,
                regionTarget = GetRegionTarget(auInfo.RegionTarget),
                excludeIp = auInfo.ExcludeIp,
                isDynamicCreative = auInfo.IsDynamicCreative,
                isDynamicTagSublink = auInfo.IsDynamicTagSublink,
                isDynamicTitle = auInfo.IsDynamicTitle,
                isDynamicHotRedirect = auInfo.IsDynamicHotRedirect,
                dynamicCreativeParam = auInfo.DynamicCreativeParam
            };
            return au;
        }
    }
}
