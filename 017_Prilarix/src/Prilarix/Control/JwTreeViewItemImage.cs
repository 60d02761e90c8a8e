/*
 * Holds the images, tooltip and click action of one tree view item so that data bindings can
 * follow them. Each setter stores its value and then raises PropertyChanged with the property's
 * name, so a bound view re-reads it. ClickCommand has no field of its own: it is built from the
 * stored callback on each read.
 */
using Prilarix.Control.Tools;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;

namespace Prilarix.Control
{
    public class JwTreeViewItemImage : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private BitmapImage _ImageNormal;
        /// <summary>
        /// The three image states (normal, hover, selected) are set independently, and a null one
        /// does not fall back to another.
        /// </summary>
        public BitmapImage ImageNormal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ImageNormal; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ImageNormal = value;
                NotifyPropertyChanged("ImageNormal");
            }
        }

        private BitmapImage _ImageHover;
        public BitmapImage ImageHover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ImageHover; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ImageHover = value;
                NotifyPropertyChanged("ImageHover");
            }
        }

        private BitmapImage _ImageSelected;
        public BitmapImage ImageSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ImageSelected; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ImageSelected = value;
                NotifyPropertyChanged("ImageSelected");
            }
        }

        private Action<object> _ClickCallback;
        public Action<object> ClickCallback
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ClickCallback; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ClickCallback = value;
                NotifyPropertyChanged("ClickCallback");
                // ClickCommand is derived from the callback and has no setter, so its change must
                // be announced here for bindings to pick up the new command.
                NotifyPropertyChanged("ClickCommand");
            }
        }

        private object _ToolTip;
        /// <summary>
        /// Typed as object, so text or any other value can be stored.
        /// </summary>
        public object ToolTip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ToolTip; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ToolTip = value;
                NotifyPropertyChanged("ToolTip");
            }
        }

        public DelegateCommand ClickCommand {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Each read returns a new DelegateCommand wrapping the current callback. With no
                // callback the getter returns null, so a bound control gets no command.
                if (this._ClickCallback != null)
                {
                    return new DelegateCommand(this._ClickCallback);
                }

                return null;
            }
        }
    }
}
