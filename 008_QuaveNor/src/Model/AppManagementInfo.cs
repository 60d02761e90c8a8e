using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 应用管理 (Toutiao app management): one managed app package, as AdapterAppManagement builds it
    /// from the tools API answer and DataMethods stores it in Material_AppManagement.
    /// </summary>
    public class AppManagementInfo
    {
        /// <summary>
        /// 工程包ID
        /// </summary>
        public string PackageId { get; set; }

        /// <summary>
        /// 工程包名称
        /// </summary>
        public string PackageName { get; set; }

        /// <summary>
        /// 云应用ID
        /// </summary>
        public long AppCloudId { get; set; }

        /// <summary>
        /// 云应用名称
        /// </summary>
        public string AppName { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 下载地址
        /// </summary>
        public string DownloadUrl { get; set; }

        /// <summary>
        /// 工程包图标
        /// </summary>
        public string IconUrl { get; set; }

        public DateTime CreateTime { get; set; }

        public DateTime PublishTime { get; set; }

        public DateTime UpdateTime { get; set; }

        public DateTime ScheduledPublishTime { get; set; }
    }
}
