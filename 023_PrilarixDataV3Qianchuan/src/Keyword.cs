/*
 * Describes the Qianchuan keyword table as a Table subclass with keyword ID, match type, status,
 * pause and word ID columns, each returned from a private readonly field. It has no word text
 * column. KeywordList carries a Word column next to the same KeywordId and WordId columns.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-关键词
    /// </summary>
    public class Keyword : Table
    {
        /// <summary>
        /// 关键词ID
        /// </summary>
		public Column KeywordId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return keywordId;
			}
        }
        /// <summary>
        /// 匹配方式
        /// </summary>
		public Column MatchType
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return matchType;
			}
        }
        /// <summary>
        /// 状态
        /// </summary>
		public Column Status
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return status;
			}
        }
        /// <summary>
        /// 状态
        /// </summary>
		public Column Pause
        {
            // Its doc comment matches the one on Status, but Pause returns the separate pause
            // column, so the two must not be used in place of each other.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return pause;
			}
        }
        /// <summary>
        /// 词ID
        /// </summary>
		public Column WordId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return wordId;
			}
        }
        private readonly Column keywordId;
        private readonly Column matchType;
        private readonly Column status;
        private readonly Column pause;
        private readonly Column wordId;
    }
}
