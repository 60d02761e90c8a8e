using Prilarix.Common;

namespace QuaveNor
{
    /// <summary>
    /// Options for a video creative's flow type, each paired with a caption that screens show when
    /// they bind to the enum.
    /// </summary>
    public enum EFlowVideoIdeaType
    {
        [AttachBinderData("原生视频")]
        ORIGINAL_VIDEO = 0,
        [AttachBinderData("激励视频")]
        REWARDED_VIDEO = 1,
        [AttachBinderData("穿山甲开屏")]
        SPLASH_VIDEO = 2,
        // The Toutiao video type (same number) that 065 SmartAddPublishInfo casts into PlanTtEdit.UnionVideoType.
        CHANNEL_FEEDS = 4,
        // 065 BatchAddPreviewItemGridData's ROI video type (numbered after the largest: a choice).
        ROI = 5,
    }
}
