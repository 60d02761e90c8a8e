using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 上传类型
    /// </summary>
    public enum EUploadType
    {
        /// <summary>
        /// 文件
        /// </summary>
        [AttachBinderDataAttribute("文件")]
        UPLOAD_BY_FILE = 0,
        /// <summary>
        /// 链接
        /// </summary>
        [AttachBinderDataAttribute("链接")]
        UPLOAD_BY_URL = 1
    };
}
