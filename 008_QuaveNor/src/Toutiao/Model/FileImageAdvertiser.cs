namespace QuaveNor.Toutiao.Model
{
    /// <summary>
    /// Image upload request for an advertiser account; which of ImageFile or ImageUrl is used
    /// depends on UploadType.
    /// </summary>
    public class FileImageAdvertiser
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 上传方式
        /// </summary>
        public string UploadType { get; set; }
        /// <summary>
        /// 图片字节的MD5值
        /// </summary>
        public string ImageSignature { get; set; }
        /// <summary>
        /// 图片文件，格式：注：部分媒体在发起请求时，对于上传 form data 中的 image_file 参数，部分编程语言最高版本可能会把curl类型改为binary/octet-stream，此时媒体需要覆盖该 Content-Type 类型，设置为 multipart/form-data ，绕过限制。
        /// </summary>
        public string ImageFile { get; set; }
        /// <summary>
        /// 图片文件的URL
        /// 仅支持url上传类型
        /// </summary>
        public string ImageUrl { get; set; }
        /// <summary>
        /// 文件上传的目标
        /// 取值示例 "LOCAL"
        /// </summary>
        public string UploadTo { get; set; }
    }
}
