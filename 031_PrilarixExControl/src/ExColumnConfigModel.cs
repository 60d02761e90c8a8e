/*
 * Holds the bindable settings of one grid column. Each setter stores its value and raises
 * PropertyChanged with the property's name, so bound views refresh. Copy assigns another model's
 * values through those setters, so one copy raises a notification per property. Key exposes
 * ColumnName as the column's identity.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Prilarix.ExControl
{
    public partial class ExColumnConfigModel : INotifyPropertyChanged
    {
        private string _name;
        /// <summary>
        /// There is no equality check, so assigning the same value still raises PropertyChanged;
        /// this holds for every setter here.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }
        private string _columnName;
        public string ColumnName
        {
            get { return _columnName; }
            set
            {
                _columnName = value;
                NotifyPropertyChanged("ColumnName");
            }
        }
        private int _type;
        public int Type
        {
            get { return _type; }
            set
            {
                _type = value;
                NotifyPropertyChanged("Type");
            }
        }
        private int _index;
        public int Index
        {
            get { return _index; }
            set
            {
                _index = value;
                NotifyPropertyChanged("Index");
            }
        }
        private double _width;
        public double Width
        {
            get { return _width; }
            set
            {
                _width = value;
                NotifyPropertyChanged("Width");
            }
        }
        private bool _isShow;
        public bool IsShow
        {
            get { return _isShow; }
            set
            {
                _isShow = value;
                NotifyPropertyChanged("IsShow");
            }
        }
        private bool _isDefaultShow;
        public bool IsDefaultShow
        {
            get { return _isDefaultShow; }
            set
            {
                _isDefaultShow = value;
                NotifyPropertyChanged("IsDefaultShow");
            }
        }
        private bool _isFixed;
        public bool IsFixed
        {
            get { return _isFixed; }
            set
            {
                _isFixed = value;
                NotifyPropertyChanged("IsFixed");
            }
        }
        private int _oriIndex;
        public int OriIndex
        {
            get { return _oriIndex; }
            set
            {
                _oriIndex = value;
                NotifyPropertyChanged("OriIndex");
            }
        }
        private bool _isSelf;//是否是自定义指标列
        public bool IsSelf
        {
            get { return _isSelf; }
            set
            {
                _isSelf = value;
                NotifyPropertyChanged("IsSelf");
            }
        }

        #region INotifyPropertyChanged 成员
        public event PropertyChangedEventHandler PropertyChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPropertyChanged(string info)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call can't cause a NullReferenceException.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
        #region Copy
        /// <summary>
        /// The column's key, as 036 ColumnConfigHelper matches saved and default columns: the column name.
        /// </summary>
        public string Key => ColumnName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Copy(ExColumnConfigModel aModel)
        {
            // A null argument leaves the model unchanged. Because ColumnName is copied, Key
            // afterwards matches the source's Key.
            if (aModel != null)
            {
                Name = aModel.Name;
                ColumnName = aModel.ColumnName;
                Type = aModel.Type;
                Index = aModel.Index;
                Width = aModel.Width;
                IsShow = aModel.IsShow;
                IsDefaultShow = aModel.IsDefaultShow;
                IsFixed = aModel.IsFixed;
                OriIndex = aModel.OriIndex;
                IsSelf = aModel.IsSelf;
                ColumnType = aModel.ColumnType;
                Column = aModel.Column;
                PropertyName = aModel.PropertyName;
            }
        }
        #endregion
    }
}
