/*
 * Keeps a pick list of creative tag templates in step with the shared dictionary
 * BatchAddPreviewItemData.CategoryData, showing each key as one select-box item with edit, copy
 * and delete buttons. Entries come from the template import popup, from copies of existing
 * entries, or from a full rebuild when the shared category-changed event fires. Each add or remove
 * here updates both the dictionary and the local items list. Adding and editing happen elsewhere:
 * the control fills in _ModuleBatchMarketing and raises IdeaAddTagListEvent for a listener.
 * GetValue and ResultFilter return the list and fail when it is empty.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.BatchAdd.Popups;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Prilarix.QianChuan.Client.Controls.BatchAdd.Modules
{
    /// <summary>
    /// BatchAddIdeaTagList.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddIdeaTagList : UserControlPopup, IResultFilter<List<JwSelectBoxItem>>
    {
        /// <summary>
        /// 创意标签列表数据
        /// </summary>
        private List<JwSelectBoxItem> items = new List<JwSelectBoxItem>();

        /// <summary>
        /// Raised with the shared _ModuleBatchMarketing after it is set to TagList level with
        /// either Add (toolbar button) or Edit plus the entry name (item edit button).
        /// </summary>
        public event Action<ModuleBatchMarketing> IdeaAddTagListEvent;
        /// <summary>
        /// Selected accounts keyed by id; only the keys are read, and the first enumerated key
        /// becomes the AccountId for a new creative.
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();

        /// <summary>
        /// Must be assigned before the add or edit buttons are clicked, because their handlers
        /// write to it without a null check.
        /// </summary>
        public ModuleBatchMarketing _ModuleBatchMarketing { get; set; }

        public BatchAddIdeaTagList()
        {
            InitializeComponent();
            RegisterEvent();
        }

        private void RegisterEvent()
        {
            JwButton_Taglist.Click += new RoutedEventHandler(JwButton_Taglist_Click);
            JwButton_Import.Click += new RoutedEventHandler(JwButton_Import_Click);
            JwButton_Clear.Click += new RoutedEventHandler(JwButton_Click_Del_Event);

            // After this subscription, any change raised on the shared category data rebuilds this
            // control's list from the dictionary.
            BatchAddPreviewItemData.BatchAddPreviewItem.CategoryChangedEvent += new Action(BatchAddPreviewItem_CategoryChangedEvent);
        }


        /// <summary>
        /// 导入模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Import_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.创建方式批量添加, 1011000, "创意添加方式(创意标签)-模板导入按钮");
            var popup = new BatchAddImportTemplate();
            popup.JwDataGrid_Template.Width = 469;
            popup.AccountName.Visibility = Visibility.Hidden;
            popup.SetValue(EDistributionLevel.TagList);
            // Only an explicit confirm (true) imports; a cancelled or closed dialog (false or
            // null) leaves the list and dictionary untouched.
            bool? flag = ShellWindow.PopupShowDialog("批量导入", popup, Window.GetWindow(this));
            if (flag == true)
            {
                Result<List<BatchAddTemp>> results = popup.GetValue();
                if (results.Data != null)
                {
                    foreach (var item in results.Data)
                    {
                        // Each template row carries its category as JSON, which becomes the
                        // dictionary value stored under the template name.
                        var value = MyJson.Deserialize<BatchAddCategoryLable>(item.Data);
                        if (BatchAddPreviewItemData.CategoryData.TryGetValue(item.TemplateName, out var value1))
                        {
                            // A clashing name gets the current time appended with no separator,
                            // plus a counter if that name is also taken, for example when
                            // the same template is imported twice within one minute.
                            item.TemplateName = GetUniqueCategoryKey(item.TemplateName + DateTime.Now.ToString("MM-dd HH:mm"));
                            // Only a renamed import gets its draftName rewritten to match the new
                            // key; an import with a free name keeps whatever draftName its JSON
                            // had.
                            value.draftName = item.TemplateName;
                            BatchAddPreviewItemData.CategoryData.Add(item.TemplateName, value);
                            items.Add(GetItemData(item.TemplateName));
                            JwSelectBox_Item.ItemsSource = items;
                        }
                        else
                        {
                            BatchAddPreviewItemData.CategoryData.Add(item.TemplateName, value);
                            items.Add(GetItemData(item.TemplateName));
                            JwSelectBox_Item.ItemsSource = items;
                        }
                    }
                }
                TrackingManager.ClickAsync(ETrackCode.创建方式批量添加, 1011001, "创意添加方式(创意标签)-模板导入弹窗的确认按钮");
            }
        }
        private void BatchAddPreviewItem_CategoryChangedEvent()
        {
            // Starts a fresh list so entries removed from the dictionary elsewhere disappear, and
            // the order follows the dictionary's enumeration.
            items = new List<JwSelectBoxItem>();
            foreach (var kvp in BatchAddPreviewItemData.CategoryData)
            {
                items.Add(GetItemData(kvp.Key));
            }
            JwSelectBox_Item.SetDataSource(items);
            TrackingManager.ClickAsync(ETrackCode.创建方式批量添加, 1002001, "(新版)控件-新增创意按钮");
        }
        /// <summary>
        /// 新增创意按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Taglist_Click(object sender, RoutedEventArgs e)
        {
            // Mode and level are written before the account check, so they stay set on the shared
            // module even when the method returns early.
            _ModuleBatchMarketing.DistributionLevel = EDistributionLevel.TagList;
            _ModuleBatchMarketing.Operation = EOperation.Add;

            if (DicSelectedAccs != null && DicSelectedAccs.Count > 0)
            {
                // With several accounts selected, only the first enumerated one is passed on.
                _ModuleBatchMarketing.AccountId = DicSelectedAccs.Keys.First();
            }
            else
            {
                JwMessageBox.Show("请先选择推广账户。", "提示", JwMessageBoxButton.Confirm);
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.创建方式批量添加, 1002000, "创意添加方式(创意标签)-首页-新增创意按钮");
            IdeaAddTagListEvent?.Invoke(_ModuleBatchMarketing);
            // Moving focus to the next element releases the button, so the same focus state does
            // not linger after the listener takes over.
            JwButton_Taglist.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }
        /// <summary>
        /// Builds one list entry whose key and display text are both the dictionary key, with three
        /// 9x9 image buttons attached as its tail control.
        /// </summary>
        private JwSelectBoxItem GetItemData(string value)
        {
            var CateItem = new JwSelectBoxItem(new KeyValueItem()
            {
                Key = value,
                Value = value
            });

            var stack = new StackPanel();
            stack.Orientation = Orientation.Horizontal;
            JwButton btn = new JwButton();
            btn.ToolTip = "编辑";
            btn.Image = FindResource("EditButton_Image_9X9") as BitmapImage;
            btn.Style = FindResource("CommonButtonStyle") as Style;
            btn.Tag = CateItem;
            btn.Click += new RoutedEventHandler(Btn_Click);

            JwButton btn1 = new JwButton();
            btn1.ToolTip = "复制";
            btn1.Image = FindResource("CopyButton_Image_9X9") as BitmapImage;
            btn1.Style = FindResource("CommonButtonStyle") as Style;
            btn1.Tag = CateItem;
            btn1.Click += new RoutedEventHandler(Btn_Click1);

            JwButton btn2 = new JwButton();
            btn2.ToolTip = "删除";
            btn2.Image = FindResource("DelButton_Image_9X9") as BitmapImage;
            btn2.Style = FindResource("CommonButtonStyle") as Style;
            btn2.Tag = CateItem;
            btn2.Click += new RoutedEventHandler(Btn_Click2);

            stack.Children.Add(btn);
            stack.Children.Add(btn1);
            stack.Children.Add(btn2);
            CateItem.TailControl = stack;

            return CateItem;
        }

        private void JwButton_Click_Del_Event(object sender, RoutedEventArgs e)
        {
            try
            {
                // Nothing is cleared unless the user answers Yes; any exception thrown while
                // clearing is logged instead of being thrown again.
                if (JwMessageBox.Show("清空列表后，当前创意将被清除，是否确认清空？", "提示", JwMessageBoxButton.Confirm) == MessageBoxResult.Yes)
                {
                    Clear();
                }
            }
            catch (Exception ex)
            {
                Prilarix.QianChuan.Client.LogHelper.Log.Error("删除创意失败！", ex);
            }
        }
        private void Btn_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as JwButton;
            var CateItem = btn.DataContext as JwSelectBoxItem;
            // The edit event fires only for a key still present in the dictionary, though the
            // click is tracked either way.
            if (BatchAddPreviewItemData.CategoryData.TryGetValue(CateItem.Key, out var s))
            {
                _ModuleBatchMarketing.DistributionLevel = EDistributionLevel.TagList;
                _ModuleBatchMarketing.Operation = EOperation.Edit;
                _ModuleBatchMarketing.mName = CateItem.Key;
                IdeaAddTagListEvent?.Invoke(_ModuleBatchMarketing);
            }
            TrackingManager.ClickAsync(ETrackCode.创建方式批量添加, 1007000, "创意添加方式(标签)-编辑按钮");
        }
        private void Btn_Click1(object sender, RoutedEventArgs e)
        {
            var btn = sender as JwButton;
            var CateItem = btn.DataContext as JwSelectBoxItem;
            if (BatchAddPreviewItemData.CategoryData.TryGetValue(CateItem.Key, out var s))
            {
                string title = string.Empty;
                // The new title keeps the key and adds the current time, e.g. "x_y" becomes "x_y_"
                // plus the time and "a_b_c" becomes "a_b_c_" plus the time, since "c" is not a
                // number.
                string[] a = CateItem.Key.Split('_');
                if (a != null && a.Length <= 2)
                {
                    title = CateItem.Key + "_" + DateTime.Now.ToString("MM-dd HH:mm");
                }
                else if (a != null && a.Length > 2)
                {
                    // With three or more parts, a last part that is a positive 13-digit number is
                    // swapped for the time, e.g. "p_q_1234567890123" becomes "p_q_" plus the time.
                    if (MyConvert.ToLong(a[(a.Length - 1)]) > 0 && (a[(a.Length - 1)]).Length == 13)
                    {
                        string T2 = string.Empty;
                        for (int i = 0; i < a.Length - 1; i++)
                        {
                            T2 += a[i] + "_";
                        }
                        title = T2 + DateTime.Now.ToString("MM-dd HH:mm");
                    }
                    else
                    {
                        title = CateItem.Key + "_" + DateTime.Now.ToString("MM-dd HH:mm");
                    }

                }
                else
                {
                    title = CateItem.Key + "_" + DateTime.Now.ToString("MM-dd HH:mm");
                }

                // The copy is stored under the new title with the same value object it was read
                // from. A counter is appended if the title already exists, such as a second copy of
                // one entry within the same minute.
                title = GetUniqueCategoryKey(title);
                BatchAddPreviewItemData.CategoryData.Add(title, s);
                items.Add(GetItemData(title));
                JwSelectBox_Item.ItemsSource = items;
            }
        }

        /// <summary>
        /// Returns the key unchanged when it is free; otherwise it tries key(1), key(2) and so on,
        /// always built from the original key, e.g. with "k" and "k(1)" taken the result is "k(2)".
        /// </summary>
        private static string GetUniqueCategoryKey(string key)
        {
            string result = key;
            for (int n = 1; BatchAddPreviewItemData.CategoryData.ContainsKey(result); n++)
            {
                result = key + "(" + n + ")";
            }
            return result;
        }

        private void Btn_Click2(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.创建方式批量添加, 1008000, "创意添加方式(标签)-删除按钮");
            var btn = sender as JwButton;
            JwSelectBoxItem CateItem = btn.DataContext as JwSelectBoxItem;
            if (BatchAddPreviewItemData.CategoryData.TryGetValue(CateItem.Key, out var s))
            {
                // Filtering into a new list drops every entry with that key, and the new list is
                // assigned to the select box so it refreshes.
                items = items.FindAll((a) => a.Key != CateItem.Key);
                JwSelectBox_Item.ItemsSource = items;
                // The dictionary entry is removed only when the key was found there; an item
                // missing from the dictionary stays in the list.
                BatchAddPreviewItemData.CategoryData.Remove(CateItem.Key);
            }
        }

        public void Clear()
        {
            try
            {
                this.items.Clear();
                JwSelectBox_Item.ItemsSource = items;
                // The local list is emptied in place, while the shared dictionary is swapped for a
                // new empty instance rather than cleared.
                BatchAddPreviewItemData.CategoryData = new Dictionary<string, BatchAddCategoryLable>();
            }
            catch (Exception ex)
            {
                Prilarix.QianChuan.Client.LogHelper.Log.Error("标签清空", ex);
            }
        }

        public void ClearValue()
        {
         }

        public Result<List<JwSelectBoxItem>> Result { get; private set; } = new Result<List<JwSelectBoxItem>>();

        public Result<List<JwSelectBoxItem>> GetValue()
        {
            if (items.Count == 0)
            {
               // An empty list is reported as a failure with this message, so callers that
               // validate through ResultFilter stop here.
               return Result.Fail("请添加共同商品！");
            }

            return Result.Success(items);
        }

        public void SetValue(List<JwSelectBoxItem> aData)
        {
            // A null argument clears both the list and the shared dictionary.
            if (aData is null)
            {
                Clear();
                return;
            }
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
