/*
 * Provides a dropdown selector whose popup hosts a JwTreeViewV2, and keeps a text summary, a tag
 * list and a has-selection flag in step with the tree's selection. The constructor creates the
 * tree view and OnApplyTemplate places it in a template content part. Most tree-related dependency
 * properties forward their values to the tree when they change, and OnApplyTemplate copies them
 * again. Each tree SelectedChanged event, closed tag, clear-button click or SelectedLevel change
 * runs RefreshSelected, which rebuilds HasSelected, SelectedTagList and Text. While the dropdown
 * is open the control is listed in each ancestor JwScrollViewer, and a class-level wheel handler
 * keeps the wheel from reaching ancestors while focused or open.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Prilarix.Control
{
    /// <summary>
    /// 带树状图选择器
    /// </summary>
    public class JwComboTree : System.Windows.Controls.Control, IFollowScrollPopup
    {
        #region DependencyProperty

        /// <summary>
        /// The registered name of this and every other dependency property here is looked up in
        /// Strings.StringTable by numeric id. The default is false, and the change callback keeps
        /// the ancestor scroll viewers' lists of open dropdowns in step with this value.
        /// </summary>
        public static readonly DependencyProperty IsDropDownOpenProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(11344), typeof(bool), typeof(JwComboTree), new PropertyMetadata(false, OnIsDropDownOpenChanged));

        /// <summary>
        /// 下拉选区打开
        /// </summary>
        public bool IsDropDownOpen
        {
            get { return (bool)GetValue(IsDropDownOpenProperty); }
            set { SetValue(IsDropDownOpenProperty, value); }
        }

        /// <summary>
        /// Walks ParentsScrollViewer, which OnApplyTemplate fills. Opening adds this control to
        /// every ancestor viewer's IsDropDownOpenChildren and closing removes it. If the template
        /// has not been applied yet the list is null and the change is not recorded in any viewer.
        /// </summary>
        private static void OnIsDropDownOpenChanged(DependencyObject target, DependencyPropertyChangedEventArgs args)
        {
            if (!(target is JwComboTree comboTre))
                return;
            if (comboTre.ParentsScrollViewer == null)
                return;
            foreach (var parent in comboTre.ParentsScrollViewer)
            {
                if (comboTre.IsDropDownOpen)
                {
                    parent.IsDropDownOpenChildren.Add(comboTre);
                }
                else
                {
                    parent.IsDropDownOpenChildren.Remove(comboTre);
                }
            }
        }

        /// <summary>
        /// The default is computed once, when the static field is initialised: a third of the
        /// primary screen height at that moment. On a 1080-pixel-high screen, for example, this
        /// gives 360.
        /// </summary>
        public static readonly DependencyProperty MaxDropDownHeightProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(11376), typeof(double), typeof(JwComboTree),
                new PropertyMetadata(SystemParameters.PrimaryScreenHeight / 3));

        /// <summary>
        /// 最大下拉高度
        /// </summary>
        public double MaxDropDownHeight
        {
            get { return (double)GetValue(MaxDropDownHeightProperty); }
            set { SetValue(MaxDropDownHeightProperty, value); }
        }

        /// <summary>
        /// Changing the image runs OnImageChanged, which copies the image's width into
        /// ImagePanelWidth, or 0 when the image is cleared.
        /// </summary>
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(11434), typeof(BitmapImage), typeof(JwComboTree), new PropertyMetadata(null, OnImageChanged));

        public BitmapImage Image
        {
            get { return (BitmapImage)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }


        /// <summary>
        /// Plain stored value with no change callback; this class never reads it.
        /// </summary>
        public static readonly DependencyProperty ImageHoverProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(11448), typeof(BitmapImage), typeof(JwComboTree), new PropertyMetadata(null));

        public BitmapImage ImageHover
        {
            get { return (BitmapImage)GetValue(ImageHoverProperty); }
            set { SetValue(ImageHoverProperty, value); }
        }

        /// <summary>
        /// The default Stretch.None leaves the image at its natural size unless a style or caller
        /// changes it.
        /// </summary>
        public static readonly DependencyProperty ImageStretchProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(11472), typeof(Stretch), typeof(JwComboTree), new PropertyMetadata(Stretch.None));

        public Stretch ImageStretch
        {
            get { return (Stretch)GetValue(ImageStretchProperty); }
            set { SetValue(ImageStretchProperty, value); }
        }

        /// <summary>
        /// The default of -1.0 is the same value this class treats as "unset" for TagWidth and
        /// TagMaxWidth. This class never reads ImageHeight or ImageWidth itself.
        /// </summary>
        public static readonly DependencyProperty ImageHeightProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(11500), typeof(double), typeof(JwComboTree), new PropertyMetadata(-1.0));

        public double ImageHeight
        {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }

        public static readonly DependencyProperty ImageWidthProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(11526), typeof(double), typeof(JwComboTree), new PropertyMetadata(-1.0));

        public double ImageWidth
        {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }

        /// <summary>
        /// Overwritten by ReFreshText on every refresh, so a value set from outside lasts only
        /// until the next selection change.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(11550), typeof(string), typeof(JwComboTree), new PropertyMetadata(string.Empty));
        /// <summary>
        /// 文本
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Plain stored value; the control's code never reads or changes it.
        /// </summary>
        public static readonly DependencyProperty WatermarkProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15336), typeof(string), typeof(JwComboTree), new PropertyMetadata(string.Empty));
        /// <summary>
        /// 水印
        /// </summary>
        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        /// <summary>
        /// HasError and Error have no callbacks and are never set by this class, so callers own
        /// both values.
        /// </summary>
        public static readonly DependencyProperty HasErrorProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15358), typeof(bool), typeof(JwComboTree), new PropertyMetadata(false));



        public bool HasError
        {
            get { return (bool)GetValue(HasErrorProperty); }
            set { SetValue(HasErrorProperty, value); }
        }

        public static readonly DependencyProperty ErrorProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15378), typeof(string), typeof(JwComboTree), new PropertyMetadata(string.Empty));

        /// <summary>
        /// 错误值
        /// </summary>
        public string Error
        {
            get { return (string)GetValue(ErrorProperty); }
            set { SetValue(ErrorProperty, value); }
        }

        /// <summary>
        /// Only stored here. The clear button's click is wired to OnButClear in OnApplyTemplate
        /// whatever this flag holds.
        /// </summary>
        public static readonly DependencyProperty ShowClearProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15392), typeof(bool), typeof(JwComboTree), new PropertyMetadata(false));

        /// <summary>
        /// 显示清除
        /// </summary>
        public bool ShowClear
        {
            get { return (bool)GetValue(ShowClearProperty); }
            set { SetValue(ShowClearProperty, value); }
        }

        /// <summary>
        /// Null by default. The first ReFreshSelectedList creates the collection, and later
        /// refreshes clear and refill that same instance instead of replacing it.
        /// </summary>
        public static readonly DependencyProperty SelectedTagListProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15414), typeof(ObservableCollection<JwTag>), typeof(JwComboTree), new PropertyMetadata(null));


        /// <summary>
        /// 当前选中的标记列表
        /// </summary>
        public ObservableCollection<JwTag> SelectedTagList
        {
            get { return (ObservableCollection<JwTag>)GetValue(SelectedTagListProperty); }
            set { SetValue(SelectedTagListProperty, value); }
        }

        /// <summary>
        /// A negative value means no limit. With a limit of 3 and 5 selected items,
        /// ReFreshSelectedList adds 3 closable tags plus one non-closable overflow tag for the
        /// remaining 2.
        /// </summary>
        public static readonly DependencyProperty MaxSelectedTagCountProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15448), typeof(int), typeof(JwComboTree), new PropertyMetadata(-1));

        /// <summary>
        /// 最大选择标记数量
        /// </summary>
        public int MaxSelectedTagCount
        {
            get { return (int)GetValue(MaxSelectedTagCountProperty); }
            set { SetValue(MaxSelectedTagCountProperty, value); }
        }

        /// <summary>
        /// The value -1 is compared exactly and means the tag's Width is left unset. Any other
        /// value, including other negative numbers, is assigned to each tag.
        /// </summary>
        public static readonly DependencyProperty TagWidthProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15490), typeof(double), typeof(JwComboTree), new PropertyMetadata(-1.0));

        /// <summary>
        /// 扣分标记宽度
        /// </summary>
        public double TagWidth
        {
            get { return (double)GetValue(TagWidthProperty); }
            set { SetValue(TagWidthProperty, value); }
        }

        /// <summary>
        /// Uses the same -1 "leave unset" rule as TagWidth, applied to each tag's MaxWidth.
        /// </summary>
        public static readonly DependencyProperty TagMaxWidthProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15510), typeof(double), typeof(JwComboTree), new PropertyMetadata(-1.0));

        /// <summary>
        /// 扣分标记最大宽度
        /// </summary>
        public double TagMaxWidth
        {
            get { return (double)GetValue(TagMaxWidthProperty); }
            set { SetValue(TagMaxWidthProperty, value); }
        }

        /// <summary>
        /// Only stored; there is no callback, and the tree view does not receive it.
        /// </summary>
        public static readonly DependencyProperty PopupTopControlProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15536), typeof(FrameworkElement), typeof(JwComboTree), new PropertyMetadata(null));
        /// <summary>
        /// 弹窗顶部控件
        /// </summary>
        public FrameworkElement PopupTopControl
        {
            get { return (FrameworkElement)GetValue(PopupTopControlProperty); }
            set { SetValue(PopupTopControlProperty, value); }
        }

        /// <summary>
        /// This and the properties below through SearchLevel follow one pattern: a change callback
        /// pushes the new value into the tree's dependency property of the same name.
        /// </summary>
        public static readonly DependencyProperty HeadControlProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15570), typeof(FrameworkElement), typeof(JwComboTree), new PropertyMetadata(null, OnHeadControlChanged));
        /// <summary>
        /// TreeView is created in the constructor, so forwarding works before the template is
        /// applied. Any exception is logged rather than passed back into the property system.
        /// </summary>
        private static void OnHeadControlChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            try
            {
                (a as JwComboTree).TreeView.SetValue(JwTreeViewV2.HeadControlProperty, b.NewValue);
            }
            catch (Exception eee)
            {
                Logging.LogHolder.Control.Error(Strings.StringTable.GetText(14846), eee);
            }
        }

        /// <summary>
        /// 头部控件
        /// </summary>
        public FrameworkElement HeadControl
        {
            get { return (FrameworkElement)GetValue(HeadControlProperty); }
            set { SetValue(HeadControlProperty, value); }
        }

        public static readonly DependencyProperty ShowSelectAllProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15596), typeof(bool), typeof(JwComboTree), new PropertyMetadata(false, OnShowSelectAllChanged));
        /// <summary>
        /// Forwards the new flag to the tree; failures are logged and the combo's own value stays
        /// as set.
        /// </summary>
        private static void OnShowSelectAllChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            try
            {
                (a as JwComboTree).TreeView.SetValue(JwTreeViewV2.ShowSelectAllProperty, b.NewValue);
            }
            catch (Exception eee)
            {
                Logging.LogHolder.Control.Error(Strings.StringTable.GetText(14886), eee);
            }
        }

        /// <summary>
        /// 显示全选框
        /// </summary>
        public bool ShowSelectAll
        {
            get { return (bool)GetValue(ShowSelectAllProperty); }
            set { SetValue(ShowSelectAllProperty, value); }
        }

        public static readonly DependencyProperty SelectAllRightControlProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15626), typeof(FrameworkElement), typeof(JwComboTree), new PropertyMetadata(null, OnSelectAllRightControlChanged));
        /// <summary>
        /// Forwards the control placed next to the select-all box. An element can have only one
        /// visual parent, so it is handed to the tree rather than shown here.
        /// </summary>
        private static void OnSelectAllRightControlChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            try
            {
                (a as JwComboTree).TreeView.SetValue(JwTreeViewV2.SelectAllRightControlProperty, b.NewValue);
            }
            catch (Exception eee)
            {
                Logging.LogHolder.Control.Error(Strings.StringTable.GetText(14930), eee);
            }
        }
        /// <summary>
        /// 全选旁的控件
        /// </summary>
        public FrameworkElement SelectAllRightControl
        {
            get { return (FrameworkElement)GetValue(SelectAllRightControlProperty); }
            set { SetValue(SelectAllRightControlProperty, value); }
        }

        /// <summary>
        /// The default select-all text is a literal. Because defaults never trigger the change
        /// callback, OnApplyTemplate is what first passes it to the tree.
        /// </summary>
        public static readonly DependencyProperty SelectAllTextProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15672), typeof(string), typeof(JwComboTree), new PropertyMetadata("全选", OnSelectAllTextChanged));
        private static void OnSelectAllTextChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            try
            {
                (a as JwComboTree).TreeView.SetValue(JwTreeViewV2.SelectAllTextProperty, b.NewValue);
            }
            catch (Exception eee)
            {
                Logging.LogHolder.Control.Error(Strings.StringTable.GetText(14990), eee);
            }
        }
        /// <summary>
        /// 全选文本
        /// </summary>
        public string SelectAllText
        {
            get { return (string)GetValue(SelectAllTextProperty); }
            set { SetValue(SelectAllTextProperty, value); }
        }

        public static readonly DependencyProperty ShowSearchProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(11584), typeof(bool), typeof(JwComboTree), new PropertyMetadata(false, OnShowSearchChanged));
        /// <summary>
        /// Forwards the search-visibility flag to the tree; errors are logged.
        /// </summary>
        private static void OnShowSearchChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            try
            {
                (a as JwComboTree).TreeView.SetValue(JwTreeViewV2.ShowSearchProperty, b.NewValue);
            }
            catch (Exception eee)
            {
                Logging.LogHolder.Control.Error(Strings.StringTable.GetText(15034), eee);
            }
        }
        /// <summary>
        /// 显示搜索
        /// </summary>
        public bool ShowSearch
        {
            get { return (bool)GetValue(ShowSearchProperty); }
            set { SetValue(ShowSearchProperty, value); }
        }

        public static readonly DependencyProperty SearchUniqueProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15710), typeof(string), typeof(JwComboTree), new PropertyMetadata(null, OnSearchUniqueChanged));
        /// <summary>
        /// Passes the value through unchanged; this class does not interpret it.
        /// </summary>
        private static void OnSearchUniqueChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            try
            {
                (a as JwComboTree).TreeView.SetValue(JwTreeViewV2.SearchUniqueProperty, b.NewValue);
            }
            catch (Exception eee)
            {
                Logging.LogHolder.Control.Error(Strings.StringTable.GetText(15072), eee);
            }
        }
        /// <summary>
        /// 搜索唯一值
        /// </summary>
        public string SearchUnique
        {
            get { return (string)GetValue(SearchUniqueProperty); }
            set { SetValue(SearchUniqueProperty, value); }
        }

        public static readonly DependencyProperty SearchWatermarkProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15738), typeof(string), typeof(JwComboTree), new PropertyMetadata(null, OnSearchWatermarkChanged));
        /// <summary>
        /// Forwards the search box watermark; a null default leaves the tree's own default until
        /// something sets it.
        /// </summary>
        private static void OnSearchWatermarkChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            try
            {
                (a as JwComboTree).TreeView.SetValue(JwTreeViewV2.SearchWatermarkProperty, b.NewValue);
            }
            catch (Exception eee)
            {
                Logging.LogHolder.Control.Error(Strings.StringTable.GetText(15114), eee);
            }
        }
        /// <summary>
        /// 搜索水印
        /// </summary>
        public string SearchWatermark
        {
            get { return (string)GetValue(SearchWatermarkProperty); }
            set { SetValue(SearchWatermarkProperty, value); }
        }

        /// <summary>
        /// Defaults to true, unlike the other forwarded flags. Like them, the default reaches the
        /// tree only through the copy in OnApplyTemplate.
        /// </summary>
        public static readonly DependencyProperty SearchRecordProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15772), typeof(bool), typeof(JwComboTree), new PropertyMetadata(true, OnSearchRecordChanged));
        private static void OnSearchRecordChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            try
            {
                (a as JwComboTree).TreeView.SetValue(JwTreeViewV2.SearchRecordProperty, b.NewValue);
            }
            catch (Exception eee)
            {
                Logging.LogHolder.Control.Error(Strings.StringTable.GetText(15162), eee);
            }
        }

        /// <summary>
        /// 搜索记忆
        /// </summary>
        public bool SearchRecord
        {
            get { return (bool)GetValue(SearchRecordProperty); }
            set { SetValue(SearchRecordProperty, value); }
        }

        public static readonly DependencyProperty SearchLevelProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15800), typeof(string), typeof(JwComboTree), new PropertyMetadata(null, OnSearchLevelChanged));

        /// <summary>
        /// Forwards the string level setting as is; it is separate from the integer SelectedLevel
        /// used for selection queries.
        /// </summary>
        private static void OnSearchLevelChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
            try
            {
                (a as JwComboTree).TreeView.SetValue(JwTreeViewV2.SearchLevelProperty, b.NewValue);
            }
            catch (Exception eee)
            {
                Logging.LogHolder.Control.Error(Strings.StringTable.GetText(15204), eee);
            }
        }

        /// <summary>
        /// 搜索关联级次
        /// </summary>
        public string SearchLevel
        {
            get { return (string)GetValue(SearchLevelProperty); }
            set { SetValue(SearchLevelProperty, value); }
        }

        /// <summary>
        /// Internal width of the image area. It is mirrored into the plain field panelWidth so
        /// GetPanelWidth can read it without a dependency-property lookup.
        /// </summary>
        internal static readonly DependencyProperty ImagePanelWidthProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15826), typeof(double), typeof(JwComboTree), new PropertyMetadata(0.0, OnImagePanelWidthChanged));

        /// <summary>
        /// Runs for every value change, including SetValue calls that bypass the CLR setter, so the
        /// mirror field follows the dependency property.
        /// </summary>
        private static void OnImagePanelWidthChanged(DependencyObject target, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                if (!(target is JwComboTree comboTree))
                    return;
                comboTree.SetPanelWidth((double)args.NewValue);
            }
            catch (Exception eee)
            {
                Logging.LogHolder.Control.Error(Strings.StringTable.GetText(15244), eee);
            }
        }

        /// <summary>
        /// 图片区域宽度
        /// </summary>
        internal double ImagePanelWidth
        {
            get { return (double)GetValue(ImagePanelWidthProperty); }
            set
            {
                // The field is written before SetValue, so it already holds the new value while
                // other callbacks triggered by SetValue are running.
                SetPanelWidth(value);
                SetValue(ImagePanelWidthProperty, value);
            }
        }

        /// <summary>
        /// Mirror of ImagePanelWidth, written both by the setter and by the change callback.
        /// </summary>
        private double panelWidth;

        internal double GetPanelWidth()
        {
            return panelWidth;
        }

        internal void SetPanelWidth(double value)
        {
            panelWidth = value;
        }

        #endregion

        #region 属性

        /// <summary>
        /// Created once in the constructor and never replaced. Every forwarding callback and
        /// delegating method below relies on it being non-null.
        /// </summary>
        private JwTreeViewV2 TreeView { get; set; }
        /// <summary>
        /// The three template parts are looked up in OnApplyTemplate and stay null if the template
        /// does not provide them or they are of another type.
        /// </summary>
        JwPopup _Popup = null;
        JwButtonImage ButClear = null;
        ContentControl ContentShow = null;

        #endregion

        #region 构造方法

        /// <summary>
        /// Registers the default style key and a class-wide MouseWheel handler. With
        /// handledEventsToo set to true, the handler also sees wheel events that inner elements
        /// have already marked handled.
        /// </summary>
        static JwComboTree()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwComboTree), new FrameworkPropertyMetadata(typeof(JwComboTree)));
            EventManager.RegisterClassHandler(typeof(JwComboTree), Mouse.MouseWheelEvent, new MouseWheelEventHandler(OnMouseWheelEvent), true);
        }


        /// <summary>
        /// Decides whether a wheel event may bubble past this control. If MouseWheelParentHandled
        /// is set and the event is already handled, both are cleared so the event continues to
        /// ancestors once; the flag then has to be set again. Otherwise the event is marked handled
        /// while keyboard focus is inside or the dropdown is open, so surrounding scroll viewers do
        /// not scroll.
        /// </summary>
        static void OnMouseWheelEvent(object sender, MouseWheelEventArgs e)
        {
            if (sender is JwComboTree comboTree)
            {
                // Checked first, so the one-shot release wins even when focus is inside or the
                // dropdown is open.
                if (comboTree.MouseWheelParentHandled && e.Handled)
                {
                    comboTree.MouseWheelParentHandled = false;
                    e.Handled = false;
                }
                else if (comboTree.IsKeyboardFocusWithin)
                {
                    e.Handled = true;
                }
                else if (comboTree.IsDropDownOpen)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Keeps ImagePanelWidth equal to the image's width in device-independent units, or 0 with
        /// no image. For example, a 16-unit-wide image gives a panel width of 16.
        /// </summary>
        static void OnImageChanged(DependencyObject target, DependencyPropertyChangedEventArgs args)
        {
            if (!(target is JwComboTree comboTree))
                return;
            if (comboTree.Image == null)
            {
                comboTree.ImagePanelWidth = 0.0;
                return;
            }
            comboTree.ImagePanelWidth = comboTree.Image.Width;
        }

        /// <summary>
        /// Writes the selectedLevel field rather than the property: the property setter calls
        /// RefreshSelected, which needs TreeView, and TreeView does not exist yet at that point.
        /// </summary>
        public JwComboTree()
        {
            selectedLevel = -1;
            TreeView = new JwTreeViewV2();
        }

        #endregion

        #region 绑定值问题

        /// <summary>
        /// Reading enumerates the tree's items. Writing applies the source with the same arguments
        /// as SetDataSource(IEnumerable).
        /// </summary>
        public IEnumerable<JwTreeViewItemV2> ItemsSource
        {
            get
            {
                return TreeView.EnumerateItems();
            }
            set
            {
                TreeView.ApplyDataSource(value, false, true);
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// Re-acquires template parts and wires the control together, in order: detach the old
        /// clear-button handler, look up the parts, capture ancestor scroll viewers, copy forwarded
        /// settings, host the tree, then subscribe to selection and window-close events.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Detaching first stops an earlier template's button from keeping a Click handler
            // after the template is replaced.
            if (ButClear != null)
            {
                ButClear.Click -= OnButClear;
                ButClear = null;
            }
            ContentShow = GetTemplateChild(Strings.StringTable.GetText(15886)) as ContentControl;
            _Popup = GetTemplateChild(Strings.StringTable.GetText(11608)) as JwPopup;
            ButClear = GetTemplateChild(Strings.StringTable.GetText(15922)) as JwButtonImage;

            // Captures the ancestor JwScrollViewer list used when the dropdown opens or closes.
            // Before this runs, ParentsScrollViewer is null.
            ParentsScrollViewer = VisualHelper.GetParentsSkipTemplate<JwScrollViewer>(this);
            // The change callbacks fire only on changes, so default values and values set before
            // the tree existed reach the tree through these explicit copies.
            TreeView.HeadControl = HeadControl;
            TreeView.ShowSelectAll = ShowSelectAll;
            TreeView.SelectAllRightControl = SelectAllRightControl;
            TreeView.SelectAllText = SelectAllText;
            TreeView.ShowSearch = ShowSearch;
            TreeView.SearchUnique = SearchUnique;
            TreeView.SearchWatermark = SearchWatermark;
            TreeView.SearchRecord = SearchRecord;
            TreeView.SearchLevel = SearchLevel;
            // Without a content part the tree is never shown, but selection summaries still work
            // through the events below.
            if (ContentShow != null)
            {
                ContentShow.Content = TreeView;
            }
            if (ButClear != null)
            {
                ButClear.Click += OnButClear;
            }
            // Every selection change reported by the tree triggers RefreshSelected, which keeps
            // Text, SelectedTagList and HasSelected current.
            TreeView.SelectedChanged += OnTreeView_RefreshSelectedEvent;
            // GetWindow returns null when the control is not yet inside a window; in that case no
            // close-time cleanup is registered.
            Window wind = Window.GetWindow(this);
            if (wind != null)
            {
                wind.Closed += OnWindows_Closed;
            }
        }

        /// <summary>
        /// Unhooks itself from the window before scheduling the deferred release of the tree's
        /// data.
        /// </summary>
        void OnWindows_Closed(object sender, EventArgs e)
        {
            Window wind = Window.GetWindow(this);
            if (wind != null)
                wind.Closed -= OnWindows_Closed;
            CloseThenClearDataSource();
        }

        /// <summary>
        /// Raised only by the clear-button path, after the selection has been cleared and the
        /// summaries refreshed.
        /// </summary>
        public event Action ClearSelected;

        void OnTreeView_RefreshSelectedEvent()
        {
            RefreshSelected();
        }

        /// <summary>
        /// Handles the close button of a selected-item tag. ReFreshSelectedList stores the item key
        /// in each tag's Tag, so that key is removed from the tree selection and the tag from the
        /// list. The overflow tag has no key and no Close handler. RefreshSelected then rebuilds
        /// the summaries from the tree.
        /// </summary>
        private void OnTagRemove(object sender, RoutedEventArgs e)
        {
            if (sender is JwTag tag)
            {
                if (tag.Tag != null)
                {
                    var key = tag.Tag.ToString();
                    TreeView.RemoveSelectedKeys(key);
                    SelectedTagList.Remove(tag);
                }
            }
            RefreshSelected();
        }

        /// <summary>
        /// Formats tag text and single-selection Text from an item's KeyValueItem. A null result,
        /// or no formatter at all, falls back to the item's Value.
        /// </summary>
        public Func<KeyValueItem, string> TagFormatter { get; set; }


        /// <summary>
        /// Rebuilds SelectedTagList from the selected items by handing the work to
        /// InvokeHelper.InvokeOnCheck with this control. Each item becomes a closable,
        /// non-selectable tag carrying its key. Items beyond MaxSelectedTagCount are only counted,
        /// and the count is shown in one extra non-closable tag at the end.
        /// </summary>
        private void ReFreshSelectedList(List<JwTreeViewItemV2> a)
        {
            Action action = () =>
              {
                  // Lazily creates the collection so bindings to SelectedTagList get a non-null
                  // list after the first refresh.
                  if (SelectedTagList == null)
                      SelectedTagList = new ObservableCollection<JwTag>();
                  SelectedTagList.Clear();
                  // The overflow tag is built on every pass but is added only when at least one
                  // item was held back.
                  var other = new JwTag();
                  other.CanClose = false;
                  other.Margin = new Thickness(2);
                  var oCount = 0;
                  if (a != null && a.Count > 0)
                  {
                      foreach (var item in a)
                      {
                          var one = new JwTag();
                          one.CanSelect = false;
                          // Each tag is a new object per refresh, so the Close handler is attached
                          // once per tag and goes away with the tag.
                          one.Close += OnTagRemove;
                          var oText = TagFormatter?.Invoke(item.KeyValueItem) ?? item.Value;
                          one.Text = oText;
                          // The key stored here is what OnTagRemove uses to find the item to
                          // deselect.
                          one.Tag = item.Key;
                          one.ToolTip = oText;
                          one.Margin = new Thickness(2);
                          // Only the exact value -1 leaves the size unset. For example, TagWidth
                          // 80 fixes every tag at 80 wide.
                          if (TagWidth != -1) one.Width = TagWidth;
                          if (TagMaxWidth != -1) one.MaxWidth = TagMaxWidth;
                          // The count check uses SelectedTagList.Count, which holds only closable
                          // tags at this point because the overflow tag is added after the loop.
                          if (MaxSelectedTagCount < 0)
                              SelectedTagList.Add(one);
                          else if (SelectedTagList.Count < MaxSelectedTagCount)
                              SelectedTagList.Add(one);
                          else
                              oCount++;
                      }
                  }
                  // The overflow tag's text is a string-table prefix followed by the number of
                  // held-back items; with 2 skipped it ends in "2".
                  if (oCount > 0)
                  {
                      other.Text = Strings.StringTable.GetText(16484) + oCount;
                      SelectedTagList.Add(other);
                  }
              };
            // Exceptions that reach here, including ones thrown by TagFormatter, are logged rather
            // than passed to the caller.
            try
            {
                InvokeHelper.InvokeOnCheck(this, action);
            }
            catch (Exception eee)
            {
                Logging.LogHolder.Control.Error(Strings.StringTable.GetText(15964), eee);
            }
        }

        /// <summary>
        /// 如果有选中数据
        /// </summary>
        public bool HasSelected
        {
            get { return (bool)GetValue(HasSelectedProperty); }
            protected set
            {
                // The mirror field is written before SetValue, as with ImagePanelWidth; the change
                // callback writes it again.
                SetHasSelected(value);
                SetValue(HasSelectedProperty, value);
            }
        }

        /// <summary>
        /// Protected, so only this class and subclasses can set it; outside code reads it through
        /// HasSelected.
        /// </summary>
        protected static readonly DependencyProperty HasSelectedProperty =
            DependencyProperty.Register(Strings.StringTable.GetText(15860), typeof(bool), typeof(JwComboTree), new PropertyMetadata(false, OnHasSelectedChanged));

        /// <summary>
        /// Copies each new value into hasSelected so the internal getter matches the dependency
        /// property even when SetValue is called directly.
        /// </summary>
        private static void OnHasSelectedChanged(DependencyObject target, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                if (!(target is JwComboTree comboTree))
                    return;
                comboTree.SetHasSelected((bool)args.NewValue);
            }
            catch (Exception eee)
            {
                Logging.LogHolder.Control.Error(Strings.StringTable.GetText(15294), eee);
            }
        }

        /// <summary>
        /// Plain mirror of HasSelected, read by GetHasSelected without a dependency-property
        /// lookup.
        /// </summary>
        private bool hasSelected;

        internal bool GetHasSelected()
        {
            return hasSelected;
        }

        internal void SetHasSelected(bool value)
        {
            hasSelected = value;
        }

        /// <summary>
        /// Queries the tree for items selected at SelectedLevel, leaving out null entries. It then
        /// sets HasSelected, rebuilds the tags and rebuilds Text from that one list. For example,
        /// two selected items give HasSelected true, two tags and the multi-item count text.
        /// </summary>
        private void RefreshSelected()
        {
            // The query runs on the calling thread before any of the update actions are handed to
            // InvokeHelper.
            var selectedList = TreeView.GetSelectedDatas(SelectedLevel, false);
            Action action = () =>
            {
                // A null list and an empty list are treated the same: no selection.
                if (selectedList != null && selectedList.Count > 0)
                {
                    HasSelected = true;
                }
                else
                {
                    HasSelected = false;
                }
            };
            InvokeHelper.InvokeOnCheck(this, action);
            ReFreshSelectedList(selectedList);
            ReFreshText(selectedList);
        }

        /// <summary>
        /// 已选择的汇总层级，默认-1
        /// </summary>
        public int SelectedLevel { get => selectedLevel; set { selectedLevel = value; RefreshSelected(); } }
        /// <summary>
        /// Starts at -1 from the constructor. Setting SelectedLevel refreshes the summaries;
        /// writing this field directly does not.
        /// </summary>
        protected int selectedLevel;

        /// <summary>
        /// 鼠标滚轮事件是否由父组件处理，如果处理对应组件则设置false，默认false
        /// </summary>
        public bool MouseWheelParentHandled { get => mouseWheelParentHandled; set => mouseWheelParentHandled = value; }
        /// <summary>
        /// One-shot flag read and reset by OnMouseWheelEvent. Callers set it to let the next
        /// already-handled wheel event bubble on to ancestors.
        /// </summary>
        private bool mouseWheelParentHandled;

        public List<JwScrollViewer> ParentsScrollViewer { get => parentsScrollViewer; set => parentsScrollViewer = value; }
        /// <summary>
        /// Null until OnApplyTemplate runs; after that it holds the ancestor JwScrollViewer
        /// instances found then.
        /// </summary>
        private List<JwScrollViewer> parentsScrollViewer;

        /// <summary>
        /// Builds the summary text. No selection gives an empty string. One item gives the
        /// formatter result, else its Value, else a string-table placeholder. Several items give a
        /// string-table format string filled with the count: three selected items become
        /// string.Format(template, 3).
        /// </summary>
        private void ReFreshText(List<JwTreeViewItemV2> a)
        {

            var text = string.Empty;
            if (a != null && a.Count > 0)
            {
                if (a.Count == 1)
                {
                    text = TagFormatter?.Invoke(a[0].KeyValueItem) ?? a[0].Value;
                    // The formatter can return an empty string rather than null, which the ??
                    // above does not catch, so this falls back to Value.
                    if (string.IsNullOrEmpty(text))
                        text = a[0].Value;
                    if (string.IsNullOrEmpty(text))
                        text = Strings.StringTable.GetText(16002);
                }
                else
                {
                    text = string.Format(Strings.StringTable.GetText(16016), a.Count);
                }
            }
            Action action = () =>
            {
                Text = text;
            };
            // Text is assigned through InvokeHelper.InvokeOnCheck with this control, as are the
            // other summary updates.
            InvokeHelper.InvokeOnCheck(this, action);
        }

        /// <summary>
        /// 获取激活数据，返回null则无激活数据
        /// </summary>
        /// <returns></returns>
        public JwTreeViewItemV2 GetActiveData()
        {
            // This and the query methods below pass straight through to the tree, so their null
            // and empty results come from JwTreeViewV2.
            return TreeView.GetActiveData();
        }

        public KeyValueUnionItem GetActiveKvData()
        {
            return TreeView.GetActiveKvData();
        }

        /// <summary>
        /// 以父KEY获取子KEY列表，返回空则没查到
        /// </summary>
        /// <returns></returns>
        public List<string> GetChildKeys(string aParentKey)
        {
            return TreeView.GetViewChildKeys(aParentKey);
        }

        /// <summary>
        /// 以Key获取数据，返回null则无激活数据
        /// </summary>
        /// <param name="aKey"></param>
        /// <returns></returns>
        public JwTreeViewItemV2 GetData(string aKey)
        {
            return TreeView.GetData(aKey);
        }

        /// <summary>
        /// 获取指定KeyList数据，没查到则返回null
        /// </summary>
        /// <param name="aKeyList"></param>
        /// <returns></returns>
        public List<JwTreeViewItemV2> GetDataList(List<string> aKeyList)
        {
            return TreeView.GetDataList(aKeyList);
        }

        /// <summary>
        /// 以指定级次获取数据源列表，没查到则返回NULL
        /// </summary>
        /// <param name="aLevel"></param>
        /// <returns></returns>
        public List<JwTreeViewItemV2> GetDataList(int aLevel)
        {
            return TreeView.GetDataList(aLevel);
        }


        /// <summary>
        /// 获取所有数据源
        /// </summary>
        /// <returns></returns>
        public List<JwTreeViewItemV2> GetAllDataSource()
        {
            // Passes true to the tree's full-source query; the key-value variant below passes the
            // same flag.
            return TreeView.GetAllDataSource(true);
        }

        public KeyValueUnionItem GetKvData(string aKey)
        {
            return TreeView.GetKvData(aKey);
        }

        public List<KeyValueUnionItem> GetKvDataList(List<string> aKeyList)
        {
            return TreeView.GetKvDataList(aKeyList);
        }

        public List<KeyValueUnionItem> GetAllKvDataSource()
        {
            return TreeView.GetAllKvDataSource(true);
        }

        /// <summary>
        /// 根据指定key获取父级数据，没有父级或者查询失败返回都返回null
        /// </summary>
        /// <param name="aKey"></param>
        /// <returns></returns>
        public JwTreeViewItemV2 GetParentData(string aKey)
        {
            return TreeView.GetParentData(aKey);
        }

        /// <summary>
        /// 根据指定key获取父级key，没有父级或者查询失败返回都返回null
        /// </summary>
        /// <param name="aKey"></param>
        /// <returns></returns>
        public string GetParentKey(string aKey)
        {
            return TreeView.GetParentKey(aKey);
        }

        /// <summary>
        /// 根据指定key获取父级数据，没有父级或者查询失败返回都返回null
        /// </summary>
        /// <param name="aKey"></param>
        /// <returns></returns>
        public KeyValueUnionItem GetParentKvData(string aKey)
        {
            return TreeView.GetParentKvData(aKey);
        }

        /// <summary>
        /// 以指定级次获取选中的数据，如果没有选中的数据返回空
        /// </summary>
        /// <param name="aLevel">选中的级次，-1：所有选中，0：根节点，1：第一级节点...以此类推</param>
        /// <param name="aWithNull">是否返回包含空值的列表,默认false</param>
        /// <returns></returns>
        public List<JwTreeViewItemV2> GetSelectedDatas(int aLevel, bool aWithNull = false)
        {
            // An explicit level overrides SelectedLevel, so results can differ from the tags and
            // text shown in the control.
            return TreeView.GetSelectedDatas(aLevel, aWithNull);
        }


        /// <summary>
        /// 遍历获取所有选中列表，如果没有选中的数据返回空
        /// </summary>
        /// <param name="aWithNull">是否返回包含空值的列表,默认false</param>
        /// <returns></returns>
        public List<JwTreeViewItemV2> GetSelectedDatas(bool aWithNull = false)
        {
            // Uses SelectedLevel so the result matches what the tag list and Text summarise.
            return TreeView.GetSelectedDatas(SelectedLevel, aWithNull);
        }

        /// <summary>
        /// 以指定级次获取选中的Key列表，如果没有选中的数据返回空
        /// </summary>
        /// <param name="aLevel">选中的级次，-1：所有选中，0：根节点，1：第一级节点...以此类推</param>
        /// <param name="aWithNull">是否返回包含空值的列表,默认false</param>
        /// <returns></returns>
        public List<string> GetSelectedKeys(int aLevel, bool aWithNull = false)
        {
            return TreeView.GetSelectedKeys(aLevel, aWithNull);
        }

        /// <summary>
        /// 遍历获取所有选中Key列表，如果没有选中的数据返回空
        /// </summary>
        /// <param name="aWithNull">是否返回包含空值的列表,默认false</param>
        /// <returns></returns>
        public List<string> GetSelectedKeys(bool aWithNull = false)
        {
            // Also uses SelectedLevel, like the parameterless data query.
            return TreeView.GetSelectedKeys(SelectedLevel, aWithNull);
        }

        public List<string> GetSelectedKeys(string aParentKey, bool aWithNull = false)
        {
            // Scopes the selected-key query to one parent key instead of a level.
            return TreeView.GetSelectedKeys(aParentKey, aWithNull);
        }

        public bool? IsSelected(string aKey, bool aContainChild = true)
        {
            // Returns a nullable bool from the tree; aContainChild defaults to true and is passed
            // through unchanged.
            return TreeView.IsSelected(aKey, aContainChild);
        }

        /// <summary>
        /// 以指定级次获取选中的数据键值对列表，如果没有选中的数据返回空
        /// </summary>
        /// <param name="aLevel">选中的级次，-1：所有选中，0：根节点，1：第一级节点...以此类推</param>
        /// <param name="aWithNull">是否返回包含空值的列表,默认false</param>
        /// <returns></returns>
        public List<KeyValueUnionItem> GetSelectedKvDatas(int aLevel, bool aWithNull = false)
        {
            return TreeView.GetSelectedKvDatas(aLevel, aWithNull);
        }

        /// <summary>
        /// 遍历获取所有选中数据键值对列表，如果没有选中的数据返回空
        /// </summary>
        /// <param name="aWithNull">是否返回包含空值的列表,默认false</param>
        /// <returns></returns>
        public List<KeyValueUnionItem> GetSelectedKvDatas(bool aWithNull = false)
        {
            // Key-value form of the SelectedLevel query above.
            return TreeView.GetSelectedKvDatas(SelectedLevel, aWithNull);
        }

        /// <summary>
        /// 根据传入key列表收起显示子列表
        /// </summary>
        /// <param name="aKeyList"></param>
        public void SetCollapsed(params string[] aKeyList)
        {
            TreeView.SetCollapsed(aKeyList);
        }

        /// <summary>
        /// 收起所有数据源
        /// </summary>
        public void SetCollapsedAll()
        {
            TreeView.SetCollapsedAll();
        }

        /// <summary>
        /// 根据传入key列表展开显示子列表
        /// </summary>
        /// <param name="aKeyList"></param>
        public void SetExpand(params string[] aKeyList)
        {
            TreeView.SetExpand(aKeyList);
        }

        /// <summary>
        /// 展开所有数据源
        /// </summary>
        public void SetExpandAll()
        {
            TreeView.SetExpandAll();
        }

        /// <summary>
        /// 全选当前数据
        /// </summary>
        public void SetCurrentSelectedAll()
        {
            // Selects everything through the tree. The summaries here are rebuilt only when the
            // tree raises SelectedChanged.
            TreeView.SetSelectedAll();
        }

        /// <summary>
        /// 设置指定数据值
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aValue"></param>
        public void SetDataValue(string aKey, string aValue)
        {
            // Always passes true as the tree's third argument.
            TreeView.SetDataValue(aKey, aValue, true);
        }

        /// <summary>
        /// 数据滚动到当前项
        /// </summary>
        /// <param name="aKey"></param>
        public void SetScrollIntoView(string aKey)
        {
            TreeView.SetScrollIntoView(aKey);
        }

        /// <summary>
        /// 从数据关键字设置选中值
        /// </summary>
        /// <param name="aKeyList"></param>
        public void SetSelectedKeys(params string[] aKeyList)
        {
            // Changes the selection through the tree. The tags and text update only if the tree
            // raises SelectedChanged, which feeds RefreshSelected.
            TreeView.SetSelectedKeys(aKeyList);
        }

        public void RemoveSelectedKeys(params string[] aKeyList)
        {
            // Passes the keys on to the tree; the summaries follow through the same
            // SelectedChanged path.
            TreeView.RemoveSelectedKeys(aKeyList);
        }

        public void SetSelectedNone(bool aRefresh = true)
        {
            // Passes the caller's refresh flag and a fixed true to the tree; OnButClear makes the
            // same call with both set to true.
            TreeView.SetSelectedNone(aRefresh, true);
        }

        /// <summary>
        /// 检查指定KEY是否存在
        /// </summary>
        /// <param name="aKey"></param>
        /// <returns></returns>
        public bool IsExists(string aKey)
        {
            return TreeView.IsExists(aKey);
        }

        #region 全局

        /// <summary>
        /// 删除值
        /// </summary>
        public Func<KeyValueUnionItem, bool> Deleting { get { return TreeView.Deleting; } set { TreeView.Deleting = value; } }

        /// <summary>
        /// 删除后激活事件
        /// </summary>
        public event Action<KeyValueUnionItem> Deleted { add { TreeView.Deleted += value; } remove { TreeView.Deleted -= value; } }

        /// <summary>
        /// 当选中变化后激活
        /// </summary>
        public event Action SelectedChanged { add { TreeView.SelectedChanged += value; } remove { TreeView.SelectedChanged -= value; } }

        /// <summary>
        /// 当数量变化激活，参数1：与上一次选中数量对比的差值，参数2：当前选中数量
        /// </summary>
        public event Action<int, int> SelectedCountChanged { add { TreeView.SelectedCountChanged += value; } remove { TreeView.SelectedCountChanged -= value; } }

        /// <summary>
        /// 当选中值发生变化后激活
        /// </summary>
        public event Action<Dictionary<int, List<string>>> SelectedKeysChanged { add { TreeView.SelectedKeysChanged += value; } remove { TreeView.SelectedKeysChanged -= value; } }


        /// <summary>
        /// 总数量发生变化后激活
        /// </summary>
        public event Action<int> TotalCountChanged { add { TreeView.TotalCountChanged += value; } remove { TreeView.TotalCountChanged -= value; } }

        /// <summary>
        /// 当数量变化激活
        /// </summary>
        public event Action<int> ViewCountChanged { add { TreeView.ViewCountChanged += value; } remove { TreeView.ViewCountChanged -= value; } }

        /// <summary>
        /// 添加数据，如果KEY存在，则覆盖
        /// </summary>
        /// <param name="aKvList"></param>
        /// <param name="aRefresh">是否刷新</param>
        public void AddDataHead(List<KeyValueUnionItem> aKvList, bool aRefresh = true)
        {
            // The insert and replace methods below pass their refresh flags through to the tree
            // unchanged.
            TreeView.AddDataHead(aKvList, aRefresh);
        }

        /// <summary>
        /// 添加数据，如果KEY存在，则覆盖
        /// </summary>
        /// <param name="aDataList"></param>
        /// <param name="aRefresh">是否刷新</param>
        public void AddDataHead(List<JwTreeViewItemV2> aDataList, bool aRefresh = true)
        {
            TreeView.AddDataHead(aDataList, aRefresh);
        }

        /// <summary>
        /// 添加数据，如果KEY存在，则覆盖
        /// </summary>
        /// <param name="aDataList"></param>
        /// <param name="aRefresh">是否刷新</param>
        public void AddDataLast(List<JwTreeViewItemV2> aDataList, bool aRefresh = true)
        {
            TreeView.AddDataLast(aDataList, aRefresh);
        }

        /// <summary>
        /// 添加数据，如果KEY存在，则覆盖
        /// </summary>
        /// <param name="aKvList"></param>
        /// <param name="aRefresh">是否刷新</param>
        public void AddDataLast(List<KeyValueUnionItem> aKvList, bool aRefresh = true)
        {
            TreeView.AddDataLast(aKvList, aRefresh);
        }

        /// <summary>
        /// 清除数据源
        /// </summary>
        public void ClearDataSource()
        {
            // Clears only the tree's data; the tree stays in ContentShow, unlike the window-close
            // cleanup.
            TreeView.ClearDataSource();
        }

        /// <summary>
        /// 删除数据,清除绑定值,不变更可见列表与过滤列表
        /// </summary>
        /// <param name="aKeyList">键列表</param>
        /// <returns></returns>
        public void DeleteData(List<string> aKeyList, bool aRefresh = true)
        {
            TreeView.DeleteData(aKeyList, aRefresh);
        }

        /// <summary>
        /// 删除指定父KEY下所有的子节点
        /// </summary>
        /// <param name="aParnetKeyList"></param>
        public void DeleteChild(params string[] aParnetKeyList)
        {
            TreeView.DeleteChild(aParnetKeyList);
        }

        /// <summary>
        /// 删除指定父KEY下所有的子节点
        /// </summary>
        /// <param name="aParnetKeyList"></param>
        public void DeleteChild(List<string> aParnetKeyList, bool aRefresh = true)
        {
            TreeView.DeleteChild(aParnetKeyList, aRefresh);
        }

        /// <summary>
        /// 直接替换数据，指定父KEY下所有数据
        /// </summary>
        /// <param name="aDataList">数据列表</param>
        public void ReplaceData(string aParentKey, List<JwTreeViewItemV2> aDataList, bool aRefresh = true)
        {
            TreeView.ReplaceData(aParentKey, aDataList, aRefresh);
        }

        /// <summary>
        ///  直接替换数据，指定父KEY下所有数据
        /// </summary>
        /// <param name="aKvList"></param>
        public void ReplaceData(string aParentKey, List<KeyValueUnionItem> aKvList, bool aRefresh = true)
        {
            TreeView.ReplaceData(aParentKey, aKvList, aRefresh);
        }

        /// <summary>
        /// 使用搜索文本对可见列表进行过滤
        /// </summary>
        /// <param name="aSearchText"></param>
        public void SetDataSearchText(string aSearchText)
        {
            TreeView.SetDataSearchText(aSearchText);
        }

        /// <summary>
        /// 使用指定排序类型对可见列表进行排序
        /// </summary>
        /// <param name="aSort"></param>
        public void SetDataSort(JwTreeViewSortType aSort)
        {
            TreeView.SetDataSort(aSort);
        }

        /// <summary>
        /// 添加数据，如果KEY存在，则重建
        /// </summary>
        /// <param name="aDataSource"></param>
        public void SetDataSource(IEnumerable<JwTreeViewItemV2> aDataSource)
        {
            // Same call as the ItemsSource setter.
            TreeView.ApplyDataSource(aDataSource, false, true);
        }

        /// <summary>
        /// 添加数据，如果KEY存在，则重建
        /// </summary>
        /// <param name="aKvList"></param>
        public void SetDataSource(List<KeyValueUnionItem> aKvList)
        {
            // The key-value form uses the tree's own SetDataSource instead of ApplyDataSource.
            TreeView.SetDataSource(aKvList);
        }

        /// <summary>
        /// 排序自定义
        /// </summary>
        public Func<List<JwTreeViewItemV2>, List<JwTreeViewItemV2>> SortCustom { get { return TreeView.SortCustom; } set { TreeView.SortCustom = value; } }

        /// <summary>
        /// 自定义字符串匹配查询
        /// </summary>
        public Func<string, JwTreeViewItemV2, bool> TextSearchCustom { get { return TreeView.TextSearchCustom; } set { TreeView.TextSearchCustom = value; } }

        /// <summary>
        /// 数据刷新处理
        /// </summary>
        public Func<string, JwTreeViewSortType, List<JwTreeViewItemV2>> DataRefreshCustom { get { return TreeView.DataRefreshCustom; } set { TreeView.DataRefreshCustom = value; } }

        /// <summary>
        /// Set to true when the window-close cleanup starts.
        /// </summary>
        private bool isClosed = false;

        /// <summary>
        /// Posted at ApplicationIdle priority, so it runs after pending dispatcher work on this
        /// control's thread. It detaches the tree from ContentShow, then clears the tree's data;
        /// any exception is logged.
        /// </summary>
        private void CloseThenClearDataSource()
        {
            isClosed = true;
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                try
                {
                    ContentShow.Content = null;
                    TreeView.ClearDataSource();
                }
                catch (Exception eee)
                {
                    Logging.LogHolder.Control.Error(Strings.StringTable.GetText(16034), eee);
                }
            }), DispatcherPriority.ApplicationIdle);
        }

        #endregion
        #endregion

        #region 事件

        /// <summary>
        /// Clears the tree selection and then refreshes the summaries right away instead of waiting
        /// for a tree event. ClearSelected is raised last, so its handlers see an empty selection,
        /// HasSelected false and empty Text.
        /// </summary>
        private void OnButClear(object sender, RoutedEventArgs e)
        {
            TreeView.SetSelectedNone(true, true);
            RefreshSelected();
            ClearSelected?.Invoke();
        }

        #endregion
        }
}
