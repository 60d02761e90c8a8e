using System.ComponentModel;

namespace Prilarix.ExControl
{
    /// <summary>
    /// One row of ExColumnSet's report column list: the column's name (MainName), its display
    /// name, its column type and whether it is shown. Every setter raises PropertyChanged.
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

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string info)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }
    }
}
