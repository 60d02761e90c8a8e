/*
 * Provides a popup filter for a boolean column, where the user checks entries in a list and
 * confirms or cancels. The constructor stores the popup, tag, title and item list, and InitView
 * binds that list to the list box and wires the buttons. On confirm, GetFilterItem collects the
 * checked entries into a Contain filter item. If nothing is checked, the control raises
 * CloseFilter with its tag; otherwise it builds an MSearchFilter with a text description and
 * raises SubmitFilter. SetSearchFilter works the other way, setting the Check flags from an
 * existing filter. All of these methods read and write the Check flags on the same objects the
 * list box shows.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Logging;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Prilarix.Control
{
    /// <summary>
    ///  布尔值过滤控件
    /// </summary>
    public partial class JwFilterBool : UserControl, IFilterControl
    {
        /// <summary>
        ///  绑定过滤项的id
        /// </summary>
        string localFilterTag;

        /// <summary>
        ///  过滤项名称
        /// </summary>
        string localFilterTitle;

        /// <summary>
        ///  关联的弹窗控件
        /// </summary>
        Popup localPopup;

        /// <summary>
        ///  填充的布尔值源
        /// </summary>
        List<MFilterItem<bool>> localEnumSource;

        /// <summary>
        ///  点击确定后过滤值变化的回调
        /// </summary>
        public event Action<MSearchFilter> SubmitFilter;

        /// <summary>
        ///  过滤条件被清空时的回调
        /// </summary>
        public event Action<string> CloseFilter;

        /// <summary>
        ///  构造函数
        /// </summary>
        /// <param name="aPopup">关联的弹窗控件</param>
        /// <param name="aFilterTag">绑定过滤项的id</param>
        /// <param name="aFilterTitle">过滤项名称</param>
        /// <param name="aEnumSource">填充的布尔值源</param>
        public JwFilterBool(Popup aPopup, string aFilterTag, string aFilterTitle, List<MFilterItem<bool>> aEnumSource = null)
        {
            localPopup = aPopup;
            localFilterTag = aFilterTag;
            localFilterTitle = aFilterTitle;
            // Without a caller-supplied source, two entries are created, one with Value true and
            // one with Value false, so the list is never null after construction.
            if (aEnumSource == null)
            {
                aEnumSource = new List<MFilterItem<bool>>
                {
                    new MFilterItem<bool> { Text = "是", Value = true },
                    new MFilterItem<bool> { Text = "否", Value = false }
                };
            }
            // The fields must be set before InitView runs, because InitView reads localFilterTitle
            // and localEnumSource.
            localEnumSource = aEnumSource;
            InitializeComponent();
            InitView();
        }

        /// <summary>
        ///  界面初始化
        /// </summary>
        void InitView()
        {
            try
            {
                // 设置过滤标题栏
                Label_Title.Content = localFilterTitle;
                // The title is still assigned to the label, but a null or empty title hides the
                // label entirely.
                if (string.IsNullOrEmpty(localFilterTitle))
                {
                    // 当没有过滤标题栏时隐藏
                    Label_Title.Visibility = Visibility.Collapsed;
                }
                // 设置回调
                Button_Cancel.Click += new RoutedEventHandler(btnCancel_Click);
                Button_Submit.Click += new RoutedEventHandler(btnSubmit_Click);
                MouseDown += JwFilterRemoteQueryObservable_MouseDown;
                // 调整数据显示的源
                ListBox_Filter.ItemsSource = localEnumSource;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a failure here can leave the buttons
                // unwired or the list unbound without any error reaching the caller.
                LogRegistry.Control.Error("控件 JwFilterBool 的 InitView 函数发生异常：", ex);
            }
        }

        /// <summary>
        /// 当点击控件内部时需要拉起弹出框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwFilterRemoteQueryObservable_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // 拉起弹出框
            localPopup.Focus();
            // Marking the routed MouseDown as handled stops it from bubbling to ancestor elements
            // once the popup has been given focus.
            e.Handled = true;
        }

        /// <summary>
        ///  点击确定
        /// </summary>
        void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The popup is closed first, whatever the outcome below.
                if (localPopup != null && localPopup.IsOpen)
                {
                    localPopup.IsOpen = false;
                }
                MSearchFilterItem item = GetFilterItem();
                // A null result means the source is empty, no entry is checked, or GetFilterItem
                // failed. All three are treated as clearing this filter.
                if (item == null)
                {
                    if (CloseFilter != null)
                    {
                        CloseFilter(localFilterTag);
                    }
                }
                else
                {
                    MSearchFilter filter = new MSearchFilter();
                    filter.FilterTag = localFilterTag;
                    filter.FilterTitle = localFilterTitle;
                    // For example, with both default entries checked, the description is the text
                    // attached to EFilterSign.Contain followed by "是,否".
                    filter.FilterDesc = GetFilterDescription(item);
                    filter.FilterItem = item;
                    if (SubmitFilter != null)
                    {
                        SubmitFilter(filter);
                    }
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("控件 JwFilterBool 的 btnSubmit_Click 函数发生异常：", ex);
            }
        }

        /// <summary>
        ///  点击取消
        /// </summary>
        void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (localPopup != null && localPopup.IsOpen)
                {
                    localPopup.IsOpen = false;
                }
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("控件 JwFilterBool 的 btnCancel_Click 函数发生异常：", ex);
            }
        }

        /// <summary>
        ///  根据选择的值情况过滤项
        /// </summary>
        public MSearchFilterItem GetFilterItem()
        {
            try
            {
                // An empty source yields null, which the submit handler treats as clearing the
                // filter.
                if (localEnumSource == null || localEnumSource.Count == 0)
                {
                    return null;
                }
                List<MFilterItem<bool>> index = localEnumSource.FindAll(c => c.Check);
                if (index == null || index.Count == 0)
                {
                    return null;
                }
                // The item uses the Contain sign with one value per checked entry, in source
                // order. Checking both true and false adds two values.
                MSearchFilterItem filterItem = new MSearchFilterItem(SearchColumnValueType.Bool);
                filterItem.FilterSign = EFilterSign.Contain;
                foreach (var item in index)
                {
                    filterItem.AddValue(item.Value, item.Text);
                }
                return filterItem;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("控件 JwFilterBool 的 GetFilterItem 函数发生异常：", ex);
                return null;
            }
        }

        /// <summary>
        ///  根据过滤项的描述和符号连接成过滤条件描述语句
        /// </summary>
        /// <param name="aFilterItem">查询过滤条件项</param>
        /// <returns></returns>
        string GetFilterDescription(MSearchFilterItem aFilterItem)
        {
            try
            {
                // Returns an empty description when there is no item or no values. The text itself
                // is built from TextList, not ValueList.
                if (aFilterItem == null || aFilterItem.ValueList == null || aFilterItem.ValueList.Count == 0)
                {
                    return string.Empty;
                }
                string valueDescrip = string.Join(",", aFilterItem.TextList.ToArray());
                string signDescrip = aFilterItem.FilterSign.GetAttachBinderData();
                return string.Format("{0}{1}", signDescrip, valueDescrip);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("控件 JwFilterBool 的 GetFilterDescription 函数发生异常：", ex);
                return string.Empty;
            }
        }

        #region 功能函数
        /// <summary>
        ///  设置过滤项
        /// </summary>
        /// <param name="aSearchFilter"></param>
        public void SetSearchFilter(MSearchFilter aSearchFilter)
        {
            try
            {
                // Any missing or empty input returns early and leaves the current check state
                // unchanged.
                if (aSearchFilter == null || aSearchFilter.FilterItem == null)
                {
                    return;
                }
                if (aSearchFilter.FilterItem.ValueList == null || aSearchFilter.FilterItem.ValueList.Count == 0)
                {
                    return;
                }
                if (localEnumSource == null || localEnumSource.Count == 0)
                {
                    return;
                }
                // 反向求过滤回填给这个布尔类型的值
                List<bool> _ValueList = new List<bool>();
                // Each stored value is converted with MyConvert.ToBool and duplicates are dropped,
                // so [true, true] becomes [true].
                foreach (var value in aSearchFilter.FilterItem.ValueList)
                {
                    bool v = MyConvert.ToBool(value);
                    if (!_ValueList.Contains(v))
                    {
                        _ValueList.Add(v);
                    }
                }
                // 这里是反方向求，不需要重复显示提交过滤事件
                InvokeHelper.Invoke(this, () =>
                {
                    foreach (var item1 in localEnumSource)
                    {
                        // Entries whose value is absent from the filter are unchecked, so the list
                        // ends up mirroring the filter exactly rather than merging with the
                        // earlier selection.
                        if (_ValueList.Contains(item1.Value))
                        {
                            item1.Check = true;
                        }
                        else
                        {
                            item1.Check = false;
                        }
                    }
                }, "控件 JwFilterBool 的 SetSearchFilter 函数发生异常：", 0);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("控件 JwFilterBool 的 SetSearchFilter 函数发生异常：", ex);
            }
        }
        #endregion

    }
}
