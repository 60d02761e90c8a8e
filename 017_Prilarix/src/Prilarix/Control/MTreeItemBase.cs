/*
 * Base view-model for tree nodes that exposes expansion, selection, expandability, a parent link
 * and child items as bindable properties. Each setter stores the value and then raises
 * PropertyChanged with the property's name, even when the value is unchanged, so bound views
 * refresh on every assignment.
 */
namespace Prilarix.Control
{
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    public class MTreeItemBase<T> : INotifyPropertyChanged
    {
        public bool IsExpanded
        {
            get { return m_isExpand; }
            set
            {
                this.m_isExpand = value;
                this.NotifyPropertyChanged("IsExpanded");
            }
        }

        public bool IsSelected
        {
            get { return m_isSelected; }
            set
            {
                this.m_isSelected = value;
                this.NotifyPropertyChanged("IsSelected");
            }
        }

        public bool CanExpand
        {
            get { return _CanExpand; }
            set
            {
                this._CanExpand = value;
                this.NotifyPropertyChanged("CanExpand");
            }
        }
        public T Parent
        {
            get
            {
                return m_Parent;
            }
            set
            {
                m_Parent = value;
                NotifyPropertyChanged("Parent");
            }
        }
        /// <summary>
        /// Items stays null until assigned. Replacing the collection raises a notification, while
        /// adds and removes are reported by the ObservableCollection itself.
        /// </summary>
        public ObservableCollection<T> Items
        {
            get
            {
                return m_Items;
            }
            set
            {
                m_Items = value;
                NotifyPropertyChanged("Items");
            }
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
        }
        #endregion

        public MTreeItemBase()
        {
            // This overrides the field's false initialiser, so a new node reports CanExpand as
            // true.
            _CanExpand = true;
        }

        private T m_Parent;
        private ObservableCollection<T> m_Items;
        private bool _CanExpand = false;
        private bool m_isExpand = false;
        private bool m_isSelected = false;
    }
}
