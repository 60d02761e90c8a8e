/*
 * Lets the user build the list of plan templates for batch-adding marketing plans, and keeps two
 * collections in step: the local ItemItemSource list bound to JwSelectBox_Item, and the shared
 * BatchAddPreviewItemData.PlanData dictionary keyed by template name. Import, copy, delete and
 * clear change both and then call ShowDistributionModeCount so the preview refreshes its counts.
 * Add and edit only set the level, operation and name on _ModuleBatchMarketing and raise
 * PlanAddChangedEvent, leaving the actual editing to its subscribers. When the preview item
 * reports a name change, the list is rebuilt from the dictionary keys.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.BatchAdd.Popups;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using QuaveNor.Feed.Qianchuan;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Prilarix.QianChuan.Client.Controls.BatchAdd.Modules
{
    /// <summary>
    /// BatchAddPlanList.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddPlanList : UserControlPopup, IResultFilter<List<JwSelectBoxItem>>
    {
        /// <summary>
        /// Select-box rows, one per template name, kept in the same order as they were added;
        /// GetValue fails while it is empty.
        /// </summary>
        List<JwSelectBoxItem> ItemItemSource = new List<JwSelectBoxItem>();
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();

        /// <summary>
        /// Raised with the shared _ModuleBatchMarketing after DistributionLevel, Operation and, for
        /// edits, mName have been set on it.
        /// </summary>
        public event Action<ModuleBatchMarketing> PlanAddChangedEvent;
        public ModuleBatchMarketing _ModuleBatchMarketing { get; set; }

        public BatchAddPlanList()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it attaches handlers to the named buttons
            // that the XAML creates.
            InitEvent();
        }
        private void InitEvent()
        {
            //元素触发事件绑定
            this.JwButton_PlanAdd.Click += JwButton_Add_Click;
            this.JwButton_Clear.Click += JwButton_Clear_Click;
            this.JwButton_Import.Click += JwButton_Import_Click;

            // Subscribes to the preview item's name-change event so that renames made there
            // rebuild this list.
            BatchAddPreviewItemData.BatchAddPreviewItem.PlanItemNameChangedEvent += BatchAddPreviewItem_PlanItemNameChangedEvent;
        }

        private void JwButton_Import_Click(object sender, RoutedEventArgs e)
        {
            #region 标签点击统计
            #region 17.36 账户-批量加计划-导入计划模板
            TrackingManager.ClickAsync(ETrackCode.QianChuan, 1011000L, TrackingLanguage.QianChuan_ImportTempalte, "");
            #endregion
            #endregion

            BatchAddImportTemplate mBatchAddImportTemplate = new BatchAddImportTemplate();
            mBatchAddImportTemplate.JwDataGrid_Template.Width = 469;
            mBatchAddImportTemplate.AccountName.Visibility = Visibility.Collapsed;

            mBatchAddImportTemplate.SetValue(EDistributionLevel.Plan);
            // Only a confirmed dialog is processed; on cancel nothing is added and no confirm
            // tracking is sent.
            if (ShellWindow.PopupShowDialog(Common.QianChuan.ImportTempalte, mBatchAddImportTemplate, Window.GetWindow(this)))
            {

                var result = mBatchAddImportTemplate.GetValue();
                if (result.Data != null)
                {
                    foreach (var item in result.Data)
                    {
                        // Each template's Data is JSON that is deserialized into a plan, and it is
                        // kept only if its marketing scene and goal both match the current module.
                        var planData = MyJson.Deserialize<BatchAddPlanData>(item.Data);
                        if (planData.mMarketingScene == this._ModuleBatchMarketing.mMarketingScene && planData.mMarketingGoal == this._ModuleBatchMarketing.mMarketingGoal)
                        {
                            // A name already in PlanData gets a 14-digit timestamp appended
                            // without a separator, so both templates are kept; Add would still
                            // throw if the suffixed name were also taken.
                            if (BatchAddPreviewItemData.PlanData.TryGetValue(item.TemplateName, out _))
                            {
                                item.TemplateName = item.TemplateName + DateTime.Now.ToString("MMddHHmmssffff");
                                planData.TemplateName = item.TemplateName;
                                BatchAddPreviewItemData.PlanData.Add(item.TemplateName, planData);
                                ItemItemSource.Add(this.GetItemItemSource(item.TemplateName));
                                this.JwSelectBox_Item.ItemsSource = ItemItemSource;
                                continue;
                            }
                            BatchAddPreviewItemData.PlanData.Add(item.TemplateName, planData);
                            ItemItemSource.Add(this.GetItemItemSource(item.TemplateName));
                            this.JwSelectBox_Item.ItemsSource = ItemItemSource;
                        }

                    }
                    // Runs once after the loop, even when nothing matched the current scene and
                    // goal.
                    BatchAddPreviewItemData.BatchAddPreviewItem.ShowDistributionModeCount();
                }

                #region 标签点击统计
                #region 17.38 账户-批量加计划-使用该模板确认操作
                TrackingManager.ClickAsync(ETrackCode.QianChuan, 1011001L, TrackingLanguage.UseTemplateConfirm, "");
                #endregion
                #endregion
            }
        }

        private void BatchAddPreviewItem_PlanItemNameChangedEvent()
        {
            // Builds a new list from every key in PlanData rather than patching the old one, so
            // the rows match the dictionary after a rename.
            ItemItemSource = new List<JwSelectBoxItem>();

            foreach (KeyValuePair<string, BatchAddPlanData> dic in BatchAddPreviewItemData.PlanData)
            {
                ItemItemSource.Add(this.GetItemItemSource(dic.Key));
            }

            // This path rebinds with SetDataSource, while the other handlers assign ItemsSource.
            this.JwSelectBox_Item.SetDataSource(ItemItemSource);
            BatchAddPreviewItemData.BatchAddPreviewItem.ShowDistributionModeCount();

            #region 17.33 账户-批量加计划-下拉第一个计划名称
            TrackingManager.ClickAsync(ETrackCode.QianChuan, 1002001L, TrackingLanguage.QianChuan_SetBatchPlanFirstName, "");
            #endregion
        }

        private void JwButton_Add_Click(object sender, RoutedEventArgs e)
        {
            #region 17.30 账户-批量加计划-添加推广计划
            TrackingManager.ClickAsync(ETrackCode.QianChuan, 1002000L, TrackingLanguage.QianChuan_BatchPlanNext, "");
            #endregion

            // Add always targets plan level; subscribers read these fields from the object passed
            // with the event.
            this._ModuleBatchMarketing.DistributionLevel = EDistributionLevel.Plan;
            this._ModuleBatchMarketing.Operation = EOperation.Add;
            this.PlanAddChangedEvent?.Invoke(this._ModuleBatchMarketing);
            // Moves keyboard focus to the next element after the event has been raised.
            this.JwButton_PlanAdd.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));
        }

        /// <summary>
        /// Uses the template name as both key and display value, and the three tail buttons carry
        /// the row in Tag so their handlers can find the template.
        /// </summary>
        private JwSelectBoxItem GetItemItemSource(string mName)
        {
            var item = new JwSelectBoxItem(new KeyValueItem() { Key = mName, Value = mName });
            StackPanel sp = new StackPanel()
            {
                Orientation = Orientation.Horizontal
            };
            //编辑
            JwButton edit = new JwButton()
            {
                ToolTip = "编辑模板",
                Image = FindResource("Image_BatchPlanEdit") as BitmapImage,
                Style = FindResource("JwToolTip_UnderOpacity_Style") as Style,
                Tag = item
            };
            // FindResource throws if a named image or style resource cannot be found, so these
            // keys must exist in the resources in scope.
            edit.Click += new RoutedEventHandler(edit_Click);
            //复制
            JwButton copy = new JwButton()
            {
                ToolTip = "复制模板",
                Image = FindResource("Image_BatchPlanCopy") as BitmapImage,
                Style = FindResource("JwToolTip_UnderOpacity_Style") as Style,
                Tag = item
            };
            copy.Click += new RoutedEventHandler(copy_Click);
            //删除
            JwButton delete = new JwButton()
            {
                ToolTip = "删除模板",
                Image = FindResource("Image_CampaignDelete_Normal") as BitmapImage,
                Style = FindResource("JwToolTip_UnderOpacity_Style") as Style,
                Tag = item
            };
            delete.Click += new RoutedEventHandler(delete_Click);

            sp.Children.Add(edit);
            sp.Children.Add(copy);
            sp.Children.Add(delete);
            item.TailControl = sp;
            return item;
        }

        private void edit_Click(object sender, RoutedEventArgs e)
        {
            // The row is read from the button's DataContext; the handler acts only if that key is
            // still in PlanData.
            var item = ((sender as JwButton).DataContext as JwSelectBoxItem);
            if (BatchAddPreviewItemData.PlanData.TryGetValue(item.Key, out _))
            {
                this._ModuleBatchMarketing.DistributionLevel = EDistributionLevel.Plan;
                this._ModuleBatchMarketing.Operation = EOperation.Edit;
                // mName tells the subscriber which PlanData entry to open for editing.
                this._ModuleBatchMarketing.mName = item.Key;
                this.PlanAddChangedEvent?.Invoke(this._ModuleBatchMarketing);
            }

            #region 17.35 账户-批量加计划-编辑模板
            TrackingManager.ClickAsync(ETrackCode.QianChuan, 1007000L, TrackingLanguage.QianChuan_EditPlanTempalte, "");
            #endregion
        }

        private void copy_Click(object sender, RoutedEventArgs e)
        {
            var item = ((sender as JwButton).DataContext as JwSelectBoxItem);
            if (BatchAddPreviewItemData.PlanData.TryGetValue(item.Key, out _))
            {
                string mName = string.Empty;
                // The new name comes from underscore-separated parts: with two parts or fewer, an
                // underscore and a 14-digit timestamp are appended, so "plan" becomes "plan_"
                // followed by 14 digits.
                string[] trys = item.Key.Split('_');
                if (trys == null || trys.Length <= 2)
                {
                    mName = item.Key + "_" + DateTime.Now.ToString("MMddHHmmssffff"); ;
                }
                else if (trys != null && trys.Length > 2)
                {
                    // With more than two parts, a last part that converts to a number above zero
                    // and is exactly 13 characters long is dropped and replaced by a fresh
                    // timestamp; any other last part is kept and a timestamp is appended after it.
                    if (trys[trys.Length - 1].ToLong(0) > 0 && trys[trys.Length - 1].Length == 13)
                    {
                        string tryStr = string.Empty;
                        // Joins every part except the last, each followed by an underscore, so the
                        // timestamp lands where the dropped part was.
                        for (int i = 0; i < trys.Length - 1; i++)
                        {
                            tryStr += (trys[i] + "_");
                        }
                        mName = tryStr + DateTime.Now.ToString("MMddHHmmssffff");
                    }
                    else
                    {
                        mName = item.Key + "_" + DateTime.Now.ToString("MMddHHmmssffff"); ;
                    }
                }
                else
                {
                    mName = item.Key + "_" + DateTime.Now.ToString("MMddHHmmssffff"); ;
                }
                // The copy is stored under the new key as a separate BatchAddPlanData object
                // carrying the new name, and Add throws if the generated name already exists.
                var copyData = MyJson.Deserialize<BatchAddPlanData>(MyJson.Serialize(BatchAddPreviewItemData.PlanData[item.Key]));
                copyData.TemplateName = mName;
                BatchAddPreviewItemData.PlanData.Add(mName, copyData);
                ItemItemSource.Add(this.GetItemItemSource(mName));
                // The new row goes to the end of the list, and the same list instance is assigned
                // again.
                this.JwSelectBox_Item.ItemsSource = ItemItemSource;
            }
            // Counts are refreshed even when the key was not found and nothing was copied.
            BatchAddPreviewItemData.BatchAddPreviewItem.ShowDistributionModeCount();
        }

        private void delete_Click(object sender, RoutedEventArgs e)
        {
            #region 17.34 账户-批量加计划-删除模板
            TrackingManager.ClickAsync(ETrackCode.QianChuan, 1008000L, TrackingLanguage.QianChuan_DeletePlanTempalte, "");
            #endregion

            var elem = sender as JwButton;
            var item = (elem.DataContext as JwSelectBoxItem);
            if (BatchAddPreviewItemData.PlanData.TryGetValue(item.Key, out _))
            {
                // FindAll returns a new list without every row that has this key, and that list
                // replaces the bound one.
                this.ItemItemSource = this.ItemItemSource.FindAll(p => p.Key != item.Key);
                this.JwSelectBox_Item.ItemsSource = ItemItemSource;
                // The dictionary entry is removed only after the list has been rebuilt and
                // rebound.
                BatchAddPreviewItemData.PlanData.Remove(item.Key);
            }
            BatchAddPreviewItemData.BatchAddPreviewItem.ShowDistributionModeCount();
        }

        /// <summary>
        /// 清除选中数据
        /// </summary>
        private void JwButton_Clear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Nothing is cleared unless the user answers Yes; any exception raised here is
                // logged and not shown.
                if (JwMessageBox.Show("是否删除当前所有计划模板？", "注意", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Clear empties the list and replaces PlanData, and the next line replaces
                    // PlanData once more before the counts are refreshed.
                    Clear();
                    BatchAddPreviewItemData.PlanData = new Dictionary<string, BatchAddPlanData>();
                    BatchAddPreviewItemData.BatchAddPreviewItem.ShowDistributionModeCount();
                }
            }
            catch (Exception ex)
            {

                Loger.Error($"推广系列-一键复制-所有计划-删除项出错", ex);
            }

        }


        #region IResultFilter<List<JwSelectBoxItem>>
        public Models.Result<System.Collections.Generic.List<JwSelectBoxItem>> Result { get; private set; } = new Models.Result<List<JwSelectBoxItem>>();

        /// <summary>
        /// Used as the popup's validation result: fails with a prompt to complete the plan
        /// templates when there are no rows, and otherwise returns the live list.
        /// </summary>
        public Models.Result<List<JwSelectBoxItem>> GetValue()
        {
            if (ItemItemSource.Count == 0)
            {
                return Result.Fail("请完善计划模板");
            }
            return Result.Success(ItemItemSource);
        }

        public void SetValue(List<JwSelectBoxItem> aData)
        {
            // A null argument clears the list and the shared plan data; a list that is not null
            // leaves the state as it is.
            if (aData == null)
            {
                Clear();
                return;
            }
        }
        public void Clear()
        {
            try
            {
                // Empties the existing list in place, so anyone holding a reference to
                // ItemItemSource sees it empty.
                ItemItemSource.Clear();
                this.JwSelectBox_Item.ItemsSource = ItemItemSource;
                // Replaces the shared dictionary with a new empty one instead of clearing it, so
                // old references to PlanData keep their entries.
                BatchAddPreviewItemData.PlanData = new Dictionary<string, BatchAddPlanData>();
            }
            catch (Exception ex)
            {
                Loger.Error($"推广系列-一键复制-所有计划-清除选中数据操作出错", ex);
            }
        }

        /// <summary>
        /// Hands the popup framework the same result as GetValue, so an empty template list blocks
        /// it.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        #endregion


    }
}
