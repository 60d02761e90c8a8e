/*
 * Keeps a list of named plan templates for the smart-add rule and lets the user add, import, edit,
 * copy, delete and clear them. The dropdown items mirror the keys of the shared
 * SmartAddPreviewItemData.PlanData dictionary, and every change to one is made to the other. Add
 * and edit do not change the data here: they set the fields of _ModuleSmartAddRule and raise
 * PlanAddChangedEvent. After each change to the plans, the preview's distribution counts are
 * refreshed. GetValue fails while the list is empty, and ResultFilter returns that same result.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{
    /// <summary>
    /// SmartAddPlanList.xaml 的交互逻辑
    /// </summary>
    public partial class SmartAddPlanList : UserControlPopup, IResultFilter<List<JwSelectBoxItem>>
    {
        #region 私有字段
        /// <summary>
        /// Dropdown items, one per PlanData key; the handlers below add and remove entries in both
        /// together so the two stay in step.
        /// </summary>
        private List<JwSelectBoxItem> mListSelectBoxItem = new List<JwSelectBoxItem>();

        /// <summary>
        /// 选择的账户
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();
        #endregion

        #region 事件定义
        /// <summary>
        /// 预算策略状态变更事件
        /// </summary>
        public event Action<ModuleSmartAddRule> PlanAddChangedEvent;

        /// <summary>
        /// 预算策略状态实体
        /// </summary>
        public ModuleSmartAddRule _ModuleSmartAddRule  { get; set; }
        #endregion

        #region 构造及事件处理函数
        /// <summary>
        /// 构造
        /// </summary>
        public SmartAddPlanList()
        {
            // Must run before InitEventHandler, which hooks the Click events of buttons created
            // from the XAML.
            InitializeComponent();
            InitEventHandler();            
        }

        /// <summary>
        /// 初始化事件处理程序
        /// </summary>
        private void InitEventHandler()
        {
            this.JwButton_PlanAdd.Click += JwButton_PlanAdd_Click;
            this.JwButton_Clear.Click += JwButton_Clear_Click;
            this.JwButton_Import.Click += JwButton_Import_Click;

            // Each instance subscribes to the shared preview item, so a rename there rebuilds this
            // list from PlanData.
            SmartAddPreviewItemData.SmartAddPreviewItem.PlanItemNameChangedEvent += SmartAddPreviewItem_PlanItemNameChangedEvent;
        }

        /// <summary>
        /// 批量添加策略关联计划在累计展示模式调用
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_Import_Click(object a, RoutedEventArgs b)
        {
            // Event with code 1011000 is sent before the dialog opens. Code 1011001 is sent only
            // if the dialog returns true.
            TrackingManager.ClickAsync(ETrackCode.SmartAdd_BatchImportAccount, 1011000, "批量添加策略关联计划", "");
            var importMdl = new SmartAdd.Popups.SmartAddImportTemplate();
            // Sets up the shared import popup for plan level: a fixed grid width and the
            // account-name column hidden.
            importMdl.JwDataGrid_Template.Width = 469;
            importMdl.AccountName.Visibility = Visibility.Hidden;
            importMdl.SetValue(EDistributionLevel.Plan);
            if (ShellWindow.PopupShowDialog("导入计划模板", importMdl, Window.GetWindow(this)))
            {
                var obj = importMdl.GetValue();
                // A null Data skips both the import loop and the count refresh, though the success
                // event below is still sent.
                if (obj.Data != null)
                {
                    foreach (var item in obj.Data)
                    {
                        var tempPlan = MyJson.Deserialize<SmartAddPlanData>(item.Data);
                        // Only templates whose marketing purpose, landing type and group type
                        // equal the current rule's are imported; any other row is skipped without
                        // a message. This reads _ModuleSmartAddRule, so it must be assigned first.
                        if (tempPlan.SmartAddMarketingPurpose == _ModuleSmartAddRule.SmartAddMarketingPurpose
                            && tempPlan.SmartAddLanding == _ModuleSmartAddRule.SmartAddLanding
                            && tempPlan.GroupType == _ModuleSmartAddRule.GroupType)
                        {
                            // A name already in PlanData gets the current time appended with 18
                            // digits (yyyyMMddHHmmssffff), e.g. "PlanA" becomes "PlanA" plus those
                            // digits. The template's own name is updated to match the new key.
                            if (SmartAddPreviewItemData.PlanData.TryGetValue(item.TemplateName, out SmartAddPlanData data))
                            {
                                item.TemplateName = item.TemplateName + DateTime.Now.ToString("yyyyMMddHHmmssffff");
                                tempPlan.TemplateName = item.TemplateName;
                                SmartAddPreviewItemData.PlanData.Add(item.TemplateName, tempPlan);
                                mListSelectBoxItem.Add(CreateSelectItem(item.TemplateName));
                                this.JwSelectBox_Item.ItemsSource = mListSelectBoxItem;
                            }
                            else
                            {
                                SmartAddPreviewItemData.PlanData.Add(item.TemplateName, tempPlan);
                                mListSelectBoxItem.Add(CreateSelectItem(item.TemplateName));
                                this.JwSelectBox_Item.ItemsSource = mListSelectBoxItem;
                            }
                        }
                    }
                    // Refreshed once after the whole batch, not once per row.
                    SmartAddPreviewItemData.SmartAddPreviewItem.ShowDistributionModeCount();
                }
                TrackingManager.ClickAsync(ETrackCode.SmartAdd_BatchImportAccount, 1011001, "批量添加策略关联计划在累计展示模式成功", "");
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch using PlanData keys in the dictionary's enumeration
        /// order, so the dropdown matches the renamed keys. It uses SetDataSource instead of
        /// assigning ItemsSource.
        /// </summary>
        private void SmartAddPreviewItem_PlanItemNameChangedEvent()
        {
            this.mListSelectBoxItem = new List<JwSelectBoxItem>();
            foreach (var item in SmartAddPreviewItemData.PlanData)
            {
                mListSelectBoxItem.Add(CreateSelectItem(item.Key));
            }
            this.JwSelectBox_Item.SetDataSource(mListSelectBoxItem);
            SmartAddPreviewItemData.SmartAddPreviewItem.ShowDistributionModeCount();
            //分量统计
            TrackingManager.ClickAsync(ETrackCode.SmartAdd_BatchImportAccount, 1002001, "点击添加计划模块", "");
        }

        /// <summary>
        /// 新建计划
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_PlanAdd_Click(object a, RoutedEventArgs b)
        {
            TrackingManager.ClickAsync(ETrackCode.SmartAdd_BatchImportAccount, 1002000, "内容-添加计划", "");
            // These three fields tell the PlanAddChangedEvent listener to open a new plan-level
            // editor, not an edit of a submitted one. Nothing is added to PlanData here.
            _ModuleSmartAddRule.DistributionLevel = EDistributionLevel.Plan;
            _ModuleSmartAddRule.Operation = EOperation.Add;
            _ModuleSmartAddRule.IsSubmitEdit = false;

            PlanAddChangedEvent?.Invoke(_ModuleSmartAddRule);
            // Moves keyboard focus to the next element after the event is raised.
            JwButton_PlanAdd.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        /// <summary>
        /// 显示下拉框内容
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private JwSelectBoxItem CreateSelectItem(string a)
        {
            // Key and Value are both the template name, and that name is the PlanData key used by
            // every row button.
            JwSelectBoxItem item = new JwSelectBoxItem(new KeyValueItem {Key = a, Value =a}, null);
            var tailPanel = new StackPanel()
            {
                Orientation = Orientation.Horizontal
            };
            var editButton = new JwButton
            {
                ToolTip = "编辑",
                Image = this.FindResource("ICON_BTN_Edit") as System.Windows.Media.Imaging.BitmapImage,
                Style = this.FindResource("StyleDataGridButton") as Style,
                Tag = item
            };
            // Edit reads the row item from the clicked button's DataContext. If its key is still
            // in PlanData, the rule is switched to Edit with mName set to that key, and the event
            // is raised. The tracking event is sent even when the key is not found.
            editButton.Click += (p, q) =>
            {
                var planItem = (p as JwButton).DataContext as JwSelectBoxItem;
                if (SmartAddPreviewItemData.PlanData.TryGetValue(planItem.Key, out SmartAddPlanData aData))
                {
                    _ModuleSmartAddRule.DistributionLevel = EDistributionLevel.Plan;
                    _ModuleSmartAddRule.Operation = EOperation.Edit;
                    _ModuleSmartAddRule.IsSubmitEdit = false;
                    _ModuleSmartAddRule.mName = planItem.Key;
                    PlanAddChangedEvent?.Invoke(_ModuleSmartAddRule);
                }
                TrackingManager.ClickAsync(ETrackCode.SmartAdd_BatchImportAccount, 1007000, "内容-编辑计划", "");
            };
            var copyButton = new JwButton
            {
                ToolTip = "复制",
                Image = this.FindResource("ICON_BTN_Copy") as System.Windows.Media.Imaging.BitmapImage,
                Style = this.FindResource("StyleDataGridButton") as Style,
                Tag = item
            };
            copyButton.Click += (p, q) =>
            {
                var planItem = (p as JwButton).DataContext as JwSelectBoxItem;
                if (SmartAddPreviewItemData.PlanData.TryGetValue(planItem.Key, out SmartAddPlanData aData))
                {
                    // Copy naming starts at "<key>_1". While that name is taken, the number after
                    // the last underscore is parsed and incremented. Example: for "Plan" with
                    // "Plan_1" and "Plan_2" already present, the tries are Plan_1, Plan_2, then
                    // Plan_3, which is used. The base is always the original key, so copying
                    // "Plan_1" gives "Plan_1_1".
                    var tempName = string.Empty;
                        tempName = $"{planItem.Key}_1";
                    while (SmartAddPreviewItemData.PlanData.ContainsKey(tempName))
                    {
                        var temp = tempName.Split('_').Last();
                        tempName = $"{planItem.Key}_{MyConvert.ToInt(temp, 0) + 1}";
                    }
                    // The copy gets the new name both as its dictionary key and as its
                    // TemplateName, so later edits by name find it.
                    var newPlanData = aData.Copy();
                    newPlanData.TemplateName = tempName;
                    SmartAddPreviewItemData.PlanData.Add(tempName, newPlanData);
                    mListSelectBoxItem.Add(CreateSelectItem(tempName));
                    this.JwSelectBox_Item.ItemsSource = mListSelectBoxItem;
                }

                SmartAddPreviewItemData.SmartAddPreviewItem.ShowDistributionModeCount();
            };
            var deleteButton = new JwButton
            {
                ToolTip = "删除",
                Image = this.FindResource("ICON_BTN_Delete") as System.Windows.Media.Imaging.BitmapImage,
                Style = this.FindResource("StyleDataGridButton") as Style,
                Tag = item
            };
            deleteButton.Click += (p, q) =>
            {
                TrackingManager.ClickAsync(ETrackCode.SmartAdd_BatchImportAccount, 1008000, "内容-删除计划", "");
                // Delete works only when the key is in PlanData. It then builds a new filtered
                // list, rebinds it, and removes the key from the dictionary.
                var itemSelect = (p as JwButton).DataContext as JwSelectBoxItem;
                if (SmartAddPreviewItemData.PlanData.TryGetValue(itemSelect.Key, out SmartAddPlanData data))
                {
                    // FindAll returns a new list, so mListSelectBoxItem is replaced rather than
                    // changed in place; anything still holding the old list keeps the deleted
                    // item.
                    mListSelectBoxItem = mListSelectBoxItem.FindAll(c => c.Key != itemSelect.Key);
                    this.JwSelectBox_Item.ItemsSource = mListSelectBoxItem;
                    //移除计划数据
                    SmartAddPreviewItemData.PlanData.Remove(itemSelect.Key);
                }
                SmartAddPreviewItemData.SmartAddPreviewItem.ShowDistributionModeCount();
            };
            tailPanel.Children.Add(editButton);
            tailPanel.Children.Add(copyButton);
            tailPanel.Children.Add(deleteButton);
            // The edit, copy and delete buttons appear at the end of the row in that order.
            item.TailControl = tailPanel;
            return item;
        }

        /// <summary>
        /// 模板清空
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_Clear_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // Nothing is cleared unless the user answers Yes. Any exception is logged and not
                // rethrown.
                if (JwMessageBox.Show("是否要清空所有添加的计划?", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    Clear();
                    // Clear has already replaced PlanData; it is replaced again here before the
                    // counts are refreshed.
                    SmartAddPreviewItemData.PlanData = new Dictionary<string, SmartAddPlanData>();
                    SmartAddPreviewItemData.SmartAddPreviewItem.ShowDistributionModeCount();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error("模板清空", ex);
            }
        }

        /// <summary>
        /// 清空过滤数据项
        /// </summary>
        public void Clear()
        {
            try
            {
                // Clears the list in place and rebinds it, then points PlanData at a new empty
                // dictionary. Unlike the Clear button, this does not refresh the preview counts.
                mListSelectBoxItem.Clear();
                this.JwSelectBox_Item.ItemsSource = mListSelectBoxItem;
                SmartAddPreviewItemData.PlanData = new Dictionary<string, SmartAddPlanData>();
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error("清空过滤数据项错误", ex);
            }
        }
        #endregion

        #region 处理IResultFilter接口
        /// <summary>
        /// 过滤数据报告的接口
        /// </summary>
        public Result<List<JwSelectBoxItem>> Result { get; private set; } = new Result<List<JwSelectBoxItem>>();

        /// <summary>
        /// 得到值
        /// </summary>
        /// <returns></returns>
        public Result<List<JwSelectBoxItem>> GetValue()
        {
            // An empty list returns a failed result with a prompt to add a plan, so callers of
            // ResultFilter can block going on until at least one plan exists.
            if (mListSelectBoxItem.Count == 0)
            {
                return Result.Fail("请添加计划");
            }
            // The result holds the live list, not a copy.
            return Result.Success(mListSelectBoxItem);
        }
        /// <summary>
        /// 设置计划
        /// </summary>
        /// <param name="aData"></param>
        public void SetValue(List<JwSelectBoxItem> aData)
        {
            // Only null is handled, and it clears both the list and PlanData. A non-null list is
            // ignored, so plans are not loaded through this method.
            if (aData == null)
            {
                Clear();
                return;
            }
        }

        /// <summary>
        /// Lets the popup host check this control through the same result as GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        #endregion
    }
}
