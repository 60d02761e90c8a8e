namespace QuaveNor.Model
{
    /// <summary>
    /// 修改账户信息
    /// </summary>
    public class AccountBfEdit
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 账户余额
        /// </summary>
        public double? Balance { get; set; }

        /// <summary>
        /// 计划日限额
        /// </summary>
        public double? Budget { get; set; }

        /// <summary>
        /// 账户使用余额或返点的标记
        /// </summary>
        public int? BalancePackage { get; set; }

        /// <summary>
        /// 账户支持的支付方式
        /// </summary>
        public int[] ValidFlows { get; set; }

        /// <summary>
        /// 转换输出
        /// </summary>
        public AccountBfInfo ToInfo()
        {
            // Budget, Balance and BalancePackage stay nullable, so a field left unset reaches the
            // info object as null rather than zero.
            AccountBfInfo info = new AccountBfInfo();
            info.AccountId = this.AccountId;
            info.AccountName = this.AccountName;
            info.Budget = this.Budget;
            info.Balance = this.Balance;
            info.BalancePackage = this.BalancePackage;
            // ValidFlows is shared by reference, not copied, so both objects see edits to the same
            // array.
            info.ValidFlows = this.ValidFlows;
            return info;
        }
    }
}
