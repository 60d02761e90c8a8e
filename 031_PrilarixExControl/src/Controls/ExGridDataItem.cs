/*
 * Base for grid rows: subclasses supply a key through GetKey, and setting ProSelected raises
 * PropertyChanged through NotifyPropertyChanged, which subclasses can also call for their own
 * properties.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Prilarix.Control.JwDataGrid;
using Prilarix.Data;

namespace Prilarix.ExControl.Controls
{
    public abstract class ExGridDataItem : SearchKey, INotifyPropertyChanged, iRow
    {
        public abstract string GetKey();

        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl]
        public void NotifyPropertyChanged(string info)
        {
            // Copying the delegate first means a handler removed after the null check cannot leave
            // a null delegate to invoke.
            PropertyChangedEventHandler eventHandler = PropertyChanged;
            if (eventHandler != null)
            {
                eventHandler(this, new PropertyChangedEventArgs(info));
            }
        }

        private bool _proSelected;
        public bool ProSelected
        {
            [MethodImpl]
            get
            {
                return _proSelected;
            }
            [MethodImpl]
            set
            {
                _proSelected = value;
                // The event is raised on every assignment, even when the value is unchanged.
                NotifyPropertyChanged("ProSelected");
            }
        }
    }
}
