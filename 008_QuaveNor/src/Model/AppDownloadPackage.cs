using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 最新下载包获取 (Toutiao app management): the status of a parsed download package, read by
    /// the EventId of AppDownloadPackageParse.
    /// </summary>
    public class AppDownloadPackage
    {
        /// <summary>
        /// 下载包状态
        /// </summary>
        public string PackageStatus { get; set; }
    }
}
