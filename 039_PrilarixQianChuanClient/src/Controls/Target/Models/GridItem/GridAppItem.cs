/*
 * Carries one app package record as a grid row. Four of its fields can be read as column values by
 * exact, case-sensitive column name, and the row is keyed by its package id.
 */
using Prilarix.ExControl;
using System;

namespace Prilarix.QianChuan.Client.Controls.Target.Models.GridItem
{
    public class GridAppItem : ExGridMemItem
    {
        public string PackageId { get; set; }
        public string PackageName { get; set; }
        public long AppCloudId { get; set; }
        public string AppName { get; set; }
        public string Version { get; set; }
        public string DownloadUrl { get; set; }
        public string IconUrl { get; set; }
        public DateTime PublishTime { get; set; }
        public DateTime UpdateTime { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime ScheduledPublishTime { get; set; }

        /// <summary>
        /// Only PackageId, PackageName, AppName and Version map to columns; any other name,
        /// including AppCloudId or the date fields, yields null.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            if (aColumnName == "PackageId")
                return PackageId;
            if (aColumnName == "PackageName")
                return PackageName;
            if (aColumnName == "AppName")
                return AppName;
            if (aColumnName == "Version")
                return Version;

            return null;
        }

        /// <summary>
        /// PackageId must be assigned before this is called, because calling ToString on a null
        /// string throws.
        /// </summary>
        public override string GetKey()
        {
            return PackageId.ToString();
        }
    }
}
