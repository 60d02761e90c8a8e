using System;

namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// All fields are nullable, so a null value can mean the field was not supplied rather than
    /// zero.
    /// </summary>
    [Serializable]
    public class AccountInfo
    {
        /// <summary>
        /// 所属账户
        /// </summary>
        public long? UserId { get; set; }

        /// <summary>
        /// 账户ID。
        /// </summary>
        public long? AccountId { get; set; }

        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 企业名称
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 账户状态
        /// </summary>
        public int? Status { get; set; }

        /// <summary>
        /// 账户余额，单位分
        /// </summary>
        public double? Balance { get; set; }

        /// <summary>
        /// 日预算，单位分
        /// </summary>
        public double? Budget { get; set; }

        /// <summary>
        /// 周定向投放预算
        /// </summary>
        public double[] DayBudgetSchedule { get; set; }
    }
}
