/*
 * Shows a text box with a filtered drop-down of suggestions. Typing restarts a DispatcherTimer,
 * and when it ticks, the trimmed text filters ItemsSource by each item's Value into
 * InnerItemsSource, which opens or closes the popup. Before any query, setItemsSource normalises
 * ItemsSource: it drops null items, numbers blank keys, removes duplicate keys and sets the owner.
 * The ItemsSource getter returns that normalised list, not the raw property value. The timer,
 * popup and inner text and list boxes exist only after OnApplyTemplate. Choosing an item writes
 * its Value back through ToSerach without restarting the search, closes the popup and raises
 * SelectedEvent.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

namespace Prilarix.Control
{
    /// <summary>
    /// Implements IFollowScrollPopup through ParentsScrollViewer: the control adds itself to those
    /// scroll viewers while its drop-down is open.
    /// </summary>
    public class JwTextBoxAutoMatch : System.Windows.Controls.Control, IFollowScrollPopup
    {
        /// <summary>
        /// True from the start of an IME composition until the committed input or an emptied
        /// composition, so TextChanged ignores the intermediate composition text and no search runs
        /// until the characters are committed.
        /// </summary>
        private bool isEventsSource;
        #region 添加自动匹配

        static JwTextBoxAutoMatch()
        {
            // Points the default style key at this type so the style keyed by JwTextBoxAutoMatch
            // is applied by default.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwTextBoxAutoMatch), new FrameworkPropertyMetadata(typeof(JwTextBoxAutoMatch)));
        }

        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register(
            "Watermark", typeof(string), typeof(JwTextBoxAutoMatch), new PropertyMetadata(null));

        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set
            {
                SetValue(WatermarkProperty, value);
            }
        }

        // 039 BatchEditPromotionCard's view sets the watermark as Placeholder.
        public string Placeholder
        {
            get { return Watermark; }
            set { Watermark = value; }
        }

        #region 查询延迟

        /// <summary>
        /// Delay in milliseconds between the latest text change and the search; the default comes
        /// from ValueBoxes.
        /// </summary>
        public static readonly DependencyProperty SearchDelayProperty = DependencyProperty.Register(
           "SearchDelay", typeof(int), typeof(JwTextBoxAutoMatch), new PropertyMetadata(ValueBoxes.Int200, OnControlPropertyChanged));

        /// <summary>
        /// Bindings and styles set SearchDelay without calling the CLR setter, so the timer
        /// interval is refreshed here as well. Before OnApplyTemplate creates the timer there is
        /// nothing to update, and the value is read when the timer is created.
        /// </summary>
        private static void OnControlPropertyChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var textBoxCheckList = d as JwTextBoxAutoMatch;
            if (textBoxCheckList == null || textBoxCheckList.delayTimer == null) return;

            var interval = textBoxCheckList.delayTimer.Interval;
            {
                textBoxCheckList.delayTimer.Interval =
                    new TimeSpan(0, 0, 0, 0, textBoxCheckList.SearchDelay);
            }
        }

        public int SearchDelay
        {
            get { return (int)GetValue(SearchDelayProperty); }
            set
            {
                SetValue(SearchDelayProperty, value);
                if (delayTimer != null)
                {
                    delayTimer.Interval =
                        new TimeSpan(0, 0, 0, 0, SearchDelay);
                }
            }
        }

        #endregion

        #region 最大下拉框高

        /// <summary>
        /// The default is evaluated once, when this static field is initialised: a third of the
        /// primary screen height at that moment, e.g. 1080 pixels gives 360.
        /// </summary>
        public static readonly DependencyProperty MaxDropDownHeightProperty = DependencyProperty.Register(
           "MaxDropDownHeight", typeof(double), typeof(JwTextBoxAutoMatch), new PropertyMetadata(SystemParameters.PrimaryScreenHeight / 3));

        public double MaxDropDownHeight
        {
            get { return (double)GetValue(MaxDropDownHeightProperty); }
            set
            {
                SetValue(MaxDropDownHeightProperty, value);
            }
        }
        #endregion

        #region 输入文本

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
          "Text", typeof(string), typeof(JwTextBoxAutoMatch), new PropertyMetadata(string.Empty));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                SetValue(TextProperty, value);
            }
        }
        #endregion


        public bool MouseWheelParentHandled { get; set; } = false;

        #region 数据源

        /// <summary>
        /// Every change goes through OnItemsSourcePropertyChanged into setItemsSource; a null value
        /// yields an empty normalised list.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
           "ItemsSource", typeof(IEnumerable<JwTextBoxAutoMatchItem>), typeof(JwTextBoxAutoMatch), new PropertyMetadata(null,OnItemsSourcePropertyChanged));
        static void OnItemsSourcePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var jwit = sender as JwTextBoxAutoMatch;
            if (jwit == null) return;
            jwit.setItemsSource(e.NewValue as IEnumerable<JwTextBoxAutoMatchItem>);
        }

        /// <summary>
        /// Assigning the same non-null instance again raises no property change, so the setter
        /// calls setItemsSource itself to re-normalise and refilter on every assignment.
        /// </summary>
        public IEnumerable<JwTextBoxAutoMatchItem> ItemsSource
        {
            get { return _ItemsSource; }
            set
            {
                var result = GetValue(ItemsSourceProperty);
                if (result != null && result == value)
                {
                    setItemsSource(value);
                    return;
                }
                SetValue(ItemsSourceProperty, value);
            }
        }
        #endregion

        #region 内部数据源

        /// <summary>
        /// Written by QueryMatch as a lazy LINQ filter over the normalised list, so each
        /// enumeration, such as Count(), runs the substring test again.
        /// </summary>
        public static readonly DependencyProperty InnerItemsSourceProperty = DependencyProperty.Register(
           "InnerItemsSource", typeof(IEnumerable<JwTextBoxAutoMatchItem>), typeof(JwTextBoxAutoMatch), new PropertyMetadata(null));

        public IEnumerable<JwTextBoxAutoMatchItem> InnerItemsSource
        {
            get { return (IEnumerable<JwTextBoxAutoMatchItem>)GetValue(InnerItemsSourceProperty); }
            set
            {
                SetValue(InnerItemsSourceProperty, value);
            }
        }

        #endregion


        #region 是否下拉显示

        public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register(
          "IsDropDownOpen", typeof(bool), typeof(JwTextBoxAutoMatch), new PropertyMetadata(ValueBoxes.False, IsDropDownOpenChanged));

        /// <summary>
        /// On opening, clears the list selection and scrolls the first item into view, so every
        /// opening starts at the top. It then adds the control to, or removes it from,
        /// IsDropDownOpenChildren of each scroll viewer in ParentsScrollViewer; this step is
        /// skipped while that list is null.
        /// </summary>
        static void IsDropDownOpenChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var tb = sender as JwTextBoxAutoMatch;
            if (tb == null) return;
            bool IsDropDownOpen = Convert.ToBoolean(e.NewValue);
            if (IsDropDownOpen)
            {
                if (tb.autoMatchListBox?.Items?.Count > 0)
                {
                    tb.autoMatchListBox.SelectedIndex = -1;
                    tb.autoMatchListBox.ScrollIntoView(tb.autoMatchListBox.Items[0]);
                }
            }
            //获取所有父窗口,都关闭了才关闭本窗口

            foreach (JwScrollViewer item in tb.ParentsScrollViewer ?? new List<JwScrollViewer>())
            {
                if (tb.IsDropDownOpen)
                {
                    item.IsDropDownOpenChildren.Add(tb);
                }
                else
                {
                    item.IsDropDownOpenChildren.Remove(tb);
                }

            }



        }

        public bool IsDropDownOpen
        {
            get { return (bool)GetValue(IsDropDownOpenProperty); }
            set
            {
                SetValue(IsDropDownOpenProperty, value);
            }
        }
        #endregion

        #region 关闭时显示编辑按钮
        public static readonly DependencyProperty IsShowEditProperty = DependencyProperty.Register(
         "IsShowEdit", typeof(bool), typeof(JwTextBoxAutoMatch), new PropertyMetadata(ValueBoxes.True));

        /// <summary>
        /// 关闭时
        /// 显示修改按钮
        /// </summary>
        public bool IsShowEdit
        {
            get { return (bool)GetValue(IsShowEditProperty); }
            set
            {
                SetValue(IsShowEditProperty, value);
            }
        }
        #endregion

        #region 关闭时显示删除按钮
        public static readonly DependencyProperty IsShowDeleteProperty = DependencyProperty.Register(
          "IsShowDelete", typeof(bool), typeof(JwTextBoxAutoMatch), new PropertyMetadata(ValueBoxes.True));

        /// <summary>
        /// 关闭时
        /// 显示删除按钮
        /// </summary>
        public bool IsShowDelete
        {
            get { return (bool)GetValue(IsShowDeleteProperty); }
            set
            {
                SetValue(IsShowDeleteProperty, value);
            }
        }
        #endregion

        #region 下拉 Popup
        /// <summary>
        /// Template part PART_Popup. Its StaysOpen is set true after it closes and before a click
        /// opens it, and false when the text box loses mouse capture and before typing opens it.
        /// </summary>
        Popup PartPopup { get; set; }
        #endregion
        /// <summary>
        /// Template part PART_AutoMatchTextBox: the source of the search text and of the mouse and
        /// key events that open the list.
        /// </summary>
        JwTextBox autoMatchTextBox;
        /// <summary>
        /// Template part PART_AutoMatchListBox, whose key handler moves the selection and commits
        /// it with Enter.
        /// </summary>
        ListBox autoMatchListBox;
        /// <summary>
        /// Unhooks handlers from the previous template's parts before looking up the new ones, so a
        /// re-templated control does not react to stale parts. Each part is wired only when found,
        /// and the delay timer is created last with the current SearchDelay.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            #region 释放上一个生成的内容
            if (PartPopup != null)
            {
                PartPopup.Closed -= PopIsDropDownOpen_Closed;
                PartPopup = null;
            }
            if (autoMatchTextBox != null)
            {
                autoMatchTextBox.TextChanged -= PopTextBox_TextChanged;
                autoMatchTextBox.LostMouseCapture -= PopTextBox_LostMouseCapture;
                autoMatchTextBox.PreviewMouseDown -= PopTextBox_PreviewMouseDown;

                autoMatchTextBox.PreviewKeyDown -= PopTextBox_PreviewKeyDown;
                autoMatchTextBox = null;
            }

            if (autoMatchListBox != null)
            {
                autoMatchListBox.PreviewKeyDown -= PopListBox_PreviewKeyDown;
                autoMatchListBox = null;
            }
            #endregion

            PartPopup = GetTemplateChild("PART_Popup") as Popup;
            autoMatchTextBox = GetTemplateChild("PART_AutoMatchTextBox") as JwTextBox;
            autoMatchListBox = GetTemplateChild("PART_AutoMatchListBox") as ListBox;


            // Recomputed on every template application; IsDropDownOpenChanged registers the open
            // drop-down with these scroll viewers.
            ParentsScrollViewer = VisualHelper.GetParentsSkipTemplate<JwScrollViewer>(this);

            if (PartPopup != null)
            {
                // Popup已经关闭
                PartPopup.Closed += PopIsDropDownOpen_Closed;
            }

            if (autoMatchTextBox != null)
            {
                autoMatchTextBox.TextChanged += PopTextBox_TextChanged;
                autoMatchTextBox.LostMouseCapture += PopTextBox_LostMouseCapture;
                autoMatchTextBox.PreviewMouseDown += PopTextBox_PreviewMouseDown;

                autoMatchTextBox.PreviewKeyDown += PopTextBox_PreviewKeyDown;
            }


            if (autoMatchListBox != null)
            {
                autoMatchListBox.PreviewKeyDown += PopListBox_PreviewKeyDown;
            }


            #region IM线输入法支持
            TextCompositionManager.AddPreviewTextInputHandler(this, OnPreviewTextInputHandler);
            TextCompositionManager.AddPreviewTextInputStartHandler(this, OnPreviewTextInputStartHandler);
            TextCompositionManager.AddPreviewTextInputUpdateHandler(this, OnPreviewTextInputUpdateHandler);
            #endregion


            delayTimer = new DispatcherTimer();
            delayTimer.Interval = new TimeSpan(0, 0, 0, 0, SearchDelay);
            delayTimer.Tick += DelayTimer_Tick;
        }


        /// <summary>
        /// Opens the drop-down only when the current filter has at least one match and it is
        /// closed. StaysOpen goes true first, so a click-opened popup survives outside clicks until
        /// LostMouseCapture lowers it. The Down key handler also calls this, with null arguments.
        /// </summary>
        private void PopTextBox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var items = InnerItemsSource;
            var listA = items?.Count() ?? 0;
            if (listA > 0 && !IsDropDownOpen)
            {
                if (!PartPopup.StaysOpen)
                {
                    PartPopup.StaysOpen = true;
                }
                IsDropDownOpen = true;
            }
        }

        /// <summary>
        /// After any close, StaysOpen returns to true, the state a click-opened popup expects;
        /// QueryMatch lowers it again before an automatic open.
        /// </summary>
        private void PopIsDropDownOpen_Closed(object sender, EventArgs e)
        {
            PartPopup.StaysOpen = true;
        }

        /// <summary>
        /// Losing capture, including through the capture-and-release in CaptureMouse, sets
        /// StaysOpen to false, so a click outside closes the popup.
        /// </summary>
        private void PopTextBox_LostMouseCapture(object sender, MouseEventArgs e)
        {
            PartPopup.StaysOpen = false;
        }

        /// <summary>
        /// Up moves the selection one step toward the top and stops at index 0; the key is marked
        /// handled so the ListBox does not move the selection a second time. Enter commits the
        /// selected item through Selected and does nothing when no item is selected.
        /// </summary>
        private void PopListBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up)
            {
                if (autoMatchListBox.SelectedIndex > 0)
                {
                    autoMatchListBox.SelectedIndex--;
                    autoMatchListBox.ScrollIntoView(autoMatchListBox.Items[autoMatchListBox.SelectedIndex]);
                }
                e.Handled = true;
            }
            else if (e.Key == Key.Down)
            {
                if (autoMatchListBox.SelectedIndex < autoMatchListBox.Items.Count)
                {
                    autoMatchListBox.SelectedIndex++;
                    autoMatchListBox.ScrollIntoView(autoMatchListBox.Items[autoMatchListBox.SelectedIndex]);
                }
                e.Handled = true;
            }
            else if (e.Key == Key.Return)
            {
                //进入,选中
                var item = autoMatchListBox.SelectedItem as JwTextBoxAutoMatchItem;
                if (item == null) return;
                Selected(item);
            }
        }

        /// <summary>
        /// Down opens the drop-down if there are matches, moves focus into the list and selects the
        /// first entry when none is selected. The key is marked handled so the text box does not
        /// process it as well.
        /// </summary>
        private void PopTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Down)
            {
                PopTextBox_PreviewMouseDown(null, null);
                autoMatchListBox.Focus();

                if (autoMatchListBox.SelectedIndex < 0)
                {
                    autoMatchListBox.SelectedIndex = 0;
                }

                e.Handled = true;
            }
        }
        #endregion


        #region IME 输入

        /// <summary>
        /// Committed text ends the composition, so later text changes start searches again.
        /// </summary>
        private void OnPreviewTextInputHandler(object sender, TextCompositionEventArgs e)
        {
            isEventsSource = false;
        }
        private void OnPreviewTextInputStartHandler(object sender, TextCompositionEventArgs e)
        {
            isEventsSource = true;
        }
        /// <summary>
        /// An empty composition text means the composition was cleared, so searching is re-enabled;
        /// exceptions are only logged.
        /// </summary>
        private void OnPreviewTextInputUpdateHandler(object sender, TextCompositionEventArgs e)
        {
            try
            {
                if (e.TextComposition.CompositionText.Length == 0)
                {
                    isEventsSource = false;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("OnPreviewTextInputUpdateHandler", ex);
            }
        }

        #endregion
        /// <summary>
        /// Debounce timer: TextChanged restarts it and DelayTimer_Tick stops it after querying, so
        /// a burst of changes produces one search. It is null until OnApplyTemplate.
        /// </summary>
        DispatcherTimer delayTimer;
        /// <summary>
        /// 稳定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DelayTimer_Tick(object sender, EventArgs e)
        {
            // Queries with the inner text box's trimmed text, or an empty string when that part is
            // missing. Then it stops the timer, so it fires once per pause. With a 300 ms delay,
            // typing "a" and then "b" 100 ms later gives one query for "ab", 300 ms after the "b".
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    QueryMatch(autoMatchTextBox?.Text?.Trim() ?? "");

                }, string.Empty);

                delayTimer.Stop();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(ex);
            }
        }
        /// <summary>
        /// Raised by ToSerach while it writes Text, so the resulting text change neither restarts
        /// the timer nor reopens the list.
        /// </summary>
        bool updateText = false;
        void PopTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (updateText) return;
                if (isEventsSource) return;
                // Stopping before Start restarts the countdown, so the search waits SearchDelay
                // after the latest change rather than the first.
                if (delayTimer.IsEnabled)
                {
                    delayTimer.Stop();
                }
                delayTimer.Start();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(ex);
            }
        }

        #region 公共方法

        public void AddItems(params JwTextBoxAutoMatchItem[] datas)
        {
            // Union skips items equal to ones already present and yields a new sequence, so the
            // setter sees a different instance; setItemsSource then also drops repeated Keys.
            ItemsSource = (ItemsSource ?? Enumerable.Empty<JwTextBoxAutoMatchItem>()).Union(datas);
        }
        internal void RaiseEditEvent(JwTextBoxAutoMatchItem a)
        {
            EditEvent?.Invoke(a);
        }

        internal void OnAutoMatchItemDeleteEvent(JwTextBoxAutoMatchItem a)
        {
            // Handlers may set Cancel to keep the item. Otherwise a new list without items equal
            // to a is assigned, which renormalises and refilters without opening the drop-down.
            AutoMatchItemDeleteEventArgs e = new AutoMatchItemDeleteEventArgs();
            AutoMatchItemDeleteEvent?.Invoke(a, e);
            if (e.Cancel)
            {
                return;
            }
            //过滤掉数据源里面的内容
            var ss = new List<JwTextBoxAutoMatchItem>();
            foreach (var item in ItemsSource)
            {
                if (!item.Equals(a))
                {
                    ss.Add(item);
                }
            }
            ItemsSource = ss;
        }
        internal void Selected(JwTextBoxAutoMatchItem kvItem)
        {
            // Text and the filter are updated before the list closes and SelectedEvent fires, so
            // handlers see the chosen value.
            ToSerach(kvItem.Value);
            //触发选中事件
            if (IsDropDownOpen)
            {
                IsDropDownOpen = false;
            }
            SelectedEvent?.Invoke(kvItem);
        }

        /// <summary>
        /// 设置可以防止被输入事件激发.
        /// 只触发 TexChanged事件,不触发SelectedEvernt
        /// </summary>
        /// <param name="aWord"></param>
        public void ToSerach(string aWord)
        {
            // Stops any pending search so it cannot run after the programmatic text, then
            // refilters with autoOpen false. Before OnApplyTemplate there is no timer and the call
            // does nothing. updateText is cleared on both paths, so a failure cannot leave later
            // typing ignored.
            try
            {
                if (delayTimer == null) return;
                if (delayTimer.IsEnabled)
                {
                    delayTimer.Stop();
                }

                updateText = true;
                Text = aWord.Trim();
                QueryMatch(aWord.Trim(), false);


                updateText = false;
            }
            catch (Exception ex)
            {
                updateText = false;
                LogRegistry.Control.Error("ToSerach", ex);
            }
        }

        /// <summary>
        /// 子类触发时候,需要先捕获鼠标
        /// 不然窗口的焦点会再popup里面
        /// </summary>
        public void CaptureMouse()
        {
            // The capture and immediate release raise LostMouseCapture on the text box, which sets
            // StaysOpen to false.
            autoMatchTextBox?.CaptureMouse();
            autoMatchTextBox?.ReleaseMouseCapture();
        }
        #endregion
        #region 私有方法
        /// <summary>
        /// 私有方法
        /// 设置数据源
        /// </summary>
        private void setItemsSource(IEnumerable<JwTextBoxAutoMatchItem> source)
        {
            // Null items are skipped. An empty Key becomes the first unused number counting up
            // from the current list length, written back onto the item itself, and later items
            // with a taken Key are dropped. For Keys "", "0", "": the first becomes "0", the
            // second is dropped, and the third becomes "1". Kept items get this control as owner.
            List<JwTextBoxAutoMatchItem> _source = new List<JwTextBoxAutoMatchItem>();

            if (source != null)
            {
                var ids = new Dictionary<string, bool>();
                foreach (var item in source)
                {
                    if (item == null)
                    {
                        continue;
                    }

                    if (string.IsNullOrEmpty(item.Key))
                    {
                        int n = _source.Count;
                        while (ids.ContainsKey(n.ToString())) n++;
                        item.Key = n.ToString();
                    }

                    if (!ids.ContainsKey(item.Key))
                    {
                        ids[item.Key] = true;
                        _source.Add(item);
                        item.SetOwner(this);
                    }
                }
            }

            _ItemsSource = _source;
            QueryMatch(autoMatchTextBox?.Text?.Trim() ?? "", false);
        }

        /// <summary>
        /// 查询操作数据源内容
        /// 刷新给界面
        /// </summary>
        void QueryMatch(string aWord, bool autoOpen = true)
        {
            // Keeps items whose Value contains the trimmed word, using an ordinal case-sensitive
            // match. "pl" keeps "apple" but not "Plum", and an empty word keeps everything. No
            // match closes the list. Matches open it only when autoOpen is true, with StaysOpen
            // lowered first so an outside click closes it.
            InvokeHelper.Invoke(this, () =>
            {
                InnerItemsSource = ItemsSource.Where(item => item.Value.Contains((aWord ?? "").Trim()));
                if (InnerItemsSource?.Count() == 0)
                {
                    if (IsDropDownOpen)
                    {
                        IsDropDownOpen = false;
                    }
                }
                else if (autoOpen && !IsDropDownOpen)
                {
                    if (PartPopup.StaysOpen)
                    {
                        PartPopup.StaysOpen = false;
                    }
                    IsDropDownOpen = true;
                }
            });
        }
        #endregion

        #region 事件
        /// <summary>
        /// Raised through RaiseEditEvent with the item to edit.
        /// </summary>
        public event Action<JwTextBoxAutoMatchItem> EditEvent;

        /// <summary>
        /// Handler type for deletion requests; setting Cancel on the arguments keeps the item.
        /// </summary>
        public delegate void AutoMatchItemDeleteEventHandle(JwTextBoxAutoMatchItem data, AutoMatchItemDeleteEventArgs e);

        public event AutoMatchItemDeleteEventHandle AutoMatchItemDeleteEvent;

        /// <summary>
        /// Raised by Selected after Text is updated and the drop-down is closed.
        /// </summary>
        public event Action<JwTextBoxAutoMatchItem> SelectedEvent;
        #endregion
        /// <summary>
        /// Normalised list written only by setItemsSource and returned by the ItemsSource getter.
        /// </summary>
        IEnumerable<JwTextBoxAutoMatchItem> _ItemsSource;

        #region IFollowScrollPopup 成员
        /// <summary>
        /// 滚动的时候关闭问题
        /// </summary>
        public List<JwScrollViewer> ParentsScrollViewer { get; set; }

        #endregion
    }
}
