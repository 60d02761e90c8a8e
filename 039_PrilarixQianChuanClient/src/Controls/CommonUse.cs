/*
 * Provides three UI helpers: a text lookup that returns "#" plus the given number, a walk up the
 * WPF visual tree to the nearest element of a requested type, and a bindable column-settings
 * model. The model raises PropertyChanged from every setter, so a view bound to it refreshes on
 * each assignment. Its Copy method pulls all ten values from another instance through those same
 * setters.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using Prilarix.QianChuan.Model;

namespace Prilarix.QianChuan.Client.Controls
{
    public static class Utils
    {
        /// <summary>
        /// The plan screen's hidden texts by number (PlanControl): no table holds them, so each answers
        /// the hidden-string lookups' placeholder, "#" and its number.
        /// </summary>
        public static string GetLanguage(int id) => "#" + id;

        /// <summary>
        /// 返回当前父级控件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T FindVisualParent<T>(DependencyObject obj) where T : class
        {
            // The object passed in is tested first, so it is returned when it is already a T.
            // Otherwise each pass moves one level up through VisualTreeHelper.GetParent. The loop
            // gives null once it climbs past the root without a match.
            while (obj != null)
            {
                if (obj is T)
                    return obj as T;
                obj = VisualTreeHelper.GetParent(obj);
            }
            return null;
        }
    }

    /// <summary>
    /// Column display settings for a grid. Every setter stores the value and then notifies, even
    /// when the new value equals the old one. A binding therefore sees a change event on every
    /// assignment, not only on real changes.
    /// </summary>
    public class ColumnConfigModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 显示的名称
        /// </summary>
        private string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }

        /// <summary>
        /// 数据列名称
        /// </summary>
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

        /// <summary>
        /// 类型标识
        /// </summary>
        private ColumnConfigEnum _type;
        public ColumnConfigEnum Type
        {
            get { return _type; }
            set
            {
                _type = value;
                NotifyPropertyChanged("Type");
            }
        }

        /// <summary>
        /// 显示顺序序号
        /// </summary>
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

        /// <summary>
        /// 显示宽度
        /// </summary>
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

        /// <summary>
        /// 是否显示
        /// </summary>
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

        /// <summary>
        /// 是否默认显示
        /// </summary>
        private bool _IsDefaultShow;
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
        /// 固定在右侧
        /// </summary>
        private bool _IsFixed;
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
        /// 原位置
        /// </summary>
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

        /// <summary>
        /// 是否我自己的列
        /// </summary>
        private bool _isSelf;
        public bool IsSelf
        {
            get { return _isSelf; }
            set
            {
                _isSelf = value;
                NotifyPropertyChanged("IsSelf");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The string passed in must match the property name exactly for WPF bindings to pick up
        /// the change. With no subscribers attached, nothing is raised.
        /// </summary>
        public void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// A null source leaves this instance untouched. Otherwise the values are copied through
        /// the public setters, so one Copy raises ten PropertyChanged events, one per property. The
        /// source's event subscribers are not copied.
        /// </summary>
        public void Copy(ColumnConfigModel aModel)
        {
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
            }
        }
    }
}
