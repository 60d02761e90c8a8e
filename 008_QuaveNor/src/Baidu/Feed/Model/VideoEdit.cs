using Newtonsoft.Json;

namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// 视频上传VideoEdit
    /// </summary>
    public class VideoEdit
    {
        /// <summary>
        /// 视频文件（base64编码）
        /// </summary>
        public string File { get; set; }

        /// <summary>
        /// File为url时需要传入的参数，不传则使用默认值
        /// </summary>
        public Params Params { get; set; }
    }
}
