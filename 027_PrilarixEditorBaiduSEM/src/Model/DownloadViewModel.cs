/*
 * Holds one row of download and sync state for an account listing, keyed by platform number plus
 * record ID. Most setters store the value and then call the inherited NotifyPropertyChanged with
 * the property's name. VSyncStatus, AccId and the two row-state flags only store their value. Copy
 * pulls a subset of fields from another instance through these setters, so the notifying ones
 * report each copied value.
 */
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;

namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// 数据
    /// </summary>
    public class DownloadViewModel : Prilarix.ExControl.ExGridLiteItem
    {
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
            // The platform number and the record ID are joined as decimal text with no separator,
            // so Platform 2 and ID 105 give the key "2105"; AccId takes no part in it.
            return Platform.ToString() + vID.ToString();
        }

        bool vPause;

        public bool Pause
        {
            get { return vPause; }
            set
            {
                vPause = value;
                // The field is stored before the notification, so anything reading Pause when
                // notified already sees the new value.
                NotifyPropertyChanged("Pause");
            }
        }

        bool vSynchronization;

        public bool Synchronization
        {
            get { return vSynchronization; }
            set
            {
                vSynchronization = value;
                NotifyPropertyChanged("Synchronization");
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
                NotifyPropertyChanged("AccName");
            }
        }

        /// <summary>
        /// 记录
        /// </summary>
        public long ID
        {
            get { return vID; }
            set
            {
                vID = value;
                NotifyPropertyChanged("ID");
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
                NotifyPropertyChanged("Platform");
            }
        }

        string vName;

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return vName; }
            set
            {
                vName = value;
                NotifyPropertyChanged("Name");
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
                NotifyPropertyChanged("VOnlineStatus");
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
                NotifyPropertyChanged("VPlatform");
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
                // Unlike Pause, Name or the other status texts, this setter raises no change
                // notification, so assigning it does not report a change.
                vVSyncStatus = value;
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
                // Stored without notification, and GetKey does not use this value.
                vAccId = value;
            }
        }

        /// <summary>
        /// 验证信息绑定的行是否是鼠标所在行
        /// </summary>
        bool vProRowIsMouseOver = false;

        /// <summary>
        /// 验证信息绑定的行是否是鼠标所在行
        /// </summary>
        public bool ProRowIsMouseOver
        {
            get { return vProRowIsMouseOver; }
            // Starts false and is set without notification, like RowIsEnabled below, which starts
            // true.
            set { vProRowIsMouseOver = value; }
        }

        /// <summary>
        /// 验证信息绑定的行是否是可用状态
        /// </summary>
        bool vRowIsEnabled = true;

        /// <summary>
        /// 验证信息绑定的行是否是可用状态
        /// </summary>
        public bool RowIsEnabled
        {
            get { return vRowIsEnabled; }
            set { vRowIsEnabled = value; }
        }

        /// <summary>
        /// 拷贝数据
        /// </summary>
        /// <param name="aSource">数据源</param>
        public void Copy(DownloadViewModel aSource)
        {
            // A null source leaves every field of this instance unchanged.
            if (aSource != null)
            {
                // ID is copied but Platform is not, so after Copy GetKey combines this instance's
                // Platform with the source's ID. AccId, Synchronization and the row-state flags
                // also keep their current values.
                ID = aSource.ID;
                Name = aSource.Name;
                AccName = aSource.AccName;
                VOnlineStatus = aSource.VOnlineStatus;
                VPlatform = aSource.VPlatform;
                // ProSelected is inherited and is set here alongside the declared fields.
                ProSelected = aSource.ProSelected;
                Pause = aSource.Pause;
                VSyncStatus = aSource.VSyncStatus;
            }
        }
    }
}
