/*
 * Two plain mutable parameter objects for images. ImageInfo carries an image's source, signature,
 * dimensions, byte size, format and the token set after a successful upload, with kind and upload
 * mode as raw ints. ImageEdit carries only the inputs of an upload or edit, typed by enums.
 * Neither class checks that File or Url is set.
 */
using System;

namespace QuaveNor.Kuaishou.Model
{
    public class ImageInfo
    {
        /// <summary>
        /// Nullable, so an unset kind (null) differs from kind 0; the upload mode has no such state
        /// and defaults to 0.
        /// </summary>
        private Nullable<int> type;
        private int uploadType;
        private string file;
        private string url;
        private string signature;
        /// <summary>
        /// Width, height and size default to 0 until set, so 0 cannot be told apart from unknown.
        /// </summary>
        private long width;
        private long height;
        private long size;
        private string format;
        private string imageToken;

        /// <summary>
        /// 图片种类
        /// </summary>
        public Nullable<int> Type { get => type; set => type = value; }
        /// <summary>
        /// 上传方式
        /// </summary>
        public int UploadType { get => uploadType; set => uploadType = value; }
        /// <summary>
        /// 待上传文件
        /// </summary>
        public string File { get => file; set => file = value; }
        /// <summary>
        /// 待上传url
        /// </summary>
        public string Url { get => url; set => url = value; }
        /// <summary>
        /// 签名
        /// </summary>
        public string Signature { get => signature; set => signature = value; }
        /// <summary>
        /// 宽度
        /// </summary>
        public long Width { get => width; set => width = value; }
        /// <summary>
        /// 高度
        /// </summary>
        public long Height { get => height; set => height = value; }
        /// <summary>
        /// 文件大小（字节）
        /// </summary>
        public long Size { get => size; set => size = value; }
        /// <summary>
        /// 格式
        /// </summary>
        public string Format { get => format; set => format = value; }
        /// <summary>
        /// 上传成功图片token
        /// </summary>
        public string ImageToken { get => imageToken; set => imageToken = value; }
    }
    /// <summary>
    /// 上传编辑图片参数
    /// </summary>
    public class ImageEdit
    {
        /// <summary>
        /// Null leaves the image kind unspecified, while uploadType, not being nullable, defaults
        /// to the enum's value 0.
        /// </summary>
        private Nullable<EUploadImageType> type;
        private EUploadType uploadType;
        private string file;
        private string url;

        /// <summary>
        /// 图片种类
        /// </summary>
        public Nullable<EUploadImageType> Type { get => type; set => type = value; }
        /// <summary>
        /// 上传方式
        /// </summary>
        public EUploadType UploadType { get => uploadType; set => uploadType = value; }
        /// <summary>
        /// 待上传文件
        /// </summary>
        public string File { get => file; set => file = value; }
        /// <summary>
        /// 待上传url
        /// </summary>
        public string Url { get => url; set => url = value; }
    }
}
