using System;

namespace QuaveNor.Toutiao.Model
{
    /// <summary>
    /// Image material returned by the platform; the nullable size, width and height stay null when
    /// the response omits them.
    /// </summary>
    public class ImageInfo
    {
        /// <summary>
        /// 图片ID
        /// 收费状态： 免费接口; 免费资质
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 图片尺寸，单位为B，比如12304235表示 12304235B
        /// 收费状态： 免费接口; 免费资质
        /// </summary>
        public long? Size { get; set; }
        /// <summary>
        /// 图片宽度，单位为像素
        /// 收费状态： 免费接口; 免费资质
        /// </summary>
        public double? Width { get; set; }
        /// <summary>
        /// 图片高度，单位为像素
        /// 收费状态： 免费接口; 免费资质
        /// </summary>
        public double? Height { get; set; }
        /// <summary>
        /// 图片URL
        /// 收费状态： 免费接口; 免费资质
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 图片格式
        /// 收费状态： 免费接口; 免费资质
        /// </summary>
        public string Format { get; set; }
        /// <summary>
        /// 图片字节的md5值
        /// 取值示例 "123456789012345678901234567890ab"
        /// 收费状态： 免费接口; 免费资质
        /// </summary>
        public string Signature { get; set; }
        /// <summary>
        /// 格式：date-time指定返回格式 eg."2021-01-14 11:20:40"
        /// 收费状态： 免费接口; 免费资质
        /// </summary>
        public System.Nullable<System.DateTime> CreateTime { get; set; }
        /// <summary>
        /// 文件名称
        /// 取值示例 "snow white"
        /// 收费状态： 免费接口; 免费资质
        /// </summary>
        public string Filename { get; set; }
        /// <summary>
        /// 素材ID
        /// </summary>
        public long MaterialId { get; set; }

        /// <summary>The local image row of the account (008 Toutiao Download): the image as it is saved.</summary>
        public ImageInfo ToModel(long accountId) => this;
    }
}
