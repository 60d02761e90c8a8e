// AdapterAccount (Velsalix): written from its callers in Velsalix/Account.cs (new AdapterAccount(
// accountInfoType).ToModel(), AdapterAccount.edit(editinfo), AdapterAccount.getCustomerList(children,
// token)), in the form of the other platforms' account adapters and of AdapterPlan beside it.
using System.Linq;
using QuaveNor.Model;
using AccountInfoType = QuaveNor.Velsalix.Api.AccountService.AccountInfoType;
using ChildrenAccount = QuaveNor.Velsalix.Api.AccountService.ChildrenAccount;

namespace QuaveNor.Velsalix
{
    /// <summary>
    /// 账户信息器: one platform account record read as the common AccountInfo model.
    /// </summary>
    public class AdapterAccount : BasicAdapterVelsalix<AccountInfoType>
    {
        public AdapterAccount(AccountInfoType value) : base(value) { }

        public AccountInfo ToModel()
        {
            return new AccountInfo()
            {
                AccountId = Value.userId,
                AccountName = Value.userName,
                Balance = Value.balance,
                Cost = Value.cost,
                Payment = Value.payment,
                Budget = Value.budget,
                BudgetType = Value.budgetType,
                RegionTarget = ToRegionTarget(Value.regionTarget),
                ExcludeIp = Value.excludeIp,
                OpenDomains = Value.openDomains,
                RegDomain = Value.regDomain,
                WeeklyBudget = Value.weeklyBudget,
                Status = Value.userStat
            };
        }

        /// <summary>
        /// The update body: only the members an account edit carries; a missing AccountId becomes userId 0.
        /// </summary>
        internal static AccountInfoType edit(AccountEdit info)
        {
            return new AccountInfoType()
            {
                userId = info.AccountId.GetValueOrDefault(),
                budgetType = info.BudgetType,
                budget = info.Budget,
                regionTarget = info.RegionTarget == null ? null : GetRegionTarget(info.RegionType, info.RegionTarget),
                excludeIp = info.ExcludeIp
            };
        }

        /// <summary>
        /// The child accounts of an agent token as customer items; each one is reached with that token.
        /// </summary>
        internal static CustomerItem[] getCustomerList(ChildrenAccount[] children, string token)
        {
            return children?.Select(c => new CustomerItem() { uid = c.id, userName = c.name, accessToken = token }).ToArray();
        }
    }
}
