/*
 * Popup filter that lets the user pick a comparison sign and one or two months, then reports the
 * choice to the search layer. The constructor stores the host popup, tag and title, optionally
 * preselects the two month pickers, and then BuildUI wires the handlers and fills the sign combo
 * box. On submit, GetFilterItem turns the picker values and sign into an MSearchFilterItem,
 * GetFilterDestext builds its display text, and the result goes out through SubmitFilter, or
 * through CloseFilter when nothing was chosen. SetSearchFilter runs the other way, putting a saved
 * MSearchFilter back into the combo box and pickers.
 */
namespace Prilarix.Control
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Xml.Serialization;
    using Prilarix.Common;
    using Prilarix.Common.Extensions;
    using Logging;

    /// <summary>
    /// 通用搜索器-月份类型的过滤器
    /// </summary>
    public partial class JwFilterDbMonth : UserControl, IFilterControl
    {
        #region 属性

        /// <summary>
        /// Identifier passed back with every submitted filter and to CloseFilter, so the listener
        /// knows which filter changed.
        /// </summary>
        private string FilterTag { get; set; }

        /// <summary>
        /// Shown as the heading and copied into the submitted MSearchFilter; an empty title hides
        /// the heading label.
        /// </summary>
        private string FilterTitle { get; set; }

        /// <summary>
        /// Host popup; submit and cancel close it when it is open, and mouse-down focuses it.
        /// </summary>
        private System.Windows.Controls.Primitives.Popup pPopup { get; set; }

        /// <summary>
        /// Combo items built in BuildUI, kept so SetSearchFilter can find the item whose Tag
        /// matches a saved sign.
        /// </summary>
        private List<JwComboBoxItem> FilterSignItems { get; set; }

        #endregion

        #region 构造函数

        /// <summary>
        /// The two optional ints are month values in the form DateTimeHelper.GetMonth returns; null
        /// leaves that picker empty.
        /// </summary>
        public JwFilterDbMonth(System.Windows.Controls.Primitives.Popup aPopup, string aFilterTag, string aFilterTitle,
            int? aSelectedStartDate = null, int? aSelectedEndDate = null)
        {
            this.pPopup = aPopup;
            this.FilterTag = aFilterTag;
            this.FilterTitle = aFilterTitle;

            // The named child controls exist only after InitializeComponent, so the pickers are
            // set after it and before BuildUI.
            InitializeComponent();

            if (aSelectedStartDate != null)
            {
                //给月份选择器一个起始日期
                this.Filter_One.SelectedDate = DateTimeHelper.GetDateTimeByMonth((int)aSelectedStartDate);
            }
            if (aSelectedEndDate != null)
            {
                //给月份选择器一个最终日期
                this.Filter_Two.SelectedDate = DateTimeHelper.GetDateTimeByMonth((int)aSelectedEndDate);
            }

            // BuildUI selects index 0 (BetweenAnd), so both pickers start visible and any preset
            // end month can be seen.
            this.BuildUI();
        }
        #endregion

        #region 整体布局

        /// <summary>
        /// Wires all handlers before filling the combo box, so the closing SelectedIndex assignment
        /// already reaches the SelectionChanged handler.
        /// </summary>
        private void BuildUI()
        {
            try
            {
                //标题
                this.Label_Title.Content = this.FilterTitle;
                //没有上部的标签显示范围了
                if (string.IsNullOrEmpty(this.FilterTitle))
                {
                    this.Label_Title.Visibility = Visibility.Collapsed;
                }
                this.Button_Cancel.Click += this.btnCancel_Click;
                this.Button_Submit.Click += this.btnSubmit_Click;
                this.ComboBox_Sign.SelectionChanged += this.JwComboBox_Sign_SelectionChanged;
                // Handles mouse-down on the whole control so clicks inside it are marked handled
                // and don't bubble out of the popup.
                this.MouseDown += this.UserControl_MouseDown;

                //符号类型
                List<EFilterSign> _SignList = new List<EFilterSign>();
                _SignList.Add(EFilterSign.BetweenAnd);
                _SignList.Add(EFilterSign.Equal);
                _SignList.Add(EFilterSign.UnEqual);
                _SignList.Add(EFilterSign.Greater);
                _SignList.Add(EFilterSign.GreaterEqual);
                _SignList.Add(EFilterSign.Lesser);
                _SignList.Add(EFilterSign.LesserEqual);

                this.FilterSignItems = new List<JwComboBoxItem>();
                foreach (EFilterSign _Sign in _SignList)
                {
                    // Greater and Lesser signs get fixed wording here, while Equal, UnEqual and
                    // BetweenAnd take their text from GetAttachBinderData.
                    switch (_Sign)
                    {
                        case EFilterSign.Greater:
                            this.FilterSignItems.Add(new JwComboBoxItem { Content = "较后", Tag = _Sign });
                            break;
                        case EFilterSign.GreaterEqual:
                            this.FilterSignItems.Add(new JwComboBoxItem { Content = "较后(含)", Tag = _Sign });
                            break;
                        case EFilterSign.Lesser:
                            this.FilterSignItems.Add(new JwComboBoxItem { Content = "较前", Tag = _Sign });
                            break;
                        case EFilterSign.LesserEqual:
                            this.FilterSignItems.Add(new JwComboBoxItem { Content = "较前(含)", Tag = _Sign });
                            break;
                        default:
                            this.FilterSignItems.Add(new JwComboBoxItem { Content = _Sign.GetAttachBinderData(), Tag = _Sign });
                            break;
                    }
                }
                // Each item keeps its EFilterSign in Tag; later code casts Tag back to
                // EFilterSign.
                this.ComboBox_Sign.SetDataSource(this.FilterSignItems);

                //选中 【之间】
                this.ComboBox_Sign.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Logger.Control.Error("注册回写搜索参数服务失败", ex);
                return;
            }

        }
        #endregion

        #region 事件

        /// <summary>
        /// Moves focus to the popup and marks the event handled so it stops at this control.
        /// </summary>
        private void UserControl_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            //暂时就只是阻挡就行了
            pPopup.Focus();
            e.Handled = true;
        }

        /// <summary>
        /// JwComboBox 处理选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBox_Sign_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Null selection is possible while the items are replaced; visibility is left
                // unchanged then.
                if (ComboBox_Sign.SelectedItem == null)
                {
                    return;
                }

                //1. 区间
                if ((EFilterSign)(ComboBox_Sign.SelectedItem as JwComboBoxItem).Tag == EFilterSign.BetweenAnd)
                {
                    // BetweenAnd needs both ends of the range, so both pickers and the connecting
                    // label are shown.
                    this.Filter_One.Visibility = Visibility.Visible;
                    this.Label_Connect.Visibility = Visibility.Visible;
                    this.Filter_Two.Visibility = Visibility.Visible;
                }
                // 2. 单一的
                else
                {
                    this.Filter_One.Visibility = Visibility.Visible;
                    // Hidden rather than Collapsed keeps the space these controls take, so the
                    // layout doesn't shift when the sign changes.
                    this.Label_Connect.Visibility = Visibility.Hidden;
                    this.Filter_Two.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception ex)
            {
                Logger.Control.Error("切换筛选条件的符号事件失败", ex);
                return;
            }
        }
        #endregion

        #region IFilterControl成员

        /// <summary>
        /// 点击“确定”按钮的事件
        /// </summary>
        public event Action<MSearchFilter> SubmitFilter;

        /// <summary>
        /// 点击“关闭”按钮的事件
        /// </summary>
        public event Action<string> CloseFilter;

        /// <summary>
        /// Closes the popup first, then builds the item; a null item means nothing was selected and
        /// is sent as CloseFilter instead of SubmitFilter.
        /// </summary>
        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.pPopup != null && this.pPopup.IsOpen)
                {
                    this.pPopup.IsOpen = false;
                }

                // GetFilterItem returns null both for empty input and when it logs an exception,
                // so either case clears the filter.
                MSearchFilterItem _Item = this.GetFilterItem();
                if (_Item == null)
                {
                    //清空（无条件筛选），直接通知到搜索器控制层
                    if (CloseFilter != null)
                    {
                        CloseFilter(this.FilterTag);
                    }
                }
                else
                {
                    MSearchFilter _Filter = new MSearchFilter();
                    _Filter.FilterTag = this.FilterTag;
                    _Filter.FilterTitle = this.FilterTitle;
                    // The description is built from the finished item, so for a half-filled range
                    // it reflects the sign GetFilterItem chose.
                    _Filter.FilterDesc = GetFilterDestext(_Item);
                    _Filter.FilterItem = _Item;

                    if (SubmitFilter != null)
                    {
                        SubmitFilter(_Filter);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Control.Error("搜索条件确认处理失败", ex);
                return;
            }
        }

        /// <summary>
        /// Cancel only closes the popup; no event is raised and the current filter stays as it was.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.pPopup != null && this.pPopup.IsOpen)
                {
                    this.pPopup.IsOpen = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Control.Error("关闭搜索条件窗口的时候失败", ex);
                return;
            }
        }

        /// <summary>
        /// 获取筛选器的条件项
        /// </summary>
        /// <returns></returns>
        public MSearchFilterItem GetFilterItem()
        {
            try
            {
                // Built with the Double value type; each AddValue call below pairs the month int
                // with its yyyyMM text.
                MSearchFilterItem _Item = new MSearchFilterItem(SearchColumnValueType.Double);

                // A month value of 0 is treated throughout as "no month selected" for that picker.
                int _FilterOne = 0; //过滤值一   表示月份的整形
                int _FilterTwo = 0; //过滤值二   表示月份的整形
                // Defaults to BetweenAnd if no sign is selected.
                EFilterSign _FilterSign = EFilterSign.BetweenAnd;  //筛选符号
                // All control reads happen inside InvokeHelper.Invoke; the locals are captured so
                // the logic below works on plain values.
                InvokeHelper.Invoke(this, () =>
                {
                    _FilterOne = DateTimeHelper.GetMonth(this.Filter_One.SelectedDate);      //查询条件区间下限（PRD上是左边的）
                    _FilterTwo = DateTimeHelper.GetMonth(this.Filter_Two.SelectedDate);      //查询条件区间上限（PRD上是右边的）
                    if (this.ComboBox_Sign.SelectedItem != null)
                    {
                        JwComboBoxItem _Selected = this.ComboBox_Sign.SelectedItem as JwComboBoxItem;
                        _FilterSign = (EFilterSign)_Selected.Tag;
                    }
                });

                switch (_FilterSign)
                {
                    //1. 除区间的情况
                    case EFilterSign.Equal:
                    case EFilterSign.Greater:
                    case EFilterSign.Lesser:
                    case EFilterSign.GreaterEqual:
                    case EFilterSign.LesserEqual:
                    case EFilterSign.UnEqual:
                        // Single-value signs use only the left picker; if it is empty the method
                        // returns null, whatever the right picker holds.
                        if (_FilterOne == 0)
                        {
                            return null;
                        }

                        _Item.FilterSign = _FilterSign;
                        //通过月份拿到月份第一天的日期(默认），并且转化为 yyyyMM格式字符串
                        _Item.AddValue(_FilterOne, (DateTimeHelper.GetDateTimeByMonth(_FilterOne)).ToString("yyyyMM"));
                        break;

                    //2. 区间的情况，
                    case EFilterSign.BetweenAnd:
                        // A range with neither end set is no filter at all and returns null.
                        if (_FilterOne == 0 && _FilterTwo == 0)
                        {
                            return null;
                        }

                        //上限数值 下限数值均不为0 （左右侧月份选择框都选择了）
                        if (_FilterOne != 0 && _FilterTwo != 0)
                        {
                            _Item.FilterSign = EFilterSign.BetweenAnd;
                            int _MinValue = _FilterOne;
                            int _MaxValue = _FilterTwo;
                            // Orders the ends so the lower month comes first, e.g. left 5 and
                            // right 2 are added as 2 then 5; GetFilterDestext relies on this
                            // order.
                            if (_MaxValue < _MinValue)
                            {
                                int _TempInt = _MaxValue;
                                _MaxValue = _MinValue;
                                _MinValue = _TempInt;
                            }

                            //格式转换，先转为datetime,再转换为字符串
                            _Item.AddValue(_MinValue, (DateTimeHelper.GetDateTimeByMonth(_MinValue)).ToString("yyyyMM"));
                            _Item.AddValue(_MaxValue, (DateTimeHelper.GetDateTimeByMonth(_MaxValue)).ToString("yyyyMM"));
                        }
                        //左侧月份选择框选中，右侧没有选中
                        else if (_FilterOne != 0)   //从起始是第几个月开始往后
                        {
                            _Item.FilterSign = EFilterSign.GreaterEqual;
                            _Item.AddValue(_FilterOne, (DateTimeHelper.GetDateTimeByMonth(_FilterOne)).ToString("yyyyMM"));
                        }
                        //右侧选中，左侧没有选中
                        else if (_FilterTwo != 0)
                        {
                            // Only the end is set, so the range becomes "on or before" that month
                            // with LesserEqual.
                            _Item.FilterSign = EFilterSign.LesserEqual;
                            _Item.AddValue(_FilterTwo, (DateTimeHelper.GetDateTimeByMonth(_FilterTwo)).ToString("yyyyMM"));
                        }
                        break;
                    default:
                        // Any sign not offered in the combo box produces no filter.
                        return null;
                }

                return _Item;
            }
            catch (Exception ex)
            {
                // Errors are logged and reported as null, which the submit handler treats the same
                // as an empty selection.
                Logger.Control.Error("获取「 DateTime&月份 」类型的过滤器内容的时候失败了", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取筛选条件文本
        /// </summary>
        /// <returns></returns>
        private string GetFilterDestext(MSearchFilterItem aItem)
        {
            try
            {
                // Without values there is nothing to describe, so the caller gets an empty
                // description.
                if (aItem == null || aItem.ValueList == null || aItem.ValueList.Count == 0)
                {
                    return string.Empty;
                }

                string _Result = string.Empty;

                switch (aItem.FilterSign)
                {
                    case EFilterSign.Equal:
                    case EFilterSign.UnEqual:
                        if (aItem.TextList != null)
                        {
                            if (aItem.TextList.Count >= 1)
                            {
                                // Equal and UnEqual show only the sign's bound text in
                                // parentheses, then the month text.
                                _Result = string.Format("({0}){1}", aItem.FilterSign.GetAttachBinderData(), aItem.TextList[0]);
                            }
                        }
                        break;

                    case EFilterSign.Greater:
                        if (aItem.TextList != null)
                        {
                            if (aItem.TextList.Count >= 1)
                            {
                                _Result = string.Format("({0})较后{1}", aItem.FilterSign.GetAttachBinderData(), aItem.TextList[0]);
                            }
                        }
                        break;
                    case EFilterSign.GreaterEqual:
                        if (aItem.TextList != null)
                        {
                            if (aItem.TextList.Count >= 1)
                            {
                                _Result = string.Format("({0})较后(含){1}", aItem.FilterSign.GetAttachBinderData(), aItem.TextList[0]);
                            }
                        }
                        break;
                    case EFilterSign.Lesser:
                        if (aItem.TextList != null)
                        {
                            if (aItem.TextList.Count >= 1)
                            {
                                _Result = string.Format("({0})较前{1}", aItem.FilterSign.GetAttachBinderData(), aItem.TextList[0]);
                            }
                        }
                        break;
                    case EFilterSign.LesserEqual:
                        if (aItem.TextList != null)
                        {
                            if (aItem.TextList.Count >= 1)
                            {
                                _Result = string.Format("({0})较前(含){1}", aItem.FilterSign.GetAttachBinderData(), aItem.TextList[0]);
                            }
                        }
                        break;
                    //区间
                    default:
                        if (aItem.TextList != null)
                        {
                            // A range needs two texts; with only one, the description stays empty.
                            if (aItem.TextList.Count > 1)
                            {
                                _Result = string.Format("{0}至{1}", aItem.TextList[0], aItem.TextList[1]);
                            }
                        }
                        break;
                }
                return _Result;
            }
            catch (Exception ex)
            {
                Logger.Control.Error("获取筛选条件文本", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取过滤器之前的设置的条件
        /// </summary>
        /// <param name="aSearchFilter"></param>
        public void SetSearchFilter(MSearchFilter aSearchFilter)
        {
            try
            {
                if (aSearchFilter == null || aSearchFilter.FilterItem == null)
                {
                    return;
                }

                //从之前记录的条件中恢复.
                MSearchFilterItem _FilterItem = aSearchFilter.FilterItem;

                // An item that GetFilterItem turned from a half-filled range into GreaterEqual or
                // LesserEqual is restored as that single sign with its month in the left picker.
                switch (_FilterItem.FilterSign)
                {
                    //1. 除区间的情况
                    case EFilterSign.Equal:
                    case EFilterSign.Greater:
                    case EFilterSign.Lesser:
                    case EFilterSign.GreaterEqual:
                    case EFilterSign.LesserEqual:
                    case EFilterSign.UnEqual:
                        {
                            // With no stored value the picker falls back to the current date.
                            DateTime _OneValue = DateTime.Now;
                            if (_FilterItem.ValueList != null && _FilterItem.ValueList.Count > 0)
                            {
                                // ValueList holds the month ints added by GetFilterItem; a value
                                // that can't be converted becomes 0 before the month lookup.
                                _OneValue = DateTimeHelper.GetDateTimeByMonth(MyConvert.ToInt(_FilterItem.ValueList[0], 0));
                            }
                            InvokeHelper.Invoke(this, () =>
                            {
                                //选中项
                                JwComboBoxItem _ComboItem = this.FilterSignItems.Find(c => (EFilterSign)c.Tag == _FilterItem.FilterSign);
                                if (_ComboItem != null)
                                {
                                    // Selecting the item raises SelectionChanged, which also sets
                                    // which pickers are visible.
                                    this.ComboBox_Sign.SelectedItem = _ComboItem;
                                }
                                this.Filter_One.SelectedDate = _OneValue;
                            });
                        }
                        break;

                    //2. 区间的情况，
                    case EFilterSign.BetweenAnd:
                        {

                            DateTime _OneValue = DateTime.Now;
                            DateTime _TwoValue = DateTime.Now;
                            // Each end is read separately, so a list with one value restores the
                            // start and leaves the end at the current date.
                            if (_FilterItem.ValueList != null && _FilterItem.ValueList.Count > 0)
                            {
                                _OneValue = DateTimeHelper.GetDateTimeByMonth(MyConvert.ToInt(_FilterItem.ValueList[0], 0));
                            }
                            if (_FilterItem.ValueList != null && _FilterItem.ValueList.Count > 1)
                            {
                                _TwoValue = DateTimeHelper.GetDateTimeByMonth(MyConvert.ToInt(_FilterItem.ValueList[1], 0));
                            }
                            InvokeHelper.Invoke(this, () =>
                            {
                                //选中项
                                JwComboBoxItem _ComboItem = this.FilterSignItems.Find(c => (EFilterSign)c.Tag == _FilterItem.FilterSign);
                                if (_ComboItem != null)
                                {
                                    this.ComboBox_Sign.SelectedItem = _ComboItem;
                                }
                                // Values were stored lower first, so the left picker gets the
                                // start and the right picker the end.
                                this.Filter_One.SelectedDate = _OneValue;
                                this.Filter_Two.SelectedDate = _TwoValue;
                            });
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the controls may then be partly restored.
                Logger.Control.Error("恢复过滤器之前的条件失败", ex);
                return;
            }
        }
        #endregion
    }
}
