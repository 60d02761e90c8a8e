namespace QuaveNor.Model
{
    /// <summary>
    /// 修改账户信息
    /// </summary>
    public class AccountKsEdit
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 账户级预算
        /// </summary>
        public double Budget { get; set; }

        /// <summary>
        /// 账户级七日日预算, 为包含七位数字的数组
        /// </summary>
        public double[] WeeklyBudget { get; set; }

        /// <summary>
        /// 转换输出
        /// </summary>
        public AccountKsInfo ToInfo()
        {
            AccountKsInfo info = new AccountKsInfo();
            info.AccountId = this.AccountId;
            info.Budget = this.Budget;
            // WeeklyBudget is assigned by reference, so later changes to this array also show in
            // the info object, and a null array stays null.
            info.DayBudgetSchedule = this.WeeklyBudget;
            return info;
        }
    }
}
