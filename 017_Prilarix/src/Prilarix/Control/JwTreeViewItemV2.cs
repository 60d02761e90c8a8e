/*
 * Holds the bindable state of one node in a tree view. That state is a key/value pair with its
 * parent key, check, disable and expand flags, a nesting level, font settings, and a control plus
 * up to three images for each of the head, center and tail regions. Every public setter except
 * Tag's raises PropertyChanged with the property's name so bound UI refreshes. An item can be
 * built from a KeyValueUnionItem, and KeyValueItem writes the current Key, Value and Parent back
 * into that same object. A pinyin form of Value is computed on first read and cached until Value
 * changes. Internal index, order and search-key slots, plus a weak reference to a control, let
 * owning code track the item, and ClearReferences drops the UI objects it holds.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using TinyPinyin.Core;

namespace Prilarix.Control
{
    public class JwTreeViewItemV2 : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            // The handler list is copied to a local first, so a handler removed between the null
            // check and the call cannot turn the invocation into a null dereference.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                // The sender is always this item, and the argument carries the name passed in;
                // with no argument, CallerMemberName supplies the calling member's name.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwTreeViewItemV2(KeyValueUnionItem aKvItem, object aTag = null)
            : this()
        {
            this.Key = aKvItem.Key;
            this.Value = aKvItem.Value;
            this.Parent = aKvItem.Parent;
            // The same instance is kept, not a copy, so a later read of KeyValueItem writes this
            // item's Key, Value and Parent back into the object the caller passed in.
            this.keyValueItem = aKvItem;
            // An explicit non-null aTag takes precedence; only when it is null does the tag come
            // from the source item.
            if (aTag != null)
            {
                this.Tag = aTag;
                return;
            }
            this.Tag = aKvItem.Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwTreeViewItemV2()
        {
            this.indexInParent = -1;
            this.isChecked = new bool?(false);
            this.textFontSize = 12.0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DecreaseIndex(string searchKey, int fromIndex, int moveDown)
        {
            // String inequality here compares by value. Items with a different owner key, or a
            // null key against a non-null one, are untouched.
            if (searchKey != this.GetSearchKey())
            {
                return;
            }
            int num = this.GetCurrentIndex();
            // Unplaced items keep their -1 sentinel instead of being shifted to -2 or lower.
            if (num == -1)
            {
                return;
            }
            if (fromIndex <= num)
            {
                this.SetCurrentIndex(num - moveDown);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IncreaseIndex(string searchKey, int fromIndex, int moveUp)
        {
            if (searchKey != this.GetSearchKey())
            {
                return;
            }
            if (this.GetCurrentIndex() == -1)
            {
                return;
            }
            if (fromIndex <= this.GetCurrentIndex())
            {
                this.SetCurrentIndex(this.GetCurrentIndex() + moveUp);
            }
        }

        public string Key
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.key;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.key = value;
                this.NotifyPropertyChanged("Key");
            }
        }

        public string Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.valueText;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.valueText = value;
                // Clearing the cache makes the next ValuePinyin read convert the new text instead
                // of returning the old text's pinyin.
                this.textPinyin = string.Empty;
                this.NotifyPropertyChanged("Value");
            }
        }

        /// <summary>
        /// The nullable type allows a third, indeterminate state besides true and false. The
        /// backing field is internal, so code in the assembly can change it without raising
        /// PropertyChanged.
        /// </summary>
        public bool? IsChecked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isChecked;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isChecked = value;
                this.NotifyPropertyChanged("IsChecked");
            }
        }

        public bool IsDisabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isDisabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isDisabled = value;
                this.NotifyPropertyChanged("IsDisabled");
            }
        }

        public bool IsExpanded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isExpanded;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isExpanded = value;
                this.NotifyPropertyChanged("IsExpanded");
            }
        }

        public string Parent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.parent;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.parent = value;
                this.NotifyPropertyChanged("Parent");
            }
        }

        public int Level
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.level;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.level = value;
                this.NotifyPropertyChanged("Level");
            }
        }

        /// <summary>
        /// The notification name matches the property's own spelling, and bindings must use that
        /// same spelling to be refreshed.
        /// </summary>
        public bool HasItemns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.hasItems;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.hasItems = value;
                this.NotifyPropertyChanged("HasItemns");
            }
        }

        /// <summary>
        /// The value is computed lazily with an empty separator argument and cached in textPinyin.
        /// Because an empty cache counts as not computed, a conversion that yields an empty string
        /// is redone on every read. With a null or empty Value, the cached field is returned as is:
        /// null on a fresh item, or empty after Value was set.
        /// </summary>
        public string ValuePinyin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (string.IsNullOrEmpty(this.textPinyin) && !string.IsNullOrEmpty(this.Value))
                {
                    this.textPinyin = PinyinHelper.GetPinyin(this.Value, string.Empty);
                }
                return this.textPinyin;
            }
        }

        /// <summary>
        /// Returns 0 for null or empty text, otherwise the string's Length in UTF-16 code units, so
        /// a character outside the BMP counts as 2.
        /// </summary>
        public int ValueLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (string.IsNullOrEmpty(this.Value))
                {
                    return 0;
                }
                return this.Value.Length;
            }
        }

        /// <summary>
        /// Creates a KeyValueUnionItem when none exists, then overwrites its Value, Key and Parent
        /// on every read, so the result always mirrors this item's current state. Tag is not copied
        /// back. Reading this property also mutates any instance shared through the constructor.
        /// </summary>
        public KeyValueUnionItem KeyValueItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.keyValueItem == null)
                {
                    this.keyValueItem = new KeyValueUnionItem();
                }
                this.keyValueItem.Value = this.Value;
                this.keyValueItem.Key = this.Key;
                this.keyValueItem.Parent = this.Parent;
                return this.keyValueItem;
            }
        }

        /// <summary>
        /// The head, tail and center controls are independent slots that hold arbitrary elements
        /// for the corresponding region. Each setter replaces the reference and notifies the UI but
        /// does not detach the previous element from any parent.
        /// </summary>
        public FrameworkElement HeadControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.headControl;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.headControl = value;
                this.NotifyPropertyChanged("HeadControl");
            }
        }

        public FrameworkElement TailControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tailControl;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tailControl = value;
                this.NotifyPropertyChanged("TailControl");
            }
        }

        public FrameworkElement CenterControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.centerControl;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.centerControl = value;
                this.NotifyPropertyChanged("CenterControl");
            }
        }

        /// <summary>
        /// The three margins are value-type Thickness fields, so each one starts at all-zero until
        /// it is assigned.
        /// </summary>
        public Thickness HeadImageMargin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.headImageMargin;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.headImageMargin = value;
                this.NotifyPropertyChanged("HeadImageMargin");
            }
        }

        public Thickness TailImageMargin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tailImageMargin;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tailImageMargin = value;
                this.NotifyPropertyChanged("TailImageMargin");
            }
        }

        public Thickness CenterImageMargin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.centerImageMargin;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.centerImageMargin = value;
                this.NotifyPropertyChanged("CenterImageMargin");
            }
        }

        /// <summary>
        /// Nine image slots follow, three each for head, center and tail. Each is a plain reference
        /// with change notification, and all of them start null.
        /// </summary>
        public JwTreeViewItemImage HeadImage1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.headImage1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.headImage1 = value;
                this.NotifyPropertyChanged("HeadImage1");
            }
        }

        public JwTreeViewItemImage HeadImage2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.headImage2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.headImage2 = value;
                this.NotifyPropertyChanged("HeadImage2");
            }
        }

        public JwTreeViewItemImage HeadImage3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.headImage3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.headImage3 = value;
                this.NotifyPropertyChanged("HeadImage3");
            }
        }

        public JwTreeViewItemImage CenterImage1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.centerImage1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.centerImage1 = value;
                this.NotifyPropertyChanged("CenterImage1");
            }
        }

        public JwTreeViewItemImage CenterImage2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.centerImage2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.centerImage2 = value;
                this.NotifyPropertyChanged("CenterImage2");
            }
        }

        public JwTreeViewItemImage CenterImage3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.centerImage3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.centerImage3 = value;
                this.NotifyPropertyChanged("CenterImage3");
            }
        }

        public JwTreeViewItemImage TailImage1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tailImage1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tailImage1 = value;
                this.NotifyPropertyChanged("TailImage1");
            }
        }

        public JwTreeViewItemImage TailImage2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tailImage2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tailImage2 = value;
                this.NotifyPropertyChanged("TailImage2");
            }
        }

        public JwTreeViewItemImage TailImage3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tailImage3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tailImage3 = value;
                this.NotifyPropertyChanged("TailImage3");
            }
        }

        /// <summary>
        /// Unlike the other public setters, this one raises no PropertyChanged, so a binding to Tag
        /// is not refreshed when it is reassigned.
        /// </summary>
        public object Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tag = value;
            }
        }

        /// <summary>
        /// Holding the control through a WeakReference lets the item point at its visual without
        /// keeping that visual alive. Callers must check Target for null after a collection.
        /// </summary>
        internal WeakReference Control
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.control;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.control = value;
            }
        }

        /// <summary>
        /// Returns -1 until SetCurrentIndex is called, and DecreaseIndex and IncreaseIndex treat
        /// that value as not placed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetCurrentIndex()
        {
            return this.indexInParent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetCurrentIndex(int value)
        {
            this.indexInParent = value;
        }

        /// <summary>
        /// The order is stored separately from the index, starts at 0, and is not adjusted by the
        /// index-shift methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetOrder()
        {
            return this.order;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetOrder(int value)
        {
            this.order = value;
        }

        /// <summary>
        /// The value returned is the owner key that DecreaseIndex and IncreaseIndex compare
        /// against; it stays null until set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetSearchKey()
        {
            return this.ownerKey;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetSearchKey(string value)
        {
            this.ownerKey = value;
        }

        /// <summary>
        /// Defaults to 12 from the parameterless constructor, which every construction path
        /// reaches.
        /// </summary>
        public double TextFontSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.textFontSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.textFontSize = value;
                this.NotifyPropertyChanged("TextFontSize");
            }
        }

        /// <summary>
        /// There is no initializer, so the struct default is returned until a style is assigned.
        /// </summary>
        public FontStyle TextFontStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.textFontStyle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.textFontStyle = value;
                this.NotifyPropertyChanged("TextFontStyle");
            }
        }

        public FontWeight TextFontWeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.textFontWeight;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.textFontWeight = value;
                this.NotifyPropertyChanged("TextFontWeight");
            }
        }

        /// <summary>
        /// This stays null until assigned, and a null collection means no decorations are applied
        /// through a binding.
        /// </summary>
        public TextDecorationCollection TextDecorations
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.textDecorations;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.textDecorations = value;
                this.NotifyPropertyChanged("TextDecorations");
            }
        }

        /// <summary>
        /// Tag and Control go through their properties, which raise no notification, and the
        /// controls and images are cleared through their fields, so no PropertyChanged fires here.
        /// Key, value, flags, margins, font settings and the linked KeyValueUnionItem are all kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ClearReferences()
        {
            this.Tag = null;
            this.Control = null;
            this.centerControl = null;
            this.tailControl = null;
            this.headControl = null;
            this.headImage1 = null;
            this.headImage2 = null;
            this.headImage3 = null;
            this.centerImage1 = null;
            this.centerImage2 = null;
            this.centerImage3 = null;
            this.tailImage1 = null;
            this.tailImage2 = null;
            this.tailImage3 = null;
        }

        /// <summary>
        /// The value -1 is the sentinel meaning not placed, which is set in the parameterless
        /// constructor and checked by the index-shift methods.
        /// </summary>
        private int indexInParent;
        private int order;
        private string key;
        private string valueText;
        /// <summary>
        /// This field is internal rather than private, so assembly code can read or write the check
        /// state directly, bypassing the IsChecked notification.
        /// </summary>
        internal bool? isChecked;
        private bool isDisabled;
        private bool isExpanded;
        private string parent;
        private int level;
        private bool hasItems;
        /// <summary>
        /// This field caches the result of ValuePinyin. The Value setter resets it to empty, and
        /// any empty value is recomputed on the next read.
        /// </summary>
        private string textPinyin;
        /// <summary>
        /// This is shared with whoever supplied it to the constructor, and it is lazily created by
        /// KeyValueItem otherwise.
        /// </summary>
        private KeyValueUnionItem keyValueItem;
        private FrameworkElement headControl;
        private FrameworkElement tailControl;
        private FrameworkElement centerControl;
        private Thickness headImageMargin;
        private Thickness centerImageMargin;
        private Thickness tailImageMargin;
        private JwTreeViewItemImage headImage1;
        private JwTreeViewItemImage headImage2;
        private JwTreeViewItemImage headImage3;
        private JwTreeViewItemImage centerImage1;
        private JwTreeViewItemImage centerImage2;
        private JwTreeViewItemImage centerImage3;
        private JwTreeViewItemImage tailImage1;
        private JwTreeViewItemImage tailImage2;
        private JwTreeViewItemImage tailImage3;
        private object tag;
        /// <summary>
        /// This is nulled by ClearReferences along with the other UI references.
        /// </summary>
        private WeakReference control;
        /// <summary>
        /// The owner key used to scope index shifts, read and written only through GetSearchKey and
        /// SetSearchKey.
        /// </summary>
        private string ownerKey;
        private double textFontSize;
        private FontStyle textFontStyle;
        private FontWeight textFontWeight;
        private TextDecorationCollection textDecorations;
    }
}
