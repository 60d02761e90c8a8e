namespace QuaveNor
{
    /// <summary>
    /// 自定义 Uri 类型
    /// </summary>
    public enum EMyUriType
    {
        /// <summary>
        /// 未知的、无效的文件路径
        /// </summary>
        Unknown,

        /// <summary>
        /// 远程链接
        /// </summary>
        Url,

        /// <summary>
        /// 本地文件
        /// </summary>
        Local,

        /// <summary>
        /// 标识值
        /// </summary>
        Identity,

        // 038 BIdea.GetVideoId: a platform image/video address (an http link, which Type reads as Identity).
        图片视频 = Identity,
        // 064 BIdea.GetVideoId: a platform video address, as 038's 图片视频.
        视频 = Identity,
        // 032 BIdea.GetVideoId: a HuiChuan platform video address, as 038's 图片视频.
        Belnodex = Identity,
        // 013 MaterialStyleHelper: File a local file (Local), Name a material's name (read as Identity);
        File = Local,
        Name = Identity,
        // LocalOrNet, which Type never returns: no member of that meaning, numbered after Identity.
        LocalOrNet = 4,
        // 033 VideoIdeaManagement: a video held in the cloud store, uploaded by its uri; no value shown, numbered after the largest.
        TencentCloud = 5,
        // 065 IdeaCreateControl: a video given by its http address, uploaded before use (an alias of Url).
        HTTP = Url,
        // 065 ProceduralIdeaEditControl: a local file under its caption (an alias of Local).
        本地文件 = Local
    }
}
