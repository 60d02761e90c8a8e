namespace QuaveNor.Model
{
    /// <summary>
    /// 修改账户信息
    /// </summary>
    public class AccountHcEdit
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 预计账户消耗 "account budget" / 1000, 例如:500[表示500元], value的取值范围：[100,1000]
        /// </summary>
        public double Budget { get; set; }

        /// <summary>
        /// 是否强制推广
        /// </summary>
        public bool? Force { get; set; }
    }
}
