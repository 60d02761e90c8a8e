/*
 * Adds a drop-down popup, an optional image, watermark and error text, a clear button and a row of
 * tag chips to the selection control it derives from, with the chips mirroring the current
 * selection. Selection changes reach OnSelectionChanged, which calls UpdateSelectedTags. That
 * method reads the selected items and rebuilds SelectedTagList, capping it at MaxSelectedTagCount
 * and adding a "..." count tag for the rest. Closing a chip removes its key from the selection,
 * and the clear button empties the selection before refreshing the chips. Template parts are
 * fetched in OnApplyTemplate. When the owning window closes, isClosed stops chip refreshes and
 * ReleaseResources detaches handlers at idle priority.
 */
using Prilarix.Common;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Prilarix.Control
{
    /// <summary>
    /// Most public settings are dependency properties, so the template and callers can bind them;
    /// TagFormatter is the one plain CLR property.
    /// </summary>
    public class JwComboUnionBox : JwUnionBox
    {
        public static readonly DependencyProperty IsDropDownOpenProperty;
        public static readonly DependencyProperty MaxDropDownHeightProperty;
        public static readonly DependencyProperty MaxDropDownWidthProperty;
        public static readonly DependencyProperty ImageProperty;
        public static readonly DependencyProperty ImageHoverProperty;
        public static readonly DependencyProperty ImageStretchProperty;
        public static readonly DependencyProperty ImageHeightProperty;
        public static readonly DependencyProperty ImageWidthProperty;
        public static readonly DependencyProperty WatermarkProperty;
        public static readonly DependencyProperty HasErrorProperty;
        public static readonly DependencyProperty ErrorProperty;
        public static readonly DependencyProperty ShowClearProperty;
        public static readonly DependencyProperty SelectedTagListProperty;
        public static readonly DependencyProperty MaxSelectedTagCountProperty;
        public static readonly DependencyProperty TagWidthProperty;
        public static readonly DependencyProperty TagMaxWidthProperty;
        /// <summary>
        /// Internal and only changed by OnImageChanged, so it follows Image rather than being set
        /// by callers.
        /// </summary>
        internal static readonly DependencyProperty ImagePanelWidthProperty;
        /// <summary>
        /// Internal flag kept by UpdateSelectedTags: true only while GetSelectedItems returns a
        /// non-empty list.
        /// </summary>
        internal static readonly DependencyProperty HasSelectedProperty;

        public bool IsDropDownOpen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (bool)GetValue(IsDropDownOpenProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(IsDropDownOpenProperty, value);
            }
        }

        public double MaxDropDownHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)GetValue(MaxDropDownHeightProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(MaxDropDownHeightProperty, value);
            }
        }

        public double MaxDropDownWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)GetValue(MaxDropDownWidthProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(MaxDropDownWidthProperty, value);
            }
        }

        /// <summary>
        /// Keeps ImagePanelWidth in step with Image: a null image gives 0, otherwise the bitmap's
        /// Width, which WPF reports in device-independent units. A 32-pixel bitmap at 96 DPI gives
        /// 32, but the same bitmap at 192 DPI gives 16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnImageChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            JwComboUnionBox jwComboBox = sender as JwComboUnionBox;
            // The callback is registered only for this type, but the cast is checked so a foreign
            // sender is ignored.
            if (jwComboBox == null)
            {
                return;
            }
            if (jwComboBox.Image == null)
            {
                jwComboBox.ImagePanelWidth = 0d;
                return;
            }
            jwComboBox.ImagePanelWidth = jwComboBox.Image.Width;
        }

        public BitmapImage Image
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (BitmapImage)GetValue(ImageProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(ImageProperty, value);
            }
        }

        public BitmapImage ImageHover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (BitmapImage)GetValue(ImageHoverProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(ImageHoverProperty, value);
            }
        }

        public Stretch ImageStretch
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Stretch)GetValue(ImageStretchProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(ImageStretchProperty, value);
            }
        }

        /// <summary>
        /// Defaults to -1 like ImageWidth; nothing in this class reads either value, so any meaning
        /// of -1 lies in the template or its users.
        /// </summary>
        public double ImageHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)GetValue(ImageHeightProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(ImageHeightProperty, value);
            }
        }

        public double ImageWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)GetValue(ImageWidthProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(ImageWidthProperty, value);
            }
        }

        public string Watermark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)GetValue(WatermarkProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(WatermarkProperty, value);
            }
        }

        public bool HasError
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (bool)GetValue(HasErrorProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(HasErrorProperty, value);
            }
        }

        public string Error
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)GetValue(ErrorProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(ErrorProperty, value);
            }
        }

        public bool ShowClear
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (bool)GetValue(ShowClearProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(ShowClearProperty, value);
            }
        }

        public ObservableCollection<JwTag> SelectedTagList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (ObservableCollection<JwTag>)GetValue(SelectedTagListProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(SelectedTagListProperty, value);
            }
        }

        /// <summary>
        /// A negative value (the default -1) means every selected item gets its own chip. Otherwise
        /// at most this many chips are shown, so 0 folds every item into the "..." count tag.
        /// </summary>
        public int MaxSelectedTagCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int)GetValue(MaxSelectedTagCountProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(MaxSelectedTagCountProperty, value);
            }
        }

        /// <summary>
        /// The value -1 (the default) means the chip width is left alone; any other value is copied
        /// onto each new chip in UpdateSelectedTags.
        /// </summary>
        public double TagWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)GetValue(TagWidthProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(TagWidthProperty, value);
            }
        }

        /// <summary>
        /// Same -1 rule as TagWidth, applied to each chip's MaxWidth.
        /// </summary>
        public double TagMaxWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)GetValue(TagMaxWidthProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(TagMaxWidthProperty, value);
            }
        }

        internal double ImagePanelWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)GetValue(ImagePanelWidthProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(ImagePanelWidthProperty, value);
            }
        }

        internal bool HasSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (bool)GetValue(HasSelectedProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(HasSelectedProperty, value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static JwComboUnionBox()
        {
            IsDropDownOpenProperty = DependencyProperty.Register("IsDropDownOpen", typeof(bool), typeof(JwComboUnionBox), new PropertyMetadata(ValueBoxes.False));
            // Computed once, when the static constructor runs, from the primary screen at that
            // moment; a 1080-high screen gives 360. Later resolution changes do not update the
            // default.
            MaxDropDownHeightProperty = DependencyProperty.Register("MaxDropDownHeight", typeof(double), typeof(JwComboUnionBox), new PropertyMetadata((SystemParameters.PrimaryScreenHeight / 3.0)));
            MaxDropDownWidthProperty = DependencyProperty.Register("MaxDropDownWidth", typeof(double), typeof(JwComboUnionBox), new PropertyMetadata((SystemParameters.PrimaryScreenWidth / 3.0)));
            ImageProperty = DependencyProperty.Register("Image", typeof(BitmapImage), typeof(JwComboUnionBox), new PropertyMetadata(null, OnImageChanged));
            ImageHoverProperty = DependencyProperty.Register("ImageHover", typeof(BitmapImage), typeof(JwComboUnionBox), new PropertyMetadata(null, null));
            ImageStretchProperty = DependencyProperty.Register("ImageStretch", typeof(Stretch), typeof(JwComboUnionBox), new PropertyMetadata(Stretch.None));
            ImageHeightProperty = DependencyProperty.Register("ImageHeight", typeof(double), typeof(JwComboUnionBox), new PropertyMetadata(ValueBoxes.DoubleNeg1));
            ImageWidthProperty = DependencyProperty.Register("ImageWidth", typeof(double), typeof(JwComboUnionBox), new PropertyMetadata(ValueBoxes.DoubleNeg1));
            WatermarkProperty = DependencyProperty.Register("Watermark", typeof(string), typeof(JwComboUnionBox), new PropertyMetadata(string.Empty));
            HasErrorProperty = DependencyProperty.Register("HasError", typeof(bool), typeof(JwComboUnionBox), new PropertyMetadata(ValueBoxes.False));
            ErrorProperty = DependencyProperty.Register("Error", typeof(string), typeof(JwComboUnionBox), new PropertyMetadata(string.Empty));
            ShowClearProperty = DependencyProperty.Register("ShowClear", typeof(bool), typeof(JwComboUnionBox), new PropertyMetadata(ValueBoxes.False));
            // Starts as null; UpdateSelectedTags creates the collection on first use, so readers
            // must allow null until the first refresh.
            SelectedTagListProperty = DependencyProperty.Register("SelectedTagList", typeof(ObservableCollection<JwTag>), typeof(JwComboUnionBox), new PropertyMetadata(null));
            MaxSelectedTagCountProperty = DependencyProperty.Register("MaxSelectedTagCount", typeof(int), typeof(JwComboUnionBox), new PropertyMetadata(ValueBoxes.IntNeg1));
            TagWidthProperty = DependencyProperty.Register("TagWidth", typeof(double), typeof(JwComboUnionBox), new PropertyMetadata(ValueBoxes.DoubleNeg1));
            TagMaxWidthProperty = DependencyProperty.Register("TagMaxWidth", typeof(double), typeof(JwComboUnionBox), new PropertyMetadata(ValueBoxes.DoubleNeg1));
            ImagePanelWidthProperty = DependencyProperty.Register("ImagePanelWidth", typeof(double), typeof(JwComboUnionBox), new PropertyMetadata(ValueBoxes.Double0));
            HasSelectedProperty = DependencyProperty.Register("HasSelected", typeof(bool), typeof(JwComboUnionBox), new PropertyMetadata(ValueBoxes.False));
            // Points the default style key at this type, so a style keyed on JwComboUnionBox is
            // used instead of the base class style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwComboUnionBox), new FrameworkPropertyMetadata(typeof(JwComboUnionBox)));
            // The final true lets the handler run even for wheel events that child elements have
            // already marked handled.
            EventManager.RegisterClassHandler(typeof(JwComboUnionBox), Mouse.MouseWheelEvent, (MouseWheelEventHandler)OnMouseWheel, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwComboUnionBox() : base()
        {
            // OnSelectionChanged is detached again in ReleaseResources; DoubleClickItem stays
            // attached for the life of the control.
            SelectionChanged += OnSelectionChanged;
            DoubleClickItem += OnDoubleClickItem;
        }

        private JwPopup dropDownPopup;
        private JwButtonImage clearButton;

        /// <summary>
        /// Clears the old part references and unhooks the old clear button before fetching new
        /// ones. Without this, re-applying the template would leave the previous button wired to
        /// ClearButton_Click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (dropDownPopup != null)
            {
                dropDownPopup = null;
            }
            if (clearButton != null)
            {
                clearButton.Click -= ClearButton_Click;
                clearButton = null;
            }
            // Template parts are looked up by these exact names and cast with as. A missing or
            // differently typed part leaves the field null, and every later use checks for that.
            dropDownPopup = this.GetTemplateChild("cLPh88Wwpn") as JwPopup;
            clearButton = this.GetTemplateChild("iBdhMA4hEd") as JwButtonImage;
            if (clearButton != null)
            {
                clearButton.Click += ClearButton_Click;
            }
            // GetWindow returns null when the control is not yet inside a window, and in that case
            // no close hook is installed, so OnClosed never runs.
            Window wnd = Window.GetWindow(this);
            if (wnd != null)
            {
                wnd.Closed += wndMain_Closed;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDoubleClickItem()
        {
            if (dropDownPopup == null || !dropDownPopup.IsOpen)
            {
                return;
            }
            dropDownPopup.IsOpen = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            JwComboUnionBox jwComboBox = sender as JwComboUnionBox;
            if (jwComboBox != null)
            {
                if (jwComboBox.IsKeyboardFocusWithin)
                {
                    e.Handled = true;
                    return;
                }
                else if (jwComboBox.IsDropDownOpen)
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            SetSelectedNone(true);
            UpdateSelectedTags();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectionChanged(System.Collections.Generic.List<KeyValueUnionItem> added, System.Collections.Generic.List<KeyValueUnionItem> removed)
        {
            // After the window has closed, selection changes no longer rebuild chips, even though
            // ReleaseResources may not have run yet.
            if (isClosed)
            {
                return;
            }
            UpdateSelectedTags();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Tag_Close(object sender, RoutedEventArgs e)
        {
            JwTag tag = sender as JwTag;
            if (tag != null && tag.Tag != null)
            {
                string key = tag.Tag.ToString();
                RemoveSelectedKeys(new string[] { key });
                SelectedTagList.Remove(tag);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void wndMain_Closed(object sender, EventArgs e)
        {
            Window wnd = Window.GetWindow(this);
            if (wnd != null)
            {
                wnd.Closed -= wndMain_Closed;
            }
            OnClosed();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSelectedTags()
        {
            var list = GetSelectedItems(-1);
            if (list != null && list.Count > 0)
            {
                HasSelected = true;
            }
            else
            {
                HasSelected = false;
            }
            UpdateSelectedTags(list);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSelectedTags(System.Collections.Generic.List<KeyValueUnionItem> itemList)
        {
            try
            {
                if (SelectedTagList == null)
                {
                    SelectedTagList = new ObservableCollection<JwTag>();
                }
                SelectedTagList.Clear();
                // The overflow marker cannot be closed and is only added at the end when at least
                // one item did not fit under the cap.
                JwTag totalTag = new JwTag();
                totalTag.CanClose = false;
                totalTag.Margin = new Thickness(2.0);
                int totalCount = 0;
                if (itemList != null && itemList.Count > 0)
                {
                    foreach (var item in itemList)
                    {
                        JwTag tag = new JwTag();
                        tag.CanSelect = false;
                        tag.Close += Tag_Close;
                        // The chip text comes from TagFormatter when it is set and returns
                        // non-null. In every other case it falls back to the item's Value, and the
                        // same text is used for the tooltip.
                        string text = TagFormatter?.Invoke(item) ?? item.Value;
                        tag.Text = text;
                        tag.Tag = item.Key;
                        tag.ToolTip = text;
                        tag.Margin = new Thickness(2.0);
                        if (TagWidth != -1d)
                        {
                            tag.Width = TagWidth;
                        }
                        if (TagMaxWidth != -1d)
                        {
                            tag.MaxWidth = TagMaxWidth;
                        }
                        // Example with 5 selected items and MaxSelectedTagCount 3: the first 3
                        // become chips, the other 2 raise totalCount to 2, and "...2" is appended,
                        // so SelectedTagList ends with 4 entries.
                        if (MaxSelectedTagCount < 0)
                        {
                            SelectedTagList.Add(tag);
                        }
                        else
                        {
                            // The check uses the collection's current count. This works because
                            // the overflow tag is only added after the loop, so it never counts
                            // toward the cap.
                            if (SelectedTagList.Count < MaxSelectedTagCount)
                            {
                                SelectedTagList.Add(tag);
                            }
                            else
                            {
                                totalCount++;
                            }
                        }
                    }
                }
                if (totalCount > 0)
                {
                    totalTag.Text = "..." + totalCount.ToString();
                    SelectedTagList.Add(totalTag);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so SelectedTagList can be left partly filled
                // and no exception reaches the caller.
                Logging.LogRegistry.Control.Error(typeof(JwComboBox), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectedNone()
        {
            SetSelectedNone(false);
            UpdateSelectedTags();
        }

        /// <summary>
        /// Read on every rebuild, so a new formatter only affects chips created by the next
        /// refresh.
        /// </summary>
        public Func<KeyValueUnionItem, string> TagFormatter { get; set; }

        /// <summary>
        /// Set once by OnClosed and never reset in this class, so chip refreshes from selection
        /// changes stay off afterwards.
        /// </summary>
        bool isClosed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnClosed()
        {
            isClosed = true;
            this.Dispatcher.BeginInvoke(new System.Action(ReleaseResources), DispatcherPriority.ApplicationIdle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ReleaseResources()
        {
            try
            {
                SelectionChanged -= OnSelectionChanged;
                if (dropDownPopup != null)
                {
                    dropDownPopup = null;
                }
                if (clearButton != null)
                {
                    clearButton.Click -= ClearButton_Click;
                    clearButton = null;
                }
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(typeof(JwComboBox), ex);
            }
        }
    }
}
