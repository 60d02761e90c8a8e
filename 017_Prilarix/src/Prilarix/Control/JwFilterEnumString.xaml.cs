/*
 * Shows a popup list of text items, each with a Check flag, and turns the checked items into a
 * search filter, or applies an existing filter back onto the flags. The constructor stores the
 * popup, tag, title and item list, then wires the buttons and binds the list. Submit closes the
 * popup and builds a Like filter item from the checked texts through GetFilterItem. If nothing is
 * checked it raises CloseFilter with the tag; otherwise it raises SubmitFilter with a filter
 * holding tag, title, description and item. SetSearchFilter sets the Check flags on the same item
 * objects held in _EnumSource, so the caller's list sees those changes.
 */
using Prilarix.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.Control
{
    /// <summary>
    /// 枚举类字符串过滤界面
    /// </summary>
    public partial class JwFilterEnumString : UserControl, IFilterControl
    {
        /// <summary>
        /// 过滤标签
        /// </summary>
        private string _FilterTag = null;
        /// <summary>
        /// 过滤标题
        /// </summary>
        private string _FilterTitle = null;
        /// <summary>
        /// 操作窗口
        /// </summary>
        private Popup _PopupControl = null;
        /// <summary>
        /// 过滤详细数据
        /// </summary>
        private List<MEnumFilterItem> _EnumSource = null;
        /// <summary>
        /// 提交过滤条件
        /// </summary>
        private Action<MSearchFilter> _SubmitFilter = null;
        /// <summary>
        /// 关闭过滤操作界面
        /// </summary>
        private Action<string> _CloseFilter = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aPopup">操作窗口</param>
        /// <param name="aFilterTag">过滤标签</param>
        /// <param name="aFilterTitle">过滤标题</param>
        /// <param name="aEnumSource">枚举类来源</param>
        public JwFilterEnumString(Popup aPopup, string aFilterTag, string aFilterTitle, List<MEnumFilterItem> aEnumSource)
        {
            // Fields are stored before InitializeComponent because InitializeView, called right
            // after it, reads the title and item list and needs the named elements
            // InitializeComponent creates.
            this._PopupControl = aPopup;
            this._FilterTitle = aFilterTitle;
            this._FilterTag = aFilterTag;
            this._EnumSource = aEnumSource;
            InitializeComponent();
            this.InitializeView();
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeView()
        {
            //初始化监听
            try
            {
                //初始化标题
                this.Label_Title.Content = this._FilterTitle;
                //初始化标题
                if (string.IsNullOrEmpty(this._FilterTitle)) { this.Label_Title.Visibility = Visibility.Collapsed; };
                //初始化数据来源
                this.Button_Cancel.Click += this.ButtonCancel_Click;
                // Only Submit raises an event; Cancel just closes the popup and notifies no one.
                this.Button_Submit.Click += this.ButtonSubmit_Click;
                // Handles mouse presses anywhere on the control, not just on the buttons.
                this.MouseDown += this.UserControlFilterEnumString_MouseDown;
                // The list shows the same item objects whose Check flags GetFilterItem reads and
                // SetSearchFilter writes.
                this.ListBox_Filter.ItemsSource = this._EnumSource;
            }
            catch (Exception ex)
            {
                // The error is logged, not rethrown, so construction still finishes even if setup
                // stopped partway.
                Logging.LogHolder.Control.Error("VBHN0VW7XI", ex);
            }
        }
        /// <summary>
        /// 操作界面响应事件
        /// </summary>
        private void UserControlFilterEnumString_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this._PopupControl.Focus();
            // Marking the event handled stops the routed mouse-down from reaching handlers further
            // up the tree.
            e.Handled = true;
        }
        /// <summary>
        /// 提交数据
        /// </summary>
        private void ButtonSubmit_Click(object sender, RoutedEventArgs e)
        {
            // The popup is closed first, so it closes whether the outcome is a close request or a
            // submitted filter.
            try
            {
                //判断对象是否为空
                if (this._PopupControl != null && this._PopupControl.IsOpen) { this._PopupControl.IsOpen = false; };
                //初始化字符过滤
                MSearchFilterItem iFilterItem = this.GetFilterItem();
                //判断是否未选择过滤本文
                if (iFilterItem == null) { this._CloseFilter?.Invoke(this._FilterTag); return; };
                //初始化查询条件
                MSearchFilter iMSearchFilter = new MSearchFilter();
                iMSearchFilter.FilterTag = this._FilterTag;
                iMSearchFilter.FilterTitle = this._FilterTitle;
                // The description is the sign text, a space, then the checked texts joined with
                // "、"; checking "A" and "B" gives the sign followed by " A、B".
                iMSearchFilter.FilterDesc = this.GetFilterDesc(iFilterItem);
                iMSearchFilter.FilterItem = iFilterItem;
                //返回筛选结果
                this._SubmitFilter?.Invoke(iMSearchFilter);
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so a failed submit raises no event.
                Logging.LogHolder.Control.Error("Q9Y7XPFNWGL6", ex);
            }
        }
        /// <summary>
        /// 取消操作
        /// </summary>
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //判断对象是否为空
                if (this._PopupControl != null && this._PopupControl.IsOpen) { this._PopupControl.IsOpen = false; };
            }
            catch (Exception ex)
            {
                // Closing failures are only logged.
                Logging.LogHolder.Control.Error("JCFGU87B3YRD", ex);
            }
        }
        /// <summary>
        /// 提交过滤结果
        /// </summary>
        public event Action<MSearchFilter> SubmitFilter
        {
            // Handlers are combined into a private multicast delegate, and the null-conditional
            // invoke makes having no subscribers harmless.
            add { this._SubmitFilter += value; }
            remove { this._SubmitFilter -= value; }
        }
        /// <summary>
        /// 关闭过滤条件窗口
        /// </summary>
        public event Action<string> CloseFilter
        {
            add { this._CloseFilter += value; }
            remove { this._CloseFilter -= value; }
        }
        /// <summary>
        /// 获取过滤条件
        /// </summary>
        public MSearchFilterItem GetFilterItem()
        {
            // Returns null when there are no items or none are checked; ButtonSubmit_Click treats
            // null as a request to close the filter.
            try
            {
                //初始化数据
                if (this._EnumSource == null || this._EnumSource.Count == 0) { return null; }
                //初始化过滤条件
                List<MEnumFilterItem> iFilterList = this._EnumSource.FindAll(aCheck => aCheck.Check);
                // Each checked Text is later added as both value and display text, all under the
                // Like sign.
                if (iFilterList == null || iFilterList.Count == 0) { return null; }
                //初始化枚举类字符串类型
                MSearchFilterItem iFilterItem = new MSearchFilterItem(SearchColumnValueType.String);
                //初始化过滤符号
                iFilterItem.FilterSign = EFilterSign.Like;
                //初始化数据
                foreach (MEnumFilterItem iFilterItem2 in iFilterList)
                {
                    //初始化数据
                    iFilterItem.AddValue(iFilterItem2.Text, iFilterItem2.Text);
                }
                //返回结果
                return iFilterItem;
            }
            catch (Exception ex)
            {
                // Any failure also yields null, which the submit path treats like having nothing
                // checked.
                Logging.LogHolder.Control.Error("XQMTEK2TOYP", ex);
                //返回结果
                return null;
            }
        }
        /// <summary>
        /// 获取过滤条件描述
        /// </summary>
        private string GetFilterDesc(MSearchFilterItem aFilterItem)
        {
            // An empty string is returned when there are no values, so the description is never
            // null.
            try
            {
                //数据对象
                if (aFilterItem == null || aFilterItem.ValueList == null || aFilterItem.ValueList.Count == 0) { return string.Empty; }
                //初始化描述，选择EFilterSign.Sign区域数据
                String iSign = aFilterItem.FilterSign.GetAttachBinderData();
                //初始化描述
                String iDescTextList = string.Join("、", aFilterItem.TextList.ToArray());
                //返回描述
                return string.Format("{0} {1}", iSign, iDescTextList);
            }
            catch (Exception ex)
            {
                // On error the description is empty, but the filter is still submitted.
                Logging.LogHolder.Control.Error("I8P3YGEBDA6T", ex);
                //返回结果
                return string.Empty;
            }
        }
        /// <summary>
        /// 设置过滤条件
        /// </summary>
        /// <param name="aSearchFilter"></param>
        public void SetSearchFilter(MSearchFilter aSearchFilter)
        {
            // A null filter, a filter with no values, or an empty item list leaves every Check
            // flag unchanged.
            try
            {
                //初始化数据
                if (aSearchFilter == null || aSearchFilter.FilterItem == null) { return; }
                //初始化数据
                if (aSearchFilter.FilterItem.ValueList == null || aSearchFilter.FilterItem.ValueList.Count == 0) { return; }
                //初始化数据
                if (this._EnumSource == null || this._EnumSource.Count == 0) { return; }
                //初始化过滤条件
                List<String> _ValueList = new List<string>();
                //初始化数据
                foreach (Object iValue in aSearchFilter.FilterItem.ValueList)
                {
                    //初始化过滤值
                    String iValue2 = iValue.ToString();
                    //去除重复数据
                    if (!_ValueList.Contains(iValue2)) { _ValueList.Add(iValue2); };
                }
                // Every item is overwritten, not only matching ones: values "A","A","C" reduce to
                // ["A","C"], so items A, B and C become checked, unchecked and checked.
                InvokeHelper.Invoke(this, () =>
                {
                    //初始化数据
                    foreach (MEnumFilterItem iFilterItem2 in this._EnumSource)
                    {
                        //初始化数据
                        if (_ValueList.Contains(iFilterItem2.Text)) { iFilterItem2.Check = true; } else { iFilterItem2.Check = false; }
                    }
                }, "52696A5050F0", 0);
            }
            catch (Exception ex)
            {
                // The same code is given to InvokeHelper and to this log entry, so both point to
                // this method.
                Logging.LogHolder.Control.Error("52696A5050F0", ex);
            }
        }
    }
}
