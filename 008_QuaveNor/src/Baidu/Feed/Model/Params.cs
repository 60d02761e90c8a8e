using Newtonsoft.Json;

namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// 视频上传Params
    /// </summary>
    public class Params
    {
        /// <summary>
        /// 视频编码格式
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// 视频文件来源：
        /// 0：本地上传；
        /// 1：url远程文件
        /// </summary>
        public int Source { get; set; }

        /// <summary>
        /// 视频名称
        /// </summary>
        public string VideoName { get; set; }

        /// <summary>
        /// 视频文件的http/https协议类型
        /// </summary>
        public string HttpProtocol { get; set; }
    }
}
