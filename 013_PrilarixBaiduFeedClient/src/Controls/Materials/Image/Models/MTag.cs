/*
 * Holds a tag's id, name and color, raising PropertyChanged when name or color changes so bound
 * views update.
 */
using System.ComponentModel;

namespace Prilarix.Baidu.Feed.Client.Controls.Materials.Image.Models
{
    public class MTag : INotifyPropertyChanged
    {
        private string _TagColor;
        public string TagColor
        {
            get { return _TagColor; }
            set { _TagColor = value;NotifyPropertyChanged("TagColor"); }
        }

        private string _TagName;
        public string TagName
        {
            get { return _TagName; }
            set { _TagName = value; NotifyPropertyChanged("TagName"); }
        }

        private long _TagId;
        public long TagId
        {
            get { return _TagId; }
            // No notification is raised here, so a bound view keeps showing the old id.
            set { _TagId = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(string data)
        {
            // Skipping the call when no handler is attached avoids a null invocation.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(data));
            }
        }
    }
}
