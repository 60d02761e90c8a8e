/*
 * Describes a Qianchuan table that pairs image MD5 values with material IDs, as a Table subclass
 * with MD5, extension, material ID and ID columns. Each column is returned as its private readonly
 * field. No hashing happens here; the MD5 getter only supplies the column that queries read or
 * match on.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-图片md5对应表
    /// </summary>
    public class ImagesMd5 : Table
    {
        /// <summary>
        /// 图片md5
        /// </summary>
		public Column MD5
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return md5;
			}
        }
        /// <summary>
        /// 图片后缀
        /// </summary>
		public Column Extension
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return extension;
			}
        }
        /// <summary>
        /// 素材id
        /// </summary>
		public Column MaterialId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return materialId;
			}
        }
        /// <summary>
        /// 标识
        /// </summary>
		public Column Id
        {
            // Id is its own column, separate from MaterialId, so the two must not be swapped in
            // queries.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return id;
			}
        }
        private readonly Column md5;
        private readonly Column extension;
        private readonly Column materialId;
        private readonly Column id;
    }
}
