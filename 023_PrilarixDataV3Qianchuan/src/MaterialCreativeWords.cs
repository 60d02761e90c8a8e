/*
 * Describes the Qianchuan creative word package table as a Table subclass with eight columns:
 * creative word ID, name, default word, word list, content type, word list length, status and
 * usage rate. Each getter returns its private readonly Column field with no processing. The class
 * computes nothing itself, so any relation between the word list, its length and the default word
 * lives in the stored data, not here.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-创意词包
    /// </summary>
    public class MaterialCreativeWords : Table
    {
        /// <summary>
        /// 创意词ID
        /// </summary>
		public Column CreativeWordId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return creativeWordId;
			}
        }
        /// <summary>
        /// 词名称
        /// </summary>
		public Column Name
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return name;
			}
        }
        /// <summary>
        /// 默认词
        /// </summary>
		public Column DefaultWord
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return defaultWord;
			}
        }
        /// <summary>
        /// 词列表
        /// </summary>
		public Column Words
        {
            // The getter returns only the Words column. It does no splitting, counting or length
            // checking of the list.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return words;
			}
        }
        /// <summary>
        /// 创意词类型
        /// </summary>
		public Column ContentType
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return contentType;
			}
        }
        /// <summary>
        /// 词列表的长度
        /// </summary>
		public Column MaxWordLen
        {
            // MaxWordLen is read from its own column and is not derived from Words here, so the
            // two can only agree if the stored rows make them agree.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return maxWordLen;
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
        /// 使用率
        /// </summary>
		public Column UserRate
        {
            // UserRate is returned as stored, and nothing in this class calculates a rate.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return userRate;
			}
        }
        /// <summary>
        /// There are eight readonly fields, one per getter, in the same order as the properties
        /// above.
        /// </summary>
        private readonly Column creativeWordId;
        private readonly Column name;
        private readonly Column defaultWord;
        private readonly Column words;
        private readonly Column contentType;
        private readonly Column maxWordLen;
        private readonly Column status;
        private readonly Column userRate;
    }
}
