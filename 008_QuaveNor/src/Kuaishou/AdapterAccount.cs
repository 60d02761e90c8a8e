/*
 * Wraps an account info response so that Account.Info can turn it into an AccountKsInfo. UserId,
 * CompanyName and AccountName read straight through from the wrapped response. AccountId, Balance,
 * Status, Budget and WeeklyBudget are settable, and this class never fills them from the response.
 * ToModel copies every property into a new model.
 */
using QuaveNor.Model;
using System.Runtime.CompilerServices;
using QuaveNor.Kuaishou.API;
namespace QuaveNor.Kuaishou {
    /// <summary>
    /// 快手账户
    /// </summary>
    public class AdapterAccount : BasicAdapterKuaishou<AccountService.getInfoResponse>, global::QuaveNor.Interface.ISDKModel<AccountKsInfo> {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdapterAccount(AccountService.getInfoResponse value) : base(value) {
        }

        /// <summary>
        /// 快手账户ID
        /// </summary>
        public long? UserId => Value.user_id;
        /// <summary>
        /// Set by the caller from the auth, not read from the response.
        /// </summary>
        public long? AccountId { get; set; }
        /// <summary>
        /// 账户余额
        /// </summary>
        public double? Balance { get; set; }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get => Value.corporation_name; }
        /// <summary>
        /// 账户状态
        /// 账户状态 1:有效 2:账户封禁 3:账户资质审核中 4:资质审核未通过 10:账户余额不足 11:账户未签约 12:账户已冻结
        /// </summary>
        public int? Status { get; set; }
        /// <summary>
        /// 账户预算
        /// </summary>
        public double Budget { get; set; }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName { get => Value.user_name; }
        /// <summary>
        /// 星期预算、周预算
        /// </summary>
        public double[] WeeklyBudget { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountKsInfo ToModel() {
            // WeeklyBudget is copied into DayBudgetSchedule. Properties left unset come through as
            // null, or as 0 for Budget.
            return new AccountKsInfo {
                UserId = UserId,
                AccountId = AccountId,
                AccountName = AccountName,
                Balance = Balance,
                CompanyName = CompanyName,
                Budget = Budget,
                DayBudgetSchedule = WeeklyBudget,
                Status = Status
            };
        }
    }
}
