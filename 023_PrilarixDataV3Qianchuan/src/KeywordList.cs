/*
 * Describes the Qianchuan keyword drop-down list table as a Table subclass with group ID, plan ID,
 * keyword ID, word ID and word columns. Each column is returned as its private readonly field.
 * Unlike Keyword, it carries the word text and the group and plan IDs.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-关键词下拉列表
    /// </summary>
    public class KeywordList : Table
    {
        /// <summary>
        /// 广告组ID
        /// </summary>
		public Column GroupId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return groupId;
			}
        }
        /// <summary>
        /// First Party 通投计划id
        /// </summary>
		public Column PlanId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return planId;
			}
        }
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
        /// <summary>
        /// 词
        /// </summary>
		public Column Word
        {
            // Word is the text column, while WordId and KeywordId are separate identifier columns
            // above.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return word;
			}
        }
        /// <summary>
        /// Each of these readonly fields is returned unchanged by the getter of the same name.
        /// </summary>
        private readonly Column groupId;
        private readonly Column planId;
        private readonly Column keywordId;
        private readonly Column wordId;
        private readonly Column word;
    }
}
