/*
 * Holds one image's data for a selector list and raises PropertyChanged for ImageName, Status and
 * Image so bound views refresh; every other property, ImageUrl and IsAdd included, stores its
 * value without sending any notification.
 */
using System;
using Prilarix.Control;

namespace Prilarix.ExControl
{
    public class ImageSelectorItem : System.ComponentModel.INotifyPropertyChanged
    {
        public long AccountId { get; set; }
        public int Id { get; set; }
        private string name;
        public string ImageName
        {
            get => name;
            set { name = value; NotifyPropertyChanged("ImageName"); }
        }

        private string status;
        public string Status
        {
            get => status;
            set { status = value; NotifyPropertyChanged("Status"); }
        }

        public string Type { get; set; }
        public long Kb { get; set; }
        public string Md5 { get; set; }
        public string Time { get; set; }
        public long GroupId { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>
        /// Computed on each read, e.g. ImageName "a.png", Width 640, Height 480 gives "a.png
        /// (640×480)"; no change notification is raised for it.
        /// </summary>
        public string Resolution
        {
            get
            {
                return $"{ImageName} ({Width}×{Height})";
            }
        }

        private string image;
        public string Image 
        {
            get => image; 
            set { image = value; NotifyPropertyChanged("Image"); }
        }

        private string imageUrl;
        public string ImageUrl
        {
            get => imageUrl;
            set { imageUrl = value;  }
        }

        private bool isAdd;
        public bool IsAdd
        {
            get => isAdd;
            set { isAdd = value; }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string property)
        {
            // Does nothing when no handler is attached; the string passed must match the
            // property's name for bindings to pick up the change.
            if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
        }
    }
}
