using QuaveNor.Kuaishou.Model;

namespace QuaveNor.Kuaishou.Model
{
    /// <summary>
    /// 标题替换词
    /// </summary>
    public class CreativeWordInfo
    {
        /// <summary>
        /// 替换词名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 替换词
        /// </summary>
        public string[] ReplaceWords { get; set; }

        /// <summary>
        /// 兜底词
        /// </summary>
        public string DefaultWord { get; set; }

        /// <summary>
        /// 单词最大长度
        /// </summary>
        public int MaxWordLength { get; set; }
    }

    /// <summary>
    /// 文字可选样式
    /// </summary>
    public class CreativeWordStylesInfo
    {
        /// <summary>
        /// 文字样式ID
        /// </summary>
        public int StickerStyleId { get; set; }

        /// <summary>
        /// 可选样式列表
        /// </summary>
        public StickerStylesItem[] StickerStyles { get; set; }

    }

    /// <summary>
    /// 样式列表项
    /// </summary>
    public class StickerStylesItem
    {
        /// <summary>
        /// 贴纸素材名
        /// </summary>
        public string OverlayType { get; set; }

        /// <summary>
        /// 贴纸预览图URL
        /// </summary>
        public string OverlayPreviewUrl { get; set; }

    }
}
