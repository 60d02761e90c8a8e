/*
 * Holds a file's path and name as an item that bound views can watch. Each setter stores the new
 * value and then raises PropertyChanged with that property's name through NotifyPropertyChanged.
 */
using System.ComponentModel;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class MSelectFileItem: INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName]string propertyName = "")
        {
            // The null-conditional invoke skips raising when nothing is subscribed.
            // CallerMemberName fills in the caller's member name when no argument is passed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private string _FilePath;
        public string FilePath
        {
            get
            {
                return _FilePath;
            }
            set
            {
                _FilePath = value;
                // This is raised on every assignment, even when the new value equals the old one.
                NotifyPropertyChanged("FilePath");
            }
        }

        private string _FileName;
        public string FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                _FileName = value;
                NotifyPropertyChanged("FileName");
            }
        }
    }
}
