using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 今日头条广告组私有屏蔽词表
    /// </summary>
    public class GroupPrivativeWord : Table
    {
        #region Table


        /// <summary>
        /// 广告组ID
        /// </summary>
        public Column GroupId { get; }

        /// <summary>
        /// 重复次数
        /// </summary>
        public Column RepeatTag { get; }

        /// <summary>
        /// 词组名
        /// </summary>
        public Column PhraseWords { get; }

        /// <summary>
        /// 词名
        /// </summary>
        public Column PreciseWords { get; }
        #endregion
    }
}
