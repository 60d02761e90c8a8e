/*
 * Holds one option of a drop-down select box as a bindable data object: most settable properties
 * store a backing field and raise PropertyChanged through NotifyPropertyChanged so a bound view
 * can refresh. It can be built from a KeyValueItem, whose Key, Value and Tag it copies and whose
 * instance it keeps. The KeyValueItem property writes the current Key and Value back into that
 * instance on each read. ResetState clears the tag, the select-box reference and the image.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Prilarix.Common;
using Point = System.Windows.Point;
using Rectangle = System.Windows.Shapes.Rectangle;
using UserControl = System.Windows.Controls.UserControl;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;

namespace Prilarix.Control
{
    /// <summary>
    /// 下拉选择框 项目
    /// </summary>
    public class JwSelectBoxItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised by NotifyPropertyChanged with the property name as given; Key, Tag and Control do
        /// not raise it when set.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 通知属性发生变化
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            // With no subscribers the event is null, so the check skips raising it instead of
            // throwing NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        /// <summary>
        /// 下拉选择框 项目
        /// </summary>
        public JwSelectBoxItem()
        {
            // Both constructors start ImageWidth and ImageHeight at -1 instead of the double
            // default of 0; the assignments go through the setters and raise PropertyChanged,
            // which has no listeners yet at construction time.
            ImageWidth = -1;
            ImageHeight = -1;
        }
        /// <summary>
        /// 下拉选择框 项目 构造函数
        /// </summary>
        /// <param name="aKvItem"></param>
        /// <param name="aTag">兼容模式下的标记</param>
        public JwSelectBoxItem(KeyValueItem aKvItem, object aTag = null)
        {
            ImageWidth = -1;
            ImageHeight = -1;
            // aKvItem is read without a null check, so passing null throws NullReferenceException
            // here.
            Key = aKvItem.Key;
            Value = aKvItem.Value;
            // The passed instance itself is kept, not a copy, so later reads of KeyValueItem
            // overwrite its Key and Value with this item's values.
            _KeyValueItem = aKvItem;
            // An explicit aTag wins over the KeyValueItem's own Tag; a null aTag falls back to
            // aKvItem.Tag, so passing null here cannot clear the tag.
            if (aTag != null)
            {
                Tag = aTag;
            }
            else
            {
                Tag = aKvItem.Tag;
            }
        }
        // 是否禁用
        private bool _mIsDisabled;
        public bool IsDisabled
        {
            get => this._mIsDisabled;
            set
            {
                this._mIsDisabled = value;
                this.NotifyPropertyChanged("IsDisabled");
            }
        }
        private BitmapImage _mImage;
        // 图像
        public BitmapImage Image
        {
            get => this._mImage;
            set
            {
                this._mImage = value;
                this.NotifyPropertyChanged("Image");
            }
        }
        private double _mImageHeight;
        // 图像高度
        public double ImageHeight
        {
            get => this._mImageHeight;
            set
            {
                this._mImageHeight = value;
                this.NotifyPropertyChanged("ImageHeight");
            }
        }
        private Stretch _mImageStretch;
        // 图拉伸选项
        public Stretch ImageStretch
        {
            get => this._mImageStretch;
            set
            {
                this._mImageStretch = value;
                this.NotifyPropertyChanged("ImageStretch");
            }
        }
        private double _mImageWidth;
        // 图宽度
        public double ImageWidth
        {
            get => this._mImageWidth;
            set
            {
                this._mImageWidth = value;
                this.NotifyPropertyChanged("ImageWidth");
            }
        }
        private bool _mIsSelected;
        public bool IsSelected
        {
            get => this._mIsSelected;
            set
            {
                this._mIsSelected = value;
                this.NotifyPropertyChanged("IsSelected");
            }
        }
        private object _mTailControl;
        public object TailControl
        {
            get => this._mTailControl;
            set
            {
                this._mTailControl = value;
                this.NotifyPropertyChanged("TailControl");
            }
        }
        /// <summary>
        /// 项目名称
        /// </summary>
        private string _mKey;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string Key
        {
            get => this._mKey;
            // Unlike Value, setting Key raises no PropertyChanged, so a view bound to Key does not
            // refresh when it changes.
            set => this._mKey = value;
        }
        /// <summary>
        /// 键值项
        /// <para>返回与当前Key、Value同步的键值项</para>
        /// </summary>
        public KeyValueItem KeyValueItem
        {
            get
            {
                // Items made with the parameterless constructor have no KeyValueItem yet; one is
                // created on first read and reused afterwards.
                if (this._KeyValueItem == null)
                {
                    this._KeyValueItem = new KeyValueItem();
                }
                // Key and Value are copied in on each read, so the returned object reflects the
                // current values: after Value changes from "A" to "B", the next read returns a
                // KeyValueItem whose Value is "B".
                this._KeyValueItem.Value = this.Value;
                this._KeyValueItem.Key = this.Key;
                return this._KeyValueItem;
            }
        }

        private KeyValueItem _KeyValueItem;
        private string _mValue;
        /// <summary>
        /// 项目值
        /// </summary>
        public string Value
        {
            get => this._mValue;
            set
            {
                this._mValue = value;
                this.NotifyPropertyChanged("Value");
            }
        }
        private object _mTag;
        /// <summary>
        /// 附加数据
        /// </summary>
        public Object Tag
        {
            get => this._mTag;
            // Tag, like Key, changes without a PropertyChanged notification.
            set => this._mTag = value;
        }
        /// <summary>
        /// Held through a WeakReference, so the item does not keep the select box alive; its Target
        /// can be null once the box has been collected.
        /// </summary>
        private WeakReference _mControl;
        /// <summary>
        /// 选择下拉框 引用
        /// </summary>
        internal WeakReference Control
        {
            get => this._mControl;
            set => this._mControl = value;
        }

        internal void ResetState()
        {
            this.Tag = null;
            this.Control = null;
            // The backing field is set directly rather than through Image, so no PropertyChanged
            // is raised for Image; IsSelected, IsDisabled, Key and Value keep their values.
            this._mImage = null;
        }
    }
}
