using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// 修改账户信息
    /// </summary>
    public class AccountTtEdit
    {
        /// <summary>
        /// 平台上的账户ID
        /// </summary>
        public int PlatId { get; set; }

        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 预算余额（单位：元）例如：1122.22
        /// </summary>
        public double Budget { get; set; }

        /// <summary>
        /// 投放方式
        /// </summary>
        public EBudgetType BudgetMode { get; set; }

        /// <summary>
        /// 转换输出
        /// </summary>
        public AccountTtInfo ToInfo()
        {
            // PlatId is not copied into the info object, so only AccountId, Budget and BudgetMode
            // reach the platform; Budget is passed as yuan with no unit conversion.
            AccountTtInfo info = new AccountTtInfo();
            info.AccountId = AccountId;
            info.Budget = Budget;
            info.BudgetMode = BudgetMode;
            return info;
        }
    }
}
