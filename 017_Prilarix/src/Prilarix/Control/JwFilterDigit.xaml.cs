/*
 * Numeric filter editor hosted in a popup. The user picks a comparison sign from a combo box,
 * types one or two numbers, and submits. The constructor stores the popup, tag, title and flags,
 * then builds the sign list and wires the button, combo box and mouse handlers. Choosing a sign
 * shows or hides the number boxes. Submit closes the popup and turns the boxes into an
 * MSearchFilterItem through GetFilterItem, raising SubmitFilter with a described MSearchFilter, or
 * CloseFilter with the tag when nothing usable was entered. SetSearchFilter works the other way,
 * putting a saved filter's sign and values back into the combo box and text boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using Prilarix.Common;
using System.Windows.Input;
using Prilarix.Common.Extensions;
using Logging;

namespace Prilarix.Control
{
    /// <summary>
    /// 数值过滤控件。
    /// </summary>
    public partial class JwFilterDigit : UserControl, IFilterControl
    {
        /// <summary>
        /// 定义抛出过滤信息事件。
        /// </summary>
        public event Action<MSearchFilter> SubmitFilter;

        /// <summary>
        /// 定义关闭过滤界面事件。
        /// </summary>
        public event Action<string> CloseFilter;

        /// <summary>
        /// 获取或设置过滤控件的Tag。
        /// </summary>
        private string FilterTag { get; set; }

        /// <summary>
        /// 获取或设置过滤控件的标题。
        /// </summary>
        private string FilterTitle { get; set; }

        /// <summary>
        /// 获取或设置标签备选项。
        /// </summary>
        private Popup Popup { get; set; }

        /// <summary>
        /// 下拉列表数据。
        /// </summary>
        private List<JwComboBoxItem> ComboBoxItemList { get; set; }

        /// <summary>
        /// 是否允许小数。
        /// </summary>
        private bool AllowDecimal { get; set; }

        /// <summary>
        /// 是否允许负数。
        /// </summary>
        private bool AllowNegative { get; set; }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="aPopup">外层Popup控件。</param>
        /// <param name="aFilterTag">该过滤控件的标签。</param>
        /// <param name="aFilterTitle">该筛选信息的标题显示。</param>
        /// <param name="aAllowDecimal">是否允许小数。</param>
        /// <param name="aAllowNegative">是否允许负数。</param>
        public JwFilterDigit(System.Windows.Controls.Primitives.Popup aPopup, string aFilterTag, string aFilterTitle, bool aAllowDecimal = true, bool aAllowNegative = true)
        {
            // The properties are assigned before InitializeComponent and Initialize because
            // Initialize reads FilterTitle for the label. The popup is kept so that Submit, Cancel
            // and mouse-down can close or focus it.
            this.Popup = aPopup;
            this.FilterTag = aFilterTag;
            this.FilterTitle = aFilterTitle;
            this.AllowDecimal = aAllowDecimal;
            this.AllowNegative = aAllowNegative;
            InitializeComponent();
            this.Initialize();
        }

        /// <summary>
        /// 初始化控件数据。
        /// </summary>
        private void Initialize()
        {
            // Any exception during setup is logged under the Initialize label rather than thrown.
            // A failure therefore leaves the control constructed but possibly without handlers or
            // sign items.
            try
            {
                this.Label_Title.Content = this.FilterTitle;
                // With no title the label is Hidden rather than Collapsed, so it still keeps its
                // layout space.
                if (string.IsNullOrEmpty(this.FilterTitle))
                {
                    this.Label_Title.Visibility = Visibility.Hidden;
                }
                this.Button_Cancel.Click += new RoutedEventHandler(Button_Cancel_Click);
                this.Button_Submit.Click += new RoutedEventHandler(Button_Submit_Click);
                // This handler is attached before SelectedIndex is set below, so the initial
                // selection already runs the visibility logic.
                this.ComboBox_Sign.SelectionChanged += new SelectionChangedEventHandler(ComboBox_Sign_SelectionChanged);
                this.MouseDown += new MouseButtonEventHandler(JwFilterDigit_MouseLeftButtonDown);
                //绑定比较关系.
                var l_EFilterSignList = new List<EFilterSign>();
                // The order here becomes the combo box order, and index 0 (BetweenAnd) becomes the
                // default selection.
                l_EFilterSignList.Add(EFilterSign.BetweenAnd);
                l_EFilterSignList.Add(EFilterSign.Equal);
                l_EFilterSignList.Add(EFilterSign.UnEqual);
                l_EFilterSignList.Add(EFilterSign.Greater);
                l_EFilterSignList.Add(EFilterSign.GreaterEqual);
                l_EFilterSignList.Add(EFilterSign.Lesser);
                l_EFilterSignList.Add(EFilterSign.LesserEqual);
                l_EFilterSignList.Add(EFilterSign.IsNull);

                this.ComboBoxItemList = new List<JwComboBoxItem>();
                foreach (var l_EFilterSign in l_EFilterSignList)
                {
                    // Each item shows the sign's attached display text and keeps the enum in Tag.
                    // SelectionChanged, GetFilterItem and SetSearchFilter all cast Tag back to
                    // EFilterSign, so every item must carry one.
                    this.ComboBoxItemList.Add(new JwComboBoxItem { Content = l_EFilterSign.GetAttachBinderData(), Tag = l_EFilterSign });
                }
                this.ComboBox_Sign.SetDataSource(this.ComboBoxItemList);
                // Selecting index 0 picks BetweenAnd and raises SelectionChanged, which shows both
                // number boxes and the connector label.
                this.ComboBox_Sign.SelectedIndex = 0;
            }
            catch (Exception err)
            {
                LogRegistry.Control.Error(VersionLabel.J_JwFilterDigit_Initialize, err);
            }
        }

        /// <summary>
        /// 鼠标按下过滤控件事件。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件参数。</param>
        void JwFilterDigit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // This runs for a press of any mouse button, not only the left one. Marking the event
            // handled stops the press from bubbling further up, and focus moves to the hosting
            // popup.
            this.Popup.Focus();
            e.Handled = true;
        }

        /// <summary>
        /// 切换比较关系时隐藏部分数字框.
        /// </summary>
        void ComboBox_Sign_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // A null selection leaves the current visibility of the boxes unchanged.
                if (this.ComboBox_Sign.SelectedItem == null)
                {
                    return;
                }
                else
                {
                    var l_SelectedItem = this.ComboBox_Sign.SelectedItem as JwComboBoxItem;
                    if ((EFilterSign)l_SelectedItem.Tag == EFilterSign.BetweenAnd)
                    {
                        // BetweenAnd needs both the lower and upper bound boxes plus the
                        // connecting label between them.
                        this.TextBox_One.Visibility = Visibility.Visible;
                        this.Label_Connect.Visibility = Visibility.Visible;
                        this.TextBox_Two.Visibility = Visibility.Visible;
                    }
                    else if ((EFilterSign)l_SelectedItem.Tag == EFilterSign.IsNull)
                    {
                        // IsNull takes no number. Hidden keeps the row's space, so the layout does
                        // not shift.
                        this.TextBox_One.Visibility = Visibility.Hidden;
                        this.Label_Connect.Visibility = Visibility.Hidden;
                        this.TextBox_Two.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        // Single-value signs collapse the second box and the connector so they
                        // take no space.
                        this.TextBox_One.Visibility = Visibility.Visible;
                        this.Label_Connect.Visibility = Visibility.Collapsed;
                        this.TextBox_Two.Visibility = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception err)
            {
                LogRegistry.Control.Error(VersionLabel.J_JwFilterDigit_ComboBox_Sign_SelectionChanged, err);
            }
        }

        /// <summary>
        /// 筛选事件。
        /// </summary>
        /// <param name="a">事件源。</param>
        /// <param name="b">事件参数。</param>
        private void Button_Submit_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // The popup is closed before the filter is read, so it closes even when the input
                // yields no condition.
                if (this.Popup != null && this.Popup.IsOpen)
                {
                    this.Popup.IsOpen = false;
                }
                var l_FilterItem = this.GetFilterItem();
                // Null means nothing usable was entered or reading failed. Listeners get only the
                // tag, so they can drop this filter.
                if (l_FilterItem == null)
                {
                    //若提交条件为空,则移除过滤器.
                    if (this.CloseFilter != null)
                    {
                        this.CloseFilter(this.FilterTag);
                    }
                }
                else
                {
                    // The tag, title, readable description and the item itself are bundled
                    // together for SubmitFilter listeners.
                    var l_SearchFilter = new MSearchFilter();
                    l_SearchFilter.FilterTag = this.FilterTag;
                    l_SearchFilter.FilterTitle = this.FilterTitle;
                    l_SearchFilter.FilterDesc = JwFilterDigit.GetFilterDesc(l_FilterItem);
                    l_SearchFilter.FilterItem = l_FilterItem;
                    if (this.SubmitFilter != null)
                    {
                        this.SubmitFilter(l_SearchFilter);
                    }
                }
            }
            catch (Exception err)
            {
                LogRegistry.Control.Error(VersionLabel.J_JwFilterDigit_Button_Submit_Click, err);
            }
        }

        /// <summary>
        /// 关闭事件。
        /// </summary>
        /// <param name="a">事件源。</param>
        /// <param name="b">事件参数。</param>
        private void Button_Cancel_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // Cancel only closes the popup and raises neither event, so any previously
                // submitted filter stays as it was.
                if (this.Popup != null && this.Popup.IsOpen)
                {
                    this.Popup.IsOpen = false;
                }
            }
            catch (Exception err)
            {
                LogRegistry.Control.Error(VersionLabel.J_JwFilterDigit_Button_Cancel_Click, err);
            }
        }

        /// <summary>
        /// 获取过滤信息。未筛选时按获取失败处理.
        /// </summary>
        /// <returns>空表示没有获取到条件,否则表示获取过滤条件成功.</returns>
        public MSearchFilterItem GetFilterItem()
        {
            try
            {
                // This starts as a Double-typed item; the IsNull case replaces it with a
                // String-typed one.
                var l_SearchFilterItem = new MSearchFilterItem(SearchColumnValueType.Double);
                string l_OneText = string.Empty;
                string l_TwoText = string.Empty;
                // BetweenAnd is the fallback when the combo box has no selection.
                EFilterSign l_FilterSign = EFilterSign.BetweenAnd;
                // The locals are filled inside the delegate and used after Invoke returns, so the
                // switch depends on the delegate having run by then. The texts are trimmed, so
                // whitespace-only input counts as empty.
                InvokeHelper.Invoke(this,
                    new Action(delegate()
                    {
                        l_OneText = this.TextBox_One.Text.Trim();
                        l_TwoText = this.TextBox_Two.Text.Trim();
                        if (this.ComboBox_Sign.SelectedItem != null)
                        {
                            var l_ComboBoxItem = this.ComboBox_Sign.SelectedItem as JwComboBoxItem;
                            l_FilterSign = (EFilterSign)l_ComboBoxItem.Tag;
                        }
                    }));
                switch (l_FilterSign)
                {
                    case EFilterSign.Equal:
                    case EFilterSign.Greater:
                    case EFilterSign.Lesser:
                    case EFilterSign.GreaterEqual:
                    case EFilterSign.LesserEqual:
                    case EFilterSign.UnEqual:
                        // Single-value signs need the first box. The second box is ignored even if
                        // it holds text.
                        if (string.IsNullOrEmpty(l_OneText))
                        {
                            return null;
                        }
                        l_SearchFilterItem.FilterSign = l_FilterSign;//直接使用传入进来的比较关系.
                        // For example, Greater with "12.5" gives sign Greater and the single value
                        // 12.5.
                        l_SearchFilterItem.AddValue(MyConvert.ToDouble(l_OneText, 0));
                        break;
                    case EFilterSign.BetweenAnd:
                        // Both boxes empty returns null, and Submit then raises CloseFilter.
                        if (string.IsNullOrEmpty(l_OneText) && string.IsNullOrEmpty(l_TwoText))
                        {
                            return null;
                        }
                        else if (!string.IsNullOrEmpty(l_OneText) && !string.IsNullOrEmpty(l_TwoText))//均设置.
                        {
                            l_SearchFilterItem.FilterSign = EFilterSign.BetweenAnd;
                            double l_ONevalue = MyConvert.ToDouble(l_OneText, 0);
                            double l_Twovalue = MyConvert.ToDouble(l_TwoText, 0);
                            // The bounds are ordered so the smaller value comes first. Entering 10
                            // and 3 stores 3, then 10.
                            if (l_Twovalue < l_ONevalue)//判断数值大小关系.
                            {
                                var temp = l_Twovalue;
                                l_Twovalue = l_ONevalue;
                                l_ONevalue = temp;
                            }
                            l_SearchFilterItem.AddValue(l_ONevalue);
                            l_SearchFilterItem.AddValue(l_Twovalue);
                        }
                        else if (!string.IsNullOrEmpty(l_OneText))//一开始.
                        {
                            // Only a lower bound turns the range into an open-ended one. For
                            // example, "5" in the first box alone gives GreaterEqual with the one
                            // value 5.
                            l_SearchFilterItem.FilterSign = EFilterSign.GreaterEqual;
                            double l_ONevalue = MyConvert.ToDouble(l_OneText, 0);
                            l_SearchFilterItem.AddValue(l_ONevalue);
                        }
                        else if (!string.IsNullOrEmpty(l_TwoText))//结束.
                        {
                            // Only an upper bound, for example "8" in the second box, gives
                            // LesserEqual with the one value 8.
                            l_SearchFilterItem.FilterSign = EFilterSign.LesserEqual;
                            double l_Twovalue = MyConvert.ToDouble(l_TwoText, 0);
                            l_SearchFilterItem.AddValue(l_Twovalue);
                        }
                        break;
                    case EFilterSign.IsNull:
                        // This case does not return null even when both boxes are empty, so
                        // submitting IsNull raises SubmitFilter rather than CloseFilter.
                        l_SearchFilterItem = new MSearchFilterItem(SearchColumnValueType.String);
                        l_SearchFilterItem.FilterSign = EFilterSign.IsNull;
                        double l_OneValue = MyConvert.ToDouble(l_OneText, 0);
                        l_SearchFilterItem.AddValue(l_OneValue);
                        break;
                    default:
                        // Any sign not listed above yields no condition.
                        return null;
                }
                return l_SearchFilterItem;
            }
            catch (Exception err)
            {
                LogRegistry.Control.Error(VersionLabel.J_JwFilterDigit_GetFilterItem, err);
                // Errors are logged and reported as null, which Submit treats like empty input by
                // raising CloseFilter.
                return null;
            }
        }

        /// <summary>
        /// 获取过滤描述信息.
        /// </summary>
        private static string GetFilterDesc(MSearchFilterItem aFilterItem)
        {
            try
            {
                // An item with no values gets an empty description, except IsNull, which gets its
                // sign text.
                if (aFilterItem == null || aFilterItem.ValueList == null || aFilterItem.ValueList.Count == 0)
                {
                    if (aFilterItem.FilterSign == EFilterSign.IsNull)
                    {
                        return aFilterItem.FilterSign.GetAttachBinderData();
                    }else
                    {
                        return string.Empty;
                    }
                }
                string l_DespString = string.Empty;//筛选结果描述.
                switch (aFilterItem.FilterSign)
                {
                    case EFilterSign.Equal:
                    case EFilterSign.Greater:
                    case EFilterSign.Lesser:
                    case EFilterSign.GreaterEqual:
                    case EFilterSign.LesserEqual:
                    case EFilterSign.UnEqual:
                        // Single-value signs render as the sign text followed directly by the
                        // first TextList entry, with no separator.
                        if (aFilterItem.TextList != null && aFilterItem.TextList.Count >= 1)
                        {
                            l_DespString = string.Format("{0}{1}", aFilterItem.FilterSign.GetAttachBinderData(), aFilterItem.TextList[0]);
                        }
                        break;
                    case EFilterSign.IsNull:
                        l_DespString = aFilterItem.FilterSign.GetAttachBinderData();
                        break;
                    default:
                        // This branch covers BetweenAnd and any other unlisted sign. It needs at
                        // least two text entries, rendered as "first至second". Half-open ranges
                        // stored as GreaterEqual or LesserEqual fall into the single-value case
                        // instead.
                        if (aFilterItem.TextList != null && aFilterItem.TextList.Count > 1)
                        {
                            l_DespString = string.Format("{0}至{1}", aFilterItem.TextList[0], aFilterItem.TextList[1]);
                        }
                        break;
                }
                // If TextList lacks the entries a case needs, the description stays empty.
                return l_DespString;
            }
            catch (Exception err)
            {
                LogRegistry.Control.Error(VersionLabel.J_JwFilterDigit_GetFilterDesc, err);
                return string.Empty;
            }
        }

        /// <summary>
        /// 设置上一次的筛选条件.
        /// </summary>
        public void SetSearchFilter(MSearchFilter aSearchFilter)
        {
            try
            {
                // With nothing to restore, the controls keep their current state.
                if (aSearchFilter == null || aSearchFilter.FilterItem == null)
                {
                    return;
                }
                var _FilterItem = aSearchFilter.FilterItem;
                // Only the single-value signs and BetweenAnd are restored. Other signs, such as
                // IsNull, match no case and leave the controls unchanged.
                EFilterSign l_FilterSign = _FilterItem.FilterSign;
                switch (l_FilterSign)
                {
                    case EFilterSign.Equal:
                    case EFilterSign.Greater:
                    case EFilterSign.Lesser:
                    case EFilterSign.GreaterEqual:
                    case EFilterSign.LesserEqual:
                    case EFilterSign.UnEqual:
                        // A missing value restores as 0, so the box shows "0" rather than staying
                        // empty.
                        double _OneValue = 0;
                        if (_FilterItem.ValueList != null && _FilterItem.ValueList.Count > 0)
                        {
                            _OneValue = MyConvert.ToDouble(_FilterItem.ValueList[0], 0);
                        }
                        // The sign is matched against ComboBoxItemList by Tag; if there is no
                        // match, the current selection stays. Setting SelectedItem raises
                        // SelectionChanged, which updates box visibility before the text is
                        // written.
                        InvokeHelper.Invoke(this,
                            new Action(delegate()
                            {
                                var _SelectedItem = this.ComboBoxItemList.Find(c => (EFilterSign)c.Tag == _FilterItem.FilterSign);
                                if (_SelectedItem != null)
                                {
                                    this.ComboBox_Sign.SelectedItem = _SelectedItem;
                                }
                                this.TextBox_One.Text = _OneValue.ToString();
                            }), VersionLabel.J_JwFilterDigit_SetSearchFilter, 0);
                        break;
                    case EFilterSign.BetweenAnd:
                        // A half-open range saved as GreaterEqual or LesserEqual arrives through
                        // the single-value case. Here both values are expected, and a missing
                        // second value becomes 0.
                        double _OneValue1 = 0;
                        double _TwoValue1 = 0;
                        if (_FilterItem.ValueList != null && _FilterItem.ValueList.Count > 0)
                        {
                            _OneValue1 = MyConvert.ToDouble(_FilterItem.ValueList[0], 0);
                        }
                        if (_FilterItem.ValueList != null && _FilterItem.ValueList.Count > 1)
                        {
                            _TwoValue1 = MyConvert.ToDouble(_FilterItem.ValueList[1], 0);
                        }
                        InvokeHelper.Invoke(this,
                            new Action(delegate()
                            {
                                var _SelectedItem = this.ComboBoxItemList.Find(c => (EFilterSign)c.Tag == _FilterItem.FilterSign);
                                if (_SelectedItem != null)
                                {
                                    this.ComboBox_Sign.SelectedItem = _SelectedItem;
                                }
                                this.TextBox_One.Text = _OneValue1.ToString();
                                this.TextBox_Two.Text = _TwoValue1.ToString();
                            }), VersionLabel.J_JwFilterDigit_SetSearchFilter, 0);
                        break;
                }
            }
            catch (Exception err)
            {
                // Failures are logged, not rethrown, so the caller never sees an exception from
                // restoring.
                LogRegistry.Control.Error(VersionLabel.J_JwFilterDigit_SetSearchFilter, err);
            }
        }
    }
}
