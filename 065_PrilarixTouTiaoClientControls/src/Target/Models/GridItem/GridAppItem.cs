/*
 * Holds one app-download targeting package as a grid row. GetColumnValue exposes four of its
 * fields by column name, and GetKey gives the row identity as the package ID. The icon, URL, cloud
 * ID and time properties are carried on the item but are reachable through no column name.
 */
using Prilarix.ExControl;
using System;

namespace Prilarix.TouTiao.Client.Controls.Target.Models.GridItem
{
    /// <summary>
    /// app下载定向条件
    /// </summary>
    public class GridAppItem : ExGridMemItem
    {
        /// <summary>
        /// app下载定向包ID
        /// </summary>
        public string PackageId { get; set; }

        /// <summary>
        /// app下载定向包名称
        /// </summary>
        public string PackageName { get; set; }

        /// <summary>
        /// app_cloud_id
        /// </summary>
        public long AppCloudId { get; set; }

        /// <summary>
        /// app名称
        /// </summary>
        public string AppName { get; set; }

        /// <summary>
        /// 安装包版本号
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 下载链接
        /// </summary>
        public string DownloadUrl { get; set; }

        /// <summary>
        /// 应用图标
        /// </summary>
        public string IconUrl { get; set; }

        /// <summary>
        /// app发表时间
        /// </summary>
        public DateTime PublishTime { get; set; }

        /// <summary>
        /// 定向包更新时间
        /// </summary>
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 定向包创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 预约发布时间
        /// </summary>
        public DateTime ScheduledPublishTime { get; set; }

        /// <summary>
        /// Column names are matched exactly and case-sensitively, e.g. "APP_NAME" returns AppName
        /// while "App_Name" falls through to null.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            if (aColumnName == "PACKAGE_ID")
                return PackageId;
            if (aColumnName == "PACKAGE_NAME")
                return PackageName;
            if (aColumnName == "APP_NAME")
                return AppName;
            if (aColumnName == "VERSION")
                return Version;
            // Any unlisted column yields null rather than an error.
            return null;
        }


        public override string GetKey()
        {
            // PackageId must be set before this is called, since ToString is invoked on it
            // directly; the key is the package ID text itself.
            return PackageId.ToString();
        }
    }
}
