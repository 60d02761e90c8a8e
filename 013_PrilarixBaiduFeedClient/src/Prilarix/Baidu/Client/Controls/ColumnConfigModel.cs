/*
 * Bindable description of one grid column. It holds the Name and ColumnName strings, a
 * ColumnConfigEnum Type, the Index and OriIndex positions, a Width, and the IsShow, IsDefaultShow,
 * IsFixed and IsSelf flags. Every setter stores the value and then raises PropertyChanged with the
 * property's name. WPF bindings therefore refresh on each assignment, even one that sets the same
 * value. Copy moves all ten values from another instance through these setters, so one copy raises
 * ten notifications.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Prilarix.Baidu.Feed.Model;

namespace Prilarix.Baidu.Client.Controls
{
    public class ColumnConfigModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Within this class, backing fields are written only by initializers and property setters,
        /// so every change after construction is announced.
        /// </summary>
        private string name;
        /// <summary>
        /// 列名
        /// </summary>
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                name = value;
                // The string passed must match the property name exactly. If it does not, bound
                // controls keep showing the old value.
                NotifyPropertyChanged("Name");
            }
        }
        private string columnName;
        /// <summary>
        /// 列全名（不重复？）
        /// </summary>
        public string ColumnName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return columnName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                columnName = value;
                NotifyPropertyChanged("ColumnName");
            }
        }

        private ColumnConfigEnum type;
        public ColumnConfigEnum Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return type; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                type = value;
                NotifyPropertyChanged("Type");
            }
        }
        private int index;
        public int Index
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return index; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                index = value;
                NotifyPropertyChanged("Index");
            }
        }

        private double width;
        public double Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return width; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                width = value;
                NotifyPropertyChanged("Width");
            }
        }

        /// <summary>
        /// IsShow, IsDefaultShow and IsFixed start false explicitly, the same as the bool default,
        /// until a setter or Copy changes them.
        /// </summary>
        private bool isShow = false;
        public bool IsShow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isShow; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isShow = value;
                NotifyPropertyChanged("IsShow");
            }
        }

        private bool isDefaultShow = false;
        public bool IsDefaultShow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isDefaultShow; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isDefaultShow = value;
                NotifyPropertyChanged("IsDefaultShow");
            }
        }

        private bool isFixed = false;
        public bool IsFixed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isFixed; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isFixed = value;
                NotifyPropertyChanged("IsFixed");
            }
        }

        /// <summary>
        /// OriIndex is stored apart from Index, and neither setter changes the other.
        /// </summary>
        private int oriIndex;
        public int OriIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return oriIndex; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                oriIndex = value;
                NotifyPropertyChanged("OriIndex");
            }
        }

        private bool isSelf;
        /// <summary>
        /// 是不是自定义列
        /// </summary>
        public bool IsSelf
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isSelf; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isSelf = value;
                NotifyPropertyChanged("IsSelf");
            }
        }
        /// <param name="info"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPropertyChanged(string info)
        {
            // With no subscriber the event field is null, so this check avoids a
            // NullReferenceException when no binding is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        /// <param name="aModel"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Copy(ColumnConfigModel aModel)
        {
            // A null source is ignored and leaves this instance unchanged. Otherwise properties
            // are assigned in declaration order, so listeners see Name change first and IsSelf
            // last.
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

        #region INotifyPropertyChanged接口成员
        /// <summary>
        /// NotifyPropertyChanged raises this event, and a binding engine subscribes to it to
        /// observe the properties above.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
