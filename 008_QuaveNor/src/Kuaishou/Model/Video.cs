using System;

namespace QuaveNor.Kuaishou.Model
{
    /// <summary>
    /// 视频上传参数
    /// </summary>
    public class VideoAdd
    {
        /// <summary>
        /// Either File or Signature must be supplied; both fields start null and nothing here
        /// checks that one was set.
        /// </summary>
        private string file;
        /// <summary>
        /// Nullable, so the upload type may be left unspecified.
        /// </summary>
        private Nullable<EUploadVideoType> type;
        private string signature;
        private string photoName;
        /// <summary>
        /// Optional tags; null and an empty array both mean no tags.
        /// </summary>
        private string[] photoTag;

        /// <summary>
        /// 待上传文件（File和Signature必填一个）
        /// </summary>
        public string File { get => file; set => file = value; }
        /// <summary>
        /// 上传方式
        /// </summary>
        public Nullable<EUploadVideoType> Type { get => type; set => type = value; }
        /// <summary>
        /// 签名（File和Signature必填一个）
        /// </summary>
        public string Signature { get => signature; set => signature = value; }
        /// <summary> 
        /// 视频名称（非必填）
        /// </summary>
        public string PhotoName { get => photoName; set => photoName = value; }
        /// <summary>
        /// 标签（非必填）
        /// </summary>
        public string[] PhotoTag { get => photoTag; set => photoTag = value; }
    }
    /// <summary>
    /// 视频编辑参数
    /// </summary>
    public class VideoEdit
    {

    }
    /// <summary>
    /// 视频信息
    /// </summary>
    public class VideoInfo
    {
        /// <summary>
        /// The response carries two status fields: the int Status and the enum NewStatus, each
        /// filled on its own.
        /// </summary>
        private string photoId;
        private int width;
        private int height;
        private string url;
        private string coverUrl;
        /// <summary>
        /// A raw int, with no mapping to EVideoStatus enforced here.
        /// </summary>
        private int status;
        private string signature;
        /// <summary>
        /// Nullable, so a missing upload time stays null rather than DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> uploadTime;
        private string photoName;
        private string[] photoTag;
        /// <summary>
        /// Not nullable, so when absent it reads as the enum's zero value.
        /// </summary>
        private EVideoStatus newStatus;
        /// <summary>
        /// A long; the unit of the duration is not fixed by this type.
        /// </summary>
        private long duration;
        /// <summary>
        /// A non-nullable enum, so it defaults to its zero value when not provided.
        /// </summary>
        private EVideoSource source;

        /// <summary>
        /// 视频ID
        /// </summary>
        public string PhotoId { get => photoId; set => photoId = value; }
        /// <summary>
        /// 视频宽度
        /// </summary>
        public int Width { get => width; set => width = value; }
        /// <summary>
        /// 视频高度
        /// </summary>
        public int Height { get => height; set => height = value; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Url { get => url; set => url = value; }
        /// <summary>
        /// 封面地址
        /// </summary>
        public string CoverUrl { get => coverUrl; set => coverUrl = value; }
        /// <summary>
        /// 视频状态
        /// </summary>
        public int Status { get => status; set => status = value; }
        /// <summary>
        /// 签名
        /// </summary>
        public string Signature { get => signature; set => signature = value; }
        /// <summary>
        /// 上传时间
        /// </summary>
        public Nullable<DateTime> UploadTime { get => uploadTime; set => uploadTime = value; }
        /// <summary>
        /// 视频名称
        /// </summary>
        public string PhotoName { get => photoName; set => photoName = value; }
        /// <summary>
        /// 标签
        /// </summary>
        public string[] PhotoTag { get => photoTag; set => photoTag = value; }
        /// <summary>
        /// 视频状态
        /// </summary>
        public EVideoStatus NewStatus { get => newStatus; set => newStatus = value; }
        /// <summary>
        /// 视频时长
        /// </summary>
        public long Duration { get => duration; set => duration = value; }
        /// <summary>
        /// 源
        /// </summary>
        public EVideoSource Source { get => source; set => source = value; }
    }
}
