using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 上传类型
    /// </summary>
    public enum EUploadType
    {
        /// <summary>
        /// 图片文件上传
        /// </summary>
        [AttachBinderData("图片文件上传")]
        UPLOAD_TYPE_FILE,

        /// <summary>
        /// 图片内容上传
        /// </summary>
        [AttachBinderData("图片内容上传")]
        UPLOAD_TYPE_BYTES
    }
}
