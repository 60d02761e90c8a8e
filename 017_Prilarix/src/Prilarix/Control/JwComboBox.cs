/*
 * Extends ListBox into a drop-down selector whose items all live in one internal collection,
 * itemCollection, which is bound once as the base ItemsSource. Items can come from ItemsText, from
 * items placed directly in Items, or from SetDataSource, and each path goes through SetDataSource,
 * which ends by calling InitStyle. InitStyle derives the display state from the items' IsSelected
 * flags: HasSelected, the JwTag chips for multiple selection, and the Text and TailText summary.
 * Mouse presses on the open list change IsSelected through the preview handlers, and
 * OnSelectionChanged lets a Selecting handler veto a change before Selected and Unselected fire.
 * The isItemsChange and isSelectionChange flags are raised around internal rebuilds, so the
 * override handlers ignore the notifications those rebuilds cause.
 */
using Prilarix.Common;
using Logging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Prilarix.Control {
    /// <summary>
    /// 一个经过美化的ListBox控件
    /// </summary>
    public partial class JwComboBox : ListBox, IFollowScrollPopup {
        #region 属性等定义

        #region IsDropDownOpen,是否下拉，依赖属性
        /// <summary>
        /// 是否下拉，依赖属性
        /// </summary>
        public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register(Strings.StringTable.GetText(11344), typeof(bool), typeof(JwComboBox), new PropertyMetadata(ValueBoxes.False, IsDropDownOpenPropertyChanged));

        /// <summary>
        /// 是否下拉，属性
        /// </summary>
        public bool IsDropDownOpen {
            get { return (bool)GetValue(IsDropDownOpenProperty); }
            set { SetValue(IsDropDownOpenProperty, value); }
        }

        /// <summary>
        /// IsDropDownOpen,属性变更
        /// </summary>
        /// <param name="d">对象</param>
        /// <param name="e">属性变更改参数</param>
        private static void IsDropDownOpenPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            // Runs for every change of IsDropDownOpen, including one made by Close or by a
            // binding, and mirrors the new state into each ancestor scroll viewer held in
            // ParentsScrollViewer.
            var jwComboBox = d as JwComboBox;
            if (jwComboBox is null) {
                return;
            }
            // ParentsScrollViewer is filled in OnApplyTemplate, so before the template is applied
            // the list is empty and no viewer is told. Adding on open and removing on close keeps
            // each viewer's IsDropDownOpenChildren holding only boxes that are open now.
            foreach (var scrollViewer in jwComboBox.ParentsScrollViewer) {
                if (jwComboBox.IsDropDownOpen) {
                    scrollViewer.IsDropDownOpenChildren.Add(jwComboBox);
                }
                else {
                    scrollViewer.IsDropDownOpenChildren.Remove(jwComboBox);
                }
            }

        }
        #endregion

        #region MaxDropDownHeight,下拉框最大高度，依赖属性
        /// <summary>
        /// 下拉框最大高度，依赖属性
        /// </summary>
        public static readonly DependencyProperty MaxDropDownHeightProperty = DependencyProperty.Register(Strings.StringTable.GetText(11376), typeof(double), typeof(JwComboBox), new PropertyMetadata(SystemParameters.PrimaryScreenHeight / 3));

        /// <summary>
        /// 下拉框最大高度，属性
        /// </summary>
        public double MaxDropDownHeight {
            // Defaults to a third of the primary screen height, read once when the property is
            // registered; on a screen 1080 units high that is 360.
            get { return (double)GetValue(MaxDropDownHeightProperty); }
            set { SetValue(MaxDropDownHeightProperty, value); }
        }
        #endregion

        #region BdVerticaAlignment,边框的垂直对齐，依赖属性
        /// <summary>
        /// 边框的垂直对齐 (the date filter sets it in its XAML), 依赖属性
        /// </summary>
        public static readonly DependencyProperty BdVerticaAlignmentProperty = DependencyProperty.Register(nameof(BdVerticaAlignment), typeof(VerticalAlignment), typeof(JwComboBox), new FrameworkPropertyMetadata(VerticalAlignment.Stretch, FrameworkPropertyMetadataOptions.AffectsArrange));

        public VerticalAlignment BdVerticaAlignment {
            get { return (VerticalAlignment)GetValue(BdVerticaAlignmentProperty); }
            set { SetValue(BdVerticaAlignmentProperty, value); }
        }
        #endregion

        #region SetStyle,设置style，依赖属性
        /// <summary>
        /// 设置Syle，依赖属性
        /// </summary>
        public static readonly DependencyProperty SetStyleProperty = DependencyProperty.Register(Strings.StringTable.GetText(11414), typeof(JwComboBoxStyleTag), typeof(JwComboBox), new FrameworkPropertyMetadata(JwComboBoxStyleTag.Text, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange, SetStylePropertyChanged));

        /// <summary>
        /// 设置Syle，属性
        /// </summary>
        public JwComboBoxStyleTag SetStyle {
            get { return (JwComboBoxStyleTag)GetValue(SetStyleProperty); }
            set { SetValue(SetStyleProperty, value); }
        }

        /// <summary>
        /// 设置Style
        /// </summary>
        /// <param name="d">对象</param>
        /// <param name="e">依赖属性属性，新值</param>
        private static void SetStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            // Picks the item container style for the new tag through ResourceHelper. WPF does not
            // call this callback for the default value, so a box left at Text keeps whatever
            // ItemContainerStyle its own style sets until the property actually changes. A value
            // outside the four cases leaves both styles as they are.
            var org = d as JwComboBox;
            switch (e.NewValue) {
                case JwComboBoxStyleTag.Text:
                    org.ItemContainerStyle = ResourceHelper.GetStyle(Strings.StringTable.GetText(16058));
                    break;
                case JwComboBoxStyleTag.CheckBox:
                    org.ItemContainerStyle = ResourceHelper.GetStyle(Strings.StringTable.GetText(16112));
                    break;
                case JwComboBoxStyleTag.RadioButton:
                    org.ItemContainerStyle = ResourceHelper.GetStyle(Strings.StringTable.GetText(16174));
                    break;
                case JwComboBoxStyleTag.TextTwoContent:
                    // TextTwoContent is the only case that also replaces the control's own Style,
                    // so switching from it to another tag changes only the container style and
                    // leaves that Style in place.
                    org.Style = ResourceHelper.GetStyle(Strings.StringTable.GetText(16242));
                    org.ItemContainerStyle = ResourceHelper.GetStyle(Strings.StringTable.GetText(16300));
                    break;
            }

        }
        #endregion

        #region 图标

        #region Image,图标 名称，依赖属性
        /// <summary>
        /// 图标 名称，依赖属性
        /// </summary>
        public static readonly DependencyProperty ImageProperty = DependencyProperty.Register(Strings.StringTable.GetText(11434), typeof(BitmapImage), typeof(JwComboBox), new PropertyMetadata(null, ImagePropertyChanged));

        /// <summary>
        /// 图标 名称，属性
        /// </summary>
        public BitmapImage Image {
            get { return (BitmapImage)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        /// <summary>
        /// Image,属性变化
        /// </summary>
        /// <param name="d">对象</param>
        /// <param name="e">属性变更改参数</param>
        private static void ImagePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var jiw = d as JwComboBox;
            if (jiw is null) {
                return;
            }
            // With no image, ImagePanelWidth falls to 0.
            if (jiw.Image is null) {
                jiw.ImagePanelWidth = 0;
                return;
            }
            // BitmapImage.Width is in device-independent units, so a 24-pixel icon at 96 dpi gives
            // 24.
            jiw.ImagePanelWidth = jiw.Image.Width;
        }


        #endregion

        #region ImageHover,鼠标指在之上时 图标 名称，依赖属性
        /// <summary>
        /// 鼠标指在之上时 图标 名称，依赖属性
        /// </summary>
        public static readonly DependencyProperty ImageHoverProperty = DependencyProperty.Register(Strings.StringTable.GetText(11448), typeof(BitmapImage), typeof(JwComboBox), new PropertyMetadata(null));

        /// <summary>
        /// 鼠标指在之上时 图标 名称，属性
        /// </summary>
        public BitmapImage ImageHover {
            get { return (BitmapImage)GetValue(ImageHoverProperty); }
            set { SetValue(ImageHoverProperty, value); }
        }

        #endregion

        #region ImageStretch,图标样式，依赖属性
        /// <summary>
        /// 图标样式，依赖属性
        /// </summary>
        public static readonly DependencyProperty ImageStretchProperty = DependencyProperty.Register(Strings.StringTable.GetText(11472), typeof(Stretch), typeof(JwComboBox), new PropertyMetadata(Stretch.None));

        /// <summary>
        /// 图标样式，属性
        /// </summary>
        public Stretch ImageStretch {
            get { return (Stretch)GetValue(ImageStretchProperty); }
            set { SetValue(ImageStretchProperty, value); }
        }

        #endregion

        #region ImageHeight,图标高，依赖属性
        /// <summary>
        /// 图标高，依赖属性
        /// </summary>
        public static readonly DependencyProperty ImageHeightProperty = DependencyProperty.Register(Strings.StringTable.GetText(11500), typeof(double), typeof(JwComboBox), new PropertyMetadata(-1d));

        /// <summary>
        /// 图标高，属性
        /// </summary>
        public double ImageHeight {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }
        #endregion

        #region ImageWidth,图标宽，依赖属性
        /// <summary>
        /// 图标宽，依赖属性
        /// </summary>
        public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register(Strings.StringTable.GetText(11526), typeof(double), typeof(JwComboBox), new PropertyMetadata(-1d));

        /// <summary>
        /// 图标宽，属性
        /// </summary>
        public double ImageWidth {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }
        #endregion

        #endregion

        #region Text,文本，依赖属性
        /// <summary>
        /// 文本，依赖属性
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(Strings.StringTable.GetText(11550), typeof(string), typeof(JwComboBox), new PropertyMetadata(string.Empty));

        /// <summary>
        /// 文本，属性
        /// </summary>
        public string Text {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
        #endregion

        #region TailText,控件尾部的文字，依赖属性
        /// <summary>
        /// 控件尾部的文字，依赖属性
        /// </summary>
        public static readonly DependencyProperty TailTextProperty = DependencyProperty.Register(Strings.StringTable.GetText(16376), typeof(string), typeof(JwComboBox), new PropertyMetadata(string.Empty));

        /// <summary>
        /// 控件尾部的文字，属性
        /// </summary>
        public string TailText {
            get { return (string)GetValue(TailTextProperty); }
            set { SetValue(TailTextProperty, value); }
        }
        #endregion

        #region Watermark,水印，依赖属性
        /// <summary>
        /// 水印，依赖属性
        /// </summary>
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register(Strings.StringTable.GetText(15336), typeof(string), typeof(JwComboBox), new PropertyMetadata(string.Empty));

        /// <summary>
        /// 水印，属性
        /// </summary>
        public string Watermark {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }
        #endregion

        #region HasError,是否出错，依赖属性
        /// <summary>
        /// 是否出错，依赖属性
        /// </summary>
        public static readonly DependencyProperty HasErrorProperty = DependencyProperty.Register(Strings.StringTable.GetText(15358), typeof(bool), typeof(JwComboBox), new PropertyMetadata(ValueBoxes.False));

        /// <summary>
        /// 是否出错，属性
        /// </summary>
        public bool HasError {
            get { return (bool)GetValue(HasErrorProperty); }
            set { SetValue(HasErrorProperty, value); }
        }
        #endregion

        #region Error,错误提示，依赖属性
        /// <summary>
        /// 错误提示，依赖属性
        /// </summary>
        public static readonly DependencyProperty ErrorProperty = DependencyProperty.Register(Strings.StringTable.GetText(15378), typeof(string), typeof(JwComboBox), new PropertyMetadata(string.Empty));

        /// <summary>
        /// 错误提示，属性
        /// </summary>
        public string Error {
            get { return (string)GetValue(ErrorProperty); }
            set { SetValue(ErrorProperty, value); }
        }
        #endregion

        #region SearchWatermark,搜索框中的灰色提示，依赖属性
        /// <summary>
        /// 搜索框中的灰色提示，依赖属性
        /// </summary>
        public static readonly DependencyProperty SearchWatermarkProperty = DependencyProperty.Register(Strings.StringTable.GetText(15738), typeof(string), typeof(JwComboBox), new PropertyMetadata(Strings.StringTable.GetText(16396)));

        /// <summary>
        /// 搜索框中的灰色提示，属性
        /// </summary>
        public string SearchWatermark {
            get { return (string)GetValue(SearchWatermarkProperty); }
            set { SetValue(SearchWatermarkProperty, value); }
        }
        #endregion

        #region ShowSearchLogo,显示搜索框前面的放大镜图标，依赖属性
        /// <summary>
        /// 显示搜索框前面的放大镜图标，依赖属性
        /// </summary>
        public static readonly DependencyProperty ShowSearchLogoProperty = DependencyProperty.Register(Strings.StringTable.GetText(16410), typeof(bool), typeof(JwComboBox), new PropertyMetadata(ValueBoxes.True));

        /// <summary>
        /// 显示搜索框前面的放大镜图标，属性
        /// </summary>
        public bool ShowSearchLogo {
            get { return (bool)GetValue(ShowSearchLogoProperty); }
            set { SetValue(ShowSearchLogoProperty, value); }
        }
        #endregion

        #region ShowSearch,显示搜索框，依赖属性
        /// <summary>
        /// 显示搜索框，依赖属性
        /// </summary>
        public static readonly DependencyProperty ShowSearchProperty = DependencyProperty.Register(Strings.StringTable.GetText(11584), typeof(bool), typeof(JwComboBox), new PropertyMetadata(ValueBoxes.False));

        /// <summary>
        /// 显示搜索框，属性
        /// </summary>
        public bool ShowSearch {
            get { return (bool)GetValue(ShowSearchProperty); }
            set { SetValue(ShowSearchProperty, value); }
        }
        #endregion

        #region ShowClear,显示清除按钮，依赖属性
        /// <summary>
        /// 显示清除按钮，依赖属性
        /// </summary>
        public static readonly DependencyProperty ShowClearProperty = DependencyProperty.Register(Strings.StringTable.GetText(15392), typeof(bool), typeof(JwComboBox), new PropertyMetadata(ValueBoxes.False));

        /// <summary>
        /// 显示清除按钮，属性
        /// </summary>
        public bool ShowClear {
            get { return (bool)GetValue(ShowClearProperty); }
            set { SetValue(ShowClearProperty, value); }
        }
        #endregion

        #region ItemsText,项目文本，依赖属性
        /// <summary>
        /// 项目文本，依赖属性
        /// </summary>
        public static readonly DependencyProperty ItemsTextProperty = DependencyProperty.Register(Strings.StringTable.GetText(11562), typeof(string), typeof(JwComboBox), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange, ItemsTextPropertyChanged));

        /// <summary>
        /// 项目文本，属性
        /// </summary>
        public string ItemsText {
            get { return (string)GetValue(ItemsTextProperty); }
            set { SetValue(ItemsTextProperty, value); }
        }

        /// <summary>
        /// 项目文本属性，改变
        /// </summary>
        /// <param name="d">对象</param>
        /// <param name="e">属性变更改参数</param>
        private static void ItemsTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var jiw = d as JwComboBox;
            if (jiw is null) {
                return;
            }
            jiw.InitTexstItems();

        }
        #endregion

        #region SelectedTagList,当多选时，所有已选中的项，依赖属性
        /// <summary>
        /// 当多选时，所有已选中的项，依赖属性
        /// </summary>
        public static readonly DependencyProperty SelectedTagListProperty = DependencyProperty.Register(Strings.StringTable.GetText(15414), typeof(ObservableCollection<JwTag>), typeof(JwComboBox), new PropertyMetadata(null));

        /// <summary>
        /// 当多选时，所有已选中的项，属性
        /// </summary>
        public ObservableCollection<JwTag> SelectedTagList {
            get { return (ObservableCollection<JwTag>)GetValue(SelectedTagListProperty); }
            set { SetValue(SelectedTagListProperty, value); }
        }
        #endregion

        #region MaxSelectedTagCount,属性描述：多选时，最大选中个数
        /// <summary>
        /// 多选时，最大选中个数，依赖属性
        /// </summary>
        public static readonly DependencyProperty MaxSelectedTagCountProperty = DependencyProperty.Register(Strings.StringTable.GetText(15448), typeof(int), typeof(JwComboBox), new PropertyMetadata(-1));

        /// <summary>
        /// 多选时，最大选中个数，属性
        /// </summary>
        public int MaxSelectedTagCount {
            get { return (int)GetValue(MaxSelectedTagCountProperty); }
            set { SetValue(MaxSelectedTagCountProperty, value); }
        }
        #endregion

        #region TagWidth 多选，Tag宽度，依赖属性
        /// <summary>
        /// 多选，Tag宽度，依赖属性
        /// </summary>
        public static readonly DependencyProperty TagWidthProperty = DependencyProperty.Register(Strings.StringTable.GetText(15490), typeof(double), typeof(JwComboBox), new PropertyMetadata(-1d));

        /// <summary>
        /// 多选，Tag宽度，属性
        /// </summary>
        public double TagWidth {
            get { return (double)GetValue(TagWidthProperty); }
            set { SetValue(TagWidthProperty, value); }
        }
        #endregion

        #region TagMaxWidth 多选，Tag最大宽度，依赖属性
        /// <summary>
        /// 多选，Tag最大宽度，依赖属性
        /// </summary>
        public static readonly DependencyProperty TagMaxWidthProperty = DependencyProperty.Register(Strings.StringTable.GetText(15510), typeof(double), typeof(JwComboBox), new PropertyMetadata(-1d));

        /// <summary>
        /// 多选，Tag最大宽度，属性
        /// </summary>
        public double TagMaxWidth {
            get { return (double)GetValue(TagMaxWidthProperty); }
            set { SetValue(TagMaxWidthProperty, value); }
        }
        #endregion

        #region PopupTopControl 依赖属性
        /// <summary>
        /// 依赖属性
        /// </summary>
        public static readonly DependencyProperty PopupTopControlProperty = DependencyProperty.Register(Strings.StringTable.GetText(15536), typeof(FrameworkElement), typeof(JwComboBox), new PropertyMetadata(null));

        /// <summary>
        /// 属性
        /// </summary>
        public FrameworkElement PopupTopControl {
            get { return (FrameworkElement)GetValue(PopupTopControlProperty); }
            set { SetValue(PopupTopControlProperty, value); }
        }
        #endregion

        #region ImagePanelWidth 图标颜色占用宽度，依赖属性
        /// <summary>
        /// 图标颜色占用宽度，依赖属性
        /// </summary>
        internal static readonly DependencyProperty ImagePanelWidthProperty = DependencyProperty.Register(Strings.StringTable.GetText(15826), typeof(double), typeof(JwComboBox), new PropertyMetadata(default(double), ImagePanelWidthPropertyChanged));

        /// <summary>
        /// 图标颜色占用宽度的缓存值
        /// </summary>
        private double imagePanelWidthValue;

        /// <summary>
        /// 图标颜色占用宽度，属性
        /// </summary>
        internal double ImagePanelWidth {
            get { return (double)GetValue(ImagePanelWidthProperty); }
            set {
                // The cache field is written before SetValue, so it already holds the new value
                // when ImagePanelWidthPropertyChanged runs. The callback writes it again, which
                // also covers values from styles, bindings or a direct SetValue, since those
                // bypass this setter.
                SetImagePanelWidthValue(value);
                SetValue(ImagePanelWidthProperty, value);
            }
        }

        /// <summary>
        /// 获取图标颜色占用宽度的缓存值
        /// </summary>
        internal double GetImagePanelWidthValue() {
            // A plain field read, so callers get the last value without calling GetValue, which
            // needs access from the thread that owns the control.
            return imagePanelWidthValue;
        }

        /// <summary>
        /// 设置图标颜色占用宽度的缓存值
        /// </summary>
        internal void SetImagePanelWidthValue(double value) {
            imagePanelWidthValue = value;
        }

        /// <summary>
        /// ImagePanelWidth,属性变更
        /// </summary>
        /// <param name="d">对象</param>
        /// <param name="e">依赖属性的新旧值</param>
        private static void ImagePanelWidthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            // A failure in the cast or in unboxing e.NewValue is logged instead of being thrown
            // back into the property system.
            try {
                var jcb = d as JwComboBox;
                if (jcb is null) {
                    return;
                }
                jcb.SetImagePanelWidthValue((double)e.NewValue);
            }
            catch (Exception ex) {
                LogRegistry.Control.Error(Strings.StringTable.GetText(15244), ex);
            }
        }
        #endregion

        #region HasSelected,是否选中，依赖属性
        /// <summary>
        /// 是否选中，依赖属性
        /// </summary>
        protected static readonly DependencyProperty HasSelectedProperty = DependencyProperty.Register(Strings.StringTable.GetText(15860), typeof(bool), typeof(JwComboBox), new PropertyMetadata(ValueBoxes.False, HasSelectedPropertyChanged));

        /// <summary>
        /// 是否选中的缓存值
        /// </summary>
        private bool hasSelectedValue;

        /// <summary>
        /// 是否选中，属性
        /// </summary>
        public bool HasSelected {
            get { return (bool)GetValue(HasSelectedProperty); }
            protected set {
                // Only this class and its subclasses can set it, and InitStyle does so in this
                // class. The cache is written first, as with ImagePanelWidth.
                SetHasSelectedValue(value);
                SetValue(HasSelectedProperty, value);
            }
        }

        /// <summary>
        /// HasSelected属性变更事件
        /// </summary>
        /// <param name="d">对象</param>
        /// <param name="e">事件参数</param>
        private static void HasSelectedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            try {
                var jcb = d as JwComboBox;
                if (jcb is null) {
                    return;
                }
                jcb.SetHasSelectedValue((bool)e.NewValue);
            }
            catch (Exception ex) {
                LogRegistry.Control.Error(Strings.StringTable.GetText(15294), ex);
            }
        }

        /// <summary>
        /// 获取是否选中的缓存值
        /// </summary>
        internal bool GetHasSelectedValue() {
            // Same pattern as GetImagePanelWidthValue: the field follows HasSelected through both
            // the setter and the changed callback.
            return hasSelectedValue;
        }

        /// <summary>
        /// 设置是否选中的缓存值
        /// </summary>
        internal void SetHasSelectedValue(bool value) {
            hasSelectedValue = value;
        }

        #endregion


        #endregion 属性等定义

        #region 变量定义

        #region 私有变量
        /// <summary>
        /// 标识是否能触发ItemsChanged事件
        /// </summary>
        bool isItemsChange = false;

        /// <summary>
        /// 下拉框
        /// </summary>
        private JwPopup PopupContent;

        /// <summary>
        /// 搜索框
        /// </summary>
        private JwTextBoxSearch SearchText;

        /// <summary>
        /// 清除OV
        /// </summary>
        private JwButtonImage ClearButtonOV;
        #endregion

        /// <summary>
        /// 选中识别，只有已经选中的项，Key前面有此符号
        /// </summary>
        public const string SelectedTag = "@";

        /// <summary>
        /// 当前搜索的字符串
        /// </summary>
        private string SearchStr;

        /// <summary>
        /// 当前的附加项
        /// </summary>
        internal ObservableCollectionHelper<JwComboBoxItem> itemCollection = new ObservableCollectionHelper<JwComboBoxItem>();

        /// <summary>
        /// 选择状态。（为避免ItemsSource造成死循环的标志）
        /// </summary>
        bool isSelectionChange = false;

        /// <summary>
        /// 项目选中
        /// </summary>
        public event Func<List<KeyValueItem>, List<KeyValueItem>, bool> Selecting;

        /// <summary>
        /// 选择事件
        /// </summary>
        public event Action<JwComboBoxItem> Selected;

        /// <summary>
        /// 取消选中
        /// </summary>
        public event Action<JwComboBoxItem> Unselected;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public JwComboBox() {
        }

        /// <summary>
        /// 静态构造函数
        /// </summary>
        static JwComboBox() {
            //重写依附项
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwComboBox), new FrameworkPropertyMetadata(typeof(JwComboBox)));
            //只有使用鼠标滚轮时才能触发
            EventManager.RegisterClassHandler(typeof(JwComboBox), Mouse.MouseWheelEvent, new MouseWheelEventHandler(OnMouseWheel), true);
        }
        /// <summary>
        /// 监听鼠标滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnMouseWheel(object sender, MouseWheelEventArgs e) {
            // Registered as a class handler with handledEventsToo set, so it runs even after
            // another element has marked the wheel event handled; that is what lets the first
            // branch see e.Handled as true.
            if (sender is JwComboBox jwComboBox) {
                // MouseWheelParentHandled works as a one-shot flag: when it is true and the event
                // arrives already handled, both are reset here, so only this one event is passed
                // back unhandled.
                if (jwComboBox.MouseWheelParentHandled && e.Handled) {//如果已经触发了父级滚动条控件的事件，将交还滚动条事件
                    jwComboBox.MouseWheelParentHandled = false;
                    e.Handled = false;
                    return;
                }
                // IsKeyboardFocusWithin is true when focus is anywhere inside the control,
                // including the search box in the drop-down; marking the event handled keeps
                // ancestors' normal handlers from receiving it.
                if (jwComboBox.IsKeyboardFocusWithin) {//如果下拉框内搜索框 获得了焦点，设置已处理，防止滚动条滚动
                    e.Handled = true;
                    return;
                }
                // An open drop-down stops the event the same way; when the box is closed and not
                // focused, the event is left as it arrived.
                if (jwComboBox.IsDropDownOpen) {//如果下拉框已处于打开状态，设置已处理，防止滚动条滚动
                    e.Handled = true;
                }
            }
        }
        #endregion
        #region ItemsChanged
        /// <summary>
        /// ItemSource改变
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
            // The base call runs first, so Items is already updated when the checks below read it.
            base.OnItemsChanged(e);
            // True while SetDataSource or InitData rebuilds the items, so notifications caused by
            // those rebuilds are ignored here.
            if (isItemsChange) {
                return;
            }

            if (e.Action == NotifyCollectionChangedAction.Reset) {
                // A Reset with items present and no base ItemsSource means items were placed
                // directly in Items, as in markup; InitData moves them into itemCollection. Once
                // base.ItemsSource is set, this branch no longer runs.
                if (this.Items.Count > 0 && base.ItemsSource == null) {
                    InitData();
                }
            }

        }

        /// <summary>
        /// 将直接添加到Items中的项转为数据源
        /// </summary>
        private void InitData() {
            // Entries that are not JwComboBoxItem are cleared with the rest but not carried over.
            // An item without a Key gets its position among the kept items as text: keys "a", "",
            // "c" give the middle item "1".
            var itemList = new List<JwComboBoxItem>();
            var selectedKeys = new List<string>();
            try {
                if (this.Items == null || this.Items.Count == 0) {
                    return;
                }
                foreach (var obj in this.Items) {
                    if (obj is JwComboBoxItem item) {
                        if (string.IsNullOrEmpty(item.Key)) {
                            item.Key = itemList.Count.ToString();
                        }
                        // Selection flags are recorded before the items move, because
                        // SetDataSource and then SetSelectedByKey reapply them by key.
                        if (item.IsSelected) {
                            selectedKeys.Add(item.Key);
                        }
                        itemList.Add(item);
                    }
                }
                // WPF refuses to set ItemsSource while Items holds entries, so Items is emptied
                // first. The flag makes the Reset that this Clear raises skip InitData instead of
                // re-entering it.
                isItemsChange = true;
                this.Items.Clear();
                isItemsChange = false;
            }
            catch (Exception ex) {
                LogRegistry.Control.Error(Strings.StringTable.GetText(11700), ex);
            }
            finally {
                // Runs in finally, so even after an exception whatever was collected becomes the
                // data source and the recorded keys are selected. With nothing collected, this
                // empties the data source and the selection.
                SetDataSource(itemList);
                SetSelectedByKey(selectedKeys.ToArray());
            }
        }

        /// <summary>
        /// 根据ItemsText初始化项目
        /// </summary>
        private void InitTexstItems() {
            // Parses ItemsText into items. The text is split on a separator from the string table
            // with empty entries dropped, and each entry is a bare value or key:value. Entries
            // "Apple", "Pear", "9:Kiwi" give keys "0", "1" and "9". A generated key equal to an
            // explicit one is later dropped as a duplicate by SetDataSource.
            var itemList = new List<JwComboBoxItem>();
            var selectedKeys = new List<string>();
            try {
                // An empty ItemsText returns early, but the finally block still runs, so clearing
                // ItemsText empties the data source.
                if (string.IsNullOrEmpty(ItemsText)) {
                    return;
                }
                var itemTexts = ItemsText.Split(new string[] { Strings.StringTable.GetText(6846) }, StringSplitOptions.RemoveEmptyEntries);
                if (itemTexts == null || itemTexts.Length == 0) {
                    return;
                }
                for (int i = 0; i < itemTexts.Length; i++) {
                    var itemText = itemTexts[i];
                    bool isSelectedItem = false;
                    // An entry that begins with the selection marker from the string table is
                    // selected after loading; Remove(0, 1) drops its first character before the
                    // entry is parsed.
                    if (itemText.StartsWith(Strings.StringTable.GetText(16442))) {
                        isSelectedItem = true;
                        itemText = itemText.Remove(0, 1);
                    }
                    // Splits on every colon. With two or more parts, the first is the key and the
                    // second the value, and later parts are ignored, so "a:b:c" gives key "a" and
                    // value "b".
                    var parts = itemText.Split(':');
                    if (parts != null && parts.Length != 0) {
                        var item = new JwComboBoxItem();
                        // A single part means no key was given, so the count of items built so far
                        // becomes the key.
                        if (parts.Length == 1) {
                            item.Value = parts[0];
                            item.Key = itemList.Count.ToString();
                        }
                        else {
                            item.Value = parts[1];
                            item.Key = parts[0];
                        }
                        if (isSelectedItem) {
                            selectedKeys.Add(item.Key);
                        }
                        itemList.Add(item);
                    }
                }
            }
            catch (Exception ex) {
                LogRegistry.Control.Error(Strings.StringTable.GetText(11752), ex);
            }
            finally {
                // As in InitData, the finally block always installs the list and applies the
                // marked keys, even when parsing stopped at an exception.
                SetDataSource(itemList);
                SetSelectedByKey(selectedKeys.ToArray());
            }
        }
        #endregion

        #region SearchText.SearchEvent
        /// <summary>
        /// 自定义的过滤委托
        /// </summary>
        public Func<string, List<JwComboBoxItem>> CustomFilterDelegate;


        /// <summary>
        /// SearchText,搜索委托
        /// </summary>
        /// <param name="str"></param>
        private void SearchTextSearchEvent(string str) {
            // SearchStr is stored trimmed for the built-in filter, while a custom filter delegate
            // receives the untrimmed text.
            SearchStr = str.Trim();
            //使用委托判断过滤的数据，如果未设置，则默认使用UI层的过滤
            if (CustomFilterDelegate != null) {
                // The delegate's list replaces the whole data source through SetDataSource, which
                // dedupes keys and refreshes the selection display. Only that SetDataSource call
                // is passed to InvokeHelper; the delegate itself runs on the calling thread.
                List<JwComboBoxItem> _FilterResult = CustomFilterDelegate(str);
                InvokeHelper.InvokeOnCheck(this, () => {
                    SetDataSource(_FilterResult);
                }, Strings.StringTable.GetText(11674));
            }
            else {
                // Without a base ItemsSource there is no view to filter yet.
                if (base.ItemsSource is null) {
                    return;
                }
                // The flag is raised around the refilter, so any selection change the view refresh
                // raises is ignored by OnSelectionChanged and the item flags stay as they were.
                isSelectionChange = true;
                InvokeHelper.InvokeOnCheck(this, () => {
                    SearchTextChanged();
                }, Strings.StringTable.GetText(11674));
                isSelectionChange = false;
            }

        }
        #endregion

        #region OnSelectionChanged
        /// <summary>
        /// 当选中的数据发生改变时触发
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
            if (isSelectionChange) {//只有isSelectionChange标识为false时，选中方法的自动事件才会触发，否则，所有的选中修改等需要人为操作，禁止属性ItemsSource中Set*等方法触发。
                return;
            }
            // Each added item's IsSelected flag is brought in line with the ListBox selection and
            // collected; entries that are not JwComboBoxItem are skipped.
            var selectList = new List<JwComboBoxItem>();
            foreach (var item in e.AddedItems) {
                if (item is JwComboBoxItem cbItem) {
                    if (!cbItem.IsSelected) {
                        cbItem.IsSelected = true;
                    }
                    selectList.Add(cbItem);
                }
            }

            // Removed items are handled the same way in the other direction.
            var noSelectList = new List<JwComboBoxItem>();
            foreach (var item in e.RemovedItems) {
                if (item is JwComboBoxItem cbItem) {
                    if (cbItem.IsSelected) {
                        cbItem.IsSelected = false;
                    }
                    noSelectList.Add(cbItem);
                }
            }

            // Selecting receives the KeyValueItem of every added and removed item, and returning
            // false vetoes the change. SetSelectedItems then turns added items off and removed
            // items back on, and InitStyle, the Selected and Unselected events and the base
            // handling are all skipped. With several handlers attached, the last handler's return
            // value decides.
            if (Selecting != null) {
                var Selects = selectList.Select(c => c.KeyValueItem).ToList();
                var NoSelects = noSelectList.Select(c => c.KeyValueItem).ToList();
                if (!Selecting(Selects, NoSelects)) {
                    SetSelectedItems(Selects, NoSelects);
                    e.Handled = true;
                    return;
                }
            }
            // Per-item notifications fire only after a change passes the veto: added items first,
            // then removed ones.
            foreach (var item in selectList) {
                Selected?.Invoke(item);
            }
            foreach (var item in noSelectList) {
                Unselected?.Invoke(item);
            }
            // InitStyle rebuilds HasSelected, the tags and the text from the item flags before the
            // base handling runs.
            InitStyle();
            base.OnSelectionChanged(e);
        }

        /// <summary>
        /// 设置已选列表内容
        /// </summary>
        /// <param name="Selects"></param>
        /// <param name="NoSelects"></param>
        private void SetSelectedItems(List<KeyValueItem> Selects, List<KeyValueItem> NoSelects) {
            // Reverts a vetoed change by key: items named in Selects are turned off and those in
            // NoSelects turned back on. The flag keeps the selection changes this causes from
            // re-entering OnSelectionChanged, and finally lowers it even after a logged exception.
            isSelectionChange = true;
            try {
                foreach (JwComboBoxItem item in this.Items) {
                    if (item is null) {
                        continue;
                    }
                    foreach (var selectItem in Selects) {
                        if (string.Equals(selectItem.Key, item.Key)) {
                            item.IsSelected = false;
                        }
                    }
                    foreach (var noSelectItem in NoSelects) {
                        if (string.Equals(noSelectItem.Key, item.Key)) {
                            item.IsSelected = true;
                        }
                    }
                }
            }
            catch (Exception ex) {
                LogRegistry.Control.Error(ex.Message, ex);
            }
            finally {
                isSelectionChange = false;
            }
        }

        /// <summary>
        /// 子项状态改变
        /// </summary>
        private void InitStyle() {
            // Reads the flags once and feeds the same list to all three updates, so HasSelected,
            // the tags and the text agree. Two items selected in multiple mode set HasSelected
            // true, build two tags and take Text from the count format.
            var SelectedList = GetSelectedDatas();
            InvokeHelper.InvokeOnCheck(this, () => {
                // The ?. operator makes a null list count as nothing selected.
                if (SelectedList?.Count > 0) {
                    HasSelected = true;
                }
                else {
                    HasSelected = false;
                }
            });
            SelectTextPanel(SelectedList);
            SelectTagPanel(SelectedList);
        }

        /// <summary>
        /// 设置多选面板的内容
        /// </summary>
        /// <param name="selectedList"></param>
        private void SelectTextPanel(List<JwComboBoxItem> selectedList) {
            try {
                // Rebuilds SelectedTagList from scratch on every call, creating one tag per
                // selected item in collection order.
                InvokeHelper.InvokeOnCheck(this, () => {
                    // The collection is created on first use and reused afterwards, so a binding
                    // to SelectedTagList keeps the same instance across rebuilds.
                    if (SelectedTagList is null) {
                        SelectedTagList = new ObservableCollection<JwTag>();
                    }
                    SelectedTagList.Clear();
                    // The count tag cannot be closed and is added only when some selections did
                    // not fit.
                    var NumTdg = new JwTag {
                        CanClose = false,
                        Margin = new Thickness(2)
                    };
                    int surplusSelected = 0;
                    if (selectedList?.Count > 0) {
                        foreach (var item in selectedList) {
                            var newTag = new JwTag {
                                CanSelect = false
                            };
                            // Each tag's Close goes to SelectTagsClickRemoveEvent, which finds the
                            // item through the key stored in Tag.
                            newTag.Close += SelectTagsClickRemoveEvent;
                            // TagFormatter, when set, supplies the tag text; a missing formatter
                            // or a null result falls back to the item's Value.
                            var tagValue = TagFormatter?.Invoke(item.KeyValueItem) ?? item.Value;
                            newTag.Text = tagValue;
                            newTag.Tag = item.Key;
                            newTag.ToolTip = tagValue;
                            newTag.Margin = new Thickness(2);
                            // -1 is the default and means no fixed width or maximum, so the tag
                            // keeps its own sizing.
                            if (TagWidth != -1) {
                                newTag.Width = TagWidth;
                            }
                            if (TagMaxWidth != -1) {
                                newTag.MaxWidth = TagMaxWidth;
                            }
                            // A negative MaxSelectedTagCount means no limit. Otherwise tags are
                            // added until the count is reached, and the rest only raise
                            // surplusSelected: with a limit of 2 and 5 selected, two tags show and
                            // the count tag gets the prefix text followed by 3. A limit of 0 shows
                            // only the count tag.
                            if (MaxSelectedTagCount < 0) {
                                SelectedTagList.Add(newTag);
                                continue;
                            }
                            if (SelectedTagList.Count < MaxSelectedTagCount) {
                                SelectedTagList.Add(newTag);
                                continue;
                            }
                            surplusSelected++;
                        }
                    }
                    if (surplusSelected > 0) {
                        NumTdg.Text = Strings.StringTable.GetText(16484) + surplusSelected;
                        SelectedTagList.Add(NumTdg);
                    }
                });
            }
            catch (Exception ex) {
                LogRegistry.Control.Error(Strings.StringTable.GetText(15964), ex);
            }
        }

        /// <summary>
        /// Returns default for a null value or one whose text is empty, and also when
        /// Convert.ChangeType throws. With T as int, "12" gives 12 while "abc" or "" give 0, so 0
        /// cannot be told apart from a failed conversion.
        /// </summary>
        private TType ConvertValue<TType>(object val) {
            if (val is null || val.ToString() == "") {
                return default;
            }
            try {
                return (TType)Convert.ChangeType(val, typeof(TType));
            }
            catch {
                return default;
            }
        }

        /// <summary>
        /// 设置显示的文本
        /// <para>
        /// 多选且选中多项时，显示选中个数的文本
        /// </para>
        /// </summary>
        /// <param name="selectedList">已经选中的数据列表</param>
        private void SelectTagPanel(List<JwComboBoxItem> selectedList) {
            // Builds Text and TailText locally and writes both together at the end; when nothing
            // is selected, both become empty strings.
            string _Text = string.Empty;
            string _TailText = string.Empty;
            SelectionMode _SelectionMode = SelectionMode.Single;
            // SelectionMode is read through InvokeHelper, as the other property reads and writes
            // in this class are.
            InvokeHelper.InvokeOnCheck(this, () => {
                _SelectionMode = SelectionMode;
            });
            // Single mode shows the first selected item's Value and TailContent, and an empty
            // Value is replaced by a placeholder text from the string table. TagFormatter is not
            // applied in this mode.
            if (_SelectionMode == SelectionMode.Single) {
                if (selectedList != null && selectedList.Count > 0) {
                    _Text = selectedList[0].Value;
                    _TailText = selectedList[0].TailContent;
                    if (string.IsNullOrEmpty(_Text)) {
                        _Text = Strings.StringTable.GetText(16002);
                    }
                }
            }
            else if (selectedList != null && selectedList.Count > 0) {
                // Multiple and Extended modes both land here. With exactly one selection the text
                // follows the tag rule: TagFormatter first, then Value, then the placeholder.
                if (selectedList.Count == 1) {
                    _Text = TagFormatter?.Invoke(selectedList[0].KeyValueItem) ?? selectedList[0].Value;
                    _TailText = selectedList[0].TailContent;
                    if (string.IsNullOrEmpty(_Text)) {
                        _Text = selectedList[0].Value;
                    }
                    if (string.IsNullOrEmpty(_Text)) {
                        _Text = Strings.StringTable.GetText(16002);
                    }
                }
                else {
                    // Several selections show a count: with 3 selected, 3 is formatted into the
                    // string-table text, and TailText stays empty.
                    _Text = string.Format(Strings.StringTable.GetText(16016), selectedList.Count);
                }
            }
            InvokeHelper.InvokeOnCheck(this, () => {
                Text = _Text;
                TailText = _TailText;
            });
        }

        /// <summary>
        /// Tag Close Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectTagsClickRemoveEvent(object sender, RoutedEventArgs e) {
            // The tag's Tag holds the item key, and every item with that key is unselected;
            // SetDataSource keeps keys unique, so normally one item matches.
            if (sender is JwTag jcbtag && (jcbtag.Tag != null)) {
                var tag = jcbtag.Tag.ToString();
                foreach (var item in itemCollection) {
                    if (item.Key == tag) {
                        item.IsSelected = false;
                    }
                }
                SelectedTagList.Remove(jcbtag);
            }

            // InitStyle runs in every case and rebuilds SelectedTagList and the text from the item
            // flags.
            InitStyle();
        }
        #endregion

        #region OnPreviewMouseUp
        /// <summary>
        /// 当鼠标按钮松开时触发
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewMouseUp(MouseButtonEventArgs e) {
            base.OnMouseUp(e);
            // Releases on a closed box fall through untouched.
            if (!IsDropDownOpen) {
                return;
            }
            // The first pass clears IsPressed on every pressed item that has a container.
            // ContainerFromItem returns null for items without a generated container, such as
            // virtualized ones outside the view.
            foreach (var item in this.Items) {
                if (item is JwComboBoxItem cbItem && this.ItemContainerGenerator.ContainerFromItem(cbItem) is ListBoxItem container && cbItem.IsPressed) {
                    cbItem.IsPressed = false;
                }
            }
            // The second pass acts on the first item whose container has the mouse over it, then
            // returns; a release outside every item changes nothing.
            foreach (var item in this.Items) {
                if (item is JwComboBoxItem cbItem) {
                    var container = this.ItemContainerGenerator.ContainerFromItem(cbItem) as ListBoxItem;
                    if (container is null) {
                        continue;
                    }
                    if (container.IsMouseOver) {
                        // Single mode selects the item and closes the drop-down on release;
                        // OnPreviewMouseDown has already selected it by key on press.
                        if (SelectionMode == SelectionMode.Single) {
                            if (!cbItem.IsSelected) {
                                cbItem.IsSelected = true;
                            }
                            IsDropDownOpen = false;
                        }
                        else {
                            // Multiple modes toggle the item and keep the drop-down open.
                            if (cbItem.IsSelected) {
                                cbItem.IsSelected = false;
                            }
                            else {
                                cbItem.IsSelected = true;
                            }
                        }
                        return;
                    }
                }
            }

        }
        #endregion

        #region OnPreviewMouseDown
        /// <summary>
        /// 当鼠标按钮按下时触发，设置项 按压状态
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e) {
            // Only acts while open. The event is marked handled up front, so a press is swallowed
            // unless it lands inside the popup but off every item.
            if (!IsDropDownOpen) {
                return;
            }
            e.Handled = true;
            foreach (var item in this.Items) {
                // The pressed item keeps its pressed state until OnPreviewMouseUp clears it. In
                // single mode SetSelectedByKey selects it at once and turns every other item off.
                if (item is JwComboBoxItem cbItem && this.ItemContainerGenerator.ContainerFromItem(cbItem) is ListBoxItem container && container.IsMouseOver) {
                    if (!cbItem.IsPressed) {
                        cbItem.IsPressed = true;
                    }
                    if (SelectionMode == SelectionMode.Single) {
                        SetSelectedByKey(cbItem.Key);
                    }
                    e.Handled = true;
                    return;
                }
            }
            // A press inside the popup but not on an item, for example in the search box, is
            // released again so that element gets it; any other press stays handled.
            if (PopupContent.Child.IsMouseOver) {
                e.Handled = false;
                return;
            }
        }
        #endregion

        #region ClearEvent 清除按钮的Click事件
        /// <summary>
        /// 清除按钮的Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearEvent(object sender, RoutedEventArgs e) {
            // Nothing to clear without items. Setting SelectedIndex to -1 lets the ListBox drop
            // its selection through the normal path, so OnSelectionChanged runs for the items it
            // held. The loop then resets every flag with the guard raised, which also covers
            // selected items the ListBox selection did not hold.
            if (itemCollection == null || itemCollection.Count == 0) {
                return;
            }
            if (SelectedItems != null && SelectedItems.Count > 0) {
                SelectedIndex = -1;
            }
            isSelectionChange = true;

            foreach (var item in itemCollection) {
                item.IsSelected = false;
            }
            isSelectionChange = false;
            // InitStyle then empties the tags and text.
            InitStyle();
        }
        #endregion

        #region 模板应用
        /// <summary>
        /// OnApplyTemplate
        /// </summary>
        public override void OnApplyTemplate() {
            // Handlers are detached from the previous template's parts before the new parts are
            // fetched, so reapplying a template does not leave ClearEvent attached twice.
            base.OnApplyTemplate();
            if (SearchText != null) {

                SearchText = null;
            }
            if (ClearButtonOV != null) {
                ClearButtonOV.Click -= ClearEvent;
                ClearButtonOV = null;
            }
            // Part names come from the string table; a missing or differently typed part comes
            // back as null, and SearchText and ClearButtonOV are null-checked below.
            this.PopupContent = this.GetTemplateChild(Strings.StringTable.GetText(11608)) as JwPopup;
            this.SearchText = this.GetTemplateChild(Strings.StringTable.GetText(11636)) as JwTextBoxSearch;
            this.ClearButtonOV = this.GetTemplateChild(Strings.StringTable.GetText(15922)) as JwButtonImage;
            // Ancestor JwScrollViewer instances are collected again each time the template is
            // applied; IsDropDownOpenPropertyChanged registers with exactly this list.
            ParentsScrollViewer = VisualHelper.GetParentsSkipTemplate<JwScrollViewer>(this);
            if (SearchText != null) {
                // SearchEvent is assigned rather than added to, so the search box calls only this
                // box's handler.
                SearchText.SearchEvent = SearchTextSearchEvent;
            }

            if (ClearButtonOV != null) {
                ClearButtonOV.Click += ClearEvent;
            }
        }
        #endregion

        #region 属性

        #region MouseWheelParentHandled
        /// <summary>
        /// 标记鼠标滚动事件已经被父级滚动条捕获，JwComboBox本身将不触发事件
        /// </summary>
        public bool MouseWheelParentHandled { get; set; } = false;
        #endregion

        #region ParentsScrollViewer
        /// <summary>
        /// 范围框控件
        /// </summary>
        public List<JwScrollViewer> ParentsScrollViewer { get; set; } = new List<JwScrollViewer>();
        #endregion

        #endregion

        #region Method

        #region IsContainsSelectedKey
        /// <summary>
        /// 判断在选中列表里是否包含对应Key的项
        /// <para>
        /// 用法：<br/>
        /// bool isContains = this.JwComboBoxControl.IsContainsSelectedKey("判断Key")
        /// </para>
        /// </summary>
        /// <param name="aKey">Key</param>
        /// <returns>有则返回true，没有则返回false</returns>
        public bool IsContainsSelectedKey(object aKey) {
            // Key is a string compared with Equals against the object argument, so the key must be
            // passed as a string: an int 5 does not match the key "5".
            foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                if (iComboBoxItem.IsSelected && iComboBoxItem.Key.Equals(aKey)) {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region GetSelectedKeys
        /// <summary>
        /// 单选时返回SelectedValue,多选时返回Keys
        /// <para>
        /// 用法：<br/>
        /// List&lt;object&gt; keys = this.JwComboBoxControl.GetSelectedKeys()<br/>
        /// </para>
        /// </summary>
        /// <returns>返回所有选中的项的Key Value</returns>
        public List<string> GetSelectedKeys() {
            // Keys come in itemCollection order, not the order in which items were selected; an
            // empty list means nothing is selected.
            var result = new List<string>();
            foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                if (iComboBoxItem.IsSelected) {
                    result.Add(iComboBoxItem.Key);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取所要选中项的Key，如果没有要选中的项，则返回null
        /// <para>
        /// 用法：<br/>
        /// List&lt;GroupId&gt; groupIdList = JwComboBoxControl.GetSelectedKeys&lt;GroupId&gt;();
        /// </para>
        /// </summary>
        /// <returns>返回选中项的Keys</returns>
        public List<T> GetSelectedKeys<T>() {
            // Each key goes through ConvertValue, so a key that cannot convert appears as
            // default(T) instead of being skipped.
            var result = new List<T>();
            foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                if (iComboBoxItem.IsSelected) {
                    result.Add(ConvertValue<T>(iComboBoxItem.Key));
                }
            }
            return result;
        }
        #endregion

        #region 获取选中项的标注方法

        /// <summary>
        /// 获取所要选中项的Key，如果没有要选中的项，则返回null
        /// <para>
        /// 用法：<br/>
        /// object groupId = this.JwComboBoxControl.GetSelectedKey()<br/>
        /// </para>
        /// </summary>
        /// <returns>返回选中项的Key</returns>
        public string GetSelectedKey() {
            // Returns the first selected item in collection order, which in single mode is
            // normally the only one.
            foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                if (iComboBoxItem.IsSelected) {
                    return iComboBoxItem.Key;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取所要选中项的Value，如果没有要选中的项，则返回null
        /// <para>
        /// 用法：<br/>
        /// string groupName = this.JwComboBoxControl.GetSelected()<br/>
        /// <br/>
        /// string groupId = (string)this.JwComboBoxControl.GetSelected()<br/>
        /// </para>
        /// </summary>
        /// <returns>返回选中项的Value</returns>
        public string GetSelectedValue() {
            foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                if (iComboBoxItem.IsSelected) {
                    return iComboBoxItem.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取选中项的Tag，如果没有要选中的项，则返回null
        /// <para>
        /// 用法：<br/>
        /// GroupList groupList = this.JwComboBoxControl.GetSelectedTag()<br/>
        /// <br/>
        /// GroupList groupList = (GroupList)this.JwComboBoxControl.GetSelectedTag()<br/>
        /// <br/>
        /// GroupList groupList = this.JwComboBoxControl.GetSelectedTag&lt;GroupList&gt;()<br/>
        /// </para>
        /// </summary>
        /// <returns>返回选中项的Tag</returns>
        public T GetSelectedTag<T>() {
            // The Tag is cast directly, so T must match the stored object's type or the cast
            // throws; with nothing selected the result is default(T).
            foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                if (iComboBoxItem.IsSelected) {
                    return (T)iComboBoxItem.Tag;
                }
            }
            return default(T);
        }
        /// <summary>
        /// The first selected item's KeyValueItem, or null when nothing is selected.
        /// </summary>
        public KeyValueItem GetSelectedKvItem() {
            foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                if (iComboBoxItem.IsSelected) {
                    return iComboBoxItem.KeyValueItem;
                }
            }
            return null;
        }
        /// <summary>
        /// Unlike GetSelectedKeyValueItems, this returns an empty list rather than null when
        /// nothing is selected.
        /// </summary>
        public List<KeyValueItem> GetSelectedKvItems() {
            var result = new List<KeyValueItem>();
            foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                if (iComboBoxItem.IsSelected) {
                    result.Add(iComboBoxItem.KeyValueItem);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取第一个选中项的Key，如果没有要选中的项，则返回null
        /// <para>
        /// 用法：<br/>
        /// GroupId groupId = this.JwComboBoxControl.GetSelectedKey&lt;GroupId&gt;()<br/>
        /// </para>
        /// </summary>
        /// <typeparam name="T">要转化的类型</typeparam>
        /// <returns>返回选中项的Key，如果没有要选中的项，则返回null</returns>
        public T GetSelectedKey<T>() {
            // ConvertValue makes a failed conversion and an empty selection look the same: both
            // give default(T).
            foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                if (iComboBoxItem.IsSelected) {
                    return ConvertValue<T>(iComboBoxItem.Key);
                }
            }
            return default(T);
        }

        /// <summary>
        /// 获取所有选中项中的Value，如果没有要选中的项，则返回null
        /// <para>
        /// 用法：<br/>
        /// List&lt;string&gt; groupNameList = this.JwComboBoxControl.GetSelectedVals&lt;string&gt;()<br/>
        /// </para>
        /// </summary>
        /// <returns>返回所有选中项中的Value</returns>
        public List<string> GetSelectedValues() {
            var result = new List<string>();
            foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                if (iComboBoxItem.IsSelected) {
                    result.Add(iComboBoxItem.Value);
                }
            }
            return result;
        }

        /// <summary>
        /// 返回选中项
        /// </summary>
        /// <returns></returns>
        public List<JwComboBoxItem> GetSelectedItems() {
            // Same result as GetSelectedDatas, which InitStyle uses.
            var result = new List<JwComboBoxItem>();
            foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                if (iComboBoxItem.IsSelected) {
                    result.Add(iComboBoxItem);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取選中項的Key，Value
        /// </summary>
        /// <returns>返回選中項的集合</returns>
        public List<KeyValueItem> GetSelectedKeyValueItems() {
            // Returns null, not an empty list, when nothing is selected, so callers must check
            // before iterating.
            var result = GetSelectedItems();
            if (result is null || result.Count == 0) {
                return null;
            }
            return result.Select(c => c.KeyValueItem).ToList();
        }
        #endregion

        #region 获取项目的Key

        /// <summary>
        /// 返回所有项
        /// </summary>
        /// <returns>返回所有项</returns>
        public List<JwComboBoxItem> GetItems() {
            // Copies into a new list, so changing the result does not change the items shown; the
            // item objects themselves are shared.
            var result = new List<JwComboBoxItem>();
            foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                result.Add(iComboBoxItem);
            }
            return result;
        }

        /// <summary>
        /// 获取所有项的Key，Value，如果没有项，则返回null
        /// </summary>
        /// <returns>返回所有项的集合</returns>
        public List<KeyValueItem> GetKeyValueItems() {
            // Null for an empty source, as with GetSelectedKeyValueItems.
            var result = GetItems();
            if (result is null || result.Count == 0) {
                return null;
            }
            return result.Select(c => c.KeyValueItem).ToList();
        }

        /// <summary>
        /// 获取所要选中项的Key，如果没有要选中的项，则返回null
        /// <para>
        /// 用法：<br/>
        /// List&lt;object&gt; groupId = this.JwComboBoxControl.GetSelectedKeys()<br/>
        /// </para>
        /// </summary>
        /// <returns>返回所有选中的项的Key</returns>
        public List<object> GetItemsKeys() {
            // All item keys regardless of selection, in collection order.
            var result = new List<object>();
            foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                result.Add(iComboBoxItem.Key);
            }
            return result;
        }

        /// <summary>
        /// 获取所要选中项的Key，如果没有要选中的项，则返回null
        /// <para>
        /// 用法：<br/>
        /// List&lt;object&gt; groupId = this.JwComboBoxControl.GetSelectedKeys()<br/>
        /// </para>
        /// </summary>
        /// <returns>返回所有选中的项的Key</returns>
        public List<T> GetItemsKeys<T>() {
            var result = new List<T>();
            foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                result.Add(ConvertValue<T>(iComboBoxItem.Key));
            }
            return result;
        }

        /// <summary>
        /// 获取所要选中项的Key，如果没有要选中的项，则返回null
        /// <para>
        /// 用法：<br/>
        /// object groupId = this.JwComboBoxControl.GetSelectedKey()<br/>
        /// </para>
        /// </summary>
        /// <returns>返回选中项的Key</returns>
        public object GetItemsKey() {
            // Returns the key of the first item in the collection whether or not it is selected,
            // or null when there are no items.
            foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                return iComboBoxItem.Key;
            }
            return null;
        }

        /// <summary>
        /// 获取所要选中项的Key，如果没有要选中的项，则返回null
        /// <para>
        /// 用法：<br/>
        /// GroupId groupId = this.JwComboBoxControl.GetSelectedKey&lt;GroupId&gt;()<br/>
        /// </para>
        /// </summary>
        /// <typeparam name="T">要转化的类型</typeparam>
        /// <returns>返回选中项的Key，如果没有要选中的项，则返回null</returns>
        public T GetItemsKey<T>() {
            // The first item's key converted through ConvertValue, selected or not; default(T) for
            // no items or a failed conversion.
            foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                return ConvertValue<T>(iComboBoxItem.Key);
            }
            return default(T);
        }
        #endregion

        #region 获取项目的Value

        /// <summary>
        /// 获取所有项中的Value
        /// <para>
        /// 用法：<br/>
        /// List&lt;string&gt; groupNameList = this.JwComboBoxControl.GetItemsValues()<br/>
        /// </para>
        /// </summary>
        /// <returns>返回所有项中的Value</returns>
        public List<string> GetItemsValues() {
            var result = new List<string>();
            foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                result.Add(iComboBoxItem.Value);
            }
            return result;
        }

        /// <summary>
        /// 返回全部选中项
        /// </summary>
        /// <returns></returns>
        public List<JwComboBoxItem> GetSelectedDatas() {
            // InitStyle uses this as its one source of the selected list.
            var result = new List<JwComboBoxItem>();
            foreach (JwComboBoxItem item in itemCollection) {
                if (item.IsSelected) {
                    result.Add(item);
                }
            }
            return result;
        }
        #endregion

        #region 设置选中项

        /// <summary>
        /// 根据Key设置选中项
        /// </summary>
        /// <param name="aKeyList">Key列表</param>
        public void SetSelectedByKey(params string[] aKeyList) {
            // Replaces the selection instead of adding to it: every item is set, matched ones to
            // true and all others to false. Keys "2" and "5" leave exactly those two items
            // selected, and a null or empty list clears all.
            foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                if (iComboBoxItem == null) {
                    continue;
                }
                bool isMatch = false;
                if (aKeyList != null) {
                    for (int i = 0; i < aKeyList.Length; i++) {
                        // string.Equals is ordinal and case-sensitive, so "A" and "a" are
                        // different keys.
                        if (string.Equals(aKeyList[i], iComboBoxItem.Key?.ToString())) {
                            isMatch = true;
                            break;
                        }
                    }
                }
                // In single mode several matching keys leave several flags true, and the summary
                // text then shows only the first in collection order.
                iComboBoxItem.IsSelected = isMatch;
            }
            // InitStyle refreshes HasSelected, the tags and the text from the new flags.
            InitStyle();
        }

        /// <summary>
        /// Keys given as numbers, enum members or lists of them, as the screens pass them: each is
        /// matched by its text, an enum member by its number (the form the item keys take).
        /// </summary>
        public void SetSelectedByKey(params object[] aKeyList) {
            // Flattens the arguments into key texts and hands them to the string overload, which
            // turns off every item not matched. A call with only string arguments binds to the
            // string[] overload at compile time instead.
            List<string> keys = new List<string>();
            if (aKeyList != null) {
                foreach (object key in aKeyList) {
                    AddKeyText(keys, key);
                }
            }
            SetSelectedByKey(keys.ToArray());
        }

        /// <summary>
        /// Appends the key text for one argument to aKeys; a null argument adds nothing.
        /// </summary>
        private static void AddKeyText(List<string> aKeys, object aKey) {
            if (aKey == null) {
                return;
            }
            // The string test comes before the IEnumerable test because a string is itself
            // enumerable and would otherwise be split into single characters.
            if (aKey is string text) {
                aKeys.Add(text);
            } else if (aKey is Enum) {
                // An enum member becomes the text of its numeric value: a member with value 3
                // gives "3", not its name.
                aKeys.Add(Convert.ToInt64(aKey).ToString());
            } else if (aKey is System.Collections.IEnumerable list) {
                foreach (object item in list) {
                    AddKeyText(aKeys, item);
                }
            } else {
                // Everything else is converted with the invariant culture, so 1.5 becomes "1.5"
                // whatever the system culture is.
                aKeys.Add(Convert.ToString(aKey, System.Globalization.CultureInfo.InvariantCulture));
            }
        }
        #endregion

        #region 清除选中项

        /// <summary>
        /// 清除选中项
        /// </summary>
        public void SetSelectedNone() {
            // Same steps as ClearEvent but without the empty check. SelectedIndex -1 clears the
            // ListBox selection through the usual OnSelectionChanged path, all flags are then
            // reset with the guard raised, and InitStyle clears HasSelected, the tags and the
            // text.
            if (SelectedIndex != -1) {
                SelectedIndex = -1;
            }
            isSelectionChange = true;
            foreach (JwComboBoxItem jComboBoxItem in itemCollection) {
                if (jComboBoxItem == null) {
                    continue;
                }
                jComboBoxItem.IsSelected = false;
            }
            isSelectionChange = false;
            InitStyle();
        }

        /// <summary>
        /// 关闭弹出框
        /// </summary>
        public void Close() {
            if (this.IsDropDownOpen) {
                // SetCurrentValue changes the value without replacing the property's value source,
                // so a binding on IsDropDownOpen stays attached after closing.
                this.SetCurrentValue(JwComboBox.IsDropDownOpenProperty, false);
            }
        }
        #endregion

        #region 数据源相关
        /// <summary>
        /// 设置DataSource（内部）
        /// </summary>
        public new IEnumerable<JwComboBoxItem> ItemsSource {
            // Hides the base property. Code that holds the control as JwComboBox gets
            // itemCollection, which is never null, and assigning goes through SetDataSource; code
            // that holds it as ListBox or ItemsControl still reaches the base property.
            get => itemCollection;
            set => SetDataSource(value);
        }

        /// <summary>
        /// 设置DataSource（内部）
        /// </summary>
        /// <param name="aDataSource">附加DataSource</param>
        public void SetDataSource(IEnumerable<JwComboBoxItem> aDataSource) {
            // The flag stays up for the whole rebuild, including InitItemsSource and InitStyle in
            // finally, so OnItemsChanged ignores the resulting notifications.
            isItemsChange = true;
            try {
                if (aDataSource is null) {
                    itemCollection.Clear();
                }
                else {
                    // Items are kept in source order, and the first occurrence of each key wins. A
                    // missing key becomes the count of items kept so far and is written back onto
                    // the caller's item: keys "a", "", "a", "" give "a", "1", a dropped duplicate
                    // and "2".
                    var dictExist = new Dictionary<string, bool>();
                    var lstAdd = new List<JwComboBoxItem>();
                    foreach (JwComboBoxItem item in aDataSource) {
                        if (item is null) {
                            continue;
                        }
                        if (string.IsNullOrEmpty(item.Key)) {
                            item.Key = lstAdd.Count.ToString();
                        }
                        if (!dictExist.ContainsKey(item.Key)) {
                            dictExist[item.Key] = true;
                            lstAdd.Add(item);
                        }
                    }
                    // The same itemCollection instance is refilled rather than replaced, so the
                    // base ItemsSource bound to it stays valid.
                    itemCollection.ReplaceRange(lstAdd);
                }
            }
            catch (Exception ex) {
                LogRegistry.Control.Error(Strings.StringTable.GetText(11810), ex);
            }
            finally {
                // Binds itemCollection as the base ItemsSource on the first call; later calls find
                // it already set. InitStyle then runs after every rebuild, including a null
                // source, so the text and tags follow the new items.
                InvokeHelper.InvokeOnCheck(this, () => {
                    InitItemsSource();
                });
                InitStyle();
                isItemsChange = false;
            }
        }

        /// <summary>
        /// 初始化ItemsSource
        /// </summary>
        private void InitItemsSource()
        {
            // Set only when empty, so the binding to itemCollection is made once and later
            // rebuilds reuse it.
            if (base.ItemsSource is null) {
                base.ItemsSource = itemCollection;
            }
        }

        /// <summary>
        /// 设置DataSource
        /// </summary>
        /// <param name="aKvList">KeyValueItem集合</param>
        public void SetDataSource(List<KeyValueItem> aKvList) {
            // Wraps each KeyValueItem in a new JwComboBoxItem with a null second argument; a null
            // or empty list takes the same path with an empty list, which empties the items.
            var TheList = new List<JwComboBoxItem>();
            if (aKvList is null || aKvList.Count == 0) {
                SetDataSource(TheList);
                return;
            }
            foreach (var item in aKvList) {
                var comboBoxItem = new JwComboBoxItem(item, null);
                TheList.Add(comboBoxItem);
            }
            SetDataSource(TheList);

        }

        /// <summary>
        /// 清除DataSource
        /// </summary>
        public void ClearDataSource() {
            // The cast selects the IEnumerable<JwComboBoxItem> overload, since a bare null would
            // be ambiguous between the two SetDataSource overloads and would not compile. A null
            // source clears itemCollection.
            SetDataSource((List<JwComboBoxItem>)null);
        }
        #endregion

        #region 禁用设置
        /// <summary>
        /// 根据Key设置禁用项
        /// </summary>
        /// <param name="aKeyList">Key列表</param>
        public void SetDisabledKeys(params string[] aKeyList) {
            try {
                // A null or empty key list enables every item rather than disabling none.
                if (aKeyList is null || aKeyList.Length == 0) {
                    SetDisabledAllFalse();
                    return;
                }

                if (itemCollection == null || itemCollection.Count == 0) {
                    return;
                }
                // ToDictionary throws on a repeated or null key; the exception is logged, and
                // every item stays unchanged because it is thrown before the loop.
                var dict = aKeyList.ToDictionary(Key => Key, Key => Key);
                foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                    if (dict.ContainsKey(iComboBoxItem.Key)) {
                        // Matching items are disabled and also unselected.
                        iComboBoxItem.IsDisabled = true;
                        iComboBoxItem.IsSelected = false;
                    }
                }
            }
            catch (Exception ex) {
                LogRegistry.Control.Error(Strings.StringTable.GetText(11840), ex);
            }

        }

        /// <summary>
        /// 根据Key设置启用项
        /// </summary>
        /// <param name="aKeyList">Key列表</param>
        public void SetEnabledKeys(params string[] aKeyList) {
            try {
                // Unlike SetDisabledKeys, an empty list changes nothing here. Enabling an item
                // does not select it again.
                if (aKeyList is null || aKeyList.Length == 0) {
                    return;
                }

                if (itemCollection == null || itemCollection.Count == 0) {
                    return;
                }
                // The same ToDictionary rule applies: a repeated key is logged and nothing is
                // enabled.
                var dict = aKeyList.ToDictionary(Key => Key, Key => Key);
                foreach (JwComboBoxItem iComboBoxItem in itemCollection) {
                    if (dict.ContainsKey(iComboBoxItem.Key)) {
                        iComboBoxItem.IsDisabled = false;
                    }
                }
            }
            catch (Exception ex) {
                LogRegistry.Control.Error(Strings.StringTable.GetText(11874), ex);
            }

        }

        /// <summary>
        /// 设置所有项都为不禁用状态
        /// </summary>
        private void SetDisabledAllFalse() {
            try {
                foreach (JwComboBoxItem jComboBoxItem in itemCollection) {
                    jComboBoxItem.IsDisabled = false;
                }
            }
            catch (Exception ex) {
                LogRegistry.Control.Error(Strings.StringTable.GetText(11906), ex);
            }
        }

        /// <summary>
        /// 设置所有项都为禁用状态
        /// </summary>
        public void SetDisabledAll() {
            // Every item is disabled and unselected; SetDisabledKeys with no keys undoes the
            // disabling but not the unselection.
            try {
                foreach (JwComboBoxItem jComboBoxItem in itemCollection) {
                    jComboBoxItem.IsDisabled = true;
                    jComboBoxItem.IsSelected = false;
                }
            }
            catch (Exception ex) {
                LogRegistry.Control.Error(Strings.StringTable.GetText(11940), ex);
            }
        }

        #endregion


        #region TagFormatter
        /// <summary>
        /// Tag文本格式化
        /// </summary>
        public Func<KeyValueItem, string> TagFormatter { get; set; }
        #endregion

        #endregion

        /// <summary>
        /// （内部）搜索方法
        /// </summary>
        private void SearchTextChanged() {
            // Filters the default collection view of the bound itemCollection, which is what the
            // ListBox shows. Hidden items stay in itemCollection, so the Get methods and
            // SetSelectedByKey still see them.
            var vItemsViewe = CollectionViewSource.GetDefaultView(base.ItemsSource);
            // The filter reads the SearchStr field each time it runs, so a new search text needs
            // only a refresh, not a new lambda.
            vItemsViewe.Filter = obj => {

                if (string.IsNullOrEmpty(SearchStr)) {
                    return true;
                }
                // An empty search shows every item. Otherwise matching is a lowercase substring
                // test on Value: "App" shows "Pineapple" and "APPLE" but never an item whose Value
                // is null.
                var TheStr = SearchStr.ToLower();

                if (obj is JwComboBoxItem cbItem && (cbItem.Value != null && cbItem.Value.ToString().ToLower().Contains(TheStr))) {
                    return true;
                }
                return false;
            };
            // Refresh runs the filter over all items at once.
            vItemsViewe.Refresh();
        }

        // The settings 065's ModuleAwemeFan gives its boxes: the clear button and the search are
        // ShowClear and ShowSearch, the tips are the tool tip; the box never edits its text.
        public bool IsEditable { get; set; }
        public string StringFormat { get; set; }
        /// <summary>
        /// Forwards to ShowClear, so setting either name in markup changes the same dependency
        /// property.
        /// </summary>
        public bool ShowClearButton { get => ShowClear; set => ShowClear = value; }
        /// <summary>
        /// Forwards to ShowSearch in the same way.
        /// </summary>
        public bool CanSearch { get => ShowSearch; set => ShowSearch = value; }
        /// <summary>
        /// LengthConverter lets markup give the width as a number, as a number with units, or as
        /// Auto, which becomes NaN, the default here.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
        public double MaxDropDownWidth { get; set; } = double.NaN;
        /// <summary>
        /// Reads ToolTip only when it holds a string; a tool tip set to any other object reads back
        /// as null.
        /// </summary>
        public string Tips { get => ToolTip as string; set => ToolTip = value; }
    }
}
