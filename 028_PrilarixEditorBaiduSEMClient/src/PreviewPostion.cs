namespace Prilarix.Editor.BaiduSEM.Client
{
    /// <summary>
    /// 创意预览方位
    /// </summary>
    public enum IdeaPreviewPost
    {
        /// <summary>
        /// 左侧
        /// </summary>
        Left,
        /// <summary>
        /// 左侧悬浮
        /// </summary>
        LeftLink,
        /// <summary>
        /// 右侧
        /// </summary>
        Right,
        // PreviewHelper (the normal layout: title, then the descriptions on one line).
        Normal = 3
    }

    /// <summary>
    /// 创意预览方位
    /// </summary>
    public enum SublinkPreviewPost
    {
        /// <summary>
        /// 默认
        /// </summary>
        Extension,
        /// <summary>
        /// 链接方位
        /// </summary>
        ExtensionLink,
        /// <summary>
        /// 移动方位
        /// </summary>
        MobileExtension
    }
}
