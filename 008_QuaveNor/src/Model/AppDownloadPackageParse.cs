using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 下载包解析 (Toutiao app management): the answer of the download-package parse call; its
    /// EventId is passed back in AppManagementApp.EventId to read the package's status.
    /// </summary>
    public class AppDownloadPackageParse
    {
        /// <summary>
        /// App 事件 ID
        /// </summary>
        public string EventId { get; set; }
    }
}
