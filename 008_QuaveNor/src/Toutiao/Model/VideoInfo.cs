using System;

namespace QuaveNor.Toutiao.Model
{
    /// <summary>
    /// Video material returned by the platform; Size and Duration are non-nullable, so a missing
    /// value reads as zero rather than null, unlike Width, Height and BitRate.
    /// </summary>
    public class VideoInfo
    {
        /// <summary>
        /// 视频ID
        /// 收费状态： 免费接口免费资质
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 视频尺寸，单位为B，比如12304235表示 12304235B
        /// 收费状态： 免费接口免费资质
        /// </summary>
        public long Size { get; set; }
        /// <summary>
        /// 视频宽度
        /// 收费状态： 免费接口免费资质
        /// </summary>
        public System.Nullable<double> Width { get; set; }
        /// <summary>
        /// 视频高度
        /// 收费状态： 免费接口免费资质
        /// </summary>
        public System.Nullable<double> Height { get; set; }
        /// <summary>
        /// 视频URL
        /// 收费状态： 免费接口; 免费资质
        /// </summary>
        public string VideoUrl { get; set; }
        /// <summary>
        /// 时长，单位为s
        /// 收费状态： 免费接口免费资质
        /// </summary>
        public double Duration { get; set; }
        /// <summary>
        /// 视频字节的md5值
        /// 取值示例 "123456789012345678901234567890ab"
        /// 收费状态： 免费接口免费资质
        /// </summary>
        public string VideoSignature { get; set; }
        /// <summary>
        /// 视频封面图地址
        /// 收费状态： 免费接口免费资质
        /// </summary>
        public string PosterUrl { get; set; }
        /// <summary>
        /// 视频码率
        /// 取值示例 12596900
        /// 收费状态： 免费接口免费资质
        /// </summary>
        public System.Nullable<int> BitRate { get; set; }
        /// <summary>
        /// 视频后缀，取值示例 "mp4"
        /// 收费状态： 免费接口免费资质
        /// </summary>
        public string Format { get; set; }
        /// <summary>
        /// 素材ID
        /// </summary>
        public long MaterialId { get; set; }
        /// <summary>
        /// 素材上传时间
        /// </summary>
        public System.Nullable<System.DateTime> CreateTime { get; set; }
        /// <summary>
        /// 素材名称
        /// </summary>
        public string Filename { get; set; } 
        /// <summary>
        /// 素材来源
        /// </summary>
        public EMaterialSource Source { get; set; } 

        /// <summary>The file's address under the name 008 Toutiao Download reads it by.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Url => VideoUrl;

        /// <summary>The local video row of the account (008 Toutiao Download): the video as it is saved.</summary>
        public VideoInfo ToModel(long accountId) => this;
    }
}
