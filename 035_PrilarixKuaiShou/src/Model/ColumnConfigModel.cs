/*
 * Describes one grid column (display name, bound column name, type, position, width and visibility
 * flags) for data binding. Every setter stores the new value and then raises PropertyChanged with
 * the property's name, so bound views update. Copy pulls all nine values from another instance
 * through those setters, so a copy raises one notification per property.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Prilarix.KuaiShou.Model
{
    /// <summary>
    /// Listeners subscribe to PropertyChanged; the object holds no other shared state.
    /// </summary>
    public class ColumnConfigModel : System.ComponentModel.INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string _Name;
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Name = value;
                // The name is a string literal, so renaming a property without changing its
                // literal leaves bindings listening for a name that is never raised.
                NotifyPropertyChanged("Name");
            }

        }
        private string _ColumnName;
        public string ColumnName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ColumnName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ColumnName = value;
                // The event fires on every assignment, even when the new value equals the old one.
                NotifyPropertyChanged("ColumnName");
            }

        }
        private ColumnConfigEnum _Type;
        public ColumnConfigEnum Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Type; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Type = value;
                NotifyPropertyChanged("Type");
            }

        }
        /// <summary>
        /// Index and OriIndex are separate fields, and setting one never changes the other.
        /// </summary>
        private int _Index;
        public int Index
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Index; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Index = value;
                NotifyPropertyChanged("Index");
            }

        }
        private double _Width;
        /// <summary>
        /// Any double is accepted, including 0 or negative values; no range is enforced here.
        /// </summary>
        public double Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Width; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Width = value;
                NotifyPropertyChanged("Width");
            }

        }
        private bool _IsShow;
        public bool IsShow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _IsShow; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _IsShow = value;
                NotifyPropertyChanged("IsShow");
            }

        }
        private bool _IsDefaultShow;
        public bool IsDefaultShow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _IsDefaultShow; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _IsDefaultShow = value;
                NotifyPropertyChanged("IsDefaultShow");
            }

        }
        private bool _IsFixed;
        public bool IsFixed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _IsFixed; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _IsFixed = value;
                NotifyPropertyChanged("IsFixed");
            }

        }
        
        private int _OriIndex;
        public int OriIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _OriIndex; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _OriIndex = value;
                NotifyPropertyChanged("OriIndex");
            }

        }
        /// <summary>
        /// With no subscribers PropertyChanged is null, so the check skips raising the event
        /// instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPropertyChanged(string info)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        /// <summary>
        /// A null argument leaves this instance unchanged. Otherwise every value is copied through
        /// its setter: if aModel.Width is 120 and this.Width is already 120, "Width" is still
        /// raised, nine events in all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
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
