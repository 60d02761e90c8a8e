namespace QuaveNor
{
    /// <summary>
    /// 视频格式
    /// </summary>
    public enum EVideoFormat
    {
        /// <summary>
        /// 未知尺寸（未适应）
        /// </summary>
        None,

        /// <summary>
        /// 16:9 尺寸（1280*720/1920*1080）
        /// </summary>
        Format_16_9,

        /// <summary>
        /// 9:16 尺寸（720*1280/1080*1920）
        /// </summary>
        Format_9_16,

        /// <summary>
        /// The spelling 009 McVideo uses: the same value as None (未知尺寸).
        /// </summary>
        Unknow = None,
        // Spellings the Lanmenia feed (009) uses: 横屏 (landscape) is 16:9 and 竖屏 (portrait) 9:16;
        // HD and SD (the video's definition) have no member of that meaning and no value shown: the numbers after Format_9_16.
        横屏 = Format_16_9,
        竖屏 = Format_9_16,
        HD = 3,
        SD = 4,
        // 013 MVideoGridItem "Format" (the video file's type): mp4, 3gp, and any other value as Unknown (None).
        Mp4 = 5,
        ThreeGp = 6,
        Unknown = None,
        // 036 VideoControl's names of the two orientations (width above height is horizontal).
        Horizontal = Format_16_9,
        Vertical = Format_9_16,
        // 039 VideoControl's format filter: MP4 as Mp4 above; MOV has no member and no value shown, so the number after ThreeGp.
        MP4 = Mp4,
        MOV = 7,
        // 065 VideoControl's format filter: the H264 and H265 codings; no value shown, so numbered after MOV.
        H264 = 8,
        H265 = 9,
        // 013 VideoControl's format filter: FLV has no member and no value shown, so the number after H265.
        FLV = 10,
    }
}
