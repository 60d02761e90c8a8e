using Newtonsoft.Json;

namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// 查询视频信息Content
    /// </summary>
    public class Content
    {
        /// <summary>
        /// 视频格式
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// 视频大小（单位：Mb)
        /// </summary>
        public double Capacity { get; set; }

        /// <summary>
        /// 视频高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 视频宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 比特率（单位：Kb/s)
        /// </summary>
        public double BitRate { get; set; }

        /// <summary>
        /// 视频帧率
        /// </summary>
        public double FrameRate { get; set; }

        /// <summary>
        /// 音频码率(单位：Kb/s)
        /// </summary>
        public double AudioRate { get; set; }

        /// <summary>
        /// 时长（单位：s)
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// 缩略图
        /// </summary>
        public string Thumbnail { get; set; }

        /// <summary>
        /// 视频编码格式
        /// </summary>
        public string VideoCodec { get; set; }

        /// <summary>
        /// 音频编码格式
        /// </summary>
        public string AudioCodec { get; set; }

        /// <summary>
        /// 视频码率（单位：Kb/s)
        /// </summary>
        public double VideoRate { get; set; }
    }
}
