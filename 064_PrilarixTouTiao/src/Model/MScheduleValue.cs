using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Prilarix.TouTiao.Model
{
    /// <summary>
    /// Wraps one schedule cell's int so that bound listeners learn of changes through
    /// INotifyPropertyChanged.
    /// </summary>
    public class MScheduleValue : INotifyPropertyChanged
    {
        private int _value;
        
        public int Value
        {
            get
            {
                return this._value;
            }
            set
            {
                // Stores the value first, then raises PropertyChanged on every set, even when the
                // value is unchanged, passing the name string returned by Rycaw0o319(1054).
                this._value = value;
                this.NotifyPropertyChanged(LiFgRTqLOtlOWjLPac.ax8QX42cOAT8E1w2UC.Rycaw0o319(1054));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
