using Prilarix.Data.V3;
using System;
using System.ComponentModel;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Control;

namespace Prilarix.ExControl
{
    /// <summary>
    /// To add in your page object inherit to use JwDataGrid
    /// </summary>
    public abstract class ExGridDataV3Item : SearchKey, IJwDataGridItem, INotifyPropertyChanged
    {
        /// <summary>
        /// Called when a DataGrid Binding Changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Call to Notify the DataGrid that a property changed
        /// </summary>
        public void NotifyPropertyChanged(String info)
        {
            // The handler is null when nothing is bound. Without this check, setting a state flag
            // before the view subscribes would throw.
            if (PropertyChanged != null)
            {
                // The string passed here must match the property name exactly, or the bound view
                // will not refresh that cell.
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        /// <summary>
        /// Implementation of IJWDataGridItem. Binded with Grid row IsSelecred  
        /// </summary>
        public bool ProSelected
        {
            get { return _ProSelected; }
            set
            {
                // Always raises a change notification, even when the value is unchanged. Setting
                // the same value again still makes the view re-evaluate the row.
                _ProSelected = value;
                NotifyPropertyChanged("ProSelected");
            }
        }
        /// <summary>
        ///  Implementation of IJWDataGridItem. Binded with Grid row IsMouseOver (Only inside Prilarix.Control Style)
        /// </summary>
        public bool RowIsMouseOver
        {
            get { return _RowIsMouseOver; }
            set
            {
                // The row style sets this on hover, so it changes often. Each set raises a
                // notification whether or not the value changed.
                _RowIsMouseOver = value;
                NotifyPropertyChanged("RowIsMouseOver");
            }
        }
        /// <summary>
        ///  Implementation of IJWDataGridItem. Not Use by default
        /// </summary>
        public bool RowIsDisabled
        {
            get { return _RowIsDisabled; }
            set
            {
                _RowIsDisabled = value;
                NotifyPropertyChanged("RowIsDisabled");
            }
        }
        /// <summary>
        ///  Implementation of IJWDataGridItem. Not Use by default
        /// </summary>
        public bool RowIsSummary
        {
            get { return _RowIsSummary; }
            set
            {
                _RowIsSummary = value;
                NotifyPropertyChanged("RowIsSummary");
            }
        }
        /// <summary>
        /// All state flags start false, so a new row shows as unselected, not hovered, enabled and
        /// not a summary row.
        /// </summary>
        private bool _ProSelected = false;
        private bool _RowIsMouseOver = false;
        private bool _RowIsDisabled = false;
        private bool _RowIsSummary = false;
        /// <summary>
        /// Override to implemente unique key
        /// </summary>
        /// <returns></returns>
        public abstract String GetKey();
    }
}
