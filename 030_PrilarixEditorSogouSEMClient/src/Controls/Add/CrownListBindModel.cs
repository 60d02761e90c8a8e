/*
 * Holds one row's display state for data binding: a name, an integer ID, a visibility flag that
 * starts true, and six per-column enable flags. Each setter raises PropertyChanged with its
 * property's own name, so bound views refresh.
 */
using System.ComponentModel;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Add
{
    public class CrownListBindModel : INotifyPropertyChanged
    {
        string rowName;
        public string RowName
        {
            get { return rowName; }
            set { rowName = value; this.NotifyPropertyChanged("RowName"); }
        }
        int id;
        public int ID
        {
            get { return id; }
            set { id = value; this.NotifyPropertyChanged("ID"); }
        }

        /// <summary>
        /// Starts true, so a new row is visible until a binding or caller sets it false; the six
        /// column flags start false.
        /// </summary>
        bool visiable = true;
        public bool Visiable
        {
            get { return visiable; }
            set { visiable = value; this.NotifyPropertyChanged("Visiable"); }
        }

        bool column1_enable;
        public bool Column1Enable
        {
            get { return column1_enable; }
            set { column1_enable = value; this.NotifyPropertyChanged("Column1Enable"); }
        }

        bool column2_enable;
        public bool Column2Enable
        {
            get { return column2_enable; }
            set { column2_enable = value; this.NotifyPropertyChanged("Column2Enable"); }
        }

        bool column3_enable;
        public bool Column3Enable
        {
            get { return column3_enable; }
            set { column3_enable = value; this.NotifyPropertyChanged("Column3Enable"); }
        }

        bool column4_enable;
        public bool Column4Enable
        {
            get { return column4_enable; }
            set { column4_enable = value; this.NotifyPropertyChanged("Column4Enable"); }
        }

        bool column5_enable;
        public bool Column5Enable
        {
            get { return column5_enable; }
            set { column5_enable = value; this.NotifyPropertyChanged("Column5Enable"); }
        }

        bool column6_enable;
        public bool Column6Enable
        {
            get { return column6_enable; }
            set { column6_enable = value; this.NotifyPropertyChanged("Column6Enable"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached, and the event fires even when
        /// the new value equals the old. Setters pass the name as a literal string that must match
        /// the property name a binding uses, so renaming a property means updating its string too.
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
