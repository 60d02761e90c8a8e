namespace QuaveNor.Model
{
    /// <summary>
    /// 上传数据出参
    /// </summary>
    public class DmpDataSourceFileUploadInfo
    {
        /// <summary>
        /// 原始数据地址， D-Body压缩前的文件
        /// </summary>
        public string FilePath { get; set; }
    }
}
