/*
 * Represents one row of a download grid, keyed by platform and id, and raises change notifications
 * through the inherited NotifyPropertyChanged whenever a shown field is set.
 */
using Prilarix.Control;
using Prilarix.Data.V3;

namespace Prilarix.Baidu.Feed.Model
{
    public class DownloadViewModel : Prilarix.ExControl.ExGridLiteItem
    {
        /// <summary>
        /// Joins the platform number and the id as text with no separator, so Platform 2 and ID 305
        /// give the key "2305".
        /// </summary>
        public override string GetKey()
        {
            return this.Platform.ToString() + this.ID.ToString();
        }

        /// <summary>
        /// Private auto-properties serve as backing storage, and each public setter below writes
        /// one and then raises a notification, even when the value is unchanged.
        /// </summary>
        private bool _pause { get; set; }
        public bool Pause
        {
            get { return _pause; }
            set { _pause = value; this.NotifyPropertyChanged("Pause"); }
        }

        private long _id { get; set; }
        public long ID
        {
            get { return _id; }
            set { _id = value; this.NotifyPropertyChanged("ID"); }
        }

        private int _platform { get; set; }

        public int Platform
        {
            get { return _platform; }
            set { _platform = value; this.NotifyPropertyChanged("Platform"); }
        }

        private string _name { get; set; }

        public string Name
        {
            get { return _name; }
            set { _name = value; this.NotifyPropertyChanged("Name"); }
        }

        private string _voStatus { get; set; }
        public string VOnlineStatus
        {
            get
            {
                return this._voStatus;
            }
            set
            {
                this._voStatus = value;
                this.NotifyPropertyChanged("VOnlineStatus");
            }
        }

        private string _vplatform { get; set; }

        public string VPlatform
        {
            get { return _vplatform; }
            set { _vplatform = value; this.NotifyPropertyChanged("VPlatform"); }
        }


        /// <summary>
        /// These two flags are plain auto-properties and raise no change notification when set.
        /// </summary>
        public bool ProRowIsMouseOver { get; set; }
        public bool RowIsEnabled { get; set; }


        /// <summary>
        /// 复制源中目标数据到自身中
        /// </summary>
        /// <param name="aSource"></param>
        public void Copy(DownloadViewModel aSource)
        {
            // A null source leaves this item untouched. Otherwise ID, Name, VOnlineStatus,
            // VPlatform and Pause are copied, while Platform and the two row flags keep their
            // current values.
            if (aSource != null)
            {
                this.ID = aSource.ID;
                this.Name = aSource.Name;
                this.VOnlineStatus = aSource.VOnlineStatus;
                this.VPlatform = aSource.VPlatform;
                this.Pause = aSource.Pause;
            }
        }



    }
}
