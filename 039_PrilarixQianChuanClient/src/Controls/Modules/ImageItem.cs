/*
 * Models one row of up to three image slots, each with a display source, a name, an id and a path,
 * plus a video id, a video URI and a material style. Add fills the first empty slot in the order
 * 1, 2, 3. IsFull and HasItem read the same backing fields, and the Image and name setters raise
 * change notifications so bound views follow slot state.
 */
using QuaveNor.Feed.Qianchuan;
using QuaveNor;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    public class ImageItem : INotifyPropertyChanged
    {
        private int fieldId;
        private string fieldImage1;
        private string image1fieldName;
        private string fieldImage2;
        private string image2fieldName;
        private string fieldImage3;
        private string image3fieldName;

        public int Id { get { return fieldId; } set { fieldId = value; NotifyPropertyChanged("Id"); } }
        public string Image1 { get { return fieldImage1; } set { fieldImage1 = value; NotifyPropertyChanged("Image1"); } }
        public string image1Name { get { return image1fieldName; } set { image1fieldName = value; NotifyPropertyChanged("image1Name"); } }
        /// <summary>
        /// Ids and paths are auto-properties, so changing them raises no PropertyChanged and bound
        /// views won't refresh.
        /// </summary>
        public string image1id { get; set; }


        public string image1path { get; set; }


        public string Image2 { get { return fieldImage2; } set { fieldImage2 = value; NotifyPropertyChanged("Image2"); } }

        public string image2Name { get { return image2fieldName; } set { image2fieldName = value; NotifyPropertyChanged("image2Name"); } }
        public string image2id { get; set; }


        public string image2path { get; set; }


        public string Image3 { get { return fieldImage3; } set { fieldImage3 = value; NotifyPropertyChanged("Image3"); } }

        public string image3Name { get { return image3fieldName; } set { image3fieldName = value; NotifyPropertyChanged("image3Name"); } }
        public string image3id { get; set; }


        public string image3path { get; set; }


        public string videoid { get; set; }


        public MyUriEx VideoUri { get; set; }

        /// <summary>
        /// A slot counts as free when its image is null or empty. Returns true when it fills slot 1
        /// or 2, and false both when it fills slot 3 and when all three are taken. A null or empty
        /// image leaves its slot still free.
        /// </summary>
        public bool Add(string image, string imageName)
        {
            if (string.IsNullOrEmpty(fieldImage1))
            {
                Image1 = image;
                image1Name = imageName;
                return true;
            }
            if (string.IsNullOrEmpty(fieldImage2))
            {
                Image2 = image;
                image2Name = imageName;
                return true;
            }
            if (string.IsNullOrEmpty(fieldImage3))
            {
                Image3 = image;
                image3Name = imageName;
                return false;
            }
            return false;
        }

        /// <summary>
        /// True only when all three slots hold a non-empty image, while HasItem is true when any
        /// one does.
        /// </summary>
        public bool IsFull { get { return (!string.IsNullOrEmpty(fieldImage1) && !string.IsNullOrEmpty(fieldImage2) && !string.IsNullOrEmpty(fieldImage3)); } }

        public bool HasItem { get { return (!string.IsNullOrEmpty(fieldImage1) || !string.IsNullOrEmpty(fieldImage2) || !string.IsNullOrEmpty(fieldImage3)); } }


        public EMaterialType1 _style;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The string passed must match the property name exactly, case included, such as
        /// "image1Name", or bindings miss the change.
        /// </summary>
        public void NotifyPropertyChanged(string property)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
