using System;

namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// 素材 - 信息流屏多盟-视频
    /// FEED_APP_INDUCED_DOWNLOAD  应用推广-引导下载
    /// FEED_APP_INDUCED_SHOPPING  应用推广-引导购物
    /// </summary>
    public class VideoAdd
    {
        /// <summary>
        /// 本地文件名
        /// 文件大小<=30MB
        /// 视频时长3秒到60秒之间
        /// 高宽比支持：16:9/9:16/3:4/4:3/1:1
        /// 分辨率和大小最低要求：横版：480*270  1Mb ，竖版：270*480  1Mb
        /// 支持格式：mp4/mov/avi/mpeg
        /// 因涉及用户上传文件，目前不支持用户直接上传大于30MB文件哦～，
        /// 建议您对超过此大小的元素文件进行分割，
        /// 或者使用转码工具降低视频格式大小和码率后再进行上传，
        /// 请参考文档：https://ad.kuaishou.com/doc?articleId=60799&showNav=true
        /// </summary>
        public string File { get; set; }
        /// <summary>
        /// 视频上传类型
        /// </summary>
        public EUploadVideoType? Type { get; set; }
        /// <summary>
        /// 签名信息
        /// </summary>
        public string Signature { get; set; }
        /// <summary>
        /// 照片名称
        /// </summary>
        public string PhotoName { get; set; }
        /// <summary>
        /// 照片标签
        /// </summary>
        public string[] PhotoTag { get; set; }
    }
}
