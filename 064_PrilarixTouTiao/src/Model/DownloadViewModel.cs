/*
 * Represents one download entry as a grid row built on ExGridLiteItem. Each setter stores its
 * value and then calls the inherited NotifyPropertyChanged with the property's name. GetKey
 * identifies the row by joining Platform and ID, while VPlatform and VOnlineStatus hold text meant
 * for display.
 */
using System;
using Prilarix.Control;

namespace Prilarix.TouTiao.Model
{
    public class DownloadViewModel : Prilarix.ExControl.ExGridLiteItem
    {
        /// <summary>
        /// Concatenates the two numbers with no separator between them, so platform 1 and ID 23
        /// give the key "123".
        /// </summary>
        public override String GetKey()
        {
            return Platform.ToString() + ID.ToString();
        }

        private bool pause;

        public bool Pause
        {
            get { return pause; }
            set { pause = value; NotifyPropertyChanged("Pause"); }
        }

        private long id;

        public long ID
        {
            get { return id; }
            set { id = value; NotifyPropertyChanged("ID"); }
        }

        private int platform;

        public int Platform
        {
            get { return platform; }
            set { platform = value; NotifyPropertyChanged("Platform"); }
        }

        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; NotifyPropertyChanged("Name"); }
        }

        private string vOnlineStatus;

        public string VOnlineStatus
        {
            get { return vOnlineStatus; }
            set { vOnlineStatus = value; NotifyPropertyChanged("VOnlineStatus"); }
        }

        private string vPlatform;

        public string VPlatform
        {
            get { return vPlatform; }
            set { vPlatform = value; NotifyPropertyChanged("VPlatform"); }
        }
    }
}
