/*
 * Holds one grid cell or row or column summary as a week index, hour index and three-state Value,
 * and notifies WPF bindings when any of them is set.
 */
using System.ComponentModel;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    class Scheduled: INotifyPropertyChanged
    {
        private int _Week;
        private int _Hour;
        private bool? _Value;

        public int Week
        {
            get { return _Week; }
            set { _Week = value;RaisePropertyChanged(nameof(Week));}
        }
        public int Hour
        {
            get { return _Hour; }
            set { _Hour = value;RaisePropertyChanged(nameof(Hour));}
        }

        public bool? Value
        {
            get { return _Value; }
            // Raises PropertyChanged on every set, even when the value is unchanged.
            set { _Value = value;RaisePropertyChanged(nameof(Value));}
        }
        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(string name) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name)); }
    }
}
