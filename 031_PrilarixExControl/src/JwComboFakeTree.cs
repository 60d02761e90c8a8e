/*
 * A drop-down WPF control that hosts a FakeTree created in its constructor and shows the tree's
 * current selection as a summary text and a list of closable JwTag chips. Most tree-related
 * properties, events and methods forward straight to that one FakeTree, and several
 * dependency-property callbacks copy their new values onto the tree's JwTreeViewV2 properties.
 * OnApplyTemplate fetches the template parts, puts the tree into PartContent, copies some settings
 * across and subscribes to the tree's SelectedChanged. Each selection change then runs
 * SetTextByLevel, which recomputes HasSelected, the tag list and Text before SelectedChanged is
 * raised. When the owning window closes, the tree is detached and its data cleared at idle
 * priority.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Control;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Collections;
using Prilarix.Data.V3;
using Prilarix.Common;
using log4net;

namespace Prilarix.ExControl
{
    /// <summary>
    /// Implements IFollowScrollPopup through ParentsScrollViewer and MouseWheelParentHandled, which
    /// the mouse-wheel class handler and the drop-down callback use to work with ancestor
    /// JwScrollViewer instances.
    /// </summary>
    public class JwComboFakeTree : System.Windows.Controls.Control, IFollowScrollPopup
    {
        #region 弹出式关注滚动条
        public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register("IsDropDownOpen", typeof(bool), typeof(JwComboFakeTree), new PropertyMetadata(ValueBoxes.False, OnIsDropDownOpenChanged));
        public bool IsDropDownOpen
        {
            get
            {
                return (bool)GetValue(IsDropDownOpenProperty);
            }
            set
            {
                SetValue(IsDropDownOpenProperty, value);
            }
        }
        /// <summary>
        /// Keeps each cached ancestor JwScrollViewer's IsDropDownOpenChildren in step with the
        /// drop-down state: the control is added on open and removed on close. ParentsScrollViewer
        /// is only filled in OnApplyTemplate, so before the template is applied the null list
        /// becomes an empty sequence and no scroll viewer is told about the change.
        /// </summary>
        private static void OnIsDropDownOpenChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            JwComboFakeTree control = c as JwComboFakeTree;
            if (control is null)
            {
                return;
            }
            foreach (JwScrollViewer scroll in control.ParentsScrollViewer ?? Enumerable.Empty<JwScrollViewer>())
            {
                // The new state is read back from the property, not from e.NewValue, and it is the
                // same for every scroll viewer in the loop.
                if (control.IsDropDownOpen)
                {
                    scroll.IsDropDownOpenChildren.Add(control);
                }
                else
                {
                    scroll.IsDropDownOpenChildren.Remove(control);
                }
            }
        }

        /// <summary>
        /// The default is one third of the primary screen height, read once when the type is
        /// initialised. For a 1080-pixel-high screen this gives 360, and a later change of screen
        /// size does not alter it.
        /// </summary>
        public static readonly DependencyProperty MaxDropDownHeightProperty = DependencyProperty.Register("MaxDropDownHeight", typeof(double), typeof(JwComboFakeTree), new PropertyMetadata(SystemParameters.PrimaryScreenHeight / 3));
        public double MaxDropDownHeight
        {
            get
            {
                return (double)GetValue(MaxDropDownHeightProperty);
            }
            set
            {
                SetValue(MaxDropDownHeightProperty, value);
            }
        }

        #endregion

        /// <summary>
        /// The class handler is registered with handledEventsToo set to true, so OnMouseWheel runs
        /// for every JwComboFakeTree even after another element has already marked the wheel event
        /// handled.
        /// </summary>
        static JwComboFakeTree()
        {
            EventManager.RegisterClassHandler(typeof(JwComboFakeTree), Mouse.MouseWheelEvent, new MouseWheelEventHandler(JwComboFakeTree.OnMouseWheel), true);
        }
        /// <summary>
        /// Starts with SelectedLevel at -1, which GetSelectedKeys documents as "all levels". It
        /// also creates the single FakeTree that every forwarding member uses, so the tree members
        /// work before any template exists.
        /// </summary>
        public JwComboFakeTree()
        {
            this.selectedLevel = -1;
            this.fakeTree = new FakeTree();
        }
        public static readonly DependencyProperty ImageProperty = DependencyProperty.Register("Image", typeof(BitmapImage), typeof(JwComboFakeTree), new PropertyMetadata(null, OnImagePropertyChanged));

        public BitmapImage Image
        {
            get { return (BitmapImage)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        /// <summary>
        /// Keeps ImagePanelWidth tied to the image: a null image gives 0, and otherwise the
        /// BitmapImage's Width is used. The template can then size the image column from it.
        /// </summary>
        private static void OnImagePropertyChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            JwComboFakeTree control = c as JwComboFakeTree;
            if (control is null)
            {
                return;
            }
            if (control.Image is null)
            {
                control.ImagePanelWidth = 0;
                return;
            }
            control.ImagePanelWidth = control.Image.Width;
        }

        public static readonly DependencyProperty ImageHoverProperty = DependencyProperty.Register("ImageHover", typeof(BitmapImage), typeof(JwComboFakeTree), new PropertyMetadata(null));

        public BitmapImage ImageHover
        {
            get { return (BitmapImage)GetValue(ImageHoverProperty); }
            set { SetValue(ImageHoverProperty, value); }
        }

        public static readonly DependencyProperty ImageStretchProperty = DependencyProperty.Register("ImageStretch", typeof(Stretch), typeof(JwComboFakeTree), new PropertyMetadata(Stretch.None));

        public Stretch ImageStretch
        {
            get { return (Stretch)GetValue(ImageStretchProperty); }
            set { SetValue(ImageStretchProperty, value); }
        }

        /// <summary>
        /// ImageHeight, ImageWidth, TagWidth and TagMaxWidth all default to -1. In
        /// SetSelectedTagListByData, -1 on the tag widths means "leave the tag's own size
        /// unchanged".
        /// </summary>
        public static readonly DependencyProperty ImageHeightProperty = DependencyProperty.Register("ImageHeight", typeof(double), typeof(JwComboFakeTree), new PropertyMetadata(ValueBoxes.DoubleNeg1));

        public double ImageHeight
        {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }

        public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register("ImageWidth", typeof(double), typeof(JwComboFakeTree), new PropertyMetadata(ValueBoxes.DoubleNeg1));

        public double ImageWidth
        {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(JwComboFakeTree), new PropertyMetadata(string.Empty));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register("Watermark", typeof(string), typeof(JwComboFakeTree), new PropertyMetadata(string.Empty));

        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        public static readonly DependencyProperty HasErrorProperty = DependencyProperty.Register("HasError", typeof(bool), typeof(JwComboFakeTree), new PropertyMetadata(ValueBoxes.False));

        public bool HasError
        {
            get { return (bool)GetValue(HasErrorProperty); }
            set { SetValue(HasErrorProperty, value); }
        }

        public static readonly DependencyProperty ErrorProperty = DependencyProperty.Register("Error", typeof(string), typeof(JwComboFakeTree), new PropertyMetadata(string.Empty));

        public string Error
        {
            get { return (string)GetValue(ErrorProperty); }
            set { SetValue(ErrorProperty, value); }
        }


        public static readonly DependencyProperty ShowClearProperty = DependencyProperty.Register("ShowClear", typeof(bool), typeof(JwComboFakeTree), new PropertyMetadata(ValueBoxes.False));

        public bool ShowClear
        {
            get { return (bool)GetValue(ShowClearProperty); }
            set { SetValue(ShowClearProperty, value); }
        }


        public static readonly DependencyProperty SelectedTagListProperty = DependencyProperty.Register("SelectedTagList", typeof(ObservableCollection<JwTag>), typeof(JwComboFakeTree), new PropertyMetadata(null));

        public ObservableCollection<JwTag> SelectedTagList
        {
            get { return (ObservableCollection<JwTag>)GetValue(SelectedTagListProperty); }
            set { SetValue(SelectedTagListProperty, value); }
        }

        /// <summary>
        /// A negative value means unlimited tags. Zero or more caps how many item tags
        /// SetSelectedTagListByData adds before it replaces the rest with one summary tag.
        /// </summary>
        public static readonly DependencyProperty MaxSelectedTagCountProperty = DependencyProperty.Register("MaxSelectedTagCount", typeof(int), typeof(JwComboFakeTree), new PropertyMetadata(ValueBoxes.IntNeg1));

        public int MaxSelectedTagCount
        {
            get { return (int)GetValue(MaxSelectedTagCountProperty); }
            set { SetValue(MaxSelectedTagCountProperty, value); }
        }

        public static readonly DependencyProperty TagWidthProperty = DependencyProperty.Register("TagWidth", typeof(double), typeof(JwComboFakeTree), new PropertyMetadata(ValueBoxes.DoubleNeg1));

        public double TagWidth
        {
            get { return (double)GetValue(TagWidthProperty); }
            set { SetValue(TagWidthProperty, value); }
        }

        public static readonly DependencyProperty TagMaxWidthProperty = DependencyProperty.Register("TagMaxWidth", typeof(double), typeof(JwComboFakeTree), new PropertyMetadata(ValueBoxes.DoubleNeg1));

        public double TagMaxWidth
        {
            get { return (double)GetValue(TagMaxWidthProperty); }
            set { SetValue(TagMaxWidthProperty, value); }
        }

        /// <summary>
        /// 弹出框顶部用户控件，与树并排
        /// </summary>
        public static readonly DependencyProperty PopupTopControlProperty = DependencyProperty.Register("PopupTopControl", typeof(FrameworkElement), typeof(JwComboFakeTree), new PropertyMetadata(null));

        /// <summary>
        /// 弹出框顶部用户控件，与树并排
        /// </summary>
        public FrameworkElement PopupTopControl
        {
            get { return (FrameworkElement)GetValue(PopupTopControlProperty); }
            set { SetValue(PopupTopControlProperty, value); }
        }
        /// <summary>
        /// 弹出框副标题，与树并排
        /// </summary>
        public static readonly DependencyProperty SubHeadControlProperty = DependencyProperty.Register("SubHeadControl", typeof(FrameworkElement), typeof(JwComboFakeTree), new PropertyMetadata(null));

        /// <summary>
        /// 弹出框副标题，与树并排
        /// </summary>
        public FrameworkElement SubHeadControl
        {
            get { return (FrameworkElement)GetValue(SubHeadControlProperty); }
            set { SetValue(SubHeadControlProperty, value); }
        }

        /// <summary>
        /// 树头
        /// </summary>
        public static readonly DependencyProperty HeadControlProperty = DependencyProperty.Register("HeadControl", typeof(FrameworkElement), typeof(JwComboFakeTree), new PropertyMetadata(null, OnHeadControlChanged));



        /// <summary>
        /// Copies the new head control onto the hosted tree's JwTreeViewV2.HeadControlProperty. Any
        /// exception thrown while forwarding is logged and not rethrown, so a failed forward never
        /// reaches the code that set the property.
        /// </summary>
        private static void OnHeadControlChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                JwComboFakeTree 测试键对选择 = c as JwComboFakeTree;
                测试键对选择.ReturnFakeTree().SetValue(JwTreeViewV2.HeadControlProperty, e.NewValue);
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger("");
                log.Error("设置树的选择器时出错", ex);
            }
        }

        public FrameworkElement HeadControl
        {
            get { return (FrameworkElement)GetValue(HeadControlProperty); }
            set { SetValue(HeadControlProperty, value); }
        }

        public static readonly DependencyProperty ShowSelectAllProperty = DependencyProperty.Register("ShowSelectAll", typeof(bool), typeof(JwComboFakeTree), new PropertyMetadata(ValueBoxes.False, OnShowSelectAllChanged));

        /// <summary>
        /// Forwards ShowSelectAll to the tree through its dependency property. OnApplyTemplate does
        /// not copy this value, so a value the tree must see has to be set or changed after
        /// construction, which fires this callback.
        /// </summary>
        private static void OnShowSelectAllChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                JwComboFakeTree 测试键对选择 = c as JwComboFakeTree;
                测试键对选择.ReturnFakeTree().SetValue(JwTreeViewV2.ShowSelectAllProperty, e.NewValue);
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger("");
                log.Error("当前选择-显示全选设置时出错", ex);
            }

        }

        public bool ShowSelectAll
        {
            get { return (bool)GetValue(ShowSelectAllProperty); }
            set { SetValue(ShowSelectAllProperty, value); }
        }
        public static readonly DependencyProperty SelectAllRightControlProperty = DependencyProperty.Register("SelectAllRightControl", typeof(FrameworkElement), typeof(JwComboFakeTree), new PropertyMetadata(null, OnSelectAllRightControlChanged));

        /// <summary>
        /// Same forwarding pattern for the control shown to the right of the select-all row. It
        /// only reaches the tree when the value changes, because OnApplyTemplate does not copy it.
        /// </summary>
        private static void OnSelectAllRightControlChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                JwComboFakeTree 测试键对选择 = c as JwComboFakeTree;
                测试键对选择.ReturnFakeTree().SetValue(JwTreeViewV2.SelectAllRightControlProperty, e.NewValue);
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger("");
                log.Error("当前选择-全选右侧控件设置时出错", ex);
            }
        }

        public FrameworkElement SelectAllRightControl
        {
            get { return (FrameworkElement)GetValue(SelectAllRightControlProperty); }
            set { SetValue(SelectAllRightControlProperty, value); }
        }

        /// <summary>
        /// The default select-all text is "全部". Because it is a metadata default, no change
        /// callback runs for it, so the tree only gets a select-all text here once a value is set
        /// explicitly.
        /// </summary>
        public static readonly DependencyProperty SelectAllTextProperty = DependencyProperty.Register("SelectAllText", typeof(string), typeof(JwComboFakeTree), new PropertyMetadata("全部", OnSelectAllTextChanged));

        private static void OnSelectAllTextChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                JwComboFakeTree 测试键对选择 = c as JwComboFakeTree;
                测试键对选择.ReturnFakeTree().SetValue(JwTreeViewV2.SelectAllTextProperty, e.NewValue);
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger("");
                log.Error("当前选择-全选-文本设置时出错", ex);
            }
        }

        public string SelectAllText
        {
            get { return (string)GetValue(SelectAllTextProperty); }
            set { SetValue(SelectAllTextProperty, value); }
        }





        public static readonly DependencyProperty ShowSearchProperty = DependencyProperty.Register("ShowSearch", typeof(bool), typeof(JwComboFakeTree), new PropertyMetadata(ValueBoxes.False, OnShowSearchChanged));

        /// <summary>
        /// Forwards ShowSearch through the tree's dependency property. OnApplyTemplate also assigns
        /// the current value through the tree's CLR property, so both paths carry the same setting.
        /// </summary>
        private static void OnShowSearchChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                JwComboFakeTree 测试键对选择 = c as JwComboFakeTree;
                测试键对选择.ReturnFakeTree().SetValue(JwTreeViewV2.ShowSearchProperty, e.NewValue);
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger("");
                log.Error("设置树的ShowSearch时出错", ex);
            }

        }

        public bool ShowSearch
        {
            get { return (bool)GetValue(ShowSearchProperty); }
            set { SetValue(ShowSearchProperty, value); }
        }

        public static readonly DependencyProperty SearchUniqueProperty = DependencyProperty.Register("SearchUnique", typeof(string), typeof(JwComboFakeTree), new PropertyMetadata(null, OnSearchUniqueChanged));



        /// <summary>
        /// Forwards the search key to the tree. Like ShowSearch, it is also copied once in
        /// OnApplyTemplate.
        /// </summary>
        private static void OnSearchUniqueChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                JwComboFakeTree 测试键对选择 = c as JwComboFakeTree;
                测试键对选择.ReturnFakeTree().SetValue(JwTreeViewV2.SearchUniqueProperty, e.NewValue);
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger("");
                log.Error("设置树的SearchUnique时出错", ex);
            }
        }

        public string SearchUnique
        {
            get { return (string)GetValue(SearchUniqueProperty); }
            set { SetValue(SearchUniqueProperty, value); }
        }

        public static readonly DependencyProperty SearchWatermarkProperty = DependencyProperty.Register("SearchWatermark", typeof(string), typeof(JwComboFakeTree), new PropertyMetadata(null, OnSearchWatermarkChanged));

        private static void OnSearchWatermarkChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                JwComboFakeTree 测试键对选择 = c as JwComboFakeTree;
                测试键对选择.ReturnFakeTree().SetValue(JwTreeViewV2.SearchWatermarkProperty, e.NewValue);
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger("");
                log.Error("设置树的SearchWatermark时出错", ex);
            }
        }

        public string SearchWatermark
        {
            get { return (string)GetValue(SearchWatermarkProperty); }
            set { SetValue(SearchWatermarkProperty, value); }
        }

        /// <summary>
        /// SearchRecord defaults to true. Being a default, that value reaches the tree through the
        /// assignment in OnApplyTemplate, not through this callback.
        /// </summary>
        public static readonly DependencyProperty SearchRecordProperty = DependencyProperty.Register("SearchRecord", typeof(bool), typeof(JwComboFakeTree), new PropertyMetadata(ValueBoxes.True, OnSearchRecordChanged));

        private static void OnSearchRecordChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                JwComboFakeTree 测试键对选择 = c as JwComboFakeTree;
                测试键对选择.ReturnFakeTree().SetValue(JwTreeViewV2.SearchRecordProperty, e.NewValue);
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger("");
                log.Error("设置树的SearchRecord时出错", ex);
            }
        }

        public bool SearchRecord
        {
            get { return (bool)GetValue(SearchRecordProperty); }
            set { SetValue(SearchRecordProperty, value); }
        }

        public static readonly DependencyProperty SearchLevelProperty = DependencyProperty.Register("SearchLevel", typeof(string), typeof(JwComboFakeTree), new PropertyMetadata(null, OnSearchLevelChanged));

        /// <summary>
        /// Forwards SearchLevel to the tree's JwTreeViewV2.SearchLevelProperty. This property has
        /// no CLR wrapper on this control, so it can only be set through SetValue or a binding.
        /// </summary>
        private static void OnSearchLevelChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                JwComboFakeTree 测试键对选择 = c as JwComboFakeTree;
                测试键对选择.ReturnFakeTree().SetValue(JwTreeViewV2.SearchLevelProperty, e.NewValue);
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger("");
                log.Error("设置树的SearchLevel时出错", ex);
            }
        }


        /// <summary>
        /// Internal width of the image area, driven by OnImagePropertyChanged. The setter and the
        /// change callback both copy the value into the private width field, so
        /// DynamicGet_JwComboFakeTree_ImagePanelWidth returns the latest value even when it was set
        /// through SetValue.
        /// </summary>
        internal static readonly DependencyProperty ImagePanelWidthProperty = DependencyProperty.Register("ImagePanelWidth", typeof(double), typeof(JwComboFakeTree), new PropertyMetadata(0.0, OnImagePanelWidthChanged));

        internal double ImagePanelWidth
        {
            get { return (double)GetValue(ImagePanelWidthProperty); }
            set
            {
                DynamicSet_JwComboFakeTree_ImagePanelWidth(value);
                SetValue(ImagePanelWidthProperty, value);
            }
        }

        private static void OnImagePanelWidthChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                JwComboFakeTree control = c as JwComboFakeTree;
                if (control is null)
                {
                    return;
                }
                control.DynamicSet_JwComboFakeTree_ImagePanelWidth((double)e.NewValue);
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger("");
                log.Error("设置内部的ImagePanelWidth属性出错", ex);
            }
        }

        /// <summary>
        /// Plain-field mirror of ImagePanelWidthProperty, read through
        /// DynamicGet_JwComboFakeTree_ImagePanelWidth without going through the dependency-property
        /// system.
        /// </summary>
        private double width;
        internal double DynamicGet_JwComboFakeTree_ImagePanelWidth()
        {
            return width;
        }

        internal void DynamicSet_JwComboFakeTree_ImagePanelWidth(double value)
        {
            this.width = value;
        }

        /// <summary>
        /// The registration is protected and the setter is protected, so outside code can read
        /// HasSelected but only this class and subclasses write it. SetTextByLevel sets it to true
        /// when the selection at SelectedLevel is non-empty.
        /// </summary>
        protected static readonly DependencyProperty HasSelectedProperty = DependencyProperty.Register("HasSelected", typeof(bool), typeof(JwComboFakeTree), new PropertyMetadata(ValueBoxes.False, OnHasSelectedChanged));
        public bool HasSelected
        {
            get
            {
                return (bool)GetValue(HasSelectedProperty);
            }
            protected set
            {
                DynamicSet_JwComboFakeTree_HasSelected(value);
                SetValue(HasSelectedProperty, value);
            }
        }
        /// <summary>
        /// Mirrors every HasSelected change into the hasSelected field. This covers changes made
        /// without the CLR setter, such as SetValue or ClearValue.
        /// </summary>
        private static void OnHasSelectedChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                JwComboFakeTree control = c as JwComboFakeTree;
                if (control is null)
                {
                    return;
                }
                control.DynamicSet_JwComboFakeTree_HasSelected((bool)e.NewValue);
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger("");
                log.Error("当前选择-设置内部的HasSelected属性出错", ex);
            }
        }
        private bool hasSelected;

        internal bool DynamicGet_JwComboFakeTree_HasSelected()
        {
            return hasSelected;
        }
        internal void DynamicSet_JwComboFakeTree_HasSelected(bool value)
        {
            this.hasSelected = value;
        }
        /// <summary>
        /// 当前选择了某一级的子项，-1：不知道
        /// </summary>
        protected int selectedLevel;
        /// <summary>
        /// 当前选择了某一级的子项，-1：不知道
        /// </summary>
        public int SelectedLevel
        {
            get
            {
                return this.selectedLevel;
            }
            set
            {
                this.selectedLevel = value;
                SetTextByLevel();
            }
        }
        private bool _MouseWheelParentHandled;
        public bool MouseWheelParentHandled { get => _MouseWheelParentHandled; set => _MouseWheelParentHandled = value; }
        private List<JwScrollViewer> _ParentsScrollViewer;
        public List<JwScrollViewer> ParentsScrollViewer { get => _ParentsScrollViewer; set => _ParentsScrollViewer = value; }
        /// <summary>
        /// Runs for every wheel event, including handled ones. If a parent has already handled the
        /// wheel and the flag is set, the flag is reset and the event is marked unhandled again so
        /// later handlers still scroll. Otherwise the event is marked handled while the control has
        /// keyboard focus or its drop-down is open, which stops the wheel from reaching outer
        /// scroll containers.
        /// </summary>
        private static void OnMouseWheel(object c, MouseWheelEventArgs e)
        {
            JwComboFakeTree control = c as JwComboFakeTree;
            if (control != null)
            {
                if (control.MouseWheelParentHandled && e.Handled)//如果父控件处理过滚轮，子控件有过滚动条也要处理滚动条的滚动
                {
                    control.MouseWheelParentHandled = false;
                    e.Handled = false;
                    return;
                }
                if (control.IsKeyboardFocusWithin)//如果当前没有鼠标处理滚轮请求，而当前控件获得了焦点
                {
                    e.Handled = true;
                    return;
                }

                if (control.IsDropDownOpen)//如果当前鼠标没有请求滚轮，而当前控件是弹出着的，那么响应滚轮消息
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Clear-button handler: clears the tree's selection with the refresh argument false,
        /// rebuilds the text and tags from the now-empty selection, and then raises ClearSelected.
        /// </summary>
        private void Button_Click(object c, RoutedEventArgs e)
        {
            this.ReturnFakeTree().SetSelectedNone(false);
            SetTextByLevel();
            ClearSelected?.Invoke();
        }

        public event Action ClearSelected;
        private FakeTree fakeTree;
        private JwPopup PartPopup { get; set; }
        private JwButtonImage ButtonClear { get; set; }
        private ContentControl PartContent { get; set; }

        /// <summary>
        /// Reading returns the tree's GetAllDataSource(true). Writing goes through the same
        /// SetDataSource(value, false, true) call as the IEnumerable overload of SetDataSource.
        /// </summary>
        public IEnumerable<JwTreeViewItemV2> ItemsSource
        {
            get
            {
                return this.ReturnFakeTree().GetAllDataSource(true);
            }
            set
            {
                this.ReturnFakeTree().SetDataSource(value, false, true);
            }
        }
        public Func<KeyValueUnionItem, bool> Deleting
        {
            get
            {
                return this.ReturnFakeTree().Deleting;
            }

            set
            {
                this.ReturnFakeTree().Deleting = value;
            }
        }
        /// <summary>
        /// The add and remove accessors forward to the hosted FakeTree, so handlers are stored on
        /// the tree and not on this control. The same holds for TotalCountChanged and
        /// ViewCountChanged.
        /// </summary>
        public event Action<KeyValueUnionItem> Deleted
        {
            add
            {
                this.ReturnFakeTree().Deleted += value;
            }

            remove
            {
                this.ReturnFakeTree().Deleted -= value;
            }
        }
        public event Action<int> TotalCountChanged
        {
            add
            {
                this.ReturnFakeTree().TotalCountChanged += value;
            }

            remove
            {
                this.ReturnFakeTree().TotalCountChanged -= value;
            }
        }
        public event Action<int> ViewCountChanged
        {
            add
            {
                this.ReturnFakeTree().ViewCountChanged += value;
            }

            remove
            {
                this.ReturnFakeTree().ViewCountChanged -= value;
            }
        }

        /// <summary>
        /// 自定义排序，不设置为NULL；
        /// 不需要Parent和Child排序，因为它们的排序是固的。
        /// </summary>
        public Func<List<JwTreeViewItemV2>, List<JwTreeViewItemV2>> SortCustom
        {
            get
            {
                return this.ReturnFakeTree().SortCustom;
            }

            set
            {
                this.ReturnFakeTree().SortCustom = value;
            }
        }

        /// <summary>
        /// Custom text-search predicate stored on the tree. The wrapper keeps no copy of its own,
        /// so reading it returns whatever the tree currently holds.
        /// </summary>
        public Func<string, JwTreeViewItemV2, bool> TextSearchCustom
        {
            get
            {
                return this.ReturnFakeTree().TextSearchCustom;
            }

            set
            {
                this.ReturnFakeTree().TextSearchCustom = value;
            }
        }

        public Func<string, JwTreeViewSortType, List<JwTreeViewItemV2>> DataRefreshCustom
        {
            get
            {
                return this.ReturnFakeTree().DataRefreshCustom;
            }

            set
            {
                this.ReturnFakeTree().DataRefreshCustom = value;
            }
        }

        #region 树方法
        public void AddDataHead(List<KeyValueUnionItem> aKvList, bool aRefresh = true)
        {
            this.ReturnFakeTree().AddDataHead(aKvList, aRefresh);
        }
        public void AddDataHead(List<JwTreeViewItemV2> aDataList, bool aRefresh = true)
        {
            this.ReturnFakeTree().AddDataHead(aDataList, aRefresh);
        }
        public void AddDataLast(List<JwTreeViewItemV2> aDataList, bool aRefresh = true)
        {
            this.ReturnFakeTree().AddDataLast(aDataList, aRefresh);
        }
        public void AddDataLast(List<KeyValueUnionItem> aKvList, bool aRefresh = true)
        {
            this.ReturnFakeTree().AddDataLast(aKvList, aRefresh);
        }
        public void ClearDataSource()
        {
            this.ReturnFakeTree().ClearDataSource();
        }

        public void DeleteData(List<string> aKeyList, bool aRefresh = true)
        {
            this.ReturnFakeTree().DeleteData(aKeyList, aRefresh);
        }
        public void DeleteChild(params string[] aParnetKeyList)
        {
            this.ReturnFakeTree().DeleteChild(aParnetKeyList);
        }

        public void DeleteChild(List<string> aParnetKeyList, bool aRefresh = true)
        {
            this.ReturnFakeTree().DeleteChild(aParnetKeyList, aRefresh);
        }

        public void ReplaceData(string aParentKey, List<JwTreeViewItemV2> aDataList, bool aRefresh = true)
        {
            this.ReturnFakeTree().ReplaceData(aParentKey, aDataList, aRefresh);
        }
        public void ReplaceData(string aParentKey, List<KeyValueUnionItem> aKvList, bool aRefresh = true)
        {
            this.ReturnFakeTree().ReplaceData(aParentKey, aKvList, aRefresh);
        }
        public void SetDataSearchText(string aSearchText)
        {
            this.ReturnFakeTree().SetDataSearchText(aSearchText);
        }
        public void SetDataSort(JwTreeViewSortType aSort)
        {
            this.ReturnFakeTree().SetDataSort(aSort);
        }
        public void SetDataSource(IEnumerable<JwTreeViewItemV2> aDataSource)
        {
            this.ReturnFakeTree().SetDataSource(aDataSource, false, true);
        }
        public void SetDataSource(List<KeyValueUnionItem> aKvList)
        {
            this.ReturnFakeTree().SetDataSource(aKvList);
        }

        /// <summary>
        /// Central refresh step. It fetches the selected items at SelectedLevel (-1 meaning all
        /// levels), sets HasSelected through InvokeHelper.InvokeOnCheck, and then rebuilds the tag
        /// list and Text from that same list. The clear button, tag closing, SelectedLevel changes
        /// and the tree's SelectedChanged all end here.
        /// </summary>
        private void SetTextByLevel()
        {
            var _SelectedList = this.ReturnFakeTree().GetSelectedDatas(this.SelectedLevel);
            InvokeHelper.InvokeOnCheck(this, () =>
            {
                if (_SelectedList != null && _SelectedList.Count > 0)
                {
                    this.HasSelected = true;
                }
                else
                {
                    this.HasSelected = false;
                }
            });
            this.SetSelectedTagListByData(_SelectedList);
            this.SetTextBySelected(_SelectedList);
        }

        /// <summary>
        /// Rebuilds SelectedTagList from scratch, creating the collection on first use. Each item
        /// gets a tag whose text comes from TagFormatter, or from Value when there is no formatter
        /// or it returns null, and whose Tag holds the item key that Control_Close uses. For
        /// example, with 5 items selected and MaxSelectedTagCount 3, three item tags are added and
        /// omore reaches 2, so a final uncloseable tag reading "...实际多选了2" is appended.
        /// </summary>
        private void SetSelectedTagListByData(List<JwTreeViewItemV2> selectedList)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    if (this.SelectedTagList == null)
                    {
                        this.SelectedTagList = new ObservableCollection<JwTag>();
                    }
                    this.SelectedTagList.Clear();
                    // This overflow tag is prepared on every call but only added when at least one
                    // item did not fit. CanClose is false, so the user cannot close it and it
                    // never reaches Control_Close.
                    JwTag oTag = new JwTag();
                    oTag.CanClose = false;
                    oTag.Margin = new Thickness(2);
                    int omore = 0;
                    if (selectedList != null && selectedList.Count > 0)
                    {
                        foreach (JwTreeViewItemV2 item in selectedList)
                        {
                            var control = new JwTag();
                            control.CanSelect = false;
                            control.Close += Control_Close;
                            string showtext = this.TagFormatter?.Invoke(item.KeyValueItem) ?? item.Value;
                            control.Text = showtext;
                            control.Tag = item.Key;
                            control.ToolTip = showtext;
                            control.Margin = new Thickness(2);
                            if (this.TagWidth != -1)
                            {
                                control.Width = this.TagWidth;
                            }
                            if (this.TagMaxWidth != -1)
                            {
                                control.MaxWidth = this.TagMaxWidth;
                            }
                            if (this.MaxSelectedTagCount < 0)
                            {
                                this.SelectedTagList.Add(control);
                            }
                            else
                            {
                                // The count is taken from the collection as it grows, so with
                                // MaxSelectedTagCount 0 every item counts as overflow and only the
                                // summary tag appears.
                                if (this.SelectedTagList.Count < this.MaxSelectedTagCount)
                                {
                                    this.SelectedTagList.Add(control);
                                }
                                else
                                {
                                    omore++;
                                }
                            }
                        }
                    }
                    if (omore > 0)
                    {
                        oTag.Text = "...实际多选了" + omore;
                        this.SelectedTagList.Add(oTag);
                    }
                });
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger("");
                log.Error("转换成多选标签列表时出错", ex);
            }
        }


        /// <summary>
        /// Tag close handler. It uses the tag's stored key to remove that key from the tree's
        /// selection and removes the chip. The final SetTextByLevel then rebuilds the whole tag
        /// list and Text from the tree's updated selection.
        /// </summary>
        private void Control_Close(object arg1, RoutedEventArgs arg2)
        {
            if (arg1 is JwTag jw)
            {
                if (jw.Tag != null)
                {
                    var key = jw.Tag.ToString();
                    this.ReturnFakeTree().RemoveSelectedKeys(key);
                    this.SelectedTagList.Remove(jw);
                }
            }

            this.SetTextByLevel();
        }

        /// <summary>
        /// Builds the summary text. With one item it uses the formatter result, falls back to Value
        /// when that is null or empty, and shows "[未命名]" when both are empty. Three items give
        /// "[3项]", and no items give an empty string.
        /// </summary>
        private void SetTextBySelected(List<JwTreeViewItemV2> selectedList)
        {
            string text = string.Empty;
            if (selectedList != null && selectedList.Count > 0)
            {
                if (selectedList.Count == 1)
                {
                    text = this.TagFormatter?.Invoke(selectedList[0].KeyValueItem) ?? selectedList[0].Value;
                    if (string.IsNullOrEmpty(text))
                    {
                        text = selectedList[0].Value;
                    }
                    if (string.IsNullOrEmpty(text))
                    {
                        text = "[未命名]";
                    }
                }
                else
                {
                    text = string.Format("[{0}项]", selectedList.Count);
                }
            }

            InvokeHelper.InvokeOnCheck(this, () =>
            {
                this.Text = text;
            });

        }

        /// <summary>
        /// 获取已选择的子项的Key的集合
        /// </summary>
        /// <param name="aLevel">在第几层查询，-1：不指定层次，查询所有被选择的节点</param>
        /// <returns></returns>
        public List<string> GetSelectedKeys(int aLevel = -1)
        {
            return this.ReturnFakeTree().GetSelectedKeys(aLevel);
        }

        public void Refresh()
        {
            this.ReturnFakeTree().Refresh();
        }

        public List<JwTreeViewItemV2> GetSelectedDatas(int aLevel = -1)
        {
            return this.ReturnFakeTree().GetSelectedDatas(aLevel);
        }

        /// <summary>
        /// 获取所有的数据构成的列表
        /// </summary>
        /// <returns></returns>
        public List<JwTreeViewItemV2> GetAllDataSource()
        {
            return this.ReturnFakeTree().GetAllDataSource(true);
        }

        public void SetDataItem(string aKey, JwTreeViewItemV2 jwTreeViewItemV2)
        {
            this.ReturnFakeTree().SetDataItem(aKey, jwTreeViewItemV2);
        }

        public void SetValue(string aKey, JwTreeViewItemV2 jwTreeViewItemV2)
        {
            this.ReturnFakeTree().SetValue(aKey, jwTreeViewItemV2);
        }

        public void SetCollapsed(params string[] aKeyList)
        {
            this.ReturnFakeTree().SetCollapsed(aKeyList);
        }

        public void SetCollapsedAll()
        {
            this.ReturnFakeTree().SetCollapsedAll();
        }
        public void SetExpand(params string[] aKeyList)
        {
            this.ReturnFakeTree().SetExpand(aKeyList);
        }

        public void SetExpandAll()
        {
            this.ReturnFakeTree().SetExpandAll();
        }
        /// <summary>
        /// Forwards SetSelectedNone(true), the same tree call the clear button makes with false.
        /// Unlike the clear button, this does not rebuild Text or raise ClearSelected itself.
        /// </summary>
        public void SetCurrentSelectedAll()
        {
            this.ReturnFakeTree().SetSelectedNone(true);
        }
        public void SetScrollIntoView(string aKey)
        {
            this.ReturnFakeTree().SetScrollIntoView(aKey);
        }

        public void SetSelectedNone(bool aRefresh = true)
        {
            this.ReturnFakeTree().SetSelectedNone(aRefresh);
        }
        public bool IsExists(string aKey)
        {
            return this.ReturnFakeTree().IsExists(aKey);
        }
        #endregion

        /// <summary>
        /// Single access point for the tree created in the constructor. The field is never
        /// reassigned in this class, so every forwarding member works on the same instance.
        /// </summary>
        private FakeTree ReturnFakeTree()
        {
            return fakeTree;
        }

        /// <summary>
        /// Optional formatter used for both tag captions and the single-item summary text. When it
        /// is null, or returns null, the item's Value is used instead.
        /// </summary>
        public Func<Prilarix.Common.KeyValueItem, string> TagFormatter { get; set; }


        /// <summary>
        /// The old clear button's Click handler is removed first, because the template can be
        /// applied again and the button replaced. The parts are then fetched and the ancestor
        /// scroll viewers cached for the drop-down and wheel logic. HeadControl, ShowSearch,
        /// SearchUnique, SearchWatermark, SearchRecord and SubHeadControl are copied here, which
        /// covers values, including defaults, that never fired a change callback.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (this.ButtonClear != null)
            {
                this.ButtonClear.Click -= Button_Click;
                this.ButtonClear = null;
            }
            this.PartContent = this.GetTemplateChild("PartContent") as ContentControl;
            this.PartPopup = this.GetTemplateChild("PartPopup") as JwPopup;
            this.ButtonClear = this.GetTemplateChild("ButtonClear") as JwButtonImage;
            ParentsScrollViewer = VisualHelper.GetParentsSkipTemplate<JwScrollViewer>(this);
            this.ReturnFakeTree().HeadControl = this.HeadControl;
            this.ReturnFakeTree().ShowSearch = this.ShowSearch;
            this.ReturnFakeTree().SearchUnique = this.SearchUnique;
            this.ReturnFakeTree().SearchWatermark = this.SearchWatermark;
            this.ReturnFakeTree().SearchRecord = this.SearchRecord;

            this.ReturnFakeTree().SubHeadControl = this.SubHeadControl;

            if (this.PartContent != null)
            {
                // The tree is only put into the visual tree when the template provides a
                // ContentControl named PartContent. Otherwise it stays off screen, but the
                // forwarding members still work on it.
                PartContent.Content = this.ReturnFakeTree();
            }
            if (this.ButtonClear != null)
            {
                this.ButtonClear.Click += Button_Click;
            }

            // This subscription connects tree selection changes to SetTextByLevel and to this
            // control's own SelectedChanged event.
            this.ReturnFakeTree().SelectedChanged += FakeTree_SelectedChanged;

            // Window.GetWindow returns null while the control is not yet part of a window. In that
            // case no close cleanup is registered in this pass.
            var win = Window.GetWindow(this);
            if (win != null)
            {
                win.Closed += Win_Closed;
            }
        }

        /// <summary>
        /// Rebuilds Text, the tags and HasSelected before raising SelectedChanged, so subscribers
        /// already see the updated values.
        /// </summary>
        private void FakeTree_SelectedChanged()
        {
            SetTextByLevel();
            SelectedChanged?.Invoke();
        }

        /// <summary>
        /// Unsubscribes from the window so the handler runs once, then schedules the cleanup.
        /// </summary>
        private void Win_Closed(object sender, EventArgs e)
        {
            var win = Window.GetWindow(this);
            if (win != null)
            {
                win.Closed -= Win_Closed;
            }
            UnloadWorker();
        }
        bool isClosing = false;
        bool IsClosing { get => isClosing; set => isClosing = value; }

        /// <summary>
        /// Marks the control as closing and schedules the cleanup at ApplicationIdle priority, so
        /// it runs after pending dispatcher work. The cleanup removes the tree from PartContent and
        /// clears its data. Any exception during this cleanup is logged and not rethrown.
        /// </summary>
        void UnloadWorker()
        {
            IsClosing = true;
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                try
                {
                    this.PartContent.Content = null;
                    this.ReturnFakeTree().ClearDataSource();
                }
                catch (Exception ex)
                {
                    log4net.ILog log = log4net.LogManager.GetLogger("");
                    log.Error("释放树数据时出错", ex);
                }
            }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
        }

        /// <summary>
        /// 当前选择改变时的事件
        /// </summary>
        public event Action SelectedChanged;
    }
}
