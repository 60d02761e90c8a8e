using Newtonsoft.Json;

namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// VideoUploadByUrlEdit
    /// </summary>
    public class VideoUploadByUrlEdit
    {
        /// <summary>
        /// 视频名称
        /// </summary>
        public string VideoName { get; set; }

        /// <summary>
        /// 视频url
        /// </summary>
        public string Url { get; set; }
    }
}
