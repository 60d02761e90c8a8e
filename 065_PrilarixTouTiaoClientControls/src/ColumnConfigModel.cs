/*
 * Holds one column's display settings as bindable state: each property setter stores its value and
 * then raises PropertyChanged with that property's name, even when the value is unchanged, so
 * bound views refresh. Copy overwrites this instance from another one through those same setters.
 */
using System.ComponentModel;
using Prilarix.TouTiao.Model;

namespace Prilarix.TouTiao.Client.Controls
{
    public class ColumnConfigModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string name;
        private string columnName;
        private ColumnConfigEnum type;
        private int index;
        private double width;
        private bool isShow;
        private bool isDefaultShow;
        private bool isFixed;
        private int oriIndex;
        private bool isSelf;

        /// <summary>
        /// Every setter in this class follows one pattern: assign the field first, then notify, so
        /// a handler reading the property already sees the new value.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; NotifyPropertyChanged(nameof(Name)); }
        }
        public string ColumnName
        {
            get { return columnName; }
            set { columnName = value; NotifyPropertyChanged(nameof(ColumnName)); }
        }
        public ColumnConfigEnum Type
        {
            get { return type; }
            set { type = value; NotifyPropertyChanged(nameof(Type)); }
        }
        public int Index
        {
            get { return index; }
            set { index = value; NotifyPropertyChanged(nameof(Index)); }
        }
        public double Width
        {
            get { return width; }
            set { width = value; NotifyPropertyChanged(nameof(Width)); }
        }
        public bool IsShow
        {
            get { return isShow; }
            set { isShow = value; NotifyPropertyChanged(nameof(IsShow)); }
        }
        public bool IsDefaultShow
        {
            get { return isDefaultShow; }
            set { isDefaultShow = value; NotifyPropertyChanged(nameof(IsDefaultShow)); }
        }
        public bool IsFixed
        {
            get { return isFixed; }
            set { isFixed = value; NotifyPropertyChanged(nameof(IsFixed)); }
        }

        public int OriIndex//原Index
        {
            get { return oriIndex; }
            set { oriIndex = value; NotifyPropertyChanged(nameof(OriIndex)); }
        }
        public bool IsSelf//是否自建字段
        {
            get { return isSelf; }
            set { isSelf = value; NotifyPropertyChanged(nameof(IsSelf)); }
        }

        /// <summary>
        /// The null-conditional call makes this a no-op when nothing is subscribed; it is public,
        /// so callers can also raise a refresh for any name without changing a field.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }

        /// <summary>
        /// A null argument leaves every field unchanged; otherwise all ten properties are copied,
        /// raising ten PropertyChanged events in this order, while this instance's own subscribers
        /// are kept.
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
