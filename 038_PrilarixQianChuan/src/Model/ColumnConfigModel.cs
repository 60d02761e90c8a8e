/*
 * Holds one column's display settings (title, bound column, type, order, width, visibility,
 * pinning and original order) and raises PropertyChanged from each setter so bound views refresh.
 * Every setter stores the value and then notifies, even when the new value equals the old one.
 * Copy pulls all nine values from another instance through those same setters. One Copy call
 * therefore produces nine notifications, in declaration order.
 */
using System;
using System.ComponentModel;

namespace Prilarix.QianChuan.Model
{
    public class ColumnConfigModel : INotifyPropertyChanged
    {
        #region 字段

        private string _Name;
        private string _ColumnName;
        private ColumnConfigEnum _Type;
        private int _Index;
        private double _Width;
        private bool _IsShow;
        private bool _IsDefaultShow;
        private bool _IsFixed;
        private int _OriIndex;

        /// <summary>
        /// 显示名称
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                NotifyPropertyChanged("Name");
            }
        }

        /// <summary>
        /// 对应列名
        /// </summary>
        public string ColumnName
        {
            get { return _ColumnName; }

            set
            {
                _ColumnName = value;
                NotifyPropertyChanged("ColumnName");
            }
        }

        /// <summary>
        /// 列属性
        /// </summary>
        public ColumnConfigEnum Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                NotifyPropertyChanged("Type");
            }
        }

        /// <summary>
        /// 显示顺序
        /// </summary>
        public int Index
        {
            get { return _Index; }
            set
            {
                _Index = value;
                NotifyPropertyChanged("Index");
            }
        }

        /// <summary>
        /// 列宽
        /// </summary>
        public double Width
        {
            get { return _Width; }
            set
            {
                _Width = value;
                NotifyPropertyChanged("Width");
            }
        }

        /// <summary>
        /// 是否显示
        /// </summary>
        public bool IsShow
        {
            get { return _IsShow; }
            set
            {
                _IsShow = value;
                NotifyPropertyChanged("IsShow");
            }
        }

        /// <summary>
        /// 默认是否显示
        /// </summary>
        public bool IsDefaultShow
        {
            get { return _IsDefaultShow; }
            set
            {
                _IsDefaultShow = value;
                NotifyPropertyChanged("IsDefaultShow");
            }
        }

        /// <summary>
        /// 是否固定
        /// </summary>
        public bool IsFixed
        {
            get { return _IsFixed; }
            set
            {
                _IsFixed = value;
                NotifyPropertyChanged("IsFixed");
            }
        }
        /// <summary>
        /// 原始顺序
        /// </summary>
        public int OriIndex
        {
            get { return _OriIndex; }
            set
            {
                _OriIndex = value;
                NotifyPropertyChanged("OriIndex");
            }
        }

        #endregion


        #region 事件

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends the given property name to every subscriber. The name must match the property's
        /// name exactly, or bindings on that property will not refresh.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            // With no subscribers the event field is null, so the call is skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion

        /// <summary>
        /// Overwrites this instance's settings with aModel's values through the public setters, so
        /// each one raises its own PropertyChanged. OriIndex is copied as well, so the original
        /// order comes across too.
        /// </summary>
        public void Copy(ColumnConfigModel aModel)
        {
            // A null source is ignored and leaves every current value and subscriber as it was.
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
