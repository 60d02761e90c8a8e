/*
 * Holds one report column's names, its column type and four visibility flags as bindable state,
 * raising PropertyChanged through NotifyPropertyChanged whenever any setter runs. Each setter
 * stores the value before notifying, so a handler that reads the property sees the new value. A
 * notification is raised even when the assigned value equals the old one.
 */
using System.ComponentModel;
namespace Prilarix.HuiChuan.Model
{
    public class ReportColumnViewModel : INotifyPropertyChanged
    {
        private string mainName;
        private string name;
        private ColumnConfigEnum type;
        private bool isShow;
        private bool isCMPShow;
        private bool isCMPVShow;
        private bool isCMPRShow;

        public string MainName
        {
            get { return mainName; }
            set
            {
                mainName = value;
                // Unlike the other setters, the name reported here comes from a string lookup
                // rather than a literal, so listeners receive whatever that lookup returns.
                NotifyPropertyChanged(StringResources.StringLookup.GetMessage(25232));
            }
        }
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                NotifyPropertyChanged("Name");
            }
        }
        public bool IsShow
        {
            get { return isShow; }
            set
            {
                isShow = value;
                NotifyPropertyChanged("IsShow");
            }
        }
        public bool IsCMPShow
        {
            get { return isCMPShow; }
            set
            {
                isCMPShow = value;
                NotifyPropertyChanged("IsCMPShow");
            }
        }

        public bool IsCMPVShow
        {
            get { return isCMPVShow; }
            set
            {
                isCMPVShow = value;
                NotifyPropertyChanged("IsCMPVShow");
            }
        }
        public bool IsCMPRShow
        {
            get { return isCMPRShow; }
            set
            {
                isCMPRShow = value;
                NotifyPropertyChanged("IsCMPRShow");
            }
        }
        public ColumnConfigEnum Type
        {
            get { return type; }
            set
            {
                type = value;
                NotifyPropertyChanged("Type");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Because of the null check, nothing happens when no handler is attached; otherwise this
        /// instance and the given name go to the subscribers.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
