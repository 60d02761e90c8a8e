/*
 * Plain data model describing a stored video: timestamps, encoding rates, size, dimensions,
 * identifiers, hashes, transcode and delivery status, and transferred copies. Every member is a
 * settable property except CoverExtension, which is recomputed from Thumbnail on each read.
 */
using System;

namespace QuaveNor.Baidu.Feed.Model
{
    public class VideoInfo
    {
        /// <summary>
        /// Non-nullable, so if unset it stays at DateTime.MinValue; the same holds for ModTime.
        /// </summary>
        public DateTime AddTime { get; set; }

        public double AudioRate { get; set; }

        public string AuditContent { get; set; }

        public double BitRate { get; set; }

        public double Capacity { get; set; }

        public Content  Content { get; set; }

        public int Duration { get; set; }

        public string Format { get; set; }

        public double FrameRate { get; set; }

        public int Height { get; set; }

        public DateTime ModTime { get; set; }

        public int Source { get; set; }
        /// <summary>
        /// Feeds CoverExtension: for "cover.jpg" it yields "jpg", while a null value or a name
        /// without a dot yields an empty string instead of an exception.
        /// </summary>
        public string Thumbnail { get; set; }
        /// <summary>
        /// The cover's extension without the dot, from Thumbnail (013 MaterialStyleHelper names the cover file by it).
        /// </summary>
        public string CoverExtension => System.IO.Path.GetExtension(Thumbnail ?? string.Empty).TrimStart('.');
        public bool Uploaded { get; set; }
        public string Url { get; set; }
        public long UserId { get; set; }
        public string VideoCodec { get; set; }
        public string VideoContentMd5 { get; set; }
        public long VideoId { get; set; }
        public string VideoMd5 { get; set; }
        public string VideoName { get; set; }
        public double VideoRate { get; set; }
        public int Width { get; set; }
        /// <summary>
        /// 是否转码完成
        /// </summary>
        public int Istranscode { get; set; }

        public long FromUserId { get; set; }

        public int DeliverStatus { get; set; }

        /// <summary>
        /// 转存视频信息
        /// </summary>
        public TransferVideo[] TransferVideos { get; set; }
    }
}
