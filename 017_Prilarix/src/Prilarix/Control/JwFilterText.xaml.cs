/*
 * Provides a popup text filter where the user enters one value per line, picks a match sign, and
 * can tick an exact-match box. Submit closes the popup, builds an MSearchFilterItem from the text
 * box, combo box and check box, and raises SubmitFilter with the tag, title and a readable
 * description, or raises CloseFilter when building fails. SetSearchFilter does the reverse,
 * loading a stored filter back into the same controls. The exact-match box and the combo box
 * together encode Equal and UnEqual, so both directions use the same mapping.
 */
using System;
using System.Windows.Controls;
using System.Collections.Generic;
using Prilarix.Common;
using System.Windows.Input;
using System.Windows;
using System.Text;
using System.Windows.Documents;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using System.Linq;

namespace Prilarix.Control
{
    /// <summary>
    /// JwFilterText.xaml 的交互逻辑
    /// </summary>
    public partial class JwFilterText : UserControl, IFilterControl
    {
        #region 私有变量

        /// <summary>
        /// Tag that identifies this filter to listeners; it is copied into every submitted
        /// MSearchFilter and passed to CloseFilter.
        /// </summary>
        string m_FilterTag = null;
        string m_FilterTitle = null;

        /// <summary>
        /// Popup that hosts this control; the buttons close it and mouse clicks hand focus to it.
        /// </summary>
        System.Windows.Controls.Primitives.Popup _MainPopup = null;
        #endregion

        #region 变量

        /// <summary>
        /// 过滤条件选项
        /// </summary>
        List<JwComboBoxItem> listSignItem = null;

        #endregion

        #region 事件

        /// <summary>
        /// 提交过滤
        /// </summary>
        public event Action<MSearchFilter> SubmitFilter;

        /// <summary>
        /// 关闭过滤
        /// </summary>
        public event Action<string> CloseFilter;
        #endregion

        #region 初始化

        /// <summary>
        /// 初始化
        /// </summary>
        public JwFilterText(System.Windows.Controls.Primitives.Popup aPopup, string aFilterTag, string aFilterTitle)
        {
            // The fields are set before InitializeComponent and Init because Init reads
            // m_FilterTitle for the label.
            _MainPopup = aPopup;
            m_FilterTag = aFilterTag;
            m_FilterTitle = aFilterTitle;

            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Any exception here is only logged, so later handlers or combo items may be left
            // unset.
            try
            {
                Label_Title.Content = m_FilterTitle;
                if (string.IsNullOrEmpty(m_FilterTitle))
                {
                    Label_Title.Visibility = System.Windows.Visibility.Collapsed;
                }
                Button_Cancel.Click += new RoutedEventHandler(Button_Cancel_Click);
                Button_Submit.Click += new RoutedEventHandler(Button_Submit_Click);
                this.MouseDown += new MouseButtonEventHandler(SearchFilterControl_MouseDown);

                // Only the four non-exact signs are listed; Equal and UnEqual are shown as Like or
                // NotLike with the exact box ticked.
                listSignItem = new List<JwComboBoxItem>();
                listSignItem.Add(new JwComboBoxItem() { Content = "包含", Tag = EFilterSign.Like });
                listSignItem.Add(new JwComboBoxItem() { Content = "不包含", Tag = EFilterSign.NotLike });
                listSignItem.Add(new JwComboBoxItem() { Content = "开头是", Tag = EFilterSign.StartsWith });
                listSignItem.Add(new JwComboBoxItem() { Content = "结尾是", Tag = EFilterSign.EndsWith });
                ComboBox_Sign.SetDataSource(listSignItem);
                ComboBox_Sign.SelectedIndex = 0;
            }
            catch (Exception aE)
            {
                Logging.LogRegistry.Control.Error("JwFilterText中Init ", aE);
            }
        }

        /// <summary>
        /// 点击事件
        /// </summary>
        private void SearchFilterControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the event handled keeps the click from travelling past the control after
            // focus moves to the popup.
            _MainPopup.Focus();
            e.Handled = true;
        }

        /// <summary>
        /// 提交
        /// </summary>
        private void Button_Submit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The popup is closed before the filter is built, so it closes even when the build
                // fails.
                if (_MainPopup != null && _MainPopup.IsOpen == true)
                {
                    _MainPopup.IsOpen = false;
                }
                MSearchFilterItem aFilterItem = GetFilterItem();
                // GetFilterItem returns null only when it catches an exception. Empty text still
                // gives an item with no values, which is submitted with an empty description.
                if (aFilterItem == null)
                {
                    //关闭
                    CloseFilter?.Invoke(m_FilterTag);
                    return;
                }

                MSearchFilter aValues = new MSearchFilter();
                aValues.FilterTag = m_FilterTag;
                aValues.FilterTitle = m_FilterTitle;
                aValues.FilterDesc = GetFilterDesc(aFilterItem);
                aValues.FilterItem = aFilterItem;
                SubmitFilter?.Invoke(aValues);
            }
            catch (Exception aE)
            {
                Logging.LogRegistry.Control.Error("JwFilterText中Button_Submit_Click ", aE);
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_MainPopup != null && _MainPopup.IsOpen == true)
                {
                    _MainPopup.IsOpen = false;
                }
            }
            catch (Exception aE)
            {
                Logging.LogRegistry.Control.Error("JwFilterText中Button_Cancel_Click ", aE);
            }
        }
        #endregion
        #region 方法

        /// <summary>
        /// 获取过滤条件
        /// </summary>
        public MSearchFilterItem GetFilterItem()
        {
            // Sign and text are read inside the Invoke delegate, and the values are parsed from
            // aFilterText after it.
            try
            {
                MSearchFilterItem aFilterItem = new MSearchFilterItem(SearchColumnValueType.String);
                string aFilterText = string.Empty;
                // Equal stays the sign only when the combo box has no selection.
                aFilterItem.FilterSign = EFilterSign.Equal;
                ///UI线程
                InvokeHelper.Invoke(this, () =>
               {
                   aFilterText = TextBox_Filter.Text.Trim();
                   if (ComboBox_Sign.SelectedItem != null)
                   {
                       JwComboBoxItem aSelectItem = ComboBox_Sign.SelectedItem as JwComboBoxItem;
                       // Exact mode turns Like into Equal and NotLike into UnEqual, while
                       // StartsWith and EndsWith pass through unchanged. For example, "Like" with
                       // the box ticked gives Equal.
                       if (CheckBox_Exact.IsChecked == true)
                       {
                           EFilterSign aFilterSign = (EFilterSign)aSelectItem.Tag;
                           switch (aFilterSign)
                           {
                               case EFilterSign.Like:
                                   aFilterItem.FilterSign = EFilterSign.Equal;
                                   break;
                               case EFilterSign.NotLike:
                                   aFilterItem.FilterSign = EFilterSign.UnEqual;
                                   break;
                               default:
                                   aFilterItem.FilterSign = aFilterSign;
                                   break;
                           }
                       }
                       else
                       {
                           aFilterItem.FilterSign = (EFilterSign)aSelectItem.Tag;
                       }
                   }
               }, "JwFilterText中GetFilterItem", 0);

                // Lines are split only on "\r\n" and blank entries are dropped. Each piece is then
                // trimmed, so "a\r\n a \r\nb" gives a, a and b, and the duplicate check below
                // keeps a and b.
                string[] aFilterStrArray = aFilterText.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Dictionary<string, string> dictFilter = new Dictionary<string, string>();
                for (int i = 0; i < aFilterStrArray.Length; i++)
                {
                    string aFilterStr = aFilterStrArray[i].Trim();
                    if (!string.IsNullOrEmpty(aFilterStr))
                    {
                        // The dictionary serves as a set so each distinct trimmed value is added
                        // once, in first-seen order.
                        if (dictFilter.ContainsKey(aFilterStr) == false)
                        {
                            aFilterItem.AddValue(aFilterStr);
                        }
                        dictFilter[aFilterStr] = aFilterStr;
                        // Collection stops once 1000 distinct values have been added, and any
                        // lines after that are ignored.
                        if (dictFilter.Count >= 1000)
                            break;
                    }
                }
                return aFilterItem;
            }
            catch (Exception aE)
            {
                Logging.LogRegistry.Control.Error("JwFilterText中GetFilterItem  ", aE);
                return null;
            }
        }

        /// <summary>
        /// 生成过滤条件说明
        /// </summary>
        /// <param name="aItem">过滤列</param>
        /// <returns></returns>
        private string GetFilterDesc(MSearchFilterItem aItem)
        {
            try
            {
                // The guard checks ValueList, but the joined text comes from TextList.
                if (aItem == null || aItem.ValueList == null || aItem.ValueList.Count == 0)
                    return string.Empty;
                // Values are joined with ";". For example, StartsWith with values x and y gives
                // the sign's label followed by "x;y", with no separator between them.
                string aValues = string.Join(";", aItem.TextList.ToArray());
                string aSignDesc = string.Empty;
                // A sign outside these six cases leaves the label empty, and the description is
                // then just the values.
                switch (aItem.FilterSign)
                {
                    case EFilterSign.Equal:
                        aSignDesc = "等于";
                        break;
                    case EFilterSign.UnEqual:
                        aSignDesc = "不等于";
                        break;
                    case EFilterSign.Like:
                        aSignDesc = "包含";
                        break;
                    case EFilterSign.NotLike:
                        aSignDesc = "不包含";
                        break;
                    case EFilterSign.StartsWith:
                        aSignDesc = "开头是";
                        break;
                    case EFilterSign.EndsWith:
                        aSignDesc = "结尾是";
                        break;
                }

                return string.Format("{0}{1}", aSignDesc, aValues);
            }
            catch (Exception aE)
            {
                Logging.LogRegistry.Control.Error("JwFilterText中GetFilterDesc  ", aE);
                return string.Empty;
            }
        }

        /// <summary>
        /// 设置过滤条件
        /// </summary>
        /// <param name="aSearchFilter"></param>
        public void SetSearchFilter(MSearchFilter aSearchFilter)
        {
            try
            {
                // A null filter, a null item or an empty value list leaves the controls as they
                // are.
                if (aSearchFilter == null || aSearchFilter.FilterItem == null)
                    return;
                if (aSearchFilter.FilterItem.ValueList == null || aSearchFilter.FilterItem.ValueList.Count == 0)
                    return;
                Dictionary<string, string> dictFilter = new Dictionary<string, string>();
                StringBuilder aFilterSb = new StringBuilder();

                // Each distinct ToString() value is written once per line. Values a, b, a become
                // "a", "b", each followed by AppendLine's newline, which GetFilterItem can split
                // again.
                foreach (object aValue in aSearchFilter.FilterItem.ValueList)
                {
                    if (dictFilter.ContainsKey(aValue.ToString()) == false)
                    {
                        aFilterSb.AppendLine(aValue.ToString());
                    }
                    dictFilter[aValue.ToString()] = aValue.ToString();
                }
                MSearchFilterItem aFilterItem = aSearchFilter.FilterItem;

                ///UI线程
                InvokeHelper.Invoke(this, () =>
                {
                    // The box is cleared first, so it stays ticked only for Equal or UnEqual.
                    CheckBox_Exact.IsChecked = false; ;
                    var aFilterSign = aFilterItem.FilterSign;
                    // This is the inverse of the mapping in GetFilterItem: Equal is shown as Like
                    // plus exact, and UnEqual as NotLike plus exact.
                    if (aFilterItem.FilterSign == EFilterSign.Equal) //精确匹配，选择包含
                    {
                        aFilterSign = EFilterSign.Like;
                        CheckBox_Exact.IsChecked = true;
                    }
                    else if (aFilterItem.FilterSign == EFilterSign.UnEqual)
                    {
                        aFilterSign = EFilterSign.NotLike;
                        CheckBox_Exact.IsChecked = true;
                    }
                    // If no combo item carries the sign, the current selection is kept and only
                    // the text and check box change.
                    var aItem = listSignItem.Find(c => (EFilterSign)c.Tag == aFilterSign);
                    if (aItem != null)
                    {
                        ComboBox_Sign.SelectedItem = aItem;
                    }
                    TextBox_Filter.Text = aFilterSb.ToString();
                }, "JwFilterText中SetSearchFilter  ", 0);
            }
            catch (Exception aE)
            {
                Logging.LogRegistry.Control.Error("JwFilterText中SetSearchFilter  ", aE);
            }

        }

        #endregion
    }
}
