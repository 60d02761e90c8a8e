namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 媒创平台视频上传实体
    /// </summary>
    public class UploadVideo
    {
        /// <summary>
        /// 视频名称
        /// </summary>
        public string VideoName { get; set; }

        /// <summary>
        /// 视频路径
        /// </summary>
        public string VideoPath { get; set; }
    }

}
