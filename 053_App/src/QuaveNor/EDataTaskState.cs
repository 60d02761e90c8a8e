namespace QuaveNor
{
    /// <summary>
    /// 数据查询状态
    /// </summary>
    public enum EDataTaskState
    {
        /// <summary>
        /// 等待下载
        /// </summary>
        WaitDownload = 0,

        /// <summary>
        /// 下载中
        /// </summary>
        Download,

        /// <summary>
        /// 下载成功
        /// </summary>
        DownloadSuccess,

        /// <summary>
        /// 下载失败
        /// </summary>
        DownloadFail
    }
}
