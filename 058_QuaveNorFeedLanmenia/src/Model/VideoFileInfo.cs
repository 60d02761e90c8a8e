using System;
using Prilarix.SDKV3.Huichuan.Model.Material;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 视频文件信息
    /// </summary>
    [Serializable]
    public class VideoFileInfo
    {
        /// <summary>
        /// 视频id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 视频时长（以s表示）
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// 视频名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// MD5
        /// </summary>
        public string Md5 { get; set; }

        /// <summary>
        /// 扩展名
        /// </summary>
        public string Extension { get; set; }

        /// <summary>
        /// 完整文件路径
        /// </summary>
        public string FullFile { get; set; }

        /// <summary>
        /// 缩略图路径
        /// </summary>
        public string ThumbnailImagePath { get; set; }

        /// <summary>
        /// 视频宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 视频高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 视频比例
        /// </summary>
        public EVideoFormat VideoFormat
        {
            // Computed on every read from Width and Height, so changing either dimension changes
            // the reported format at once; it has no setter and is never stored separately.
            get
            {
                // Width and Height are non-nullable here, so an unset dimension reaches the helper
                // as 0, the same value McVideo passes when a dimension is missing.
                return MaterialHelper.GetVideoFormat(Width, Height);
            }
        }

        /// <summary>
        /// 审核状态
        /// </summary>
        public EAuditStatus AuditState { get; set; }

        /// <summary>
        /// 视频文件的大小
        /// </summary>
        public long? VideoSize { get; set; }
    }
}
