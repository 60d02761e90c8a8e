/*
 * Wraps a key/value pair as a bindable combo box entry, raising PropertyChanged for display state
 * such as selection, press, disabled state, image and text. The constructor copies Key and Value
 * from a KeyValueItem and keeps that object, which the KeyValueItem getter later refreshes from
 * this entry's current Key and Value. ToolTip is derived from Value and TailContent, so the
 * setters of either also announce ToolTip. Click is raised only through RaiseClick, which the
 * owning control calls, and handlers see this entry as sender.
 */
using Prilarix.Common;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Prilarix.Control
{
    public class JwComboBoxItem : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged 接口实现
        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(string info)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }
        #endregion

        /// <summary>
        /// Image width and height start at -1 instead of 0 until a caller sets them; the
        /// parameterless constructor leaves Key, Value and Tag null.
        /// </summary>
        public JwComboBoxItem() : base()
        {
            _imageWidth = -1;
            _imageHeight = -1;
        }

        /// <summary>
        /// aKvItem is dereferenced directly, so it must not be null. A non-null aTag wins over
        /// aKvItem.Tag; passing null falls back to the item's own Tag.
        /// </summary>
        public JwComboBoxItem(KeyValueItem aKvItem, object aTag = null) : base()
        {
            _imageWidth = -1;
            _imageHeight = -1;
            this.Key = aKvItem.Key;
            this.Value = aKvItem.Value;
            this.KeyValueItem = aKvItem;
            if (aTag != null)
            {
                this.Tag = aTag;
            }
            else
            {
                this.Tag = aKvItem.Tag;
            }
        }

        public bool IsDisabled
        {
            get { return _isDisabled; }
            set
            {
                _isDisabled = value;
                NotifyPropertyChanged("IsDisabled");
            }
        }
        public BitmapImage Image
        {
            get { return _image; }
            set
            {
                _image = value;
                NotifyPropertyChanged("Image");
            }
        }
        public double ImageHeight
        {
            get { return _imageHeight; }
            set
            {
                _imageHeight = value;
                NotifyPropertyChanged("ImageHeight");
            }
        }
        public Stretch ImageStretch
        {
            get { return _imageStretch; }
            set
            {
                _imageStretch = value;
                NotifyPropertyChanged("ImageStretch");
            }
        }
        public double ImageWidth
        {
            get { return _imageWidth; }
            set
            {
                _imageWidth = value;
                NotifyPropertyChanged("ImageWidth");
            }
        }
        /// <summary>
        /// Unlike the other setters, assigning the current value is a no-op and raises no
        /// PropertyChanged.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected == value)
                {
                    return;
                }
                _isSelected = value;
                NotifyPropertyChanged("IsSelected");
            }
        }
        public bool IsPressed
        {
            get { return _isPressed; }
            set
            {
                _isPressed = value;
                NotifyPropertyChanged("IsPressed");
            }
        }


        public string Key { get; set; }
        /// <summary>
        /// Each read first copies this entry's Key and Value onto the held item, creating one if
        /// none was given. Edits made to Key or Value here therefore overwrite the fields of the
        /// object passed to the constructor.
        /// </summary>
        public KeyValueItem KeyValueItem
        {
            get
            {
                if (_keyValueItem == null)
                {
                    _keyValueItem = new KeyValueItem();
                }
                _keyValueItem.Value = this.Value;
                _keyValueItem.Key = this.Key;
                return _keyValueItem;
            }
            private set
            {
                _keyValueItem = value;
            }
        }
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                NotifyPropertyChanged("Value");
                // ToolTip is computed from Value, so bindings on it must be told that it changed
                // too.
                NotifyPropertyChanged("ToolTip");
            }
        }
        public object Tag { get; set; }
        /// <summary>
        /// 内容：用于绑定界面的项目集合中的 Content="{Binding Content}"
        /// </summary>
        public string Content
        {
            get { return Value; }
            set { Value = value; }
        }

        public string TailContent
        {
            get { return _tailContent; }
            set
            {
                _tailContent = value;
                NotifyPropertyChanged("TailContent");
                NotifyPropertyChanged("ToolTip");
            }
        }
        /// <summary>
        /// Concatenation treats null as empty: Value "Apple" with no TailContent gives "Apple "
        /// with a trailing space.
        /// </summary>
        public string ToolTip { get { return Value + " " + TailContent; } }

        /// <summary>
        /// Clears the image field directly, so no Image notification is raised, and also drops Tag.
        /// </summary>
        internal void ClearImage()
        {
            _image = null;
            Tag = null;
        }

        #region 属性
        private double _imageWidth;
        private double _imageHeight;
        private Stretch _imageStretch;
        private bool _isSelected = false;
        private bool _isPressed = false;
        private bool _isDisabled = false;
        private string _value;
        private string _tailContent;
        private BitmapImage _image;
        private KeyValueItem _keyValueItem;  //存储项目的键与值
        #endregion


        #region 公开事件
        public event RoutedEventHandler Click;
        #endregion
        #region 方法
        /// <summary>
        /// The sender argument is not passed on; handlers always receive this entry as sender, with
        /// the original event args.
        /// </summary>
        internal void RaiseClick(object sender, RoutedEventArgs e)
        {
            Click?.Invoke(this, e);
        }
        #endregion
    }
}
