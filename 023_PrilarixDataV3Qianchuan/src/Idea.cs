/*
 * Describes the Qianchuan creative table as a Table subclass with fifteen Column getters. They
 * cover the creative ID, material mode, status, pause state, image mode, creation and modification
 * times, ad type label, and the material columns. Each getter returns its private readonly field
 * unchanged, and the class has no other members. The video, image and title materials each come as
 * a single column plus a matching list column, and there is also one promotion card column.
 * IdeaMetarials also keys on an idea ID and holds image, video and title columns, with a position
 * column.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-创意
    /// </summary>
    public class Idea : Table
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
        /// 素材创意模式
        /// </summary>
		public Column CreativeMaterialMode
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return creativeMaterialMode;
			}
        }
        /// <summary>
        /// 状态
        /// </summary>
		public Column Status
        {
            // Status and Pause are separate columns, so reading one says nothing about the value
            // of the other.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return status;
			}
        }
        /// <summary>
        /// 暂停状态
        /// </summary>
		public Column Pause
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return pause;
			}
        }
        /// <summary>
        /// 图片模式
        /// </summary>
		public Column ImageMode
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return imageMode;
			}
        }
        /// <summary>
        /// 创意创建时间
        /// </summary>
		public Column CreativeCreateTime
        {
            // CreativeCreateTime and CreativeModifyTime are two distinct columns, and this getter
            // returns only the creation column.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return creativeCreateTime;
			}
        }
        /// <summary>
        /// 创意修改时间
        /// </summary>
		public Column CreativeModifyTime
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return creativeModifyTime;
			}
        }
        /// <summary>
        /// 标签广告类型
        /// </summary>
		public Column LabAdType
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return labAdType;
			}
        }
        /// <summary>
        /// 视频素材
        /// </summary>
		public Column VideoMaterial
        {
            // VideoMaterial and VideoMaterialList are different Column objects, so picking the
            // wrong one in a query reads a different field. The image and title pairs work the
            // same way.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return videoMaterial;
			}
        }
        /// <summary>
        /// 图片素材
        /// </summary>
		public Column ImageMaterial
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return imageMaterial;
			}
        }
        /// <summary>
        /// 使用标题素材库中筛选的标题，支持标题最多10条
        /// </summary>
		public Column TitleMaterial
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return titleMaterial;
			}
        }
        /// <summary>
        /// 视频素材列表
        /// </summary>
		public Column VideoMaterialList
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return videoMaterialList;
			}
        }
        /// <summary>
        /// 图片素材列表
        /// </summary>
		public Column ImageMaterialList
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return imageMaterialList;
			}
        }
        /// <summary>
        /// 使用标题素材库中筛选的标题列表，支持标题最多10条
        /// </summary>
		public Column TitleMaterialList
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return titleMaterialList;
			}
        }
        /// <summary>
        /// 卡片素材
        /// </summary>
		public Column PromotionCardMaterial
        {
            // PromotionCardMaterial has no list counterpart, unlike the video, image and title
            // materials.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return promotionCardMaterial;
			}
        }
        /// <summary>
        /// There are fifteen readonly fields, one per property, in the same order as the getters
        /// above.
        /// </summary>
        private readonly Column ideaId;
        private readonly Column creativeMaterialMode;
        private readonly Column status;
        private readonly Column pause;
        private readonly Column imageMode;
        private readonly Column creativeCreateTime;
        private readonly Column creativeModifyTime;
        private readonly Column labAdType;
        private readonly Column videoMaterial;
        private readonly Column imageMaterial;
        private readonly Column titleMaterial;
        private readonly Column videoMaterialList;
        private readonly Column imageMaterialList;
        private readonly Column titleMaterialList;
        private readonly Column promotionCardMaterial;
    }
}
