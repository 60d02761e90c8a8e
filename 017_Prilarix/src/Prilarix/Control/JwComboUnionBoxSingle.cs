/*
 * Implements a WPF combo-style control on top of JwUnionBoxSingle. It mirrors the inherited
 * selection into three things the template can bind to: a SelectedTagList of JwTag chips, a
 * summary Text string and a HasSelected flag. The inherited SelectionChanged event or a click on
 * the template's clear button runs ResetItem, which reads GetSelectedKvList and rebuilds the chips
 * and text. Closing a chip removes its key through RemoveSelectedKeys. OnApplyTemplate has to run
 * to find the popup and button parts and to hook the owning window's Closed event, which sets
 * IsDisposed and queues the detaching of handlers at idle priority.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Input;

namespace Prilarix.Control
{
    public class JwComboUnionBoxSingle : JwUnionBoxSingle
    {
        /// <summary>
        /// This class only reads the flag, in OnMouseWheel, to decide whether to swallow wheel
        /// events.
        /// </summary>
        public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register("IsDropDownOpen",
       typeof(bool), typeof(JwComboUnionBoxSingle), new PropertyMetadata(false));
        public bool IsDropDownOpen
        {
            get { return (bool)GetValue(IsDropDownOpenProperty); }
            set { SetValue(IsDropDownOpenProperty, value); }
        }

        /// <summary>
        /// The default is computed once, when the static metadata is built, from the primary
        /// screen. A 1080-pixel-high screen gives 360, and later display changes do not alter that
        /// default.
        /// </summary>
        public static readonly DependencyProperty MaxDropDownHeightProperty = DependencyProperty.Register("MaxDropDownHeight",
       typeof(double), typeof(JwComboUnionBoxSingle), new PropertyMetadata(System.Windows.SystemParameters.PrimaryScreenHeight / 3));
        public double MaxDropDownHeight
        {
            get { return (double)GetValue(MaxDropDownHeightProperty); }
            set { SetValue(MaxDropDownHeightProperty, value); }
        }

        /// <summary>
        /// Same rule as the height default: a 1920-pixel-wide primary screen gives a default of
        /// 640.
        /// </summary>
        public static readonly DependencyProperty MaxDropDownWidthProperty = DependencyProperty.Register("MaxDropDownWidth",
        typeof(double), typeof(JwComboUnionBoxSingle), new PropertyMetadata(System.Windows.SystemParameters.PrimaryScreenWidth / 3));
        public double MaxDropDownWidth
        {
            get { return (double)GetValue(MaxDropDownWidthProperty); }
            set { SetValue(MaxDropDownWidthProperty, value); }
        }

        /// <summary>
        /// The change callback keeps ImagePanelWidth in step with the bitmap. It is 0 when Image is
        /// cleared, and otherwise the BitmapImage's Width, which is in device-independent units
        /// rather than raw pixels.
        /// </summary>
        public static readonly DependencyProperty ImageProperty = DependencyProperty.Register("Image",
            typeof(BitmapImage), typeof(JwComboUnionBoxSingle), new PropertyMetadata(null, (o, e) =>
            {
                if (o is JwComboUnionBoxSingle c)
                {
                    if (c.Image == null)
                    {
                        c.ImagePanelWidth = 0;
                    }
                    else
                    {
                        c.ImagePanelWidth = c.Image.Width;
                    }
                }
            }));
        public BitmapImage Image
        {
            get { return (BitmapImage)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public static readonly DependencyProperty ImageHoverProperty = DependencyProperty.Register("ImageHover",
           typeof(BitmapImage), typeof(JwComboUnionBoxSingle), new PropertyMetadata(null));
        public BitmapImage ImageHover
        {
            get { return (BitmapImage)GetValue(ImageHoverProperty); }
            set { SetValue(ImageHoverProperty, value); }
        }

        public static readonly DependencyProperty ImageStretchProperty = DependencyProperty.Register("ImageStretch",
        typeof(Stretch), typeof(JwComboUnionBoxSingle), new PropertyMetadata(Stretch.None));
        public Stretch ImageStretch
        {
            get { return (Stretch)GetValue(ImageStretchProperty); }
            set { SetValue(ImageStretchProperty, value); }
        }

        public static readonly DependencyProperty ImageHeightProperty = DependencyProperty.Register("ImageHeight",
        typeof(double), typeof(JwComboUnionBoxSingle), new PropertyMetadata(-1d));
        public double ImageHeight
        {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }

        public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register("ImageWidth",
        typeof(double), typeof(JwComboUnionBoxSingle), new PropertyMetadata(-1d));
        public double ImageWidth
        {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }

        #region DependencyProperty

        /// <summary>
        /// Gets or sets the value of Text dependency property.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text",
            typeof(string), typeof(JwComboUnionBoxSingle), new PropertyMetadata(string.Empty));
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of Watermark dependency property.
        /// </summary>
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register("Watermark",
          typeof(string), typeof(JwComboUnionBoxSingle), new PropertyMetadata(string.Empty));
        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of HasError dependency property.
        /// </summary>
        public static readonly DependencyProperty HasErrorProperty = DependencyProperty.Register("HasError",
        typeof(bool), typeof(JwComboUnionBoxSingle), new PropertyMetadata(false));
        public bool HasError
        {
            get { return (bool)GetValue(HasErrorProperty); }
            set { SetValue(HasErrorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of Error dependency property.
        /// </summary>
        public static readonly DependencyProperty ErrorProperty = DependencyProperty.Register("Error",
        typeof(string), typeof(JwComboUnionBoxSingle), new PropertyMetadata(string.Empty));
        public string Error
        {
            get { return (string)GetValue(ErrorProperty); }
            set { SetValue(ErrorProperty, value); }
        }

        /// <summary>
        /// 是否允许清除数据
        /// </summary>
        public static readonly DependencyProperty ShowClearProperty = DependencyProperty.Register("ShowClear",
            typeof(bool), typeof(JwComboUnionBoxSingle), new PropertyMetadata(false));

        public bool ShowClear
        {
            get { return (bool)GetValue(ShowClearProperty); }
            set { SetValue(ShowClearProperty, value); }
        }

        /// <summary>
        /// ResetTag creates this collection when it is null and otherwise clears and refills it. An
        /// instance assigned from outside is emptied and reused on every selection change rather
        /// than replaced.
        /// </summary>
        public static readonly DependencyProperty SelectedTagListProperty = DependencyProperty.Register("SelectedTagList",
        typeof(ObservableCollection<JwTag>), typeof(JwComboUnionBoxSingle), new PropertyMetadata(null));
        public ObservableCollection<JwTag> SelectedTagList
        {
            get { return (ObservableCollection<JwTag>)GetValue(SelectedTagListProperty); }
            set { SetValue(SelectedTagListProperty, value); }
        }

        /// <summary>
        /// A negative value shows one chip per selected item. Zero or more caps the number of
        /// chips, and ResetTag folds the rest into a single "+N" chip.
        /// </summary>
        public static readonly DependencyProperty MaxSelectedTagCountProperty = DependencyProperty.Register("MaxSelectedTagCount",
        typeof(int), typeof(JwComboUnionBoxSingle), new PropertyMetadata(-1));
        public int MaxSelectedTagCount
        {
            get { return (int)GetValue(MaxSelectedTagCountProperty); }
            set { SetValue(MaxSelectedTagCountProperty, value); }
        }

        /// <summary>
        /// The -1 sentinel means the chip's Width is left unset. The test is an exact comparison
        /// with -1, so any other negative value is still assigned.
        /// </summary>
        public static readonly DependencyProperty TagWidthProperty = DependencyProperty.Register("TagWidth",
        typeof(double), typeof(JwComboUnionBoxSingle), new PropertyMetadata(-1d));
        public double TagWidth
        {
            get { return (double)GetValue(TagWidthProperty); }
            set { SetValue(TagWidthProperty, value); }
        }

        /// <summary>
        /// Uses the same -1 sentinel as TagWidth, here deciding whether each chip's MaxWidth is
        /// assigned.
        /// </summary>
        public static readonly DependencyProperty TagMaxWidthProperty = DependencyProperty.Register("TagMaxWidth",
        typeof(double), typeof(JwComboUnionBoxSingle), new PropertyMetadata(-1d));
        public double TagMaxWidth
        {
            get { return (double)GetValue(TagMaxWidthProperty); }
            set { SetValue(TagMaxWidthProperty, value); }
        }

        /// <summary>
        /// Written only by the Image property callback, so the template can reserve space for the
        /// image or collapse it to zero.
        /// </summary>
        internal static readonly DependencyProperty ImagePanelWidthProperty = DependencyProperty.Register("ImagePanelWidth",
        typeof(double), typeof(JwComboUnionBoxSingle), new PropertyMetadata(0d));
        internal double ImagePanelWidth
        {
            get { return (double)GetValue(ImagePanelWidthProperty); }
            set { SetValue(ImagePanelWidthProperty, value); }
        }

        /// <summary>
        /// Written only by ResetItem. It is true exactly when GetSelectedKvList returned a
        /// non-null, non-empty list.
        /// </summary>
        internal static readonly DependencyProperty HasSelectedProperty = DependencyProperty.Register("HasSelected",
        typeof(bool), typeof(JwComboUnionBoxSingle), new PropertyMetadata(false));
        internal bool HasSelected
        {
            get { return (bool)GetValue(HasSelectedProperty); }
            set { SetValue(HasSelectedProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of DropDownPopup property.
        /// </summary>
        private JwPopup DropDownPopup { get; set; }

        /// <summary>
        /// Gets or sets the value of UcButton property.
        /// </summary>
        private JwButtonImage UcButton { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes static members of the <see cref="JwComboUnionBoxSingle"/> class.
        /// </summary>
        static JwComboUnionBoxSingle()
        {
            // Makes the theme style keyed on this type apply instead of the base class's style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(JwComboUnionBoxSingle),
            new FrameworkPropertyMetadata(typeof(JwComboUnionBoxSingle)));
            // Registered with handledEventsToo set to true, so the handler still runs when an
            // inner element has already marked the wheel event handled.
            EventManager.RegisterClassHandler(typeof(JwComboUnionBoxSingle), Mouse.MouseWheelEvent, new MouseWheelEventHandler(OnMouseWheel), true);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JwComboUnionBoxSingle"/> class.
        /// </summary>
        public JwComboUnionBoxSingle()
        {
            // Both subscriptions are made once per instance. ItemClickEvent ignores selection
            // changes once IsDisposed is set.
            SelectionChanged +=ItemClickEvent;
            DoubleClickItem += DoubleClickItemEvent;
        }
        #endregion

        #region Event Handles
        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>.
        /// In simplest terms, this means the method is called just before a UI element displays in an
        /// application. For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // A template can be applied more than once. The previous button's Click handler is
            // detached before the new parts are looked up, so one click never runs OnButtonClick
            // twice.
            base.OnApplyTemplate();
            if (DropDownPopup != null)
            {
                DropDownPopup = null;
            }

            if (UcButton != null)
            {
                UcButton.Click -= OnButtonClick;
                UcButton = null;
            }
            
            // A template lacking either named part just leaves the reference null; every later use
            // checks for null first.
            DropDownPopup = this.GetTemplateChild("DropDownPopup") as JwPopup;
            UcButton = this.GetTemplateChild("pnlControlButton") as JwButtonImage;

            if (UcButton != null)
            {
                UcButton.Click += OnButtonClick;
            }
            
            // Window.GetWindow returns null while the control is not yet inside a window. In that
            // case no Closed hook is made, and Dispose is not triggered by a window closing.
            var w = Window.GetWindow(this);
            if (w != null)
            {
                w.Closed += W_Closed;
            }
        }

        /// <summary>
        /// 双击选择关闭弹出框
        /// </summary>
        private void DoubleClickItemEvent()
        {
            // Double-clicking an item closes the popup only when it exists and is open; otherwise
            // it does nothing.
            if (DropDownPopup == null || !DropDownPopup.IsOpen)
            {
                return;
            }
            DropDownPopup.IsOpen = false;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件</param>
        private void W_Closed(object sender, EventArgs e)
        {
            // Unsubscribes from the window before disposing so the window no longer holds this
            // handler.
            var w = Window.GetWindow(this);
            if (w != null)
            {
                w.Closed -= W_Closed;
            }
            Dispose();
        }

        /// <summary>
        /// 鼠标滚轮滚动
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">路由事件参数</param>
        private static void OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Marking the event handled stops ancestor handlers that skip handled events from
            // acting on the wheel. It applies while the control has keyboard focus or
            // IsDropDownOpen is true; in every other case the event passes on unchanged.
            if (sender is JwComboUnionBoxSingle jw)
            {
                if (jw.IsKeyboardFocusWithin)
                {
                    e.Handled = true;
                }
                else if (jw.IsDropDownOpen)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 清除所有选中项
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">路由事件参数</param>
        private void OnButtonClick(object sender, RoutedEventArgs e)
        {
            // Calls the inherited SetSelectedNone with true, then resynchronises the chips, Text
            // and HasSelected from whatever selection remains.
            SetSelectedNone(true);
            ResetItem();
        }

        /// <summary>
        /// 条目单击事件
        /// </summary>
        /// <param name="lastSelectedKvList">选中项改变前的选中内容</param>
        /// <param name="mySelectedKvList">选中项改变后的选中内容</param>
        private void ItemClickEvent(List<KeyValueUnionItem> lastSelectedKvList, List<KeyValueUnionItem> mySelectedKvList)
        {
            // Dispose only queues UDispose at idle priority, so selection changes can still arrive
            // in between. This guard makes them do nothing.
            if (IsDisposed)
            {
                return;
            }
            ResetItem();
        }

        /// <summary>
        /// TagControl 关闭事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">路由参数</param>
        private void Tag_Close(object sender, RoutedEventArgs e)
        {
            if (sender is JwTag tag)
            {
                if (tag.Tag != null)
                {
                    // ResetTag stored the item's Key in tag.Tag, so ToString recovers the key to
                    // remove. The chip is then taken out of SelectedTagList directly rather than
                    // through a full ResetItem.
                    var key = tag.Tag.ToString();
                    RemoveSelectedKeys(new string[] { key });
                    SelectedTagList.Remove(tag);
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// 重设选中项
        /// </summary>
        private void ResetItem()
        {
            // Derives all three outputs from one GetSelectedKvList call, so HasSelected, the chips
            // and Text describe the same snapshot.
            List<KeyValueUnionItem> kvList = GetSelectedKvList();
            if (kvList != null && kvList.Count > 0)
            {
                HasSelected = true;
            }
            else
            {
                HasSelected = false;
            }
            ResetTag(kvList);
            ResetText(kvList);
        }

        /// <summary>
        /// 重设Tag
        /// </summary>
        /// <param name="kvList">选中的值</param>
        private void ResetTag(List<KeyValueUnionItem> kvList)
        {
            // Errors are logged rather than thrown, including any raised by a caller-supplied
            // TagFormatter, so a bad formatter cannot break selection handling.
            try
            {
                if (SelectedTagList == null)
                {
                    SelectedTagList = new ObservableCollection<JwTag>();
                }
                SelectedTagList.Clear();
                // The overflow chip is built on every call but added only when at least one item
                // was left out. It cannot be closed and has no Tag key.
                JwTag ucTag = new JwTag();
                ucTag.CanClose = false;
                ucTag.Margin = new Thickness(2);
                int otherTagCount = 0;

                if (kvList != null && kvList.Count > 0)
                {
                    foreach (var kv in kvList)
                    {
                        JwTag tag = new JwTag();
                        tag.CanSelect = false;
                        // Every item chip is wired to Tag_Close, so closing it deselects the
                        // matching key.
                        tag.Close += Tag_Close;

                        string content = null;
                        if (this.TagFormatter != null)
                        {
                            // A formatter result of null falls back to kv.Value, but an empty
                            // string is kept because ?? only replaces null.
                            content = this.TagFormatter?.Invoke(kv) ?? kv.Value;
                        }
                        else
                        {
                            content = kv.Value;
                        }

                        tag.Text = content;
                        tag.Tag = kv.Key;
                        // The tooltip repeats the full text because TagWidth or TagMaxWidth may
                        // cut the visible text short.
                        tag.ToolTip = content;
                        tag.Margin = new Thickness(2);

                        if (this.TagWidth != -1)
                        {
                            tag.Width = this.TagWidth;
                        }
                        if (this.TagMaxWidth != -1)
                        {
                            tag.MaxWidth = TagMaxWidth;
                        }

                        // Worked example: with MaxSelectedTagCount 3 and five selected items, the
                        // first three get chips, otherTagCount reaches 2, and a "+2" chip is
                        // appended, giving four entries. With 0, no item chip is added and only
                        // "+5" appears. The count check works because the list was cleared above.
                        if (this.MaxSelectedTagCount < 0)
                        {
                            SelectedTagList.Add(tag);
                        }
                        else
                        {
                            if (this.SelectedTagList.Count < this.MaxSelectedTagCount)
                            {
                                SelectedTagList.Add(tag);
                            }
                            else
                            {
                                otherTagCount++;
                            }
                        }
                    }

                }

                if (otherTagCount > 0)
                {
                    ucTag.Text = "+" + otherTagCount.ToString();
                    SelectedTagList.Add(ucTag);
                }
            }
            catch (Exception err)
            {
                Logging.LogRegistry.Control.Error("添加选中Tag时出错！", err);
            }
        }

        /// <summary>
        /// 重设Text
        /// </summary>
        /// <param name="kvList">选中的值</param>
        private void ResetText(List<KeyValueUnionItem> kvList)
        {
            // Text stays empty when nothing is selected, in either mode.
            string text = string.Empty;
            // In Single mode only the first item is shown. With a formatter, a null or empty
            // result falls back to Value and then to the literal "未选中". Without one, Value is used
            // as is, even when empty.
            if (LastLevelSelectionMode == SelectionMode.Single)
            {
                if (kvList != null && kvList.Count > 0)
                {
                    if (this.TagFormatter != null)
                    {
                        text = this.TagFormatter?.Invoke(kvList[0]);

                        if (string.IsNullOrEmpty(text))
                        {
                            text = kvList[0].Value;
                        }

                        if (string.IsNullOrEmpty(text))
                        {
                            text = "未选中";
                        }
                    }
                    else
                    {
                        text = kvList[0].Value;
                    }
                }

            }
            else
            {
                if (kvList != null && kvList.Count > 0)
                {
                    // Outside Single mode the formatter is never used. One item shows its Value,
                    // or "未选中" when that is empty, and several show a count, for example four
                    // items give "4项被选中".
                    if (kvList.Count == 1)
                    {
                        text = kvList[0].Value;

                        if (string.IsNullOrEmpty(text))
                        {
                            text = "未选中";
                        }
                    }
                    else
                    {
                        text = string.Format("{0}项被选中", kvList.Count);
                    }
                }
            }

            this.Text = text;
        }

        /// <summary>
        /// The public overload passes false to the inherited SetSelectedNone, whereas the clear
        /// button passes true. Both then call ResetItem so the chips and Text match the new
        /// selection.
        /// </summary>
        public void SetSelectedNone()
        {
            SetSelectedNone(false);
            ResetItem();
        }
        #endregion

        #region Fields
        private Func<KeyValueUnionItem, string> tagFormatter;
        /// <summary>
        /// This is a plain CLR property, not a dependency property, so it cannot be a binding
        /// target. Setting it does not refresh existing chips; it takes effect on the next
        /// ResetItem.
        /// </summary>
        public Func<KeyValueUnionItem, string> TagFormatter
        {
            get
            {
                return this.tagFormatter;
            }
            set
            {
                this.tagFormatter = value;
            }
        }


        /// <summary>
        /// Set by Dispose and checked by ItemClickEvent; nothing in this class resets it to false.
        /// </summary>
        private bool IsDisposed;
        /// <summary>
        /// 释放资源
        /// </summary>
        private void Dispose()
        {
            // The flag is set at once, but the detaching itself is queued at ApplicationIdle
            // priority, after higher-priority dispatcher work queued by the closing window.
            IsDisposed = true;
            this.Dispatcher.BeginInvoke(new Action(UDispose), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
        }

        /// <summary>
        /// 实际资源
        /// </summary>
        private void UDispose()
        {
            try
            {
                // Removes the selection handler and the button's Click handler and drops both part
                // references. Any exception is logged and not rethrown.
                SelectionChanged -= ItemClickEvent;
                if (DropDownPopup != null)
                {
                    DropDownPopup = null;
                }

                if (UcButton != null)
                {
                    UcButton.Click -= OnButtonClick;
                    UcButton = null;
                }
            }
            catch (Exception d)
            {
                Logging.LogRegistry.Control.Error("释放资源时出错了！", d);
            }
        }
        #endregion
    }
}
