using System;
using System.Collections.Generic;

namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// API - IdeaBatchEditItem
    /// </summary>
    [Serializable]
    public class IdeaBatchEditItem
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string IdeaName { get; set; }
        /// <summary>
        /// 自然语义ID
        /// </summary>
        public long? IdeaId { get; set; }
        /// <summary>
        /// 视频ID
        /// </summary>
        public string PhotoId { get; set; }
        /// <summary>
        /// 图片或图集Token
        /// </summary>
        public string ImageToken { get; set; }
        /// <summary>
        /// 素材类型
        /// </summary>
        public int? CreativeMaterialType { get; set; }
        /// <summary>
        /// 图集Token
        /// </summary>
        public string[] ImageTokens { get; set; }
        /// <summary>
        /// 行动词
        /// </summary>
        public string ActionBarText { get; set; }
        /// <summary>
        /// 推广文案
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string ShortSlogan { get; set; }
        /// <summary>
        /// 头图标题
        /// </summary>
        public string StickerTitle { get; set; }
        /// <summary>
        /// 标题样式
        /// </summary>
        public string OverlayType { get; set; }
        /// <summary>
        /// 样式ID
        /// </summary>
        public long? SiteId { get; set; }
        /// <summary>
        /// 一级投放场景标签
        /// </summary>
        public List<NewExposeTag> NewExposeTag { get; set; }
    }
}
