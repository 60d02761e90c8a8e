using Newtonsoft.Json;

namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// 查询视频图片信息ImageInfo
    /// </summary>
    public class ImageInfo
    {
        /// <summary>
        /// 图片id
        /// </summary>
        public string ImageId { get; set; }

        /// <summary>
        /// 图片url
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 图片宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 图片高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 图片大小
        /// </summary>
        public double Size { get; set; }

        /// <summary>
        /// 图片格式
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// 图片名称 (the name the 013 idea screens give the cropped image's local copy: its description)
        /// </summary>
        public string ImageName { get => Desc; set => Desc = value; }

        /// <summary>
        /// 日期
        /// </summary>
        public string Date { get; set; }

        /// <summary>
        /// 图片描述
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 图片md5值
        /// </summary>
        public string Signature { get; set; }

        /// <summary>
        /// 视频图片源
        /// 0：视频截帧
        /// 1：用户上传
        /// </summary>
        public int Source { get; set; }

        /// <summary>
        /// 是否被素材库收藏
        /// 0：未被收藏
        /// 1：已被收藏
        /// </summary>
        public int IsCollected { get; set; }

        // The modification time 020 DataMethods (ToParameter_baiduImage) writes into ImageManage.ModTime.
        public string ModTime { get; set; }
    }
}
