/*
 * Holds one grid column's display settings as bindable properties whose setters raise
 * PropertyChanged: label, bound column name, type, order, width, visibility and fixed state. It
 * can also take all its values from another instance.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Prilarix.Baidu.Feed.Model
{
    public class ColumnConfigModel : INotifyPropertyChanged
    {
        /// <summary>
        /// NOTE 显示名称
        /// </summary>
        private string mName;
        /// <summary>
        /// 绑定值
        /// NOTE 对于check值，Width为CheckBox宽
        /// </summary>
        private string mColumnName;
        /// <summary>
        /// 处理的类型
        /// </summary>
        private ColumnConfigEnum mType;
        /// <summary>
        /// 顺序
        /// </summary>
        private int mIndex;
        /// <summary>
        /// 宽度
        ///NOTE 如果单击行隐藏部分不改变列宽度，可以设置宽度为10，并且GridSplitter禁用且鼠标样式为None
        /// </summary>
        private double mWidth;

        /// <summary>
        /// IsShow and IsDefaultShow are separate flags; Copy transfers both, and nothing in this
        /// class links them.
        /// </summary>
        private bool mIsShow;

        private bool mIsDefaultShow;

        /// <summary>
        /// 固定列
        /// </summary>
        private bool mIsFixed;

        private int mOriIndex;


        /// <summary>
        /// Every setter raises PropertyChanged even when the new value equals the old one. Each
        /// passes the property name as a literal string, which must match the property for bindings
        /// to update.
        /// </summary>
        public string Name { get => mName; set { mName = value; NotifyPropertyChanged("Name"); } }

        public string ColumnName { get => mColumnName; set { mColumnName = value; NotifyPropertyChanged("ColumnName"); } }
        public ColumnConfigEnum Type { get => mType; set { mType = value; NotifyPropertyChanged("Type"); } }
        public int Index { get => mIndex; set { mIndex = value; NotifyPropertyChanged("Index"); } }
        public double Width { get => mWidth; set { mWidth = value; NotifyPropertyChanged("Width"); } }

        public bool IsShow { get => mIsShow; set { mIsShow = value; NotifyPropertyChanged("IsShow"); } }

        public bool IsDefaultShow { get => mIsDefaultShow; set { mIsDefaultShow = value;NotifyPropertyChanged("IsDefaultShow"); } }

        public bool IsFixed { get => mIsFixed; set { mIsFixed = value; NotifyPropertyChanged("IsFixed"); } }

        /// <summary>
        /// NOTE 用于启动时的排序
        /// </summary>
        public int OriIndex { get => mOriIndex; set { mOriIndex = value; NotifyPropertyChanged("OriIndex"); } }


        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPropertyChanged(string info)
        {
            // With no subscribers, the notification is skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Copy(ColumnConfigModel aModel)
        {
            // A null argument leaves the model unchanged. Otherwise each of the nine assignments
            // goes through its setter, so a copy raises nine PropertyChanged events in this order.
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
            }
        }
    }
}
