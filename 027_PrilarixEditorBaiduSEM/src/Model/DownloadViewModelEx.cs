/*
 * Holds one row for a memory grid item. GetColumnValue maps column names onto the same fields the
 * properties expose, and GetKey combines the platform, account and record IDs into one text key.
 * Every setter in the class only stores its value and raises no change notification. Unlike
 * DownloadViewModel, it carries a plan name and has no pause, sync flag or Copy.
 */
using System.Runtime.CompilerServices;
using Prilarix.ExControl;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Model
{
    public class DownloadViewModelEx : ExGridMemItem
    {
        /// <summary>
        /// 获取某字段对应的值
        /// </summary>
        /// <param name="aColumnName">字段名称</param>
        /// <returns>对应的数据</returns>
        public override object GetColumnValue(string aColumnName)
        {
            // A null, empty or whitespace-only column name yields null, unlike an unknown name,
            // which yields an empty string below.
            if (string.IsNullOrWhiteSpace(aColumnName))
            {
                return null;
            }
            // Names match exactly and case-sensitively, so "id" falls to the default branch.
            // Numeric columns come back boxed as long or int, not as text.
            switch (aColumnName)
            {
                case "ID":
                    return ID;
                case "AccId":
                    return AccId;
                case "Platform":
                    return Platform;
                case "AccName":
                    return AccName;
                case "PlanName":
                    return PlanName;
                case "VOnlineStatus":
                    return VOnlineStatus;
                case "VPlatform":
                    return VPlatform;
                case "VSyncStatus":
                    return VSyncStatus;
                default:
                    break;
            }
            // Any unlisted name, such as "Name", returns an empty string rather than null.
            return string.Empty;
        }

        /// <summary>
        /// 记录的Key
        /// </summary>
        long vID;

        /// <summary>
        /// 唯一标识符
        /// </summary>
        /// <returns>唯一标识符</returns>
        public override string GetKey()
        {
            // The decimal digits of Platform, AccId and ID are concatenated without separators, so
            // Platform 1, AccId 20 and ID 300 give "120300".
            return Platform.ToString() + AccId.ToString() + ID.ToString();
        }

        /// <summary>
        /// 记录
        /// </summary>
        public long ID
        {
            get { return vID; }
            set
            {
                // Like every setter in this class, this only stores the value and raises no change
                // notification.
                vID = value;
            }
        }
        /// <summary>
        /// 记录
        /// </summary>
        long vAccId;

        /// <summary>
        /// 记录
        /// </summary>
        public long AccId
        {
            get { return vAccId; }
            set
            {
                vAccId = value;
            }
        }
        /// <summary>
        /// 记录
        /// </summary>
        int vPlatform;

        /// <summary>
        /// 记录
        /// </summary>
        public int Platform
        {
            get { return vPlatform; }
            set
            {
                vPlatform = value;
            }
        }
        /// <summary>
        /// 账户名
        /// </summary>
        string vAccName;

        public string AccName
        {
            get { return vAccName; }
            set
            {
                vAccName = value;
            }
        }
        /// <summary>
        /// 计划名
        /// </summary>
        string vPlanName;

        /// <summary>
        /// PlanName exists only on this class, not on DownloadViewModel, and GetColumnValue returns
        /// it under the column name "PlanName".
        /// </summary>
        public string PlanName
        {
            get { return vPlanName; }
            set
            {
                vPlanName = value;
            }
        }

        /// <summary>
        /// 在线状态
        /// </summary>
        string vVOnlineStatus;

        /// <summary>
        /// 在线状态
        /// </summary>
        public string VOnlineStatus
        {
            get { return vVOnlineStatus; }
            set
            {
                vVOnlineStatus = value;
            }
        }

        /// <summary>
        /// 平台
        /// </summary>
        string vVPlatform;

        /// <summary>
        /// 平台
        /// </summary>
        public string VPlatform
        {
            get { return vVPlatform; }
            set
            {
                vVPlatform = value;
            }
        }
        /// <summary>
        /// 同步状态
        /// </summary>
        string vVSyncStatus;

        /// <summary>
        /// 同步状态
        /// </summary>
        public string VSyncStatus
        {
            get { return vVSyncStatus; }
            set
            {
                vVSyncStatus = value;
            }
        }
    }
}
