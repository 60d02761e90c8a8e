/*
 * Row item for a download grid, identified by platform plus ID and carrying a name, a pause flag
 * and display strings for online status and platform. Each data property raises a change
 * notification on every set, so bound cells update, and Copy transfers values from another row.
 */
using Prilarix.Control;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Model
{
    public class DownloadViewModel : Prilarix.ExControl.ExGridLiteItem
    {
        /// <summary>
        /// Joins Platform and ID as text with no separator, so Platform 2 and ID 105 give the key
        /// "2105".
        /// </summary>
        public override string GetKey()
        {
            return Platform.ToString() + ID.ToString();
        }

        /// <summary>
        /// The setter notifies even when the new value equals the old one; the same
        /// store-then-notify pattern repeats for ID, Platform, Name, VOnlineStatus and VPlatform.
        /// </summary>
        public bool Pause
        {
            get { return this._Pause; }
            set
            {
                this._Pause = value;
                this.NotifyPropertyChanged("Pause");
            }
        }
        private bool _Pause;

        public long ID
        {
            get { return this._ID; }
            set
            {
                this._ID = value;
                this.NotifyPropertyChanged("ID");
            }
        }
        private long _ID;

        public int Platform
        {
            get { return this._Platform; }
            set
            {
                this._Platform = value;
                this.NotifyPropertyChanged("Platform");
            }
        }
        private int _Platform;

        public string Name
        {
            get { return this._Name; }
            set
            {
                this._Name = value;
                this.NotifyPropertyChanged("Name");
            }
        }
        private string _Name;

        /// <summary>
        /// 推广状态字符串
        /// </summary>
        public string VOnlineStatus
        {
            get { return this._VOnlineStatus; }
            set
            {
                this._VOnlineStatus = value;
                this.NotifyPropertyChanged("VOnlineStatus");
            }
        }
        private string _VOnlineStatus;

        /// <summary>
        /// 推广平台
        /// </summary>
        public string VPlatform
        {
            get { return this._VPlatform; }
            set
            {
                this._VPlatform = value;
                this.NotifyPropertyChanged("VPlatform");
            }
        }
        private string _VPlatform;

        /// <summary>
        /// These two auto-properties raise no change notification.
        /// </summary>
        public bool ProRowIsMouseOver { get; set; }
        public bool RowIsEnabled { get; set; }

        /// <summary>
        /// A null source leaves this row untouched. Platform, ProRowIsMouseOver and RowIsEnabled
        /// are not copied, so GetKey keeps using this row's own Platform; ProSelected comes from
        /// the base class.
        /// </summary>
        public void Copy(DownloadViewModel aSource)
        {
            if (aSource != null)
            {
                ID = aSource.ID;
                Name = aSource.Name;
                VOnlineStatus = aSource.VOnlineStatus;
                VPlatform = aSource.VPlatform;
                ProSelected = aSource.ProSelected;
                Pause = aSource.Pause;
            }
        }
    }
}
