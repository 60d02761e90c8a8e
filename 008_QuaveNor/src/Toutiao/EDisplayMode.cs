namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 创意素材展现方式
    /// </summary>
    public enum EDisplayMode
    {
        /// <summary>
        /// 优选,优选(优先投放预估点击率高的创意素材)
        /// </summary>
        [AttachBinderData("优选(优先投放预估点击率高的创意素材)")]
        CREATIVE_DISPLAY_MODE_CTR = 0,

        /// <summary>
        /// 轮播
        /// </summary>
        [AttachBinderData("轮播")]
        CREATIVE_DISPLAY_MODE_RANDOM = 1,

        // 065 IdeaCreateControl's and IdeaEditControl's custom-creative display mode, under the two names the
        // screens give it (numbered after the largest, a choice, and an alias).
        NATIVE_BANNER_PICTURE = 2,
        Free = NATIVE_BANNER_PICTURE,
        // 065 ProceduralIdeaEditControl and ProceduralIdeaCreateControl name these (numbered after the largest: a choice).
        信息流卡片内贴片 = 3,
        NORMAL = 4,
        // 065 BatchAddPolicy's display mode with its dynamic creative switched off (numbered after the largest: a choice).
        关闭 = 5,
    }
}
