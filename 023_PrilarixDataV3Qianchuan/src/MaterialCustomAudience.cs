/*
 * Describes the Qianchuan custom audience list table as a Table subclass with nine Column getters.
 * They cover the audience ID, operation, name, source type, review status, cover count, frozen
 * tip, shared flag and offline tag flag. Each getter returns its private readonly field unchanged.
 * No value is interpreted or computed here: counts, flags and status codes are only columns for
 * query code to read.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-客户群列表
    /// </summary>
    public class MaterialCustomAudience : Table
    {
        /// <summary>
        /// 客户群id
        /// </summary>
		public Column RetargetingTagsId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return retargetingTagsId;
			}
        }
        /// <summary>
        /// 客户群操作
        /// </summary>
		public Column RetargetingTagsOp
        {
            // RetargetingTagsOp is a separate column from RetargetingTagsId. The getter returns it
            // without interpreting the operation it holds.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return retargetingTagsOp;
			}
        }
        /// <summary>
        /// 客户群名称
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
        /// 客户群类型
        /// </summary>
		public Column Source
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return source;
			}
        }
        /// <summary>
        /// 客户群审核状态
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
        /// 客户群覆盖人数
        /// </summary>
		public Column CoverNum
        {
            // CoverNum is a stored count column, and nothing here recomputes or checks it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return coverNum;
			}
        }
        /// <summary>
        /// 客群被冻结时的提示
        /// </summary>
		public Column RetargetingTagsTip
        {
            // The tip column is returned as stored. Whether a row carries a tip depends on the
            // data, not on this getter.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return retargetingTagsTip;
			}
        }
        /// <summary>
        /// 客户群是否公用
        /// </summary>
		public Column IsCommon
        {
            // IsCommon and HasOfflineTag are two independent flag columns, and reading one does
            // not imply anything about the other.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return isCommon;
			}
        }
        /// <summary>
        /// 客户群是否包含线下人群
        /// </summary>
		public Column HasOfflineTag
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return hasOfflineTag;
			}
        }
        /// <summary>
        /// There are nine readonly fields, one per getter, in the same order as the properties
        /// above.
        /// </summary>
        private readonly Column retargetingTagsId;
        private readonly Column retargetingTagsOp;
        private readonly Column name;
        private readonly Column source;
        private readonly Column status;
        private readonly Column coverNum;
        private readonly Column retargetingTagsTip;
        private readonly Column isCommon;
        private readonly Column hasOfflineTag;
    }
}
