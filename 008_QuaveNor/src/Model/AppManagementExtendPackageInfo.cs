using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 安卓分包 (Toutiao app management): one extend (channel) package of an app, as
    /// AdapterAppManagementExtendPackage builds it from the tools API answer.
    /// </summary>
    public class AppManagementExtendPackageInfo
    {
        /// <summary>
        /// 工程包ID
        /// </summary>
        public string PackageId { get; set; }

        /// <summary>
        /// 失败原因
        /// </summary>
        public string Reason { get; set; }

        /// <summary>
        /// 分包状态
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 版本名
        /// </summary>
        public string VersionName { get; set; }

        /// <summary>
        /// 渠道号
        /// </summary>
        public string ChannelId { get; set; }

        /// <summary>
        /// 下载地址
        /// </summary>
        public string DownloadUrl { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UpdateTime { get; set; }
    }
}
