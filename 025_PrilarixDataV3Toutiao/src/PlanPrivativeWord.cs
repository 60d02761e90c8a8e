using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 今日头条活动私有屏蔽词表
    /// </summary>
    public class PlanPrivativeWord : Table
    {
        #region Table


        /// <summary>
        /// 活动ID
        /// </summary>
        public Column PlanId { get; }

        /// <summary>
        /// 词组
        /// </summary>
        public Column PhraseWords { get; }

        /// <summary>
        /// 词
        /// </summary>
        public Column PreciseWords { get; }
        #endregion
    }
}
