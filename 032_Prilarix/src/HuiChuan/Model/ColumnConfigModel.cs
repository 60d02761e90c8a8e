/*
 * Holds one grid column's settings (display label, bound field name, type, display order, width,
 * visibility flags, fixed flag and original order) and raises PropertyChanged from every setter so
 * bound views refresh. Setters assign and notify unconditionally, even when the new value equals
 * the old one. Copy overwrites all nine values from another instance through those same setters.
 */
using System.ComponentModel;

namespace Prilarix.HuiChuan.Model
{
    public class ColumnConfigModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Stays null until a listener subscribes, and NotifyPropertyChanged checks for that before
        /// raising.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private string name;

        /// <summary>
        /// 字段中文名
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                NotifyPropertyChanged("Name");
            }
        }

        private string columnName;
        /// <summary>
        /// 字段名
        /// </summary>
        public string ColumnName
        {
            get { return columnName; }
            set
            {
                columnName = value;
                NotifyPropertyChanged("ColumnName");
            }
        }

        private ColumnConfigEnum type;
        /// <summary>
        /// 字段类型
        /// </summary>
        public ColumnConfigEnum Type
        {
            get { return type; }
            set
            {
                type = value;
                NotifyPropertyChanged("Type");
            }
        }
        private int index;
        /// <summary>
        /// 展示序号
        /// </summary>
        public int Index
        {
            get { return index; }
            set
            {
                index = value;
                NotifyPropertyChanged("Index");
            }
        }

        /// <summary>
        /// Any value, including zero or negative, is stored exactly as given, with no range check.
        /// </summary>
        private double width;
        /// <summary>
        /// UI宽度
        /// </summary>
        public double Width
        {
            get { return width; }
            set
            {
                width = value;
                NotifyPropertyChanged("Width");
            }
        }

        /// <summary>
        /// The backing field name differs from the property, so the notification below must use the
        /// property name IsShow, since bindings match on that.
        /// </summary>
        private bool show;
        /// <summary>
        /// 是否展示
        /// </summary>
        public bool IsShow
        {
            get { return show; }
            set
            {
                show = value;
                NotifyPropertyChanged("IsShow");
            }
        }

        private bool isDefaultShow;
        /// <summary>
        /// 是否默认展示
        /// </summary>
        public bool IsDefaultShow
        {
            get { return isDefaultShow; }
            set
            {
                isDefaultShow = value;
                NotifyPropertyChanged("IsDefaultShow");
            }
        }

        private bool isFixed;
        /// <summary>
        /// 是否固定
        /// </summary>
        public bool IsFixed
        {
            get { return isFixed; }
            set
            {
                isFixed = value;
                NotifyPropertyChanged("IsFixed");
            }
        }

        /// <summary>
        /// Stored separately from Index, and neither setter updates the other.
        /// </summary>
        private int oriIndex;
        /// <summary>
        /// 原始序号
        /// </summary>
        public int OriIndex
        {
            get { return oriIndex; }
            set
            {
                oriIndex = value;
                NotifyPropertyChanged("OriIndex");
            }
        }
        //通知属性更改
        public void NotifyPropertyChanged(string info)
        {
            // The argument must match the property name exactly, or bindings on that property
            // ignore the event. With no subscribers, the null-conditional skips the call.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }

        public void Copy(ColumnConfigModel aModel)
        {
            // A null source is ignored and leaves every value as it was.
            if (aModel != null)
            {
                // Each line goes through a public setter, so copying raises nine PropertyChanged
                // events, one per property, in this order.
                Name = aModel.Name;
                ColumnName = aModel.ColumnName;
                Type = aModel.Type;
                Index = aModel.Index;
                Width = aModel.Width;
                IsShow = aModel.IsShow;
                IsDefaultShow = aModel.IsDefaultShow;
                IsFixed = aModel.IsFixed;
                OriIndex = aModel.OriIndex;
            }
        }
    }
}
