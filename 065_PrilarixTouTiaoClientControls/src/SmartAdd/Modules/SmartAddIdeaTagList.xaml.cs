/*
 * Keeps a list of idea tag names and lets the user add, import, edit, copy, remove or clear them.
 * The tag data itself lives in the shared SmartAddPreviewItemData.IdeaTagData dictionary, keyed by
 * tag name. _Items mirrors those keys as select-box rows and is given to JwSelectBox_Item again
 * after every change. Adding and editing are not done here: they fill the shared rule object and
 * raise IdeaAddTagListEvent for a subscriber to handle. GetValue and ResultFilter report the
 * current rows and fail when there are none.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.SmartAdd.Popups;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

/// <summary>
/// SmartAddIdeaTagList.xaml 的交互逻辑
/// </summary>
namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{

    public partial class SmartAddIdeaTagList : UserControlPopup, IResultFilter<List<JwSelectBoxItem>>
    {
        /// <summary>
        /// Raised by both add and edit with the same rule object; its Operation and mName fields
        /// tell the two apart.
        /// </summary>
        public event Action<ModuleSmartAddRule> IdeaAddTagListEvent;

        /// <summary>
        /// One row per key of SmartAddPreviewItemData.IdeaTagData, each built by AddItem.
        /// </summary>
        List<JwSelectBoxItem> _Items = new List<JwSelectBoxItem>();


        /// <summary>
        /// Only the first key is read, and only when adding a tag; an empty dictionary blocks the
        /// add.
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();
      
        /// <summary>
        /// Must be assigned before the add or edit buttons are used, because both handlers write
        /// into it without creating it.
        /// </summary>
        public ModuleSmartAddRule _ModuleSmartAddRule { get; set; }

        public SmartAddIdeaTagList()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            JwButton_Taglist.Click += AddTagListItem;
            JwButton_Import.Click += ImportTagList;
            JwButton_Clear.Click += ClearResultData;
            // The list is rebuilt from the shared dictionary whenever tag data is changed from the
            // preview side.
            SmartAddPreviewItemData.SmartAddPreviewItem.IdeaTagChangedEvent += SmartAddPreviewItem_IdeaTagChangedEvent;
        }

        private void ImportTagList(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.TouTiao_普投智能推, 1011000, "领投放创意_超链接_导入标签_10", "");
            SmartAddImportTemplate import = new SmartAddImportTemplate();
            import.JwDataGrid_Template.Width = 469;
            import.AccountName.Visibility = Visibility.Collapsed;
            import.SetValue(EDistributionLevel.TagList);
            // Nothing is imported unless the dialog returns true.
            if (ShellWindow.PopupShowDialog("导入资产组", import, Window.GetWindow(this)))
            {
                var value = import.GetValue();
                if (value.Data != null)
                {
                    foreach (var item in value.Data)
                    {
                        // Each template row carries its tag data as JSON, and it is rebuilt into a
                        // SmartAddIdeaTagData here.
                        SmartAddIdeaTagData smartAddIdeaTagData = MyJson.Deserialize<SmartAddIdeaTagData>(item.Data);
                        // A name that is already a key gets a nine-digit time suffix with no
                        // separator, so "Tag" becomes something like "Tag143015123". The stored
                        // data is renamed to match, which keeps the dictionary key and IdeaTagName
                        // the same.
                        if (SmartAddPreviewItemData.IdeaTagData.TryGetValue(item.TemplateName, out _))
                        {
                            item.TemplateName = item.TemplateName + DateTime.Now.ToString("HHmmssfff");
                            smartAddIdeaTagData.IdeaTagName = item.TemplateName;
                            SmartAddPreviewItemData.IdeaTagData.Add(item.TemplateName, smartAddIdeaTagData);
                            _Items.Add(AddItem(item.TemplateName));
                            JwSelectBox_Item.ItemsSource = _Items;
                        }
                        else
                        {
                            SmartAddPreviewItemData.IdeaTagData.Add(item.TemplateName, smartAddIdeaTagData);
                            _Items.Add(AddItem(item.TemplateName));
                            JwSelectBox_Item.ItemsSource = _Items;
                        }
                    }
                }
                TrackingManager.ClickAsync(ETrackCode.TouTiao_普投智能推, 1011001, "领投放创意_超链接_导入标签_10", "");
            }

        }

        /// <summary>
        /// Discards the current rows and makes a new row for each dictionary key, so the list
        /// matches the shared data again.
        /// </summary>
        private void SmartAddPreviewItem_IdeaTagChangedEvent()
        {
            _Items = new List<JwSelectBoxItem>();
            foreach (var item in SmartAddPreviewItemData.IdeaTagData)
            {
                _Items.Add(AddItem(item.Key));
            }
            JwSelectBox_Item.SetDataSource(_Items);
            TrackingManager.ClickAsync(ETrackCode.TouTiao_普投智能推, 1002001, "0", "");
        }

        private void AddTagListItem(object sender, RoutedEventArgs e)
        {
            _ModuleSmartAddRule.DistributionLevel = EDistributionLevel.TagList;
            _ModuleSmartAddRule.Operation = EOperation.Add;
            _ModuleSmartAddRule.IsSubmitEdit = false;

            // A missing or empty account selection shows a prompt and stops before the rule is
            // sent.
            if (DicSelectedAccs != null && DicSelectedAccs.Count > 0)
            {
                _ModuleSmartAddRule.AccountId = DicSelectedAccs.Keys.First();
            }
            else
            {
                JwMessageBox.Show("请选择一个账户!", "温馨提示", JwMessageBoxButton.Confirm);
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.TouTiao_普投智能推, 1002000, "领投放创意_按钮_标签添加_2", "");
            IdeaAddTagListEvent?.Invoke(_ModuleSmartAddRule);
            // Moves keyboard focus off the add button once the event has been raised.
            JwButton_Taglist.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));
        }
        private JwSelectBoxItem AddItem(string item)
        {
            // Key and Value are both the tag name, and every handler finds the tag data through
            // that key.
            var selected = new JwSelectBoxItem(new KeyValueItem() { Key = item, Value = item });
            StackPanel panel = new StackPanel() { Orientation = Orientation.Horizontal };
            // The edit, copy and delete buttons end up in the row's tail panel. Their handlers
            // find the row through the button's DataContext.
            JwButton jwButtonEdit = new JwButton() { ToolTip = "编辑", Image = this.FindResource("editType") as BitmapImage, Style = this.FindResource("GridViewButton") as System.Windows.Style, Tag = selected };
            jwButtonEdit.Click += EditTagListItem;
            JwButton jwButtonCopy = new JwButton() { ToolTip = "复制", Image = this.FindResource("copyType") as BitmapImage, Style = this.FindResource("GridViewButton") as System.Windows.Style, Tag = selected };
            jwButtonCopy.Click += CopyTagListItem;
            JwButton jwButtonDelete = new JwButton() { ToolTip = "删除", Image = this.FindResource("deleteType") as BitmapImage, Style = this.FindResource("GridViewButton") as System.Windows.Style, Tag = selected };
            jwButtonDelete.Click += RemoveTagListItem;
            panel.Children.Add(jwButtonEdit);
            panel.Children.Add(jwButtonCopy);
            panel.Children.Add(jwButtonDelete);
            selected.TailControl = panel;
            return selected;
        }

        private void ClearResultData(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clears only when the confirmation returns Yes. Errors are logged and not shown
                // to the user.
                if (JwMessageBox.Show("确认清空【投放创意】标签？", "温馨提示", JwMessageBoxButton.Confirm) == MessageBoxResult.Yes)
                {
                    Clear();
                }
            }
            catch (Exception ex)
            {
                FrameworkLogger.Error("清除投放创意标签失败", ex);
            }
        }

        private void EditTagListItem(object sender, RoutedEventArgs e)
        {
            JwSelectBoxItem jsb = (sender as JwButton).DataContext as JwSelectBoxItem;
            SmartAddIdeaTagData smartAddIdeaTagData;
            // A key with no tag data does nothing, but the click is still tracked.
            if (SmartAddPreviewItemData.IdeaTagData.TryGetValue(jsb.Key, out smartAddIdeaTagData))
            {
                _ModuleSmartAddRule.DistributionLevel = EDistributionLevel.TagList;
                _ModuleSmartAddRule.Operation = EOperation.Edit;
                _ModuleSmartAddRule.IsSubmitEdit = false;
                // mName tells the subscriber which existing tag to edit.
                _ModuleSmartAddRule.mName = jsb.Key;
                IdeaAddTagListEvent?.Invoke(_ModuleSmartAddRule);
            }
            TrackingManager.ClickAsync(ETrackCode.TouTiao_普投智能推, 1007000, "领投放创意_列表选中颜色_7", "");
        }
        private void CopyTagListItem(object sender, RoutedEventArgs e)
        {
            JwSelectBoxItem jsb = (sender as JwButton).DataContext as JwSelectBoxItem;
            SmartAddIdeaTagData smartAddIdeaTagData;
            if (SmartAddPreviewItemData.IdeaTagData.TryGetValue(jsb.Key, out smartAddIdeaTagData))
            {
                string uniqueKey = string.Empty;
                // Builds a new key from the tag name split on '_'. With two parts or fewer,
                // "_HHmmssfff" is added, so "A_B" gives "A_B_143015123". With more parts, a last
                // part of 13 characters that converts to a positive long is replaced, so
                // "A_B_1234567890123" gives "A_B_143015123". Any other last part is kept and the
                // suffix added, so a second copy of "A_B_143015123" gives
                // "A_B_143015123_143016456".
                string[] strs = jsb.Key.Split('_');
                if (strs != null && strs.Length <= 2)
                {
                    uniqueKey = jsb.Key + "_" + DateTime.Now.ToString("HHmmssfff");
                }
                else if (strs != null && strs.Length > 2)
                {
                    if (MyConvert.ToLong(strs[strs.Length - 1]) > 0 && strs[strs.Length - 1].Length == 13)
                    {
                        string str = string.Empty;
                        for (int i = 0; i < strs.Length - 1; i++)
                        {
                            str = str + strs[i] + "_";
                        }
                        uniqueKey = str + DateTime.Now.ToString("HHmmssfff");
                    }
                    else
                    {
                        uniqueKey = jsb.Key + "_" + DateTime.Now.ToString("HHmmssfff");
                    }

                }
                else
                {
                    uniqueKey = jsb.Key + "_" + DateTime.Now.ToString("HHmmssfff");
                }
                // The copy gets the new key as its name so that its name and key stay the same.
                SmartAddIdeaTagData copyData = smartAddIdeaTagData.Copy();
                copyData.IdeaTagName = uniqueKey;
                SmartAddPreviewItemData.IdeaTagData.Add(uniqueKey, copyData);
                _Items.Add(AddItem(uniqueKey));
                JwSelectBox_Item.ItemsSource = _Items;
            }
        }

        private void RemoveTagListItem(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.TouTiao_普投智能推, 1008000, "领投放创意_列表选中颜色_7", "");
            JwButton jwButton = sender as JwButton;
            JwSelectBoxItem jsb = jwButton.DataContext as JwSelectBoxItem;
            SmartAddIdeaTagData smartAddIdeaTagData;
            if (SmartAddPreviewItemData.IdeaTagData.TryGetValue(jsb.Key, out smartAddIdeaTagData))
            {
                // Drops every row whose key matches. This happens only when the dictionary has the
                // key, and the dictionary entry is removed afterwards.
                _Items = _Items.FindAll(cbe => { return cbe.Key != jsb.Key; });
                JwSelectBox_Item.ItemsSource = _Items;
                SmartAddPreviewItemData.IdeaTagData.Remove(jsb.Key);
            }
        }



        public void Clear()
        {
            try
            {
                // The shared dictionary is replaced rather than cleared, so any other holder of
                // the old instance still sees the old entries.
                _Items.Clear();
                JwSelectBox_Item.ItemsSource = _Items;
                SmartAddPreviewItemData.IdeaTagData = new Dictionary<string, SmartAddIdeaTagData>();
            }
            catch (Exception ex)
            {
                FrameworkLogger.Error("标签清空失败", ex);
            }
        }


        public Result<List<JwSelectBoxItem>> Result { get; private set; } = new Result<List<JwSelectBoxItem>>();


        public Result<List<JwSelectBoxItem>> GetValue()
        {
            // An empty list fails validation. Otherwise the live _Items list is returned, not a
            // copy.
            if (_Items.Count == 0)
            {

                return Result.Fail("至少添加一个标签");
            }
            return Result.Success(_Items);
        }

        public void SetValue(List<JwSelectBoxItem> aData)
        {
            // A null list clears the rows and the shared tag data.
            if (aData == null)
            {
                Clear();
                return;
            }
        }

        /// <summary>
        /// Gives the validation result of GetValue through the IResultFilter interface.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

    }
}
