/*
 * A bindable model for one start/end hour row: it holds the item lists for two hour pickers, a
 * selected index for each, and flags that show or hide add and delete buttons. Every setter stores
 * the value and then raises PropertyChanged with the property's name so WPF bindings refresh.
 * Setters don't compare old and new values, so assigning an equal value still raises the event. No
 * setter checks that an index falls inside its list or that start comes before end.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls.Template
{
    public class TimeSpanItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Bindings learn of a change only when the whole list is replaced; adding or removing
        /// items inside this List raises no event.
        /// </summary>
        private List<ComboBoxItem> _timeStartItems;
        public List<ComboBoxItem> StartHourItemsSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _timeStartItems;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _timeStartItems = value;
                // The string must match the property name exactly, or bound controls won't update;
                // renaming the property means changing this string too.
                NotifyPropertyChanged("StartHourItemsSource");
            }
        }

        private List<ComboBoxItem> _timeEndItems;
        public List<ComboBoxItem> EndHourItemsSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _timeEndItems;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _timeEndItems = value;
                NotifyPropertyChanged("EndHourItemsSource");
            }
        }

        /// <summary>
        /// Plain int with no bounds check; a value past the end of its list is stored and announced
        /// like any other.
        /// </summary>
        private int _startTAimeIndex;
        public int StartTimeIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _startTAimeIndex;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _startTAimeIndex = value;
                NotifyPropertyChanged("StartTimeIndex");
            }
        }

        private int _endTimeIndex;
        public int EndTimeIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _endTimeIndex;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _endTimeIndex = value;
                NotifyPropertyChanged("EndTimeIndex");
            }
        }


        /// <summary>
        /// Only a display flag; this class never sets it from the row's position or count.
        /// </summary>
        private bool _showAdd;
        public bool ShowAdd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _showAdd;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _showAdd = value;
                NotifyPropertyChanged("ShowAdd");
            }
        }

        private bool _showDelete;
        public bool ShowDelete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _showDelete;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _showDelete = value;
                NotifyPropertyChanged("ShowDelete");
            }
        }
        #region PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPropertyChanged(string info)
        {
            // The null-conditional reads the delegate once, so with no subscribers nothing is
            // raised and no exception occurs.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }
        #endregion
    }
}
