using System;

namespace QuaveNor.Feed.Kuaishou.Model
{
    [Serializable]
    public class AccountEdit
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 日预算， 正整数， 大于等于100， 不限传-1
        /// </summary>
        public double Budget { get; set; }
        /// <summary>
        /// 周投每日预算， 不限填0， 指定周投的时候为每日预算数组 长度7，数值大于等于100
        /// </summary>
        public double[] WeeklyBudget { get; set; }

        /// <summary>
        /// Copies the edit into an AccountInfo with UserId, name, status and balance left null, so
        /// only the budget fields carry values.
        /// </summary>
        public AccountInfo ToInfo()
        {
            // The weekly array is handed over by reference, not copied, so changing one object's
            // schedule also changes the other's.
            return new AccountInfo
            {
                AccountId = this.AccountId,
                Budget = this.Budget,
                DayBudgetSchedule = this.WeeklyBudget
            };
        }
    }
}
