namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 上传受众文件返回
    /// </summary>
    public class UploadFile
    {
        /// <summary>
        /// 上传文件名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 文件token
        /// </summary>
        public string FileToken { get; set; }
    }
}
