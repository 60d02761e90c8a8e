/*
 * Describes the Qianchuan creative material table as a Table subclass with idea ID, array index,
 * image ID, video ID and title columns. Each column is returned as its private readonly field.
 * ArrIndex is the sort column, so the rows for one IdeaId can be read back in order by sorting on
 * it.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-创意素材
    /// </summary>
    public class IdeaMetarials : Table
    {
        /// <summary>
        /// 创意ID
        /// </summary>
		public Column IdeaId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return ideaId;
			}
        }
        /// <summary>
        /// 排序字段
        /// </summary>
		public Column ArrIndex
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return arrIndex;
			}
        }
        /// <summary>
        /// 图片素材id
        /// </summary>
		public Column ImageId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return imageId;
			}
        }
        /// <summary>
        /// 视频id
        /// </summary>
		public Column Videoid
        {
            // The property is spelled Videoid with a lowercase i, while its field is videoId.
            // Query code must use the property name exactly as spelled.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return videoId;
			}
        }
        /// <summary>
        /// 标题
        /// </summary>
		public Column Title
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return title;
			}
        }
        /// <summary>
        /// These readonly fields back the five getters above, in the same order.
        /// </summary>
        private readonly Column ideaId;
        private readonly Column arrIndex;
        private readonly Column imageId;
        private readonly Column videoId;
        private readonly Column title;
    }
}
