/*
 * Holds one grid column's display settings as bindable state. Each setter stores its value and
 * then raises PropertyChanged with the property's name, so bound views refresh. Copy pushes every
 * value from another instance through those same setters. OriIndex keeps the first-load position
 * while Index can change, so the original column order can be restored later.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace Prilarix.TouTiao.Model
{
    public class ColumnConfigModel : INotifyPropertyChanged
    {
        private String name;

        public String Name
        {
            get { return name; }
            set { name = value; NotifyPropertyChanged("Name"); }
        }
        /// <summary>
        /// 对应GeneralModel中的属性名，用于append value
        /// </summary>
        private String columnName;

        public String ColumnName
        {
            get { return columnName; }
            set { columnName = value; NotifyPropertyChanged("ColumnName"); }
        }
        /// <summary>
        /// 对应不同的Column类型，包括：text、数字、icon和数字+icon。用于设置HorizontalAlignment属性和列类型
        /// </summary>
        private ColumnConfigEnum type;

        public ColumnConfigEnum Type
        {
            get { return type; }
            set { type = value; NotifyPropertyChanged("Type"); }
        }
        private int index;

        public int Index
        {
            get { return index; }
            set { index = value; NotifyPropertyChanged("Index"); }
        }
        /// <summary>
        /// 列宽
        /// </summary>
        private double width;

        public double Width
        {
            get { return width; }
            set { width = value; NotifyPropertyChanged("Width"); }
        }
        /// <summary>
        /// Current visibility, kept apart from IsDefaultShow so a changed column can be reset to
        /// its default.
        /// </summary>
        private bool isShow;

        public bool IsShow
        {
            get { return isShow; }
            set { isShow = value; NotifyPropertyChanged("IsShow"); }
        }

        private bool isDefaultShow;
        /// <summary>
        /// 用于高速恢复列默认的显示值
        /// 用于新展示的列
        /// </summary>
        public bool IsDefaultShow
        {
            get { return isDefaultShow; }
            set { isDefaultShow = value; NotifyPropertyChanged("IsDefaultShow"); }
        }

        private bool isFixed;
        /// <summary>
        /// 如果列从右向左滚动时，固定在右边，默认行为是冻结
        /// </summary>
        public bool IsFixed { get => isFixed; set { isFixed = value; NotifyPropertyChanged("IsFixed"); } }

        private int oriIndex;
        /// <summary>
        /// 用于恢复首次加载时的顺序
        /// </summary>
        public int OriIndex
        {
            get { return oriIndex; }
            set { oriIndex = value; NotifyPropertyChanged("OriIndex"); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached. The string must match the property
        /// name exactly, or WPF bindings listening for that name will not refresh.
        /// </summary>
        public void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        /// <summary>
        /// A null source leaves this instance unchanged. Otherwise all nine values are assigned
        /// through the public setters, which do not compare old and new values, so nine
        /// PropertyChanged events fire in declaration order even when nothing differs.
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
            }
        }
    }
}
