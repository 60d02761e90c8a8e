/*
 * Holds the display settings for each column that the column configuration list binds to, plus a
 * visual-tree helper. ColumnConfigModel raises PropertyChanged from every setter, so bound
 * controls refresh whenever a field is written. Copy pulls all ten fields from another instance
 * through those same setters. Utils.FindVisualParent climbs the WPF visual tree to the nearest
 * element of a requested type, starting with the element itself.
 */
using Prilarix.Common;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class ColumnConfigModel : System.ComponentModel.INotifyPropertyChanged
    {
        private string _name;
        private string _columnName;
        private ColumnConfigEnum _type;
        private int _index;
        /// <summary>
        /// A new column starts 130 wide, shown and shown by default, not fixed and not
        /// self-defined.
        /// </summary>
        private double _width = 130;
        private bool _isShow = true;
        private bool _isDefaultShow = true;
        private bool _isFixed;
        /// <summary>
        /// The config window's submit sets this to the row's position in the list.
        /// </summary>
        private int _oriIndex;
        private bool _isSelf = false;

        /// <summary>
        /// 列名
        /// </summary>
        public string Name
        {
            get { return _name; }
            // The setter notifies even when the value is unchanged; every property below follows
            // the same pattern.
            set
            {
                _name = value;
                NotifyPropertyChanged(nameof(Name));
            }
        }

        /// <summary>
        /// 数据列名
        /// </summary>
        public string ColumnName
        {
            get { return _columnName; }
            set
            {
                _columnName = value;
                NotifyPropertyChanged(nameof(ColumnName));
            }
        }

        /// <summary>
        /// 类型
        /// </summary>
        public ColumnConfigEnum Type
        {
            get { return _type; }
            set
            {
                _type = value;
                NotifyPropertyChanged(nameof(Type));
            }
        }

        /// <summary>
        /// 索引，固定列从0开始，其它表格为该值-1
        /// </summary>
        public int Index
        {
            get { return _index; }
            set
            {
                _index = value;
                NotifyPropertyChanged(nameof(Index));
            }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        public double Width
        {
            get { return _width; }
            set
            {
                _width = value;
                NotifyPropertyChanged(nameof(Width));
            }
        }

        /// <summary>
        /// 是否显示该列
        /// </summary>
        public bool IsShow
        {
            get { return _isShow; }
            set
            {
                _isShow = value;
                NotifyPropertyChanged(nameof(IsShow));
            }
        }

        /// <summary>
        /// 默认是否显示
        /// </summary>
        public bool IsDefaultShow
        {
            get { return _isDefaultShow; }
            set
            {
                _isDefaultShow = value;
                NotifyPropertyChanged(nameof(IsDefaultShow));
            }
        }

        /// <summary>
        /// 是固定列
        /// </summary>
        public bool IsFixed
        {
            get { return _isFixed; }
            set
            {
                _isFixed = value;
                NotifyPropertyChanged(nameof(IsFixed));
            }
        }

        /// <summary>
        /// 原始位置
        /// </summary>
        public int OriIndex
        {
            get { return _oriIndex; }
            set
            {
                _oriIndex = value;
                NotifyPropertyChanged(nameof(OriIndex));
            }
        }

        /// <summary>
        /// 是否自定义列
        /// </summary>
        public bool IsSelf
        {
            get { return _isSelf; }
            set
            {
                _isSelf = value;
                NotifyPropertyChanged(nameof(IsSelf));
            }
        }

        /// <summary>
        /// Raised by each property setter and by Copy, once for each property written.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given property name; does nothing when no handler is
        /// attached.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(info));
        }

        /// <summary>
        /// A null source leaves this instance untouched; otherwise each of the ten properties is
        /// copied through its setter, raising one PropertyChanged per property.
        /// </summary>
        public void Copy(ColumnConfigModel aModel)
        {
            if (aModel != null)
            {
                this.Name = aModel.Name;
                this.ColumnName = aModel.ColumnName;
                this.Type = aModel.Type;
                this.Index = aModel.Index;
                this.Width = aModel.Width;
                this.IsShow = aModel.IsShow;
                this.IsDefaultShow = aModel.IsDefaultShow;
                this.IsFixed = aModel.IsFixed;
                this.OriIndex = aModel.OriIndex;
                this.IsSelf = aModel.IsSelf;
            }
        }
    }

    public static class Utils
    {
        /// <summary>
        /// Tests obj itself first, then walks up through VisualTreeHelper.GetParent until an object
        /// of type T is found; returns null once the walk passes the root.
        /// </summary>
        public static T FindVisualParent<T>(System.Windows.DependencyObject obj) where T : class
        {
            while (obj != null)
            {
                if (obj is T)
                    return obj as T;

                obj = System.Windows.Media.VisualTreeHelper.GetParent(obj);
            }
            return null;
        }
    }
}
