using Newtonsoft.Json;

namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// 查询视频信息TransferData
    /// </summary>
    public class TransferVideo
    {
        /// <summary>
        /// 视频id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 视频内部id
        /// </summary>
        public long Videoid { get; set; }

        /// <summary>
        /// 账户id
        /// </summary>
        public int Userid { get; set; }

        /// <summary>
        /// 视频url地址
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 视频大小（单位：Mb）
        /// </summary>
        public double Capacity { get; set; }

        /// <summary>
        /// 视频格式
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// 视频宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 视频高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 视频码率（单位：Kb/s）
        /// </summary>
        public double BitRate { get; set; }

        /// <summary>
        /// 视频帧率
        /// </summary>
        public double FrameRate { get; set; }

        /// <summary>
        /// 转码状态
        /// 3:转码中
        /// 5:转码成功
        /// 6:转码失败
        /// </summary>
        public int TransferStatus { get; set; }

        /// <summary>
        /// 视频md5值
        /// </summary>
        public string TransferMd5 { get; set; }

        /// <summary>
        /// 1：原视频直接转码 2：提交前置理解和编码优化
        /// </summary>
        public int TranscodeType { get; set; }
    }
}
