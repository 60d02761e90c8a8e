/*
 * Shows accounts in a drop-down tree grouped by platform, with a head title that counts the
 * selected accounts and a refresh button. SetDataSource builds one parent node per platform,
 * followed by that platform's account nodes, and passes the flat list to the base JwComboTree.
 * GetSelectAcc reads back the selected accounts, or every item when nothing is selected.
 * OnApplyTemplate finds the refresh button and hooks selection changes to UpdateTitle, which
 * divides by the TotalCount that SetDataSource stores. The button raises Refresh, and callers can
 * wrap their work in SetStartRefresh and SetEndRefresh to disable and re-enable it.
 */
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using static QuaveNor.Ellanix.Account;
using System.Windows.Controls;
using Prilarix.Data.V3;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 账号列表
    /// </summary>
    public class ExComboBoxAccount : JwComboTree
    {
        /// <summary>
        /// Holds the head text written only by UpdateTitle; being a dependency property it can be
        /// bound, and it shows the ValueBoxes default until the first UpdateTitle call.
        /// </summary>
        internal static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(ExComboBoxAccount), new PropertyMetadata(ValueBoxes.String_数据为空));

        internal string Title
        {
            get
            {
                return (string)GetValue(TitleProperty);
            }
            set
            {
                SetValue(TitleProperty, value);
            }
        }

        public ExComboBoxAccount()
        {
            // AllCount is set only here and passed unchanged to GetSelectedKeys, GetSelectedDatas
            // and GetDataList.
            AllCount = 1;
        }

        private JwButtonImage BtnRefresh
        {
            get;
            set;
        }

        private int AllCount
        {
            get;
            set;
        }

        /// <summary>
        /// Number of AccItem entries in the last SetDataSource call, or 0 after a null or empty
        /// source; used as the total in the title.
        /// </summary>
        private int TotalCount
        {
            get;
            set;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (base.HeadControl != null)
            {
                ContentControl contentControl = (ContentControl)base.HeadControl;
                // The head's template must be applied before FindName, otherwise the part lookup
                // finds nothing and BtnRefresh stays null.
                contentControl.ApplyTemplate();
                BtnRefresh = (contentControl.Template.FindName("PART_BtnRefresh", contentControl) as JwButtonImage);
            }
            if (BtnRefresh != null)
            {
                BtnRefresh.Click += new RoutedEventHandler(BtnRefresh_Click);
            }
            // Every selection change recounts the selected keys and rewrites Title.
            SelectedChanged += new Action(this.OnSelectedChanged);
        }

        private void BtnRefresh_Click(object o, RoutedEventArgs e)
        {
            // Raised with no arguments; nothing happens when no handler is attached.
            this.Refresh?.Invoke();
        }

        private void OnSelectedChanged()
        {
            List<string> selectedKeys = GetSelectedKeys(AllCount, false);
            UpdateTitle(selectedKeys.Count, TotalCount);
        }

        /// <summary>
        /// Example: 3 selected of 10 gives "已选账号(3)/账号(10)"; 0 or 10 selected gives "全部账号(10)"; a
        /// total of 0 gives "全部账号" with no count. Exceptions are logged and not rethrown.
        /// </summary>
        private void UpdateTitle(int selectedCount, int aAllCount)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, delegate
                {
                    if (aAllCount == 0)
                    {
                        Title = "全部账号";
                    }
                    else
                    {
                        Title = ((selectedCount == aAllCount || selectedCount == 0) ? string.Format("全部账号({0})", aAllCount) : string.Format("已选账号({0})/账号({1})", selectedCount, aAllCount));
                    }
                }, "", 0);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("Prilarix.ExControl.UpdateTitle", ex);
            }
        }

        /// <summary>
        /// 设置刷新开始
        /// </summary>
        public void SetStartRefresh()
        {
            // Both refresh setters do nothing when the template had no PART_BtnRefresh.
            InvokeHelper.BeginInvokeOnCheck(this, delegate
            {
                if (BtnRefresh != null)
                {
                    BtnRefresh.IsEnabled = false;
                }
            }, "");
        }

        /// <summary>
        /// 设置刷新结束
        /// </summary>
        public void SetEndRefresh()
        {
            InvokeHelper.BeginInvokeOnCheck(this, delegate
            {
                if (BtnRefresh != null)
                {
                    BtnRefresh.IsEnabled = true;
                }
            }, "");
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        public void SetDataSource(List<AccItem> aAccSource)
        {
            try
            {
                // The count and title are reset first, so a null, empty or failing source leaves
                // the title at "全部账号".
                TotalCount = 0;
                UpdateTitle(0, 0);
                if (aAccSource == null || aAccSource.Count == 0)
                {
                    ClearDataSource();
                }
                else
                {
                    TotalCount = aAccSource.Count;
                    // Groups accounts by Plat; list keeps each platform once, in first-seen order,
                    // until it is sorted below.
                    Dictionary<EPlatform, List<AccItem>> dictionary = new Dictionary<EPlatform, List<AccItem>>();
                    List<EPlatform> list = new List<EPlatform>();
                    foreach (AccItem item in aAccSource)
                    {
                        if (!dictionary.ContainsKey(item.Plat))
                        {
                            dictionary[item.Plat] = new List<AccItem>();
                            list.Add(item.Plat);
                        }
                        dictionary[item.Plat].Add(item);
                    }
                    // Sorting an enum list orders platforms by their underlying numeric values.
                    list.Sort();
                    List<JwTreeViewItemV2> list2 = new List<JwTreeViewItemV2>();
                    foreach (EPlatform item2 in list)
                    {
                        List<AccItem> value2;
                        dictionary.TryGetValue(item2, out value2);
                        int num = 0;
                        if (value2 != null && value2.Count > 0)
                        {
                            num = value2.Count;
                        }
                        // Parent node: key "p" plus the platform number, text from
                        // GetAttachBinderData plus the account count, empty parent key, and the
                        // EPlatform as Tag. Example: platform value 2 with two accounts gives key
                        // "p2" and a "(2)" suffix.
                        JwTreeViewItemV2 item = new JwTreeViewItemV2(new KeyValueUnionItem($"p{(int)item2}", $"{item2.GetAttachBinderData()}({num})", string.Empty, item2), null);
                        list2.Add(item);
                        if (value2 != null && value2.Count > 0)
                        {
                            foreach (AccItem item3 in value2)
                            {
                                // Child node: key "p{platform}_{Aid}", e.g. "p2_7", the account
                                // name as text, and the parent's key so the tree places it under
                                // that platform.
                                JwTreeViewItemV2 item4 = new JwTreeViewItemV2(new KeyValueUnionItem($"p{(int)item2}_{item3.Aid}", item3.AName, item.Key, item3), null);
                                list2.Add(item4);
                            }
                        }
                    }
                    base.SetDataSource(list2);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("Prilarix.ExControl.SetDataSource", ex);
            }
        }

        /// <summary>
        /// 获取选择的账号
        /// </summary>
        public List<AccItem> GetSelectAcc()
        {
            List<AccItem> list = new List<AccItem>();
            // With no selection, every item from GetDataList is returned; an item whose Tag is not
            // an AccItem, such as a platform node, becomes null through the as cast.
            List<JwTreeViewItemV2> selectedDatas = GetSelectedDatas(AllCount, false);
            if (selectedDatas == null || selectedDatas.Count == 0)
            {
                foreach (JwTreeViewItemV2 dataList in GetDataList(AllCount))
                {
                    list.Add(dataList.Tag as AccItem);
                }
                return list;
            }
            foreach (JwTreeViewItemV2 item in selectedDatas)
            {
                list.Add(item.Tag as AccItem);
            }
            return list;
        }

        /// <summary>
        /// 刷新事件
        /// </summary>
        public event Action Refresh;
    }
}
