// AdapterAccount (Sogou): written from its callers in Sogou/Account.cs (new AdapterAccount(
// accountInfoType) { AccountName = ... }.ToModel(), AdapterAccount.ToApiType(editinfo)), in the form of
// the other platforms' account adapters. Region codes go through RegionManager as theirs do.
using QuaveNor.Model;
using AccountInfoType = QuaveNor.Sogou.Api.AccountService.AccountInfoType;

namespace QuaveNor.Sogou
{
    /// <summary>
    /// 账户信息器: one Sogou account record read as the common AccountInfo model.
    /// </summary>
    public class AdapterAccount
    {
        private readonly AccountInfoType Value;

        public AdapterAccount(AccountInfoType value)
        {
            Value = value;
        }

        /// <summary>
        /// 账户名称: the record carries none, so the caller sets it from its credentials.
        /// </summary>
        public string AccountName { get; set; }

        public AccountInfo ToModel()
        {
            if (Value == null) return null;
            return new AccountInfo()
            {
                AccountId = Value.accountid,
                AccountName = AccountName,
                AccountLevel = Value.accountLevel,
                Balance = Value.balance,
                Cost = Value.totalCost,
                Payment = Value.totalPay,
                Budget = Value.budget,
                BudgetType = Value.type,
                RegionTarget = Value.regions == null ? null : RegionManager.ToCodeArray(EPlatform.Sogou, Value.regions),
                ExcludeIp = Value.excludeIps,
                OpenDomains = Value.domains,
                Status = string.IsNullOrEmpty(Value.status) ? default(int?) : Prilarix.Common.MyConvert.ToInt(Value.status)
            };
        }

        /// <summary>
        /// The update body: only the members an account edit carries.
        /// </summary>
        internal static AccountInfoType ToApiType(AccountEdit info)
        {
            return new AccountInfoType()
            {
                accountid = info.AccountId,
                budget = info.Budget,
                type = info.BudgetType,
                regions = info.RegionTarget == null ? null : RegionManager.GetCodeArray(EPlatform.Sogou, info.RegionTarget),
                excludeIps = info.ExcludeIp
            };
        }
    }
}
