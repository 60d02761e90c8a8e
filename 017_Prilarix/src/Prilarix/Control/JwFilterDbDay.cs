/*
 * Provides a popup filter control for choosing one day or a range of days with a comparison sign,
 * and turns that choice into an MSearchFilter. The constructor can preload the two date pickers,
 * then Init wires the handlers and fills the sign combo, with BetweenAnd first and selected by
 * default. On submit the popup is closed, GetFilterItem converts the picker dates to integer day
 * numbers (0 means no date), and GetFilterDesc builds a display text. SubmitFilter is raised with
 * the result, or CloseFilter with the tag when there is no usable selection. SetSearchFilter does
 * the reverse, loading a saved filter back into the combo and pickers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls.Primitives;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Logging;

namespace Prilarix.Control
{
    /// <summary>
    /// 单日条件过滤控件
    /// </summary>
    public partial class JwFilterDbDay : IFilterControl
    {
        /// <summary>
        ///  条件标签
        /// </summary>
        private string FilterTag;

        /// <summary>
        ///  条件标题
        /// </summary>
        private string FilterTitle;

        /// <summary>
        /// 过滤弹出框对象
        /// </summary>
        private Popup FilterPopup;

        /// <summary>
        /// 过滤符号列表
        /// </summary>
        private List<JwComboBoxItem> FilterSignList; 
        #region **************** 声明订阅事件 ****************
        /// <summary>
        /// Raised once per submit that yields a filter item; the MSearchFilter carries the tag, the
        /// title, the item and its description.
        /// </summary>
        public event Action<MSearchFilter> SubmitFilter;

        /// <summary>
        /// Raised with FilterTag when a submit yields no filter item, so a listener can drop any
        /// filter kept under that tag.
        /// </summary>
        public event Action<string> CloseFilter;
        #endregion

        /// <summary>
        /// The optional day numbers are put into the pickers before Init runs, so their
        /// SelectedDate changes happen before any handler is attached. Init then selects
        /// BetweenAnd, which leaves both pickers visible whatever dates were passed.
        /// </summary>
        public JwFilterDbDay(Popup aPopup, string aFilterTag, string aFilterTitle,
            int? aSelectedStartDate = null, int? aSelectedEndDate = null)
        {
            InitializeComponent();
            FilterPopup = aPopup;
            FilterTag = aFilterTag;
            FilterTitle = aFilterTitle;
            if (aSelectedStartDate.HasValue)
            {
                Filter_One.SelectedDate = DateTimeHelper.GetDateTimeByDay(aSelectedStartDate.Value);
            }
            if (aSelectedEndDate.HasValue)
            {
                Filter_Two.SelectedDate = DateTimeHelper.GetDateTimeByDay(aSelectedEndDate.Value);
            }
            Init();
        }

        private void Init()
        {
            // Any exception here is logged and swallowed, so the constructor never fails because
            // of Init.
            try
            {
                Label_Title.Content = FilterTitle;
                // The title label is hidden when no title is given, so no empty row is left in the
                // layout.
                if (string.IsNullOrEmpty(FilterTitle))
                {
                    Label_Title.Visibility = System.Windows.Visibility.Collapsed;
                }
                Button_Cancel.Click += Button_Cancel_Click;
                Button_Submit.Click += Button_Submit_Click;
                ComboBox_Sign.SelectionChanged += ComboBox_Sign_SelectionChanged;
                // This handler lets clicks inside the control stop at the control and not reach
                // its parents.
                MouseDown += JwFilterDbDay_MouseDown;

                // The order of this list is the order of the combo entries; BetweenAnd must stay
                // first because SelectedIndex 0 below is used as the default sign.
                List<EFilterSign> vSignList = new List<EFilterSign>();
                vSignList.Add(EFilterSign.BetweenAnd);
                vSignList.Add(EFilterSign.Equal);
                vSignList.Add(EFilterSign.UnEqual);
                vSignList.Add(EFilterSign.Greater);
                vSignList.Add(EFilterSign.GreaterEqual);
                vSignList.Add(EFilterSign.Lesser);
                vSignList.Add(EFilterSign.LesserEqual);
                FilterSignList = new List<JwComboBoxItem>();
                foreach (EFilterSign vSign in vSignList)
                {
                    // Greater, GreaterEqual, Lesser and LesserEqual get fixed labels worded for
                    // dates, and GetFilterDesc repeats the same labels. Equal, UnEqual and
                    // BetweenAnd use the text that GetAttachBinderData gives for the sign.
                    switch (vSign)
                    {
                        case EFilterSign.Greater:
                            FilterSignList.Add(new JwComboBoxItem { Content = ">(晚于)", Tag = vSign });
                            break;
                        case EFilterSign.GreaterEqual:
                            FilterSignList.Add(new JwComboBoxItem { Content = ">=(含当日)", Tag = vSign });
                            break;
                        case EFilterSign.Lesser:
                            FilterSignList.Add(new JwComboBoxItem { Content = "<(早于)", Tag = vSign });
                            break;
                        case EFilterSign.LesserEqual:
                            FilterSignList.Add(new JwComboBoxItem { Content = "<=(含当日)", Tag = vSign });
                            break;
                        default:
                            FilterSignList.Add(new JwComboBoxItem { Content = vSign.GetAttachBinderData(), Tag = vSign });
                            break;
                    }
                }
                ComboBox_Sign.SetDataSource(FilterSignList);
                // The handlers are already attached, so moving the selection from none to index 0
                // raises SelectionChanged, and that shows the range layout.
                ComboBox_Sign.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("【JwFilterDbDay Init】异常:", ex);
            }
        }

        /// <summary>
        /// 阻止鼠标消息传递
        /// </summary>
        private void JwFilterDbDay_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Focus goes back to the popup and the event is marked handled, so the click does not
            // bubble past this control.
            FilterPopup.Focus();
            e.Handled = true;
        }

        /// <summary>
        /// 标签选择变化
        /// </summary>
        private void ComboBox_Sign_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // A null selection leaves the visibility of the pickers as it is.
                if (ComboBox_Sign.SelectedItem == null)
                {
                    return;
                }
                // Only BetweenAnd shows the connector label and the second picker. Hiding
                // Filter_Two does not clear its date, but GetFilterItem ignores that date for
                // every single-value sign.
                if ((EFilterSign)((JwComboBoxItem)ComboBox_Sign.SelectedItem).Tag == EFilterSign.BetweenAnd)
                {
                    Filter_One.Visibility = System.Windows.Visibility.Visible;
                    Label_Connect.Visibility = System.Windows.Visibility.Visible;
                    Filter_Two.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    Filter_One.Visibility = System.Windows.Visibility.Visible;
                    Label_Connect.Visibility = System.Windows.Visibility.Collapsed;
                    Filter_Two.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("【JwFilterDbDay ComboBox_Sign_SelectionChanged】异常:", ex);
            }
        }

        /// <summary>
        /// 过滤提交
        /// </summary>
        private void Button_Submit_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The popup is closed before either event is raised, whether or not a filter item
                // results.
                if (FilterPopup != null && FilterPopup.IsOpen)
                {
                    FilterPopup.IsOpen = false;
                }
                MSearchFilterItem vFilterItem = GetFilterItem();
                // GetFilterItem returns null when the chosen sign has no date or when reading
                // fails; both cases count as removing the filter.
                if (vFilterItem == null)
                {
                    CloseFilter?.Invoke(FilterTag);
                    return;
                }
                MSearchFilter vSearchFilter = new MSearchFilter();
                vSearchFilter.FilterTag = FilterTag;
                vSearchFilter.FilterTitle = FilterTitle;
                // The description comes from the item's own sign, which can differ from the combo
                // selection when a half-filled range is turned into a single bound.
                vSearchFilter.FilterDesc = GetFilterDesc(vFilterItem);
                vSearchFilter.FilterItem = vFilterItem;
                SubmitFilter?.Invoke(vSearchFilter);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("【JwFilterDbDay Button_Submit_Click】异常:", ex);
            }
        }

        /// <summary>
        /// 过滤取消
        /// </summary>
        private void Button_Cancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (FilterPopup != null && FilterPopup.IsOpen)
                {
                    FilterPopup.IsOpen = false;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("【JwFilterDbDay Button_Cancel_Click】异常:", ex);
            }
        }

        /// <summary>
        /// 检索提取器控件的当前数据
        /// </summary>
        public MSearchFilterItem GetFilterItem()
        {
            try
            {
                // The item is typed as Double, but the values added below are integer day numbers,
                // each paired with its yyyy-MM-dd text.
                MSearchFilterItem vFilterItem = new MSearchFilterItem(SearchColumnValueType.Double);
                int _FilterOne = 0, _FilterTwo = 0;
                // BetweenAnd is the fallback when the combo has no selection.
                EFilterSign _FilterSign = EFilterSign.BetweenAnd;
                // The pickers and the combo are read inside this callback into locals, and the
                // switch below works only on those locals.
                InvokeHelper.Invoke(this, () =>
                {
                    _FilterOne = DateTimeHelper.GetDay(Filter_One.SelectedDate);
                    _FilterTwo = DateTimeHelper.GetDay(Filter_Two.SelectedDate);
                    if (ComboBox_Sign.SelectedItem != null)
                    {
                        JwComboBoxItem vItem = (JwComboBoxItem)ComboBox_Sign.SelectedItem;
                        _FilterSign = (EFilterSign)vItem.Tag;
                    }
                });
                switch (_FilterSign)
                {
                    case EFilterSign.Equal:
                    case EFilterSign.Greater:
                    case EFilterSign.Lesser:
                    case EFilterSign.GreaterEqual:
                    case EFilterSign.LesserEqual:
                    case EFilterSign.UnEqual:
                        // Every single-value sign needs the first picker; if it has no date the
                        // result is null, even when the second picker holds a date.
                        if (_FilterOne == 0) { return null; }
                        vFilterItem.FilterSign = _FilterSign;
                        vFilterItem.AddValue(_FilterOne, DateTimeHelper.GetDateTimeByDay(_FilterOne).ToString("yyyy-MM-dd"));
                        break;
                    case EFilterSign.BetweenAnd:
                        // A range with neither bound set gives no filter.
                        if (_FilterOne == 0 && _FilterTwo == 0) { return null; }
                        if (_FilterOne != 0 && _FilterTwo != 0)
                        {
                            vFilterItem.FilterSign = EFilterSign.BetweenAnd;
                            int xBefore = _FilterOne, xEnd = _FilterTwo;
                            // The bounds are put in order so the smaller day number comes first.
                            // For example, with 20 in the first picker and 10 in the second, the
                            // values are added as 10 and then 20.
                            if (xEnd < xBefore)
                            {
                                int xtemp = xEnd;
                                xEnd = xBefore;
                                xBefore = xtemp;
                            }
                            vFilterItem.AddValue(xBefore, DateTimeHelper.GetDateTimeByDay(xBefore).ToString("yyyy-MM-dd"));
                            vFilterItem.AddValue(xEnd, DateTimeHelper.GetDateTimeByDay(xEnd).ToString("yyyy-MM-dd"));
                        }
                        else if (_FilterOne != 0)
                        {
                            vFilterItem.FilterSign = EFilterSign.GreaterEqual;
                            vFilterItem.AddValue(_FilterOne, DateTimeHelper.GetDateTimeByDay(_FilterOne).ToString("yyyy-MM-dd"));
                        }
                        else if (_FilterTwo != 0)
                        {
                            vFilterItem.FilterSign = EFilterSign.LesserEqual;
                            vFilterItem.AddValue(_FilterTwo, DateTimeHelper.GetDateTimeByDay(_FilterTwo).ToString("yyyy-MM-dd"));
                        }
                        break;
                    default:
                        // Any sign not listed above gives no filter.
                        return null;
                }
                return vFilterItem;
            }
            catch (Exception ex)
            {
                // After logging, null is returned, and the submit handler treats that as no filter
                // and raises CloseFilter.
                LogRegistry.Control.Error("【JwFilterDbDay GetFilterItem】异常:", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取过滤信息描述
        /// </summary>
        private string GetFilterDesc(MSearchFilterItem aFilterItem)
        {
            try
            {
                // There is nothing to describe without values, so an empty string is returned and
                // a filter can carry an empty description.
                if (aFilterItem == null || aFilterItem.ValueList == null || aFilterItem.ValueList.Count == 0)
                {
                    return string.Empty;
                }
                string vRetval = string.Empty;
                switch (aFilterItem.FilterSign)
                {
                    case EFilterSign.Equal:
                    case EFilterSign.UnEqual:
                        if (aFilterItem.TextList != null && aFilterItem.TextList.Count >= 1)
                        {
                            // The text is the sign's attached text followed directly by the first
                            // date text.
                            vRetval = string.Format("{0}{1}", aFilterItem.FilterSign.GetAttachBinderData(), aFilterItem.TextList[0]);
                        }
                        break;
                    case EFilterSign.Greater:
                        if (aFilterItem.TextList != null && aFilterItem.TextList.Count >= 1)
                        {
                            // The fixed label matches the combo entry and is followed by the date
                            // text; only argument {1} appears in the format, so the attached sign
                            // text is not written.
                            vRetval = string.Format(">(晚于){1}", aFilterItem.FilterSign.GetAttachBinderData(), aFilterItem.TextList[0]);
                        }
                        break;
                    case EFilterSign.GreaterEqual:
                        if (aFilterItem.TextList != null && aFilterItem.TextList.Count >= 1)
                        {
                            vRetval = string.Format(">=(含当日){1}", aFilterItem.FilterSign.GetAttachBinderData(), aFilterItem.TextList[0]);
                        }
                        break;
                    case EFilterSign.Lesser:
                        if (aFilterItem.TextList != null && aFilterItem.TextList.Count >= 1)
                        {
                            vRetval = string.Format("<(早于){1}", aFilterItem.FilterSign.GetAttachBinderData(), aFilterItem.TextList[0]);
                        }
                        break;
                    case EFilterSign.LesserEqual:
                        if (aFilterItem.TextList != null && aFilterItem.TextList.Count >= 1)
                        {
                            vRetval = string.Format("<=(含当日){1}", aFilterItem.FilterSign.GetAttachBinderData(), aFilterItem.TextList[0]);
                        }
                        break;
                    default:
                        // The default case covers BetweenAnd and needs two texts, which become
                        // "start至end"; with only one text the description stays empty.
                        if (aFilterItem.TextList != null && aFilterItem.TextList.Count > 1)
                        {
                            vRetval = string.Format("{0}至{1}", aFilterItem.TextList[0], aFilterItem.TextList[1]);
                        }
                        break;
                }
                return vRetval;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("【JwFilterDbDay GetFilterDesc】异常:", ex);
                return string.Empty;
            }
        }

        #region **************** 公开方法 ****************
        /// <summary>
        /// 设置过滤器数据
        /// </summary>
        /// <param name="aSearchFilter">条件过滤数据</param>
        public void SetSearchFilter(MSearchFilter aSearchFilter)
        {
            try
            {
                // A missing filter or filter item leaves the control unchanged.
                if (aSearchFilter == null || aSearchFilter.FilterItem == null)
                {
                    return;
                }
                MSearchFilterItem _FilterItem = aSearchFilter.FilterItem;
                var xFilterSign = _FilterItem.FilterSign;
                switch (xFilterSign)
                {
                    case EFilterSign.Equal:
                    case EFilterSign.Greater:
                    case EFilterSign.Lesser:
                    case EFilterSign.GreaterEqual:
                    case EFilterSign.LesserEqual:
                    case EFilterSign.UnEqual:
                        // Without a stored value the picker is set to the current date and time.
                        DateTime _OneValue = DateTime.Now;
                        if (_FilterItem.ValueList != null && _FilterItem.ValueList.Count > 0)
                        {
                            _OneValue = DateTimeHelper.GetDateTimeByDay(MyConvert.ToInt(_FilterItem.ValueList[0], 0));
                        }
                        InvokeHelper.Invoke(this, () =>
                        {
                            // The combo entry is matched by the sign stored in its Tag. If no
                            // entry matches, the combo keeps its selection, but the date is still
                            // set.
                            var xItem = FilterSignList.Find(c => (EFilterSign)c.Tag == _FilterItem.FilterSign);
                            if (xItem != null)
                            {
                                ComboBox_Sign.SelectedItem = xItem;
                            }
                            Filter_One.SelectedDate = _OneValue;
                        });
                        break;
                    case EFilterSign.BetweenAnd:
                        // Each bound that is missing from ValueList falls back to the current date
                        // and time.
                        DateTime _TwoValue = DateTime.Now;
                        // The _OneValue declared in the section above is reused here, because
                        // locals declared in a switch section share the scope of the whole switch
                        // block.
                        _OneValue = DateTime.Now;
                        if (_FilterItem.ValueList != null && _FilterItem.ValueList.Count > 0)
                        {
                            _OneValue = DateTimeHelper.GetDateTimeByDay(MyConvert.ToInt(_FilterItem.ValueList[0], 0));
                        }
                        if (_FilterItem.ValueList != null && _FilterItem.ValueList.Count > 1)
                        {
                            _TwoValue = DateTimeHelper.GetDateTimeByDay(MyConvert.ToInt(_FilterItem.ValueList[1], 0));
                        }
                        InvokeHelper.Invoke(this, () =>
                        {
                            var xItem = FilterSignList.Find(c => (EFilterSign)c.Tag == _FilterItem.FilterSign);
                            if (xItem != null)
                            {
                                // Selecting BetweenAnd raises SelectionChanged, which makes the
                                // second picker visible before both dates are set.
                                ComboBox_Sign.SelectedItem = xItem;
                            }
                            Filter_One.SelectedDate = _OneValue;
                            Filter_Two.SelectedDate = _TwoValue;
                        });
                        break;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("【JwFilterDbDay SetSearchFilter】异常:", ex);
            }
        }
        #endregion
    }
}
