/*
 * A WPF list box whose entries are JwButtonBoxItem buttons, all kept in one internal collection
 * that the base ListBox is bound to once and whose contents are afterwards only replaced. Entries
 * can come from inline Items, from the ItemsText string, or from ItemsSource/SetDataSource. All
 * three paths end in SetItemsSource, which fills blank keys, drops duplicate keys and wires each
 * kept item's Click to one of the Click0–Click10 events by its position. A search box taken from
 * the template either filters the bound view by item value or hands the text to
 * CustomFilterDelegate and shows its result instead. Keys drive disabling and enabling, a click on
 * an item closes an open drop-down, and SetStyle swaps the whole Style.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Prilarix.Common;
using Logging;

namespace Prilarix.Control
{
    public class JwButtonBox : ListBox
    {
        #region Property
        /// <summary>
        /// This class only ever sets it to false, in OnPreviewMouseUp, when a click lands on an
        /// item container.
        /// </summary>
        public static readonly DependencyProperty IsDropDownOpenProperty =
    DependencyProperty.Register(nameof(IsDropDownOpen), typeof(bool), typeof(JwButtonBox),
    new PropertyMetadata(ValueBoxes.False));

        public bool IsDropDownOpen
        {
            get { return (bool)GetValue(IsDropDownOpenProperty); }
            set { SetValue(IsDropDownOpenProperty, value); }
        }

        /// <summary>
        /// The default is read once, when the property is registered: on a 1080-pixel-high primary
        /// screen it is 360, and later screen changes do not alter it.
        /// </summary>
        public static readonly DependencyProperty MaxDropDownHeightProperty =
            DependencyProperty.Register(nameof(MaxDropDownHeight), typeof(double), typeof(JwButtonBox), new PropertyMetadata(SystemParameters.PrimaryScreenHeight / 3));

        public double MaxDropDownHeight
        {
            get { return (double)GetValue(MaxDropDownHeightProperty); }
            set { SetValue(MaxDropDownHeightProperty, value); }
        }

        /// <summary>
        /// Registered under the literal name "SetStyle", which must match the CLR wrapper below for
        /// XAML and bindings to find it; changes re-measure and re-arrange the box and its parent.
        /// </summary>
        public static readonly DependencyProperty SetStyleProperty =       
            DependencyProperty.Register("SetStyle",typeof(JwButtonBoxStyleTag), typeof(JwButtonBox),new FrameworkPropertyMetadata(JwButtonBoxStyleTag.TextHorizontal,
            FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure |FrameworkPropertyMetadataOptions.AffectsParentArrange,
            OnSetStyleChanged)
            );
        public JwButtonBoxStyleTag SetStyle
        {
            get { return (JwButtonBoxStyleTag)GetValue(SetStyleProperty); }
            set { SetValue(SetStyleProperty, value); }
        }

        /// <summary>
        /// Replaces the whole Style object rather than single setters, so any Style assigned
        /// directly to the box is overwritten each time this value changes; an unlisted value
        /// leaves the current Style untouched.
        /// </summary>
        private static void OnSetStyleChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            JwButtonBox jwMenu = a as JwButtonBox;
            switch ((JwButtonBoxStyleTag)b.NewValue)
            {
                case JwButtonBoxStyleTag.TextHorizontal:
                    // An empty Style drops the setters of any named style applied earlier, leaving
                    // the look from the theme style keyed in the static constructor.
                    jwMenu.Style = new Style()
                    {
                        TargetType = typeof(JwButtonBox),
                    };
                    break;
                case JwButtonBoxStyleTag.TextVertical:

                    jwMenu.Style = ResourceHelper.GetStyle("JwButtonBoxTextVertical");
                    break;
                case JwButtonBoxStyleTag.TextHorizontalNoBorder:

                    jwMenu.Style = ResourceHelper.GetStyle("JwButtonBoxTextHorizontalNoBorder");
                    break;
                case JwButtonBoxStyleTag.TextHorizontalDark:

                    jwMenu.Style = ResourceHelper.GetStyle("JwButtonBoxTextHorizontalDark");
                    break;
                case JwButtonBoxStyleTag.TextHorizontalHighlightBorder:

                    jwMenu.Style = ResourceHelper.GetStyle("JwButtonBoxTextHorizontalHighlightBorder");
                    break;
                default:
                    break;
            }
        }


        public static readonly DependencyProperty ImageProperty =
      DependencyProperty.Register(nameof(Image), typeof(BitmapImage), typeof(JwButtonBox), new PropertyMetadata());

        public BitmapImage Image
        {
            get { return (BitmapImage)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public static readonly DependencyProperty ImageHoverProperty =
    DependencyProperty.Register(nameof(ImageHover), typeof(BitmapImage), typeof(JwButtonBox), new PropertyMetadata());

        public BitmapImage ImageHover
        {
            get { return (BitmapImage)GetValue(ImageHoverProperty); }
            set { SetValue(ImageHoverProperty, value); }
        }

        public static readonly DependencyProperty ImageStretchProperty =
            DependencyProperty.Register(nameof(ImageStretch), typeof(Stretch), typeof(JwButtonBox), new PropertyMetadata(Stretch.None));

        public Stretch ImageStretch
        {
            get { return (Stretch)GetValue(ImageStretchProperty); }
            set { SetValue(ImageStretchProperty, value); }
        }

        public static readonly DependencyProperty ImageHeightProperty =
            DependencyProperty.Register(nameof(ImageHeight), typeof(double), typeof(JwButtonBox), new PropertyMetadata(ValueBoxes.DoubleNeg1));

        public double ImageHeight
        {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }

        public static readonly DependencyProperty ImageWidthProperty =
            DependencyProperty.Register(nameof(ImageWidth), typeof(double), typeof(JwButtonBox), new PropertyMetadata(ValueBoxes.DoubleNeg1));

        public double ImageWidth
        {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }

        public static readonly DependencyProperty TextProperty =
          DependencyProperty.Register(nameof(Text), typeof(string), typeof(JwButtonBox), new PropertyMetadata(string.Empty));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        // The caption as the clients' views set it (Content="..."), as JwButtonBoxItem.Content: the Text.
        public string Content { get { return Text; } set { Text = value; } }




        /// <summary>
        /// Every change re-parses the text and rebuilds the whole button set through
        /// HandleItemsText, so changing it discards items set through other paths.
        /// </summary>
        public static readonly DependencyProperty ItemsTextProperty =
DependencyProperty.Register(nameof(ItemsText), typeof(string), typeof(JwButtonBox), new FrameworkPropertyMetadata(string.Empty,
FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange, OnItemsTextChanged));

        private static void OnItemsTextChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            JwButtonBox jwButtonBox = a as JwButtonBox;
            if (jwButtonBox == null)
            {
                return;
            }

            // Runs even when the new text is empty; in that case HandleItemsText hands an empty
            // list to SetItemsSource, which clears the buttons.
            jwButtonBox.HandleItemsText();
        }

        /// <summary>
        /// 项
        /// 格式：key:value;key:value
        /// </summary>
        public string ItemsText
        {
            get { return (string)GetValue(ItemsTextProperty); }
            set { SetValue(ItemsTextProperty, value); }
        }
        #endregion

        /// <summary>
        /// Makes WPF look up this control's default template by its own type key instead of
        /// ListBox's.
        /// </summary>
        static JwButtonBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwButtonBox), new FrameworkPropertyMetadata(typeof(JwButtonBox)));
        }

        public JwButtonBox()
        {
            // Created once and never replaced: the base ItemsSource is pointed at this collection,
            // and every later data change goes through ReplaceRange or Clear on it.
            this._buttonItems = new ObservableCollectionHelper<JwButtonBoxItem>();
        }


        private JwPopup _popup;
        private JwTextBoxSearch _textSearch;
        private ObservableCollectionHelper<JwButtonBoxItem> _buttonItems;
        /// <summary>
        /// The template can be applied more than once, so both parts are looked up again each time;
        /// a template without a "TextSearch" part leaves searching unwired.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (this.GetPopup() != null)
            {
                this.SetPopup(null);
            }

            this.SetPopup(this.GetTemplateChild("Popup") as JwPopup);
            if (this.GetTextSearch() != null)
            {
                this.SetTextSearch(null);
            }

            this.SetTextSearch(this.GetTemplateChild("TextSearch") as JwTextBoxSearch);
            if (this.GetTextSearch() != null)
            {
                // Plain assignment, so the box's handler replaces any SearchEvent handler set
                // earlier on that search box.
                this.GetTextSearch().SearchEvent = this.OnSearch;
            }
        }

        public static readonly DependencyProperty ShowSearchProperty =
       DependencyProperty.Register(nameof(ShowSearch), typeof(bool), typeof(JwButtonBox), new PropertyMetadata(ValueBoxes.False));

        public bool ShowSearch
        {
            get { return (bool)GetValue(ShowSearchProperty); }
            set { SetValue(ShowSearchProperty, value); }
        }


        /// <summary>
        /// Closes the drop-down when the mouse is released over any item, so picking a button also
        /// dismisses the list.
        /// </summary>
        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);

            if (!IsDropDownOpen)
            {
                return;
            }

            foreach (var item in Items)
            {
                // Returns null for items whose container has not been generated, for example when
                // virtualized; those are skipped.
                ListBoxItem listBoxItem = (ListBoxItem)ItemContainerGenerator.ContainerFromItem(item);
                if (listBoxItem != null)
                {
                    if (listBoxItem.IsMouseOver)
                    {
                        IsDropDownOpen = false;
                        break;
                    }
                }
            }
        }

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Picks up entries placed directly in Items while the box is not yet bound.
        /// </summary>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            // The Count check stops re-entry: HandleItems itself calls Items.Clear(), which raises
            // another Reset, but with zero items.
            if (e.Action == NotifyCollectionChangedAction.Reset&&Items.Count>0)
            {
                if (base.ItemsSource == null)
                {
                    HandleItems();
                }
            }
        }

        /// <summary>
        /// The search box keeps a trimmed copy, but CustomFilterDelegate receives the raw text. A
        /// custom result replaces the whole button set, so click slots are reassigned by the new
        /// positions; keys already set on an item are kept.
        /// </summary>
        private void OnSearch(string a)
        {
            // Only the filter path uses the stored text; the custom delegate still gets the
            // untrimmed string.
            SetSearchText(a.Trim());

            if (CustomFilterDelegate != null)
            {
                // The custom delegate runs outside the InvokeHelper call; only the resulting data
                // swap goes through it.
                var _FilterResult = CustomFilterDelegate(a);
                InvokeHelper.InvokeOnCheck(this, delegate { SetDataSource(_FilterResult); });
                return;
            }

            if (base.ItemsSource == null)
            {
                return;
            }

            // Filtering works on the default view that the ListBox shows, so hidden items stay in
            // the collection and keep their click slots.
            InvokeHelper.InvokeOnCheck(this, ApplyFilter);

        }

        /// <summary>
        /// Only the item Value is matched, case-insensitively and as a substring; keys are ignored.
        /// Example: search text " Op " is trimmed to "Op", lowered to "op", and an item with Value
        /// "Open" passes.
        /// </summary>
        private bool FilterItem(object a)
        {

            if (string.IsNullOrEmpty(this.GetSearchText()))
            {
                return true;
            }
            // ToLower uses the current culture on both sides, so the search text and each value
            // are lowered the same way.
            string text = this.GetSearchText().ToLower();

            JwButtonBoxItem jwButtonBoxItem = a as JwButtonBoxItem;
            if (jwButtonBoxItem == null)
            {
                return false;
            }
            if (jwButtonBoxItem.Value != null && jwButtonBoxItem.Value.ToString().ToLower().Contains(text))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// When set, it replaces the view filter entirely: its result becomes the new button set.
        /// </summary>
        public Func<string, List<JwButtonBoxItem>> CustomFilterDelegate;

        private string _searchText;

        /// <summary>
        /// Click0 to Click10 serve the first eleven kept items by position; an item at position 11
        /// or later gets no click handler from this class.
        /// </summary>
        public event RoutedEventHandler Click0;

        public event RoutedEventHandler Click1;

        public event RoutedEventHandler Click2;

        public event RoutedEventHandler Click3;

        public event RoutedEventHandler Click4;

        public event RoutedEventHandler Click5;

        public event RoutedEventHandler Click6;

        public event RoutedEventHandler Click7;

        public event RoutedEventHandler Click8;

        public event RoutedEventHandler Click9;

        public event RoutedEventHandler Click10;

        // The click on the box itself, in the form PlanControl.xaml hooks it: its left button going down.
        public event MouseButtonEventHandler MouseLeftButtonClick { add { AddHandler(PreviewMouseLeftButtonDownEvent, value); } remove { RemoveHandler(PreviewMouseLeftButtonDownEvent, value); } }

        /// <summary>
        /// Hides ListBox.ItemsSource: the getter returns the internal collection, not the object
        /// that was set, and the setter copies items in through SetItemsSource. Code holding the
        /// box as a ListBox still reaches the base property.
        /// </summary>
        public new IEnumerable<JwButtonBoxItem> ItemsSource
        {
            get => this._buttonItems;
            set => this.SetItemsSource(value);
        }

        public void SetDataSource(IEnumerable<JwButtonBoxItem> aDataSource)
        {
            this.SetItemsSource(aDataSource);
        }

        /// <summary>
        /// Each pair is wrapped in a new JwButtonBoxItem; a null or empty list clears the buttons.
        /// </summary>
        public void SetDataSource(List<KeyValueItem> aKvList)
        {
            List<JwButtonBoxItem> aDataSource = new List<JwButtonBoxItem>();
            if (aKvList == null || aKvList.Count == 0)
            {
                this.SetItemsSource(aDataSource);
                return;
            }
            foreach (KeyValueItem item in aKvList)
            {
                JwButtonBoxItem jwButtonBoxItem = new JwButtonBoxItem(item, null);
                aDataSource.Add(jwButtonBoxItem);
            }
            this.SetItemsSource(aDataSource);
        }

        /// <summary>
        /// Clears the internal collection but keeps the ListBox bound to it.
        /// </summary>
        public void ClearDataSource()
        {
            this.SetItemsSource(null);
        }

        /// <summary>
        /// Rebuilds the button set: null items are skipped, blank keys get the item's position
        /// among the kept items, and only the first item for each key is kept. Keys written here
        /// stay on the caller's item objects.
        /// </summary>
        private void SetItemsSource(IEnumerable<JwButtonBoxItem> a)
        {
            try
            {
                if (a == null)
                {
                    this._buttonItems.Clear();
                    return;
                }
                // Keys are compared ordinally; the bool values are never read.
                var keyMap = new Dictionary<string, bool>();
                var processedItems = new List<JwButtonBoxItem>();

                foreach (JwButtonBoxItem item in a)
                {
                    if (item != null)
                    {
                        // 处理空 Key 的情况
                        if (string.IsNullOrEmpty(item.Key))
                        {
                            // 自动生成唯一 Key
                            item.Key = processedItems.Count.ToString();
                        }

                        // Example: keys "k", "" and "k" give a first item "k", a second item that
                        // becomes "1", and a third item that is dropped, so it gets no click slot
                        // and is not shown.
                        if (!keyMap.ContainsKey(item.Key))
                        {
                            keyMap[item.Key] = true;
                            // The slot number is the count of items kept so far, so dropped
                            // duplicates do not shift the slots of later items.
                            this.AttachClickHandler(processedItems.Count, item);
                            processedItems.Add(item);
                        }
                    }
                }
                // Replaces the contents in place, so a ListBox already bound to this collection
                // keeps its binding.
                this._buttonItems.ReplaceRange(processedItems);
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error("SetItemsSource异常：",e);
            }
            finally 
            {
                // Binds the ListBox on the first call, even if building the list failed or a was
                // null. Later calls find it bound and change only the collection's contents.
                if (base.ItemsSource == null)
                {
                    base.ItemsSource = this._buttonItems;
                }
            }
        }

        /// <summary>
        /// Moves inline Items into the internal collection so the box can be bound; entries that
        /// are not JwButtonBoxItem are dropped.
        /// </summary>
        private void HandleItems()
        {
            List<JwButtonBoxItem> a = new List<JwButtonBoxItem>();
            try
            {
                if (this.Items == null || this.Items.Count == 0)
                {
                    return;
                }
                
                
                foreach (var value in this.Items)
                {
                    JwButtonBoxItem item = value as JwButtonBoxItem;
                    if (item != null)
                    {
                        // 处理空 Key 的情况
                        if (string.IsNullOrEmpty(item.Key))
                        {
                            // 自动生成唯一 Key
                            item.Key = a.Count.ToString();
                        }

                        this.AttachClickHandler(a.Count, item);
                        a.Add(item);
                    }
                }
                // This must come before the binding in SetItemsSource, because WPF refuses to set
                // ItemsSource while Items still holds entries.
                this.Items.Clear();

            }
            catch (Exception e)
            {
                LogRegistry.Control.Error("HandleItems异常：", e);
            }
            finally
            {
                // Runs even after an early return or an exception, so the box ends up bound to
                // whatever was collected, possibly nothing.
                this.SetItemsSource(a);
            }
        }

        /// <summary>
        /// Turns the "key:value;key:value" text into items, for example "a:Open;Close" yields key
        /// "a" with value "Open" and key "1" with value "Close".
        /// </summary>
        private void HandleItemsText()
        {
            List<JwButtonBoxItem> a = new List<JwButtonBoxItem>();
            try
            {
                if (string.IsNullOrEmpty(this.ItemsText))
                {
                    return;
                }

                // Empty parts are removed, so "a:Open;;b:Save" gives two items and a trailing ";"
                // adds nothing.
                string[] array = this.ItemsText.Split(new string[] {";"}, StringSplitOptions.RemoveEmptyEntries);

                if (array == null || array.Length == 0)
                {
                    return;
                }
                for (int k = 0; k < array.Length; k++)
                {
                    // Only the first two colon-separated parts are used: "a:b:c" gives key "a" and
                    // value "b".
                    string[] array2 = array[k].Split(new char[] { ':' });
                    if (array2 != null && array2.Length != 0)
                    {
                        JwButtonBoxItem jwButtonBoxItem = new JwButtonBoxItem();
                        if (array2.Length == 1)
                        {
                            string value = array2[0];
                            jwButtonBoxItem.Value = value;
                            // The key is the position in this parse, which may equal an explicit
                            // key given later, in which case SetItemsSource keeps only the first
                            // of the two.
                            jwButtonBoxItem.Key = a.Count.ToString();
                        }
                        else
                        {
                            // A part such as ":Open" gives an empty key, which SetItemsSource then
                            // replaces with the item's kept position.
                            jwButtonBoxItem.Key = array2[0];
                            jwButtonBoxItem.Value = array2[1];
                        }
                        // SetItemsSource attaches the handlers again by kept position, which can
                        // differ from this one when duplicates are dropped.
                        this.AttachClickHandler(a.Count, jwButtonBoxItem);
                        a.Add(jwButtonBoxItem);
                    }
                }
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error("HandleItemsText异常：", e);
            }
            finally
            {
                // Runs for empty text as well, so clearing ItemsText empties the buttons.
                this.SetItemsSource(a);
            }
        }

        /// <summary>
        /// Adds the delegate that the ClickN event holds at this moment. Handlers subscribed to
        /// ClickN after the items are set do not reach those items until the data is set again.
        /// </summary>
        private void AttachClickHandler(int aIndex, JwButtonBoxItem aItem)
        {
            // Clears every slot first, so an item re-attached at a new position does not fire its
            // old slot's handlers as well.
            this.DetachClickHandlers(aItem);
            switch (aIndex)
            {
                case 0:
                    aItem.Click -= Click0;
                    // The removal just before keeps the same delegate from being added twice; a
                    // null event adds nothing.
                    aItem.Click += Click0;
                    break;
                case 1:
                    aItem.Click -= Click1;
                    aItem.Click += Click1;
                    break;
                case 2:
                    aItem.Click -= Click2;
                    aItem.Click += Click2;
                    break;
                case 3:
                    aItem.Click -= Click3;
                    aItem.Click += Click3;
                    break;
                case 4:
                    aItem.Click -= Click4;
                    aItem.Click += Click4;
                    break;
                case 5:
                    aItem.Click -= Click5;
                    aItem.Click += Click5;
                    break;
                case 6:
                    aItem.Click -= Click6;
                    aItem.Click += Click6;
                    break;
                case 7:
                    aItem.Click -= Click7;
                    aItem.Click += Click7;
                    break;
                case 8:
                    aItem.Click -= Click8;
                    aItem.Click += Click8;
                    break;
                case 9:
                    aItem.Click -= Click9;
                    aItem.Click += Click9;
                    break;
                case 10:
                    aItem.Click -= Click10;
                    aItem.Click += Click10;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Removes the delegates that the eleven events hold now, whichever slot the item had.
        /// </summary>
        private void DetachClickHandlers(JwButtonBoxItem aItem)
        {
            aItem.Click -= Click0;
            aItem.Click -= Click1;
            aItem.Click -= Click2;
            aItem.Click -= Click3;
            aItem.Click -= Click4;
            aItem.Click -= Click5;
            aItem.Click -= Click6;
            aItem.Click -= Click7;
            aItem.Click -= Click8;
            aItem.Click -= Click9;
            aItem.Click -= Click10;
        }

        /// <summary>
        /// Adds to the disabled set without enabling other items; with no keys at all it enables
        /// every item instead.
        /// </summary>
        public void SetDisabledKeys(params string[] aKeyList)
        {
            try
            {
                if (aKeyList == null || aKeyList.Length == 0)
                {
                    this.ClearDisabledKeys();
                    return;
                }
                if (_buttonItems == null || _buttonItems.Count == 0)
                {
                    return;
                }

                // Distinct avoids the duplicate-key exception in ToDictionary; a null key in the
                // list still throws, and the catch below logs it.
                Dictionary<string, string> keyMap = aKeyList.Distinct().ToDictionary(Key => Key);
                foreach (var item in _buttonItems)
                {
                    if (keyMap.ContainsKey(item.Key))
                    {
                        item.IsDisabled = true;
                    }
                }
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error("SetDisabledKeys异常：", e);
            }
        }

        /// <summary>
        /// Enables only the listed keys; unlike SetDisabledKeys, calling it with no keys changes
        /// nothing.
        /// </summary>
        public void SetEnabledKeys(params string[] aKeyList)
        {
            try
            {
                if (aKeyList == null || aKeyList.Length == 0)
                {
                    return;
                }
                if (_buttonItems == null || _buttonItems.Count == 0)
                {
                    return;
                }

                Dictionary<string, string> keyMap = aKeyList.Distinct().ToDictionary(Key => Key);
                foreach (var item in _buttonItems)
                {
                    if (keyMap.ContainsKey(item.Key))
                    {
                        item.IsDisabled = false;
                    }
                }
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error("SetEnabledKeys异常：", e);
            }
        }

        /// <summary>
        /// Used when SetDisabledKeys is called with no keys.
        /// </summary>
        private void ClearDisabledKeys()
        {
            try
            {
                foreach (var item in this._buttonItems)
                {
                    item.IsDisabled = false;
                }
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error("ClearDisabledKeys异常：", e);
            }
        }

        /// <summary>
        /// Marks every item disabled, including items hidden by the search filter.
        /// </summary>
        public void SetDisabledAll() 
        {
            try
            {
                foreach (var item in this._buttonItems)
                {
                    item.IsDisabled = true;
                }
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error("SetDisabledAll异常：", e);
            }
        }

        private JwPopup GetPopup()
        {
            return this._popup;
        }

        private void SetPopup(JwPopup value)
        {
            this._popup = value;
        }

        private JwTextBoxSearch GetTextSearch()
        {
            return this._textSearch;
        }

        private void SetTextSearch(JwTextBoxSearch value)
        {
            this._textSearch = value;
        }

        private string GetSearchText()
        {
            return this._searchText;
        }

        /// <summary>
        /// Filter and Refresh run on the default view of the bound collection, which is the view
        /// the ListBox displays. An empty search text makes FilterItem pass every item.
        /// </summary>
        private void ApplyFilter()
        {
            CollectionView defaultView = (CollectionView)CollectionViewSource.GetDefaultView(base.ItemsSource);
            defaultView.Filter = (FilterItem);
            defaultView.Refresh();
        }

        private void SetSearchText(string value)
        {
            this._searchText = value;
        }
    }

}
