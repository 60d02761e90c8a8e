using System.ComponentModel;

namespace Prilarix.ExControl
{
    /// <summary>
    /// One row of ExColumnSet's report column list: the column's name (MainName), its display
    /// name, its column type, whether it is shown and whether its comparison columns are. Every setter raises PropertyChanged.
    /// </summary>
    public class ExReportColumnViewModel : INotifyPropertyChanged
    {
        private string _mainName;
        public string MainName { get { return _mainName; } set { _mainName = value; NotifyPropertyChanged("MainName"); } }

        private string _name;
        public string Name { get { return _name; } set { _name = value; NotifyPropertyChanged("Name"); } }

        private bool _isShow;
        public bool IsShow { get { return _isShow; } set { _isShow = value; NotifyPropertyChanged("IsShow"); } }

        private int _type;
        public int Type { get { return _type; } set { _type = value; NotifyPropertyChanged("Type"); } }

        // Whether the column's comparison columns are shown: the total (总), today's (今) and
        // yesterday's (昨); ExColumnSet clears them when such a column is taken off.
        private bool _isCMPShow;
        public bool IsCMPShow { get { return _isCMPShow; } set { _isCMPShow = value; NotifyPropertyChanged("IsCMPShow"); } }

        private bool _isCMPVShow;
        public bool IsCMPVShow { get { return _isCMPVShow; } set { _isCMPVShow = value; NotifyPropertyChanged("IsCMPVShow"); } }

        private bool _isCMPRShow;
        public bool IsCMPRShow { get { return _isCMPRShow; } set { _isCMPRShow = value; NotifyPropertyChanged("IsCMPRShow"); } }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string info)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }
    }
}
