/*
 * Holds one displayable entry for a JwUnionBoxList, built from a KeyValueUnionItem. Its display
 * state (image, checked, selected, disabled, tail control) raises PropertyChanged, while its
 * identity data (Key, Parent, Level, Tag) changes silently. The internal SetDisabled, SetChecked
 * and SetSelected methods update the item first. They then push the same change to the owning
 * list, which they reach through a weak reference and address by Key. KeyValueItem rebuilds its
 * view of Key, Value and Parent on every read, and ClearReferences drops the item's references to
 * other objects.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Prilarix.Control
{
    public class JwUnionBoxItem : INotifyPropertyChanged
    {
        // 属性变化通知器
        private PropertyChangedEventHandler _PropertyChanged = null;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_PropertyChanged, value); }
            remove { _PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_PropertyChanged, value); }
        }
        //属性变化事件
        public void NotifyPropertyChanged(string info)
        {
            // The null check skips the raise when nobody has subscribed, since invoking a null
            // delegate would throw.
            if (_PropertyChanged != null)
            {
                _PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public JwUnionBoxItem(KeyValueUnionItem aKvItem)
        {
            // Both constructors start the image size at -1 instead of the default 0.
            ImageHeight = -1;
            ImageWidth = -1;
            IsChecked = false;//默认不选中
            // Key, Value, Parent and Tag are copied from aKvItem, which must not be null. The item
            // itself is kept, so KeyValueItem returns that same instance after syncing it.
            Key = aKvItem.Key;
            Value = aKvItem.Value;
            Parent = aKvItem.Parent;
            this.KeyValueItem = aKvItem;
            Tag = aKvItem.Tag;
        }

        private JwUnionBoxItem()
        {
            ImageHeight = -1;
            ImageWidth = -1;
            IsChecked = false;//默认不选中
        }

        private bool _IsDisabled;
        /// <summary>
        /// 是否禁用
        /// </summary>
        public bool IsDisabled
        {
            get { return _IsDisabled; }
            set
            {
                _IsDisabled = value;
                NotifyPropertyChanged("IsDisabled");
            }
        }

        #region 图像

        private BitmapImage _Image;

        public BitmapImage Image
        {
            get { return _Image; }
            set
            {
                _Image = value;
                NotifyPropertyChanged("Image");
            }
        }

        private double _ImageHeight;

        public double ImageHeight
        {
            get { return _ImageHeight; }
            set
            {
                _ImageHeight = value;
                NotifyPropertyChanged("ImageHeight");
            }
        }


        private Stretch _ImageStretch;

        public Stretch ImageStretch
        {
            get { return _ImageStretch; }
            set
            {
                _ImageStretch = value;
                NotifyPropertyChanged("ImageStretch");
            }
        }


        private double _ImageWidth;

        public double ImageWidth
        {
            get { return _ImageWidth; }
            set
            {
                _ImageWidth = value;
                NotifyPropertyChanged("ImageWidth");
            }
        }

        #endregion

        #region RadioButton
        #region IsChecked
        /// <summary>
        /// Nullable: SetChecked compares with != and so treats null, true and false as three
        /// distinct values.
        /// </summary>
        private bool? _IsChecked;

        public bool? IsChecked
        {
            get => _IsChecked;
            set
            {
                _IsChecked = value;
                NotifyPropertyChanged("IsChecked");
            }
        }

        #endregion
        #endregion

        private bool _IsSelected;

        public bool IsSelected
        {
            get { return _IsSelected; }
            set
            {
                _IsSelected = value;
                NotifyPropertyChanged("IsSelected");
            }
        }


        /// <summary>
        /// Key, Level, Parent and Tag do not raise PropertyChanged, so listeners are not told when
        /// they change.
        /// </summary>
        private string _Key;

        public string Key
        {
            get { return _Key; }
            set
            {
                _Key = value;
            }
        }


        private int _Level;

        public int Level
        {
            get { return _Level; }
            set
            {
                _Level = value;
            }
        }


        private string _Parent;

        public string Parent
        {
            get { return _Parent; }
            set
            {
                _Parent = value;
            }
        }


        private object _TailControl;

        public object TailControl
        {
            get { return _TailControl; }
            set
            {
                _TailControl = value;
                NotifyPropertyChanged("TailControl");
            }
        }


        private string _Value;

        public string Value
        {
            get { return _Value; }
            set
            {
                _Value = value;
                NotifyPropertyChanged("Value");
            }
        }

        private KeyValueUnionItem _KeyValueItem;

        /// <summary>
        /// Each read creates the wrapped item if it is missing, then overwrites its Value, Key and
        /// Parent from this item. For example, after Value is set to "B", the next read shows "B".
        /// Its Tag and any other fields are not refreshed.
        /// </summary>
        public KeyValueUnionItem KeyValueItem
        {
            get
            {
                if (_KeyValueItem == null)
                {
                    _KeyValueItem = new KeyValueUnionItem();
                }
                _KeyValueItem.Value = Value;
                _KeyValueItem.Key = Key;
                _KeyValueItem.Parent = Parent;
                return _KeyValueItem;
            }
            private set
            {
                _KeyValueItem = value;
            }
        }

        private object _Tag;

        public object Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }


        /// <summary>
        /// A weak reference to the owning list, so an item does not keep the list from being
        /// collected.
        /// </summary>
        private WeakReference _Control;
        /// <summary>
        /// JwUninBox控件引用
        /// </summary>
        internal WeakReference Control
        {
            get { return _Control; }
            set { _Control = value; }
        }
        internal void CopyFrom(JwUnionBoxItem aUnionItem)
        {
            IsDisabled = aUnionItem.IsDisabled;
            Image = aUnionItem.Image;
            ImageHeight = aUnionItem.ImageHeight;
            ImageStretch = aUnionItem.ImageStretch;
            ImageWidth = aUnionItem.ImageWidth;
            IsChecked = aUnionItem.IsChecked;
            IsSelected = aUnionItem.IsSelected;
            Key = aUnionItem.Key;
            Level = aUnionItem.Level;
            Parent = aUnionItem.Parent;
            TailControl = aUnionItem.TailControl;
            Value = aUnionItem.Value;
            // Reads the other item's field rather than its getter, so the same wrapped instance
            // (or null) is shared without being created or resynced. A later KeyValueItem read on
            // either item then rewrites that shared object's Key, Value and Parent.
            KeyValueItem = aUnionItem._KeyValueItem;
            Tag = aUnionItem.Tag;
            // The weak reference itself is shared, so the copy forwards SetDisabled, SetChecked
            // and SetSelected to the same list.
            Control = aUnionItem.Control;
        }

        internal void SetDisabled(bool aValue)
        {
            // Setting only on change avoids a redundant PropertyChanged, but the list below is
            // notified either way.
            if (IsDisabled != aValue)
                IsDisabled = aValue;

            // Forwarding needs a live target that is a JwUnionBoxList; otherwise only this item
            // changes.
            if (Control != null && Control.IsAlive && Control.Target != null)
            {
                JwUnionBoxList mContact = Control.Target as JwUnionBoxList;
                if (mContact != null)
                {
                    // The list is told by Key, so it acts on whatever entry it holds under that
                    // key.
                    mContact.SetItemDisabled(Key, aValue);
                }
            }
        }
        internal void SetChecked(bool? aValue)
        {
            if (IsChecked != aValue)
                IsChecked = aValue;

            if (Control != null && Control.IsAlive && Control.Target != null)
            {
                JwUnionBoxList mContact = Control.Target as JwUnionBoxList;
                if (mContact != null)
                {
                    mContact.SetItemChecked(Key, aValue);
                }
            }
        }

        internal void SetSelected(bool aValue)
        {
            if (IsSelected != aValue)
                IsSelected = aValue;

            if (Control != null && Control.IsAlive && Control.Target != null)
            {
                JwUnionBoxList mContact = Control.Target as JwUnionBoxList;
                if (mContact != null)
                {
                    mContact.SetItemSelected(Key, aValue);
                }
            }
        }


        /// <summary>
        /// None of these four clears raises PropertyChanged. The Tag and Control setters never
        /// notify, and Image and TailControl are cleared at the field, bypassing their notifying
        /// setters.
        /// </summary>
        internal void ClearReferences()
        {
            Tag = null;//清除引用
            Control = null;
            _Image = null;
            _TailControl = null;
        }
    }
}
