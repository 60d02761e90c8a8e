/*
 * Abstract base for in-memory grid rows that implements IExGridMemItem. Subclasses supply a row
 * key and a lookup of cell values by column name. The base keeps four row-state flags, and each
 * flag raises PropertyChanged on every assignment, whether or not the value changed.
 */
using System;
using System.ComponentModel;

using Prilarix.Common;
using Prilarix.Data.V3;


namespace Prilarix.ExControl
{
    public abstract class ExGridMemItem : IExGridMemItem
    {
        public abstract String GetKey();
        /// <summary>
        /// Returns an untyped object, so callers must cast or compare the cell value as object.
        /// </summary>
        public abstract object GetColumnValue(string aColumnName);
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// When the argument is omitted, CallerMemberName fills in the calling member's name. The
        /// setters below still pass names explicitly.
        /// </summary>
        protected void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private bool proSelected = false;
        public bool ProSelected
        {
            get { return proSelected; }
            set 
            {
                proSelected = value;
                NotifyPropertyChanged("ProSelected");
            }
        }

        private bool rowIsMouseOver = false;
        public bool RowIsMouseOver
        {
            get { return rowIsMouseOver; }
            set
            {
                rowIsMouseOver = value;
                NotifyPropertyChanged("RowIsMouseOver");
            }
        }


        private bool rowIsDisabled = false;
        public bool RowIsDisabled
        {
            get { return rowIsDisabled; }
            set
            {
                rowIsDisabled = value;
                NotifyPropertyChanged("RowIsDisabled");
            }
        }   

          private bool rowIsSummary = false;
        public bool RowIsSummary
        {
            get { return rowIsSummary; }
            set
            {
                rowIsSummary = value;
                NotifyPropertyChanged("RowIsSummary");
            }
        }

    }
}
