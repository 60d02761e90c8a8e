/*
 * A WPF popup filter that lets the user tick options from a list and turns the ticked ones into a
 * search filter. The constructor stores the popup, tag, title and option list, then wires the
 * buttons and binds the list box. Submit closes the popup and builds a "contain" filter item from
 * the checked options; it raises SubmitFilter with a formatted description, or CloseFilter with
 * the tag when nothing is checked. SetSearchFilter works the other way, restoring check marks from
 * an existing filter. Cancel only closes the popup.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Prilarix.Control
{
    /// <summary>
    /// JwFilterEnum.xaml 的交互逻辑
    /// </summary>
    public partial class JwFilterEnum : UserControl, IFilterControl
    {
        #region 私有属性
        /// <summary>
        /// Passed back to subscribers of both events so they can tell which filter produced the
        /// result.
        /// </summary>
        private string _FilterTag { get; set; }

        private string _FilterTitle { get; set; }
        private Popup _Popup { get; set; }

        /// <summary>
        /// Shared by the list box binding, GetFilterItem and SetSearchFilter; the Check flag on
        /// each option is the control's whole selection state.
        /// </summary>
        private List<MEnumFilterItem> _EnumSource { get; set; }

        /// <summary>
        /// Private backing delegates, reached by subscribers only through the public add/remove
        /// accessors further down.
        /// </summary>
        private event Action<MSearchFilter> _SubmitFilter;

        private event Action<string> _CloseFilter;

        #endregion

        #region 构造方法

        public JwFilterEnum(Popup aPopup, string aFilterTag, string aFilterTitle, List<MEnumFilterItem> aEnumSource)
        {
            _Popup = aPopup;
            _FilterTag = aFilterTag;
            _FilterTitle = aFilterTitle;
            _EnumSource = aEnumSource;
            // InitializeComponent must run before LoadControl, because LoadControl uses the named
            // elements that it creates.
            this.InitializeComponent();
            LoadControl();
        }

        private void LoadControl()
        {
            try
            {
                Label_Title.Content = _FilterTitle;
                // A null or empty title collapses the label so it takes no space.
                if (string.IsNullOrEmpty(_FilterTitle))
                {
                    Label_Title.Visibility = Visibility.Collapsed;
                }
                //设置事件
                this.Button_Cancel.Click += Button_Cancel_Click;
                this.Button_Submit.Click += Button_Submit_Click;
                // Moves focus to the popup and marks the event handled, so it does not route on to
                // elements above this control.
                this.MouseDown += JwFilterEnum_MouseDown; ;
                //绑定数据源
                ListBox_Filter.ItemsSource = _EnumSource;
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("JwFilter.LoadControl-Error", ex);
            }
        }

        private void JwFilterEnum_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this._Popup.Focus();
            e.Handled = true;
        }

        private void Button_Submit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //关闭弹窗
                if (this._Popup != null && this._Popup.IsOpen)
                {
                    // The popup is closed before the result is built, so it closes even if
                    // building the filter fails.
                    this._Popup.IsOpen = false;
                }
                //获取检索数据
                MSearchFilterItem filterItem = this.GetFilterItem();
                // Null covers an empty option list, no checked options, and an error inside
                // GetFilterItem.
                if (filterItem == null)
                {
                    //触发关闭事件--来去掉高亮显示
                    _CloseFilter?.Invoke(_FilterTag);
                }
                else
                {
                    MSearchFilter arg = new MSearchFilter();
                    arg.FilterTag = _FilterTag;
                    arg.FilterTitle = this._FilterTitle;
                    // The human-readable summary; the structured values travel separately in
                    // FilterItem.
                    arg.FilterDesc = Format(filterItem);
                    arg.FilterItem = filterItem;
                    _SubmitFilter?.Invoke(arg);
                }
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("JwFilter.Button_Search_Click-Error", ex);
            }
        }

        private void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //关闭弹窗
                if (this._Popup != null && this._Popup.IsOpen)
                {
                    this._Popup.IsOpen = false;
                }
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("JwFilter.Button_Close_Click-Error", ex);
            }
        }

        /// <summary>
        /// 获取 枚举类型检索数据项
        /// </summary>
        /// <returns></returns>
        public MSearchFilterItem GetFilterItem()
        {
            try
            {
                // With no options there is nothing to select, so no filter is produced.
                if (_EnumSource == null || _EnumSource.Count == 0)
                {
                    return null;
                }
                // Keeps the options in list order, so values and texts are added in the same order
                // they appear.
                List<MEnumFilterItem> checkList = _EnumSource.FindAll(c => c.Check);
                if (checkList == null || checkList.Count == 0)
                {
                    return null;
                }
                // Each checked option adds its value and its text as a pair, and all of them are
                // matched with the Contain sign.
                MSearchFilterItem filterItem = new MSearchFilterItem(SearchColumnValueType.Double);
                filterItem.FilterSign = EFilterSign.Contain;
                foreach (MEnumFilterItem item in checkList)
                {
                    filterItem.AddValue(item.Value, item.Text);
                }
                return filterItem;
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("JwFilterEnum.GetFilterItem-Error", ex);
                return null;
            }
        }

        private string Format(MSearchFilterItem aFilterItem)
        {
            try
            {
                // Anything without values gets an empty description rather than a bare sign.
                if (aFilterItem == null || aFilterItem.ValueList == null || aFilterItem.ValueList.Count == 0)
                {
                    return string.Empty;
                }
                // The texts are joined with "×". For example, checked texts A and B with sign text
                // S produce "S A×B".
                string value = string.Join("×", aFilterItem.TextList.ToArray());
                // The sign's display text comes from the GetAttachBinderData extension on the
                // FilterSign value.
                string sign = aFilterItem.FilterSign.GetAttachBinderData();
                return string.Format("{0} {1}", sign, value);
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("JwFilterDate.Format-Error", ex);
                return string.Empty;
            }
        }

        #endregion

        #region 共有方法

        /// <summary>
        /// 关闭过滤
        /// </summary>
        public event Action<string> CloseFilter
        {
            add
            {
                this._CloseFilter += value;
            }
            remove
            {
                this._CloseFilter -= value;
            }
        }

        /// <summary>
        /// 设置过滤控件查询条件
        /// </summary>
        /// <param name="aSearchFilter"></param>
        public void SetSearchFilter(MSearchFilter aSearchFilter)
        {
            try
            {
                // Each early return leaves the current check marks exactly as they were.
                if (aSearchFilter == null || aSearchFilter.FilterItem == null)
                {
                    return;
                }
                if (aSearchFilter.FilterItem.ValueList == null || aSearchFilter.FilterItem.ValueList.Count == 0)
                {
                    return;
                }
                if (_EnumSource == null || _EnumSource.Count == 0)
                {
                    return;
                }
                // Converts each incoming value with MyConvert.ToInt and drops any value that is
                // already in the list. The values are stored as long so they can be compared with
                // each option's Value.
                List<long> _ValueList = new List<long>();
                foreach (var item in aSearchFilter.FilterItem.ValueList)
                {
                    int value = Prilarix.Common.MyConvert.ToInt(item);
                    if (!_ValueList.Contains(value))
                    {
                        _ValueList.Add(value);
                    }
                }
                //操作UI控件
                InvokeHelper.Invoke(this, () =>
                {
                    // Every option is set, checked or unchecked, so the incoming filter replaces
                    // the old selection rather than adding to it.
                    foreach (var item in _EnumSource)
                    {
                        if (_ValueList.Contains(item.Value))
                        {
                            item.Check = true;
                        }
                        else
                        {
                            item.Check = false;
                        }
                    }
                }, "Error");
            }
            catch (Exception ex)
            {
                // Errors from the conversion and from the UI update are logged here rather than
                // thrown to the caller.
                Logging.LogRegistry.Control.Error("Error", ex);
            }
        }

        /// <summary>
        /// 过滤数据提交
        /// </summary>
        public event Action<MSearchFilter> SubmitFilter
        {
            // Subscribers receive the tag, title, description and filter item built in
            // Button_Submit_Click.
            add
            {
                this._SubmitFilter += value;
            }
            remove
            {
                this._SubmitFilter -= value;
            }
        }
        #endregion

    }

}
