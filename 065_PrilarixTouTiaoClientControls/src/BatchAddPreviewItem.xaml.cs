/*
 * Builds and publishes one account's preview grid of ad rows for a batch-creation flow. SetValue
 * stores the batch data in cacheData and binds it on a thread-pool thread, where Bind makes one
 * row for each of the account's groups combined with each policy and each target. The One_ and
 * Two_ handlers edit either the single row carried in a button's Tag or the grid selection through
 * popup dialogs, writing both the display text and the underlying data of each row. When the popup
 * asks for its result, ResultFilter calls GetValue, which stops on any row whose Status is 2 and
 * otherwise calls Publish. Publish creates or edits groups, then plans, then ideas through the
 * QuaveNor.Toutiao API, caching created ids by name so that rows sharing a group or plan reuse
 * them.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.SmartAdd.Popups.Preview;
using Prilarix.TouTiao.Client.Controls.Target.Control.Custom;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using Prilarix.TouTiao.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Group = QuaveNor.Toutiao.Group;
using GroupList = QuaveNor.Model.GroupList;
using PlanList = QuaveNor.Model.PlanTtList;
using IdeaList = QuaveNor.Model.IdeaTtList;
using PlanIdeaInfo = QuaveNor.Model.IdeaTtInfo;
using EGender = QuaveNor.EGender;
using ELandingType = QuaveNor.Toutiao.ELandingType;
using EResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;
using AbstractMaterials = QuaveNor.Model.AbstractMaterials;

namespace Prilarix.TouTiao.Client.Controls
{
    public partial class BatchAddPreviewItem : UserControlPopup, IResultFilter<ModuleBatchAdd>
    {
        /// <summary>
        /// 缓存批量数据
        /// </summary>
        private ModuleBatchAdd cacheData = new ModuleBatchAdd();

        /// <summary>
        /// 数据列表
        /// </summary>
        private List<BatchAddPreviewItemGridData> dataList = new List<BatchAddPreviewItemGridData>();

        /// <summary>
        /// 已创建的分组：分组名称-分组Id
        /// </summary>
        private Dictionary<string, long> dicGroupNames = new Dictionary<string, long>();

        /// <summary>
        /// 已创建的计划：分组Id-计划名称 对应 计划Id
        /// </summary>
        private Dictionary<string, long> dicPlanNames = new Dictionary<string, long>();

        private Dictionary<string, List<long>> dicIdeaIds = new Dictionary<string, List<long>>();

        /// <summary>
        /// 已发布数量
        /// </summary>
        private int publishedCount;

        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }

        #region 批量---推广管理
        /// <summary>
        /// 计划名称替换规则
        /// </summary>
        public string PlanNameRule { get; set; }
        #endregion

        /// <summary>
        /// 发布结果
        /// </summary>
        public Result<ModuleBatchAdd> Result { get; private set; } = new Result<ModuleBatchAdd>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public BatchAddPreviewItem()
        {
            // InitializeComponent must run first, because the Copy and Delete handlers below are
            // attached to named elements it creates; both handlers act on the grid selection and
            // on the dataList field.
            InitializeComponent();
            //复制
            JwButton_Copy.Click += ((object a, RoutedEventArgs b) => 
            {
                //获取选中的数据列表:复制的是 同计划
                List<BatchAddPreviewItemGridData> dataList = Grid_PreviewItem.GetSelectedDataList<BatchAddPreviewItemGridData>();
                // In this handler the local dataList holds only the selected rows and hides the
                // field, so the field is reached as this.dataList; nothing is copied when the
                // selection is null or empty.
                if (dataList == null || dataList.Count == 0) { return; }

                //获取选中
                List<string> keys = Grid_PreviewItem.GetSelectedKeysList();

                // Each selected row becomes one new row appended to the field list, and the grid
                // is reset with JwDataGridConditionType.Keep after every addition; the keys read
                // above are put back with SetSelectedKeys after the loop so the originally
                // selected rows stay selected.
                foreach (BatchAddPreviewItemGridData item in dataList)
                {
                    //复制
                    BatchAddPreviewItemGridData model = item.GetCopy();

                    //获取计划名称列表
                    List<string> allPlanNameList = new List<string>();
                    // The name list is rebuilt from this.dataList on every pass, so it also holds
                    // the names of copies added by earlier passes; NameAttachNum is given all
                    // current plan names together with the source name to pick the copy's name.
                    foreach (BatchAddPreviewItemGridData dataItem in this.dataList)
                    {
                        allPlanNameList.Add(dataItem.PlanName);
                    }

                    //获取一个可以用的名称
                    model.PlanName = Prilarix.TouTiao.Client.Common.StringHelper.NameAttachNum(allPlanNameList, model.PlanName, "");

                    //添加到本对象
                    this.dataList.Add(model);
                    //重新渲染
                    this.Grid_PreviewItem.SetDataSource(this.dataList, JwDataGridConditionType.Keep);

                }


                //重新选定
                this.Grid_PreviewItem.SetSelectedKeys(keys.ToArray());
            });

            //删除
            JwButton_Delete.Click += ((object a, RoutedEventArgs b) =>
            {
                //获取选中的数据列表
                List<BatchAddPreviewItemGridData> dataList = this.Grid_PreviewItem.GetSelectedDataList<BatchAddPreviewItemGridData>();

                // Nothing happens when no row is selected; unlike the Two_ handlers, no message is
                // shown.
                if (dataList == null || dataList.Count == 0) { return; }

                foreach (BatchAddPreviewItemGridData item in dataList)
                {
                    // Rows are removed from the field list using the same objects the grid
                    // returned, and the grid is reset after each removal with
                    // JwDataGridConditionType.Keep.
                    this.dataList.Remove(item);
                    //重新渲染
                    this.Grid_PreviewItem.SetDataSource(this.dataList, JwDataGridConditionType.Keep);
                }

            });
        }

        #region 记录内部方法
        /// <summary>
        /// 按规则生成计划名称
        /// </summary>
        /// <param name="rule"></param>
        /// <param name="landingType"></param>
        /// <param name="strategyName"></param>
        /// <param name="targetName"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        private string GetPlanName(string rule, EBatchAddLanding landingType, string strategyName, string targetName, int num)
        {
            // Each placeholder is replaced by plain text substitution, and a placeholder absent
            // from rule is left as it is. Example: rule "{推广策略}-{序号}" with strategyName "S1" and
            // num 3 gives "S1-3". {日期} and {时间} use the local clock in yyyyMMdd and HHmmss form,
            // read by two separate DateTime.Now calls. The landing type is written as its ToDesc
            // text. rule must not be null, since Replace is called on it.
            return rule.Replace("{落地页类型}", landingType.ToDesc())
                .Replace("{推广策略}", strategyName)
                .Replace("{推广目标}", targetName)
                .Replace("{日期}", DateTime.Now.ToString("yyyyMMdd"))
                .Replace("{时间}", DateTime.Now.ToString("HHmmss"))
                .Replace("{序号}", num.ToString());
        }

        /// <summary>
        /// 批量修改组名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditGroupNameBatch(object sender, RoutedEventArgs e)
        {
            // Works on the grid selection only; GetSelectedItems shows a message and returns false
            // when nothing is selected, so the dialog never opens for an empty selection.
            List<BatchAddPreviewItemGridData> selectedItems;
            if (!GetSelectedItems(out selectedItems)) { return; }

            //子窗体
            ModuleNameBatch updateControl = new ModuleNameBatch(100, selectedItems.Count, false) { Height = 250 };
            // The dialog asks for one name per selected row; its count label is hidden and the
            // caption states how many rows are selected.
            updateControl.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
            updateControl.JwLabel_BatchItem.Content = "已选中" + selectedItems.Count.ToString() + "条数据，每行一个名称";

            //弹窗
            if (ShellWindow.PopupShowDialog("批量修改【分组名称】", updateControl, Window.GetWindow(this)))
            {
                // Runs only when the dialog returns true. Names are matched to rows by position:
                // Items[i] goes to selectedItems[i], in the order the grid returned the selection.
                ModuleNameBatchItem result = updateControl.Result.Data;
                // A missing or empty result list leaves every row unchanged.
                if (result == null || result.Items == null || result.Items.Count == 0) { return; }

                for (int i = 0; i < selectedItems.Count; i++)
                {
                    //已存在的分组不修改名称
                    if (!(selectedItems[i].GroupData.GroupId > 0))
                    {
                        // Rows whose GroupData.GroupId is above zero stand for groups that Publish
                        // edits by id, so their names are left alone; for every other row both the
                        // grid text and GroupData receive the new name, keeping the two in step.
                        selectedItems[i].GroupName = result.Items[i];
                        selectedItems[i].GroupData.GroupName = result.Items[i];
                    }
                }
            }
        }

        /// <summary>
        /// 修改组名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshGroupName(object sender, RoutedEventArgs e)
        {
            // Edits the group name of the single row carried in the button's Tag. The check runs
            // in the ClickSubmit callback when the dialog is submitted, and any exception raised
            // while setting the dialog up is logged under 修改【分组名称】.
            try
            {
                var button = sender as JwButtonImage;
                var item = button.Tag as BatchAddPreviewItemGridData;

                // A button whose Tag is not a preview row does nothing.
                if (item == null) { return; }

                //子窗体
                ModuleName updateControl = new ModuleName();
                updateControl.JwCheckBox_Url.Visibility = Visibility.Collapsed;
                updateControl.ClickSubmit += new UserControlPopup.ButtonClickEventHandler((type, data) =>
                {
                    Result<string> result = updateControl.Result;

                    // The entered name is lowercased and trimmed before it is compared and stored,
                    // so " Group A" is saved as "group a".
                    string name = result.Data.ToLower().Trim();
                    //判断分组名称是否有重复的
                    foreach (BatchAddPreviewItemGridData tempItem in Grid_PreviewItem.GetAllDataList<BatchAddPreviewItemGridData>())
                    {
                        // Another row (a different Guid) whose group name matches
                        // case-insensitively makes the submit fail with a message; the row being
                        // edited is skipped, so keeping its own name passes. All grid rows are
                        // checked, not only the selected ones.
                        if (string.Compare(tempItem.Guid, item.Guid) != 0 && string.Compare(tempItem.GroupName.ToLower(), name) == 0)
                        {
                            return result.Fail("当前数据中【分组名称】已存在");
                        }
                    }

                    // Both the group data and the displayed name change together, as in
                    // EditGroupNameBatch.
                    item.GroupData.GroupName = name;
                    item.GroupName = name;
                    return result;
                });
                //设置当前数据
                updateControl.SetValue(item.GroupName);
                //弹窗
                ShellWindow.PopupShowDialog("匹配【分组名称】", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("修改【分组名称】", ex);
            }
        }

        /// <summary>
        /// 名称详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshPlanName(object sender, RoutedEventArgs e)
        {
            // Edits the plan name of the row in the button's Tag with the same ModuleName dialog
            // used for group names; exceptions are logged under 修改【计划名称】.
            try
            {
                //获取选中的数据项
                var button = sender as JwButtonImage;
                var item = button.Tag as BatchAddPreviewItemGridData;

                if (item == null) { return; }

                //子窗体
                ModuleName updateControl = new ModuleName();
                updateControl.JwCheckBox_Url.Visibility = Visibility.Collapsed;
                updateControl.ClickSubmit += new UserControlPopup.ButtonClickEventHandler((a, data) =>
                {
                    Result<string> result = updateControl.Result;

                    // As with group names, the stored plan name is the trimmed lowercase form of
                    // the input.
                    string name = result.Data.ToLower().Trim();

                    //判断是否有重复
                    foreach (BatchAddPreviewItemGridData tempItem in Grid_PreviewItem.GetAllDataList<BatchAddPreviewItemGridData>())
                    {
                        // Plan names clash only inside one group: another row is a duplicate only
                        // when its group name matches this row's (ignoring case) and its plan name
                        // equals the new name. This agrees with Publish, which keys plans by group
                        // id and plan name.
                        if (string.Compare(tempItem.GroupName.ToLower(), item.GroupName.ToLower()) == 0 && string.Compare(tempItem.Guid, item.Guid) != 0 && string.Compare(tempItem.PlanName.ToLower(), name) == 0)
                        {
                            return result.Fail("当前数据中【计划名称】已存在");
                        }
                    }
                    item.PlanName = name;
                    return result;
                });
                //设置当前数据
                updateControl.SetValue(item.PlanName);
                //弹窗
                ShellWindow.PopupShowDialog("匹配【计划名称】", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("修改【计划名称】", ex);
            }
        }

        #region     //修改批量推广策略
        /// <summary>
        /// 第一个批量匹配按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void One_RefreshStrategyName(object sender, RoutedEventArgs e)
        {
            // Wraps the single row from the button's Tag in a one-item list so it shares
            // RefreshStrategyName with the selection-based handler.
            try
            {
                //获取选中的数据项
                var button = sender as JwButtonImage;
                var item = button.Tag as BatchAddPreviewItemGridData;

                if (item == null) { return; }
                List<BatchAddPreviewItemGridData> selectedItems = new List<BatchAddPreviewItemGridData>();
                selectedItems.Add(item);
                RefreshStrategyName(selectedItems);
            }
            catch (Exception ex)
            {
                Log.Error("批量匹配【推广策略】", ex);
            }
        }

        /// <summary>
        /// 第二个批量匹配按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Two_RefreshStrategyName(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> selectedItems;
            // Uses the grid selection; the strategy dialog is not opened when nothing is selected.
            if (!GetSelectedItems(out selectedItems)) { return; }

            RefreshStrategyName(selectedItems);
        }

        /// <summary>
        /// 修改批量推广策略
        /// </summary>
        /// <param name="selectedItems"></param>
        private void RefreshStrategyName(List<BatchAddPreviewItemGridData> selectedItems)
        {
            try
            {
                // The choices come from cacheData.PolicyList keyed by each policy's Guid, so they
                // reflect the batch data last passed to SetValue.
                List<KeyValueItem> keyItems = new List<KeyValueItem>();
                //构造数据
                foreach (BatchAddPolicyGridItem item in this.cacheData.PolicyList)
                {
                    keyItems.Add(new KeyValueItem() { Key = item.Guid, Value = item.PolicyName });
                }

                //构造选择框
                ModuleSelectBox updateControl = new ModuleSelectBox();
                //宽高
                updateControl.Width = 360;
                updateControl.Height = 400;
                //初始化选择框
                updateControl.SelectBox.Title = "【推广策略】列表";
                updateControl.SelectBox.SetStyle = Prilarix.Control.JwSelectBoxStyleTag.SearchReadonly;
                updateControl.SelectBox.ShowCount = true;
                updateControl.SelectBox.ShowSearch = true;
                // Single selection mode means the result holds at most one item, and only its
                // first entry is used below.
                updateControl.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Single;
                //加载条目
                updateControl.SetItemsSource(keyItems, true);
                //弹窗
                if (ShellWindow.PopupShowDialog("匹配【推广策略】", updateControl, Window.GetWindow(this)))
                {
                    var itemList = updateControl.Result.Data;
                    // A cancelled dialog, or one returning no selection, changes nothing.
                    if (itemList == null || itemList.Count <= 0) { return; }

                    //获取key
                    string key = itemList[0].Key;

                    //获取 选中项
                    BatchAddPolicyGridItem one = this.cacheData.PolicyList.Find((c) => c.Guid == key);

                    // The chosen policy is found again by Guid, and only its PolicyName is written
                    // to each row's StrategyName; the row's PolicyData is not replaced.
                    // RefreshPlanName(string) reads StrategyName, so the new name appears in plan
                    // names regenerated afterwards.
                    foreach (BatchAddPreviewItemGridData data in selectedItems)
                    {
                        data.StrategyName = one.PolicyName;
                    }

                }
            }
            catch (Exception ex)
            {
                Log.Error("批量匹配【推广策略】", ex);
            }
        }
        #endregion

        #region    //修改批量推广目标
        /// <summary>
        /// 第一个批量匹配按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void One_RefreshTargetName(object sender, RoutedEventArgs e)
        {
            //获取选中的数据项
            var button = sender as JwButtonImage;
            var item = button.Tag as BatchAddPreviewItemGridData;

            // Same one-row wrapping as the strategy handler; errors inside RefreshTargetName are
            // logged there.
            if (item == null) { return; }
            List<BatchAddPreviewItemGridData> selectedItems = new List<BatchAddPreviewItemGridData>();
            selectedItems.Add(item);
            RefreshTargetName(selectedItems);
        }

        /// <summary>
        /// 第二个批量匹配按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Two_RefreshTargetName(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> selectedItems;
            if (!GetSelectedItems(out selectedItems)) { return; }

            RefreshTargetName(selectedItems);
        }

        /// <summary>
        /// 修改 批量推广目标
        /// </summary>
        /// <param name="selectedItems"></param>
        private void RefreshTargetName(List<BatchAddPreviewItemGridData> selectedItems)
        {
            try
            {
                // Target choices are built from cacheData.TargetList keyed by Guid, the same way
                // as the strategy list.
                List<KeyValueItem> keyItems = new List<KeyValueItem>();
                //构造数据
                foreach (BatchAddTargetGridItem item in this.cacheData.TargetList)
                {
                    keyItems.Add(new KeyValueItem() { Key = item.Guid, Value = item.TargetName });
                }

                //构造选择框
                ModuleSelectBox updateControl = new ModuleSelectBox();
                //宽高
                updateControl.Width = 360;
                updateControl.Height = 400;
                //初始化选择框
                updateControl.SelectBox.Title = "【推广目标】列表";
                updateControl.SelectBox.SetStyle = Prilarix.Control.JwSelectBoxStyleTag.SearchReadonly;
                updateControl.SelectBox.ShowCount = true;
                updateControl.SelectBox.ShowSearch = true;
                updateControl.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Single;
                //加载条目
                updateControl.SetItemsSource(keyItems, true);
                //弹窗
                if (ShellWindow.PopupShowDialog("匹配【推广目标】", updateControl, Window.GetWindow(this)))
                {
                    var itemList = updateControl.Result.Data;
                    if (itemList == null || itemList.Count <= 0) { return; }

                    //获取key
                    string key = itemList[0].Key;

                    //获取 选中项
                    BatchAddTargetGridItem one = this.cacheData.TargetList.Find((c) => c.Guid == key);

                    foreach (BatchAddPreviewItemGridData data in selectedItems)
                    {
                        // Unlike the strategy case, both TargetData and the TargetName text
                        // change, so later steps that read TargetData, such as plan name
                        // regeneration and the auto-extend dialog, see the new target.
                        data.TargetData = one;
                        data.TargetName = one.TargetName;
                    }

                }
            }
            catch (Exception ex)
            {
                Log.Error("批量匹配【推广目标】", ex);
            }
        }
        #endregion

        #region     //修改批量定向扩展
        /// <summary>
        /// 第一个批量匹配按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void One_RefreshKeywordsGroup(object sender, RoutedEventArgs e)
        {
            //获取选中的数据项
            var button = sender as JwButtonImage;
            var item = button.Tag as BatchAddPreviewItemGridData;

            if (item == null) { return; }
            List<BatchAddPreviewItemGridData> selectedItems = new List<BatchAddPreviewItemGridData>();
            selectedItems.Add(item);
            RefreshKeywordsGroup(selectedItems);
        }

        /// <summary>
        /// 第二个批量匹配按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Two_RefreshKeywordsGroup(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> selectedItems;
            if (!GetSelectedItems(out selectedItems)) { return; }

            RefreshKeywordsGroup(selectedItems);
        }

        /// <summary>
        /// 修改 定向扩展
        /// </summary>
        /// <param name="selectedItems"></param>
        private void RefreshKeywordsGroup(List<BatchAddPreviewItemGridData> selectedItems)
        {
            // When exactly one row is selected the dialog starts from that row's include and
            // exclude audience ids; with several rows it starts from an empty TargetAudiencesData,
            // and the result replaces the lists on every selected row.
            try
            {
                //新create数据
                TargetAudiencesData keywordsGroup = new TargetAudiencesData();



                //是否选中一个,有选中
                if (selectedItems.Count == 1)
                {
                    List<long> excludeIds = new List<long>();
                    List<long> includeIds = new List<long>();
                    //有排重群组
                    if (selectedItems[0].RetargetingTagsExclude != null && selectedItems[0].RetargetingTagsExclude.Count > 0)
                    {
                        // The row's own list objects are handed to the dialog here, not new lists.
                        excludeIds = selectedItems[0].RetargetingTagsExclude;
                    }
                    //有定向群组
                    if (selectedItems[0].RetargetingTagsInclude != null && selectedItems[0].RetargetingTagsInclude.Count > 0)
                    {
                        includeIds = selectedItems[0].RetargetingTagsInclude;
                    }
                    keywordsGroup = new TargetAudiencesData() { ExceptIDs = excludeIds, CrowdIDs = includeIds };
                }
                //构造选择框
                ModuleAudiences updateControl = new ModuleAudiences();
                //宽高
                updateControl.Width = 400;
                // The dialog gets the account id below before its value is set.
                updateControl.Height = 440;

                //设置必要参数
                updateControl.SetAccountId(AccountId);

                //设置数据
                updateControl.SetValue(keywordsGroup);

                //弹窗
                if (ShellWindow.PopupShowDialog("匹配【定向扩展】", updateControl, Window.GetWindow(this)))
                {
                    //有数据吗
                    if (updateControl.Result.Data == null) { return; }

                    TargetAudiencesData data = updateControl.Result.Data;

                    //是否选中一个，有选中
                    foreach (BatchAddPreviewItemGridData item in selectedItems)
                    {
                        //赋值
                        item.RetargetingTagsInclude = data.CrowdIDs;
                        // Every selected row receives the same CrowdIDs and ExceptIDs list objects
                        // from the dialog result, and GetAudience turns their counts into the
                        // Audience column text.
                        item.RetargetingTagsExclude = data.ExceptIDs;

                        //刷新外部显示
                        item.Audience = GetAudience(item.RetargetingTagsInclude, item.RetargetingTagsExclude);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("批量匹配【定向扩展】", ex);
            }
        }
        #endregion

        #region     //修改批量自动拓量开关
        /// <summary>
        /// 第一个批量匹配按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void One_RefreshAutoExtend(object sender, RoutedEventArgs e)
        {

            //获取选中的数据项
            var button = sender as JwButtonImage;
            var item = button.Tag as BatchAddPreviewItemGridData;

            if (item == null) { return; }
            List<BatchAddPreviewItemGridData> selectedItems = new List<BatchAddPreviewItemGridData>();
            selectedItems.Add(item);
            RefreshAutoExtend(selectedItems);
        }

        /// <summary>
        /// 第二个批量匹配按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Two_RefreshAutoExtend(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> selectedItems;
            if (!GetSelectedItems(out selectedItems)) { return; }

            RefreshAutoExtend(selectedItems);
        }

        /// <summary>
        /// 修改 批量自动拓量开关
        /// </summary>
        /// <param name="selectedItems"></param>
        private void RefreshAutoExtend(List<BatchAddPreviewItemGridData> selectedItems)
        {
            try
            {
                // Selected rows with no AutoExtendEnabled value get 0 first, so the Value read
                // that fills the dialog below never meets a null.
                foreach (BatchAddPreviewItemGridData item in selectedItems)
                {
                    if (item.TargetData.Target.AutoExtendEnabled == null) { item.TargetData.Target.AutoExtendEnabled = 0; }
                }

                //构造数据
                CanOpenAudience param = new CanOpenAudience();

                //构造选择框
                ModuleAutoExtend updateControl = new ModuleAutoExtend();
                //宽高
                updateControl.Width = 420;
                updateControl.Height = 80;
                // With one row the dialog reflects that row: the auto-extend group box is disabled
                // when the row has no age, gender, district, interest mode or audience ids,
                // otherwise it is enabled and told which dimensions are set. With several rows the
                // dialog gets a default CanOpenAudience.
                if (selectedItems.Count == 1)
                {
                    if (selectedItems[0].TargetData.Target.Age.Count == 0 && selectedItems[0].TargetData.Target.Gender == EGender.None && selectedItems[0].TargetData.Target.District == EDistrict.None && selectedItems[0].TargetData.Target.InterestActionMode == EActionInterestType.None && selectedItems[0].RetargetingTagsExclude.Count == 0 && selectedItems[0].RetargetingTagsInclude.Count == 0)
                    {
                        //无
                        updateControl.JwGroupBox_Auto.IsEnabled = false;
                    }
                    else
                    {
                        updateControl.JwGroupBox_Auto.IsEnabled = true;

                        //添加数据
                        string str = string.Empty;
                        // Each set dimension adds a label. Trace: district and age set gives "地域,"
                        // then "地域,年龄,"; gender alone gives "性别" with no comma, because a label
                        // that starts an empty string is added without one.
                        if (selectedItems[0].TargetData.Target.District != EDistrict.None)
                        {
                            str = "地域,";
                        }
                        if (selectedItems[0].TargetData.Target.Gender != EGender.None)
                        {
                            str = string.IsNullOrEmpty(str) ? "性别" : str + "性别,";
                        }
                        if (selectedItems[0].TargetData.Target.Age.Count != 0)
                        {
                            str = string.IsNullOrEmpty(str) ? "年龄" : str + "年龄,";
                        }
                        if (selectedItems[0].TargetData.Target.InterestActionMode != EActionInterestType.None)
                        {
                            str = string.IsNullOrEmpty(str) ? "类型" : str + "类型,";
                        }
                        if ((selectedItems[0].RetargetingTagsExclude.Count > 0 || selectedItems[0].RetargetingTagsInclude.Count > 0))
                        {
                            str = string.IsNullOrEmpty(str) ? "人群" : str + "人群";
                        }
                        updateControl.JwGroupBox_Audience.ItemsText = str;
                    }
                    // The dialog is loaded with the row's current switch and a copied list of its
                    // extend targets; a null target list stays null.
                    param = new CanOpenAudience()
                    {
                        AutoExtendEnabled = selectedItems[0].TargetData.Target.AutoExtendEnabled.Value,
                        AutoExtendTarget = selectedItems[0].TargetData.Target.AutoExtendTargets?.ToList(),
                    };
                }
                updateControl.SetValue(param);
                //弹窗

                if (ShellWindow.PopupShowDialog("匹配【自动拓量开关】", updateControl, Window.GetWindow(this)))
                {
                    if (updateControl.Result.Data == null) { return; }

                    //获取选中的数据
                    CanOpenAudience data = updateControl.Result.Data;


                    // The grid text is "关" when the chosen switch is 0 and "开" for any other
                    // value; each row's target data gets the switch and its own copy of the chosen
                    // target list.
                    foreach (BatchAddPreviewItemGridData item in selectedItems)
                    {
                        //更新表格
                        item.AutoExtendEnabled = data.AutoExtendEnabled == 0 ? "关" : "开";
                        item.TargetData.Target.AutoExtendEnabled = data.AutoExtendEnabled;
                        item.TargetData.Target.AutoExtendTargets = data.AutoExtendTarget?.ToList();
                    }

                }

            }
            catch (Exception ex)
            {
                Log.Error("批量匹配【定向扩展】", ex);
            }
        }
        #endregion

        #region     //修改批量推广商品URL
        /// <summary>
        /// 第一个批量匹配按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void One_RefreshLinkUrl(object sender, RoutedEventArgs e)
        {

            //获取选中的数据项
            var button = sender as JwButtonImage;
            var item = button.Tag as BatchAddPreviewItemGridData;

            if (item == null) { return; }
            List<BatchAddPreviewItemGridData> selectedItems = new List<BatchAddPreviewItemGridData>();
            selectedItems.Add(item);
            RefreshLinkUrl(selectedItems);
        }

        /// <summary>
        /// 第二个批量匹配按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Two_RefreshLinkUrl(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> selectedItems;
            if (!GetSelectedItems(out selectedItems)) { return; }

            RefreshLinkUrl(selectedItems);
        }

        /// <summary>
        /// 修改 批量商品URL
        /// </summary>
        /// <param name="selectedItems"></param>
        private void RefreshLinkUrl(List<BatchAddPreviewItemGridData> selectedItems)
        {
            try
            {
                //暂时寄存
                ModelPolicyObjective temp = null;

                //是否选中一个,有选中
                if (selectedItems.Count == 1)
                {
                    // Only a single selection loads the dialog with that row's objective data;
                    // with several rows the dialog opens with null.
                    temp = selectedItems[0].PolicyData.ObjectiveData;
                }
                //构造选择框
                PreviewDownloadTypeNew updateControl = new PreviewDownloadTypeNew(this.cacheData.mLandingType);
                updateControl.MinHeight = 240;

                // For AppInstall with an Android landing type the dialog shows a notice asking for
                // a different download type; the submit itself is not blocked here.
                if (this.cacheData.mMarketingPurpose == EMarketingPurpose.AppInstall && this.cacheData.mLandingType == EBatchAddLanding.Android)
                {
                    updateControl.JwGroupBox_DownloadType.ItemsText = "该下载类型所属【推广目标】为【应用安装】下的【安卓应用】，不符合教学要求，请更改";
                }

                updateControl.AccId = AccountId;

                updateControl.SetValue(temp);
                updateControl.ClickSubmit += new UserControlPopup.ButtonClickEventHandler((type, data) =>
                {
                    // A submit whose state is not Success is returned as it is, leaving every row
                    // unchanged.
                    var reslut = updateControl.Result;

                    //判断状态
                    if (reslut.State != EResultState.Success) { return updateControl.Result; }

                    foreach (BatchAddPreviewItemGridData item in selectedItems)
                    {
                        //赋值 宽内容
                        var a = reslut.Data;

                        // Each row gets its own copy of the objective data.
                        item.PolicyData.ObjectiveData = a.GetCopy();

                        // The LinkUrl column shows the link for LINK landing types and the app
                        // name for the others, with "-" when that value is empty; Verify then
                        // rechecks the row against its new data.
                        if (this.cacheData.mLandingType == EBatchAddLanding.LINK)
                        {
                            if (string.IsNullOrEmpty(a.LinkUrl))
                            {
                                item.LinkUrl = "-";
                            }
                            else
                            {
                                item.LinkUrl = a.LinkUrl;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(a.AppName))
                            {
                                item.LinkUrl = "-";
                            }
                            else
                            {
                                item.LinkUrl = a.AppName;
                            }
                        }
                        item.Verify();
                    }

                    return reslut;
                });
                //弹窗
                ShellWindow.PopupShowDialog("匹配【推广商品URL】", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("批量匹配【推广商品URL】", ex);
            }
        }
        #endregion

        #region     //修改批量安卓下载类型URL
        /// <summary>
        /// 第一个批量匹配按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void One_RefreshAndroidDownload(object sender, RoutedEventArgs e)
        {

            //获取选中的数据项
            var button = sender as JwButtonImage;
            var item = button.Tag as BatchAddPreviewItemGridData;

            if (item == null) { return; }
            List<BatchAddPreviewItemGridData> selectedItems = new List<BatchAddPreviewItemGridData>();
            selectedItems.Add(item);
            RefreshAndroidDownload(selectedItems);
        }

        /// <summary>
        /// 第二个批量匹配按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Two_RefreshAndroidDownload(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> selectedItems;
            if (!GetSelectedItems(out selectedItems)) { return; }

            RefreshAndroidDownload(selectedItems);
        }

        /// <summary>
        /// 修改 批量安卓下载类型URL
        /// </summary>
        /// <param name="selectedItems"></param>
        private void RefreshAndroidDownload(List<BatchAddPreviewItemGridData> selectedItems)
        {
            try
            {
                // A single selected row loads its current value into the dialog; "-" is the grid's
                // empty placeholder and is shown as an empty box.
                string data = string.Empty;

                //是否选中一个,有选中
                if (selectedItems.Count == 1)
                {
                    data = selectedItems[0].AndroidDownload;
                }

                //构造选择框
                ModuleName updateControl = new ModuleName();
                updateControl.JwCheckBox_Url.Visibility = Visibility.Collapsed;
                updateControl.SetTipName("监测链接", 1024, false);
                updateControl.ClickSubmit += new UserControlPopup.ButtonClickEventHandler((type, popup) =>
                {
                    var reslut = updateControl.Result;

                    // The entered text must pass IsHttpHeader, otherwise the submit fails with a
                    // message and no row changes.
                    if (!Prilarix.TouTiao.Client.Common.StringHelper.IsHttpHeader(reslut.Data))
                    {
                        return reslut.Fail("不是 http(s)://开头");
                    }

                    foreach (BatchAddPreviewItemGridData item in selectedItems)
                    {
                        //赋值 宽内容
                        string value = reslut.Data;

                        // An empty value is stored as "-", the same placeholder Bind uses for this
                        // column.
                        if (string.IsNullOrEmpty(value)) { value = "-"; }

                        item.AndroidDownload = value;

                        item.Verify();
                    }

                    return reslut;
                });
                //设置参数
                if (string.IsNullOrEmpty(data) || data == "-")
                {
                    updateControl.SetValue(string.Empty);
                }
                else
                {
                    updateControl.SetValue(data);
                }
                //弹窗
                ShellWindow.PopupShowDialog("匹配【安卓下载类型URL】", updateControl, Window.GetWindow(this));




            }
            catch (Exception ex)
            {
                Log.Error("批量匹配【安卓下载类型URL】", ex);
            }
        }
        #endregion


        #region   //修改批量监测链接
        /// <summary>
        /// 第一个批量匹配按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void One_RefreshMonitorUrl(object sender, RoutedEventArgs e)
        {


            //获取选中的数据项
            var button = sender as JwButtonImage;
            var item = button.Tag as BatchAddPreviewItemGridData;

            if (item == null) { return; }
            List<BatchAddPreviewItemGridData> selectedItems = new List<BatchAddPreviewItemGridData>();
            selectedItems.Add(item);
            RefreshMonitorUrl(selectedItems);
        }

        /// <summary>
        /// 第二个批量匹配按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Two_RefreshMonitorUrl(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> selectedItems;
            if (!GetSelectedItems(out selectedItems)) { return; }

            RefreshMonitorUrl(selectedItems);
        }

        /// <summary>
        /// 修改批量监测链接
        /// </summary>
        /// <param name="selectedItems"></param>
        private void RefreshMonitorUrl(List<BatchAddPreviewItemGridData> selectedItems)
        {
            try
            {
                // The five tracking URLs are loaded only for a single selected row; with several
                // rows the dialog starts from an empty ModelMonitorUrl.
                ModelMonitorUrl modelMonitorUrl = new ModelMonitorUrl();
                //暂时寄存
                if (selectedItems.Count == 1)
                {
                    modelMonitorUrl.TrackUrl = selectedItems[0].TrackUrl;
                    modelMonitorUrl.ActionTrackUrl = selectedItems[0].ActionTrackUrl;
                    modelMonitorUrl.VideoPlayTrackUrl = selectedItems[0].VideoPlayTrackUrl;
                    modelMonitorUrl.VideoPlayDoneTrackUrl = selectedItems[0].VideoPlayDoneTrackUrl;
                    modelMonitorUrl.VideoPlayEffectiveTrackUrl = selectedItems[0].VideoPlayEffectiveTrackUrl;

                }




                //构造选择框
                PreviewMonitorUrl updateControl = new PreviewMonitorUrl();

                updateControl.ClickSubmit += new UserControlPopup.ButtonClickEventHandler((a, data) =>
                {
                    var reslut = updateControl.Result;


                    // A failed dialog result is returned as a failure carrying the dialog's own
                    // Fails.
                    if (reslut.State != EResultState.Success) { return reslut.Fail(reslut.Fails); }

                    foreach (BatchAddPreviewItemGridData item in selectedItems)
                    {
                        // When the dialog reports all monitor URLs empty, every tracking field is
                        // cleared and the column shows "-"; otherwise all five are copied and the
                        // column shows "已保存".
                        if (reslut.Data.IsMonitorEmpty())
                        {
                            item.MonitorUrl = "-";
                            item.TrackUrl = string.Empty;
                            item.ActionTrackUrl = string.Empty;
                            item.VideoPlayEffectiveTrackUrl = string.Empty;
                            item.VideoPlayDoneTrackUrl = string.Empty;
                            item.VideoPlayTrackUrl = string.Empty;
                        }
                        else
                        {
                            item.MonitorUrl = "已保存";
                            item.TrackUrl = reslut.Data.TrackUrl;
                            item.ActionTrackUrl = reslut.Data.ActionTrackUrl;
                            item.VideoPlayEffectiveTrackUrl = reslut.Data.VideoPlayEffectiveTrackUrl;
                            item.VideoPlayDoneTrackUrl = reslut.Data.VideoPlayDoneTrackUrl;
                            item.VideoPlayTrackUrl = reslut.Data.VideoPlayTrackUrl;

                        }

                    }

                    return reslut;
                });

                updateControl.SetValue(modelMonitorUrl);
                //弹窗
                ShellWindow.PopupShowDialog("修改【监测链接】", updateControl, Window.GetWindow(this));


            }
            catch (Exception ex)
            {
                Log.Error("修改【监测链接】", ex);
            }
        }
        #endregion

        #region     //修改批量转化目标
        /// <summary>
        /// 第一个批量匹配按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void One_RefreshConvert(object sender, RoutedEventArgs e)
        {


            //获取选中的数据项
            var button = sender as JwButtonImage;
            var item = button.Tag as BatchAddPreviewItemGridData;

            if (item == null) { return; }
            List<BatchAddPreviewItemGridData> selectedItems = new List<BatchAddPreviewItemGridData>();
            selectedItems.Add(item);
            RefreshConvert(selectedItems);
        }

        /// <summary>
        /// 第二个批量匹配按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Two_RefreshConvert(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> selectedItems;
            if (!GetSelectedItems(out selectedItems)) { return; }

            RefreshConvert(selectedItems);
        }

        /// <summary>
        /// 修改批量转化目标
        /// </summary>
        /// <param name="selectedItems"></param>
        private void RefreshConvert(List<BatchAddPreviewItemGridData> selectedItems)
        {
            try
            {
                //构造数据
                ModelConvert modelConvert = new ModelConvert();

                //暂时寄存
                if (selectedItems.Count == 1)
                {
                    // For one row the dialog edits that row's ConvertData; with several rows it
                    // starts from a new ModelConvert.
                    modelConvert = selectedItems[0].ConvertData;
                }

                //构造选择框
                ModuleConvert updateControl = new ModuleConvert(AccountId, cacheData.mLandingType, selectedItems[0].PolicyData.ObjectiveData.DownloadType, selectedItems[0].PolicyData.ObjectiveData.AppDownloadUrl, selectedItems[0].PolicyData.ObjectiveData.AppPackageName, selectedItems[0].PolicyData.ObjectiveData.LinkUrl);
                // The dialog is built from the first selected row's objective data even when
                // several rows are selected, so every row receives a conversion chosen against
                // that row's download type, URLs and package name.
                updateControl.ClickSubmit += new UserControlPopup.ButtonClickEventHandler((a, data) =>
                {
                    var reslut = updateControl.Result;


                    foreach (BatchAddPreviewItemGridData item in selectedItems)
                    {
                        //赋值 宽内容
                        var b = reslut.Data;

                        item.ConvertData = b.GetCopy();

                        // Convert shows the chosen ConvertOption's value, and the deep bid type is
                        // also written into PolicyData so it travels with the row's policy.
                        item.Convert = b.ConvertOption.Value;

                        item.PolicyData.DeepBidTypeData = b.DeepBid;

                        item.Verify();
                    }

                    return reslut;
                });

                updateControl.SetValue(modelConvert);
                //弹窗
                ShellWindow.PopupShowDialog("修改【转化目标URL】", updateControl, Window.GetWindow(this));


            }
            catch (Exception ex)
            {
                Log.Error("修改【转化目标URL】", ex);
            }
        }
        #endregion

        #region     //修改批量转化出价
        /// <summary>
        /// 第一个批量匹配按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void One_RefreshConvertBid(object sender, RoutedEventArgs e)
        {


            //获取选中的数据项
            var button = sender as JwButtonImage;
            var item = button.Tag as BatchAddPreviewItemGridData;

            if (item == null) { return; }
            List<BatchAddPreviewItemGridData> selectedItems = new List<BatchAddPreviewItemGridData>();
            selectedItems.Add(item);
            RefreshConvertBid(selectedItems);
        }

        /// <summary>
        /// 第二个批量匹配按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Two_RefreshConvertBid(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> selectedItems;
            if (!GetSelectedItems(out selectedItems)) { return; }

            RefreshConvertBid(selectedItems);
        }

        /// <summary>
        /// 修改批量转化出价
        /// </summary>
        /// <param name="selectedItems"></param>
        private void RefreshConvertBid(List<BatchAddPreviewItemGridData> selectedItems)
        {
            try
            {
                //构造数据
                ModelConvert modelConvert = new ModelConvert();

                //暂时寄存
                if (selectedItems.Count == 1)
                {
                    modelConvert = selectedItems[0].ConvertData;
                }

                // When the first selected row has no objective data a message is shown through
                // InvokeHelper and the dialog is not opened; only the first row is checked.
                if(selectedItems[0].PolicyData.ObjectiveData == null)
                {
                    InvokeHelper.Invoke(this, () => { Prilarix.Control.JwMessageBox.Show("批量设置无法编辑无完成目标设置的计划中的字段", "敬请期待", JwMessageBoxButton.OK); }, "", 0);
                }

                if(selectedItems[0].PolicyData.ObjectiveData == null)
                {
                    return;
                }

                // The package name and asset ids for the dialog come from the first selected row;
                // asset ids fall back to an empty list when that row has no ConvertData.
                var packageName = selectedItems[0].PolicyData.ObjectiveData.AppPackageName;
                var assetIds = new List<long>();
                if (selectedItems[0].ConvertData != null)
                {
                    assetIds = selectedItems[0].ConvertData.AssetIds;
                }

                //构造选择框
                ModuleConvertBidNew updateControl = new ModuleConvertBidNew(AccountId, cacheData.mLandingType, cacheData.mMarketingPurpose, packageName, assetIds);
                // AdjustCpa and GroupType are also taken from the first row.
                updateControl.AdjustCpa = selectedItems[0].PolicyData.AdjustCpa;
                updateControl.GroupType = selectedItems[0].GroupData.GroupType;
                updateControl.ClickSubmit += new UserControlPopup.ButtonClickEventHandler((a, data) =>
                {
                    // The bid shown is Bid unless Bid is 0, in which case CpaBid is used. Example:
                    // Bid 0 and CpaBid 12.5 gives a Convert text of the option value followed by
                    // ";深度:12.5".
                    var reslut = updateControl.Result;

                    //数据
                    ModelConvert endData = reslut.Data;

                    //竞价
                    double? bid = (endData.Bid == 0) ? endData.CpaBid : endData.Bid;

                    foreach (BatchAddPreviewItemGridData item in selectedItems)
                    {
                        //设置数据
                        item.ConvertData = endData.GetCopy();

                        //明细
                        item.Convert = $"{endData.ConvertOption.Value};深度:{bid}";

                        // Each row gets its own copy of the result, and the deep bid type goes
                        // into PolicyData as in RefreshConvert.
                        item.PolicyData.DeepBidTypeData = endData.DeepBid;

                        item.Verify();
                    }

                    return reslut;
                });

                updateControl.SetValue(modelConvert);
                //弹窗
                ShellWindow.PopupShowDialog("修改【转化目标URL】", updateControl, Window.GetWindow(this));


            }
            catch (Exception ex)
            {
                Log.Error("修改【转化目标URL】", ex);
            }
        }
        #endregion

        #region     //修改批量创意
        /// <summary>
        /// 修改批量创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshIdeaCount(object sender, RoutedEventArgs e)
        {
            //获取选中的数据项
            var button = sender as JwButtonImage;
            var item = button.Tag as BatchAddPreviewItemGridData;

            if (item == null) { return; }
            List<BatchAddPreviewItemGridData> selectedItems = new List<BatchAddPreviewItemGridData>();
            selectedItems.Add(item);
            // The per-row button passes true so the dialog marks the ideas that row already has.
            RefreshIdeaCount(selectedItems, true);
        }

        /// <summary>
        /// 修改批量创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshIdeaCount2(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> selectedItems;
            if (!GetSelectedItems(out selectedItems)) { return; }

            // The selection-based button leaves isDataBack false, so no existing ideas are marked
            // in the dialog.
            RefreshIdeaCount(selectedItems);
        }

        /// <summary>
        /// 修改批量创意
        /// </summary>
        /// <param name="selectedItems"></param>
        /// <param name="isDataBack"></param>
        private void RefreshIdeaCount(List<BatchAddPreviewItemGridData> selectedItems, bool isDataBack = false)
        {
            try
            {
                //数据源
                List<IdeaGridItem> dataList = new List<IdeaGridItem>();
                // The pool of ideas depends on the batch's idea type: the program list or the
                // custom list from cacheData; any other type leaves the pool empty.
                switch (cacheData.IdeaData.IdeaType)
                {
                    case EBatchAddIdeaType.Program:
                        {
                            foreach (IdeaGridItem item in cacheData.IdeaData.IdeaProgramList)
                            {
                                dataList.Add(item);
                            }
                            break;
                        }
                    case EBatchAddIdeaType.Custom:
                        {
                            foreach (IdeaGridItem item in cacheData.IdeaData.IdeaCustomList)
                            {
                                dataList.Add(item);
                            }
                            break;
                        }
                }

                //构造选择框
                ModuleIdeaList updateControl = new ModuleIdeaList();
                updateControl.Height = 500;
                updateControl.JwDataGridTextColumn_Image3.Visibility = Visibility.Collapsed;
                updateControl.ClickSubmit += new UserControlPopup.ButtonClickEventHandler((a, data) =>
                {
                    var reslut = updateControl.Result;

                    var items = updateControl.SelectedItems();
                    // Submitting with no ideas ticked fails with a message and leaves the rows
                    // unchanged.
                    if (items == null || items.Count == 0)
                    {
                        return updateControl.Result.Fail("没有选中数据");
                    }

                    foreach (BatchAddPreviewItemGridData item in selectedItems)
                    {
                        // Each row's idea list is replaced, not merged: it is cleared and refilled
                        // with copies of the ticked ideas. IdeaCount and the three image columns
                        // then follow from the new list, the images coming from its first idea.
                        item.IdeaData.IdeaContentList.Clear();
                        foreach (IdeaGridItem item2 in items)
                        {
                            item.IdeaData.IdeaContentList.Add(item2.Copy());
                        }

                        //刷新数量
                        item.IdeaCount = item.IdeaData.IdeaContentList.Count;

                        //取第一个创意的图片
                        if (item.IdeaCount > 0)
                        {
                            item.Image1 = item.IdeaData.IdeaContentList[0].Image1Path;
                            item.Image2 = item.IdeaData.IdeaContentList[0].Image2Path;
                            item.Image3 = item.IdeaData.IdeaContentList[0].Image3Path;
                        }
                    }

                    return reslut;
                });
                //设置账户
                updateControl.SetAccount(AccountId);
                //设置参数
                updateControl.SetValue(dataList);

                // Keys of every idea already on the selected rows are gathered in a dictionary,
                // which drops duplicates, and handed to SetClickedButtonEnabled.
                if (isDataBack)
                {
                    //已选中的创意
                    Dictionary<string, bool> hasCalculationDictionary = new Dictionary<string, bool>();

                    foreach (BatchAddPreviewItemGridData item in selectedItems)
                    {
                        if (item.IdeaData != null && item.IdeaData.IdeaContentList.Count > 0)
                        {
                            foreach (var ideaContent in item.IdeaData.IdeaContentList)
                            {
                                hasCalculationDictionary[ideaContent.GetKey()] = true;
                            }
                            
                        }
                    }


                    updateControl.SetClickedButtonEnabled(hasCalculationDictionary.Keys.ToArray());
                }
                //弹窗
                ShellWindow.PopupShowDialog("修改【批量创意】", updateControl, Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                Log.Error("修改【批量创意】", ex);
            }
        }
        #endregion

        #region     //修改批量落地页
        /// <summary>
        /// 修改批量落地页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void One_RefreshBrandPage(object sender, RoutedEventArgs e)
        {
            //获取选中的数据项
            var button = sender as JwButtonImage;
            var item = button.Tag as BatchAddPreviewItemGridData;

            if (item == null) { return; }
            List<BatchAddPreviewItemGridData> selectedItems = new List<BatchAddPreviewItemGridData>();
            selectedItems.Add(item);
            RefreshBrandPage(selectedItems);
        }

        /// <summary>
        /// 修改批量落地页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Two_RefreshBrandPage(object sender, RoutedEventArgs e)
        {
            List<BatchAddPreviewItemGridData> selectedItems;
            if (!GetSelectedItems(out selectedItems)) { return; }

            RefreshBrandPage(selectedItems);
        }

        /// <summary>
        /// 修改批量落地页
        /// </summary>
        /// <param name="selectedItems"></param>
        private void RefreshBrandPage(List<BatchAddPreviewItemGridData> selectedItems)
        {
            try
            {
             
                // A null value goes to the dialog when several rows are selected; for one row it
                // gets that row's BrandPageData.
                ModelBrandPage modelBrandPage = null;

                //暂时寄存
                if (selectedItems.Count == 1)
                {
                    modelBrandPage = selectedItems[0].BrandPageData;
                }


                //构造选择框
                PreviewBrandPage updateControl = new PreviewBrandPage(AccountId);

                //宽高
                updateControl.Width = 400;
                updateControl.Height = 120;

                updateControl.SetValue(modelBrandPage);
                updateControl.ClickSubmit += new UserControlPopup.ButtonClickEventHandler((a, data) =>
                {
                    var reslut = updateControl.Result;

                    foreach (BatchAddPreviewItemGridData item in selectedItems)
                    {
                        //赋值 宽内容
                        var value = reslut.Data;

                        item.BrandPageData = value.GetCopy();

                        // The column reads "关" when the copied data is null or IsOpen is 0, and
                        // "开" otherwise.
                        if (item.BrandPageData == null || item.BrandPageData.IsOpen == 0)
                        {
                            item.BrandPage = "关";
                        }
                        else
                        {
                            item.BrandPage = "开";
                        }
                    }

                    return reslut;
                });
                //弹窗
                ShellWindow.PopupShowDialog("修改 【落地页样式】", updateControl, Window.GetWindow(this));


            }
            catch (Exception ex)
            {
                Log.Error("修改【批量转化】", ex);
            }
        }
        #endregion

        /// <summary>
        /// 点击了清除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_ClearAll(object sender, RoutedEventArgs e)
        {
            // Only the grid's data source is cleared; the dataList field keeps its rows.
            this.Grid_PreviewItem.ClearDataSource();
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="a"></param>
        private void ThreadBind(object a)
        {
            // Runs on a thread-pool thread started by SetValue. Bind builds the rows there; the
            // frozen column count and ItemsSource are then applied through
            // InvokeHelper.BeginInvoke on the grid at Normal priority.
            ModuleBatchAdd data = a as ModuleBatchAdd;
            this.Bind(data);
            InvokeHelper.BeginInvoke(() =>
            {
                //冻结前4列
                this.Grid_PreviewItem.FrozenColumnCount = 4;
                this.Grid_PreviewItem.ItemsSource = this.dataList;
            }, this.Grid_PreviewItem, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// 重置数据
        /// </summary>
        private void ResetData()
        {
            // Clears the account name and the grid; Bind calls it when given null data.
            try
            {
                //当前账户名称
                this.JwTextBlock_AccName.Text = string.Empty;
                //清除数据
                this.Grid_PreviewItem.ClearDataSource();

            }
            catch (Exception ex)
            {
                Log.Error("重置数据", ex);
            }
        }
        /// <summary>
        /// 获取选中的条目
        /// </summary>
        /// <param name="selectedItems"></param>
        /// <returns></returns>
        private bool GetSelectedItems(out List<BatchAddPreviewItemGridData> selectedItems)
        {
            //获取选中的数据项
            selectedItems = Grid_PreviewItem.GetSelectedDataList<BatchAddPreviewItemGridData>();
            // A null or empty selection shows a message and returns false, so each caller can
            // simply stop.
            if (selectedItems == null || selectedItems.Count <= 0)
            {
                Prilarix.Control.JwMessageBox.Show("没有选中要替换的数据！", "敬请期待");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取受众的文本
        /// </summary>
        /// <param name="include"></param>
        /// <param name="exclude"></param>
        /// <returns></returns>
        private string GetAudience(List<long> include, List<long> exclude)
        {
            // Example: 2 include ids and 1 exclude id give "定向群组:2个；排重群组:1个；"; null or empty lists
            // for both give "-".
            StringBuilder audienceStr = new StringBuilder();

            if (include != null && include.Count > 0)
            {
                audienceStr.Append($"定向群组:{include.Count}个；");
            }
            if (exclude != null && exclude.Count > 0)
            {
                audienceStr.Append($"排重群组:{exclude.Count}个；");
            }

            if (string.IsNullOrEmpty(audienceStr.ToString()))
            {
                audienceStr.Append($"{"-"}");
            }

            return audienceStr.ToString();
        }

        /// <summary>
        /// 刷新计划名称
        /// </summary>
        /// <param name="planNameRule"></param>
        internal void RefreshPlanName(string planNameRule)
        {
            //所有的数据
            List<BatchAddPreviewItemGridData> allItems = this.Grid_PreviewItem.GetAllDataFlow<BatchAddPreviewItemGridData>().ToList();

            // Sequence numbers start at 0 and follow the grid's data order, as Bind numbers rows.
            // The rule is also saved in cacheData.PlanNameRule, and the target name comes from
            // TargetData rather than the TargetName text.
            int num = 0;

            foreach (BatchAddPreviewItemGridData item in allItems)
            {
                this.cacheData.PlanNameRule = planNameRule;
                item.PlanName = GetPlanName(this.cacheData.PlanNameRule, this.cacheData.mLandingType, item.StrategyName, item.TargetData.TargetName, num);

                //自旋累计
                num++;
            }

        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public Result<ModuleBatchAdd> GetValue()
        {
            try
            {
                // Any row whose Status is 2 stops the call before publishing, failing with that
                // row's VStatus message; the first such row in list order decides the message.
                foreach (var item in dataList)
                {
                    //失败状态
                    if (item.Status == 2)
                    {
                        return this.Result.Fail(item.VStatus);
                    }
                }
                //开始发布数据
                if (Publish())
                {
                    // Publish returns true only when every row is published; otherwise the result
                    // fails with an empty message and each row keeps its own status message.
                    return this.Result.Success();
                }
                else
                {
                    return this.Result.Fail("");
                }
            }
            catch (Exception ex)
            {
                Log.Error("判断【预览数据】每行数据", ex);
                return this.Result.Fail("判断【预览数据】每行数据");
            }
        }

        /// <summary>
        /// 发布数据
        /// </summary>
        public bool Publish()
        {
            // Publish walks dataList in order and handles each unpublished row in three stages,
            // group, plan and ideas; a failing stage sets the row's error status with the API
            // message and moves on to the next row. dicGroupNames, dicPlanNames and publishedCount
            // live as long as the control, so a second call skips rows already published and
            // reuses ids created earlier.
            try
            {

                //国内  应用
                ELandingType eLandingType = (this.cacheData.mLandingType == EBatchAddLanding.Android || this.cacheData.mLandingType == EBatchAddLanding.IOS) ? ELandingType.App : ELandingType.Reservation;
                //循环每一行数据
                foreach (BatchAddPreviewItemGridData item in this.dataList)
                {
                    // Android and IOS landing types publish groups as App and every other landing
                    // type as Reservation. Rows already marked Published are skipped, so a
                    // repeated call works only on the others.
                    if (item.Status != (int)EPreviewItemStatus.Published)
                    {
                        long groupId = 0;
                        long planId = 0;
                        string key;


                        #region 操作分组
                        // A positive GroupId means the group exists: it is edited, and its id
                        // comes from the first returned record. Otherwise the group is looked up
                        // by name in dicGroupNames and only created when no earlier row created
                        // one with that name.
                        if (item.GroupData.GroupId > 0)
                        {
                            //编辑
                            var brr = Group.Edit(this.AccountId, item.createGroupData(this.AccountId, this.cacheData.mMarketingPurpose, eLandingType, item.GroupData.OptStatus));

                            if (brr.Status == EStatus.Success)
                            {
                                // Each returned group is then read back with Group.List by id; the
                                // list result is not used here.
                                foreach (var group in brr.Datas)
                                {
                                    GroupList GetGroup = new GroupList()
                                    {
                                        Ids = new long[] { group.GroupId.Value },
                                    };

                                    Group.List(group.AccountId.Value, GetGroup);
                                }

                                groupId = brr.Datas[0].GroupId.Value;
                                this.dicGroupNames[item.GroupName] = groupId;
                            }
                            else
                            {
                                // Only the first failure's message and code are logged and shown
                                // on the row.
                                string message = brr.Fails[0].Message;

                                Log.Error($"【组编辑】名称:{item.GroupName}，账户Id:{this.AccountId}，Message:{message}，Code:{brr.Fails[0].Code}");

                                item.SetStatus(EPreviewItemStatus.PublishedErro, message);
                                continue;
                            }
                        }
                        else //新增
                        {
                            //判断是否已经存在同样名称的的组，如果存在则覆盖，否则创建一个新的组
                            if (this.dicGroupNames.TryGetValue(item.GroupName, out groupId))
                            {
                                //存在组,直接赋值组Id
                            }
                            else //不存在名称，新增组
                            {
                            // Group names map to ids, so two rows with group name "a" share one
                            // created group, and Group.Add runs only for the first of them.
                            var arr = Group.Add(this.AccountId, item.createGroupData(this.AccountId, this.cacheData.mMarketingPurpose, eLandingType, item.GroupData.OptStatus));

                            if (arr.Status != EStatus.Success)
                            {
                                string message = arr.Fails[0].Message;

                                Log.Error($"【组创建】名称:{item.GroupName}，账户Id:{this.AccountId}，Message:{message}，Code:{arr.Fails[0].Code}");

                                item.SetStatus(EPreviewItemStatus.PublishedErro, message);
                                continue;

                            }


                            foreach (var group in arr.Datas)
                            {
                                GroupList GetGroup = new GroupList()
                                {
                                    Ids = new long[] { group.GroupId.Value },
                                };

                                Group.List(group.AccountId.Value, GetGroup);
                            }


                            groupId = arr.Datas[0].GroupId.Value;
                            this.dicGroupNames[item.GroupName] = groupId;
                            }

                        }
                        #endregion

                        #region 操作计划
                        // Plans are keyed by group id and plan name, for example group 123 and
                        // plan "p1" give "123-p1"; rows with the same plan name in different
                        // groups make separate plans, while repeats within one group reuse one
                        // plan.
                        key = $"{groupId}-{item.PlanName}";


                        if (!this.dicPlanNames.TryGetValue(key, out planId))
                        {
                            //执行操作
                            var arr = global::QuaveNor.Toutiao.Plan.Add(AccountId, item.createPlanData(AccountId, groupId, this.cacheData.mDeliveryRange,this.cacheData.mInventoryType,this.cacheData.mUnionVideoType));

                            if (arr.Status != EStatus.Success)
                            {
                                string message = arr.Fails[0].Message;

                                Log.Error($"【计划创建】名称:{item.PlanName}，账户Id:{this.AccountId}，Code:{arr.Fails[0].Code}，Message:{message}");

                                item.SetStatus(EPreviewItemStatus.PublishedErro, message);
                                continue;

                            }

                            // After a successful Plan.Add the thread sleeps two seconds before
                            // each created plan is read back by id.
                            Thread.Sleep(2000);

                            foreach (var plan in arr.Datas)
                            {
                                PlanList getPlan = new PlanList()
                                {
                                    Ids = new long[] { plan.PlanId.Value },
                                };

                                global::QuaveNor.Toutiao.Plan.List(plan.AccountId.Value, getPlan);
                            }

                            planId = arr.Datas[0].PlanId.Value;
                            // The id is stored under the key before the idea stage, which reads it
                            // back with TryGetValue.
                            this.dicPlanNames[key] = planId;

                        }
                        #endregion

                        #region 操作创意
                        //记录编辑成功的数据
                        List<long> aimeList = new List<long>();


                        // After the plan stage this lookup always succeeds: a missing key was
                        // either added above or made the row continue.
                        if (this.dicPlanNames.TryGetValue(key, out planId))
                        {
                            //添加创意
                            ReturnArray<PlanIdeaInfo> brr = new ReturnArray<PlanIdeaInfo>();

                            #region 定义批量创意参数
                            //判断是自定义还是程序化
                            var gg = item.createIdeaData(this.AccountId, planId, item.IdeaData.IdeaContentList, item.PolicyData.ObjectiveData);
                            // createIdeaData returns the idea request array; a non-empty
                            // CreativeList on its first entry sends it through AddCustom, an empty
                            // one through AddProcedural, and flag records the procedural path for
                            // the refresh step below.
                            var flag = false;

                            List<long> all = new List<long>();
                            if (gg != null && gg.Length != 0)
                            {
                                if (gg[0].CreativeList.Length != 0)
                                {
                                    brr = global::QuaveNor.Toutiao.Idea.AddCustom(this.AccountId, gg);
                                }
                                else
                                {
                                    brr = global::QuaveNor.Toutiao.Idea.AddProcedural(this.AccountId, gg);
                                    flag = true;
                                }
                            }
                            #endregion

                            //添加创意失败
                            if (brr.Status != EStatus.Success)
                            {
                                // A failed status marks the row as failed only when there is no
                                // first returned record carrying Errors; when the first record has
                                // Errors the row goes on to the refresh steps and is counted as
                                // published.
                                if (!(brr.Datas.Length>0 && !(brr.Datas[0].Errors is null)))
                                {

                                    // aimeList is still empty at this point, so the count in the
                                    // message is always 1.
                                    string message = $"共生成{(aimeList.Count + 1)}条创意--{brr.Fails[0].Message}";

                                    Log.Error($"【创意创建】名称:{item.IdeaData.IdeaContentList[0].Title}，账户Id:{this.AccountId}，Message:{message}，Code:{brr.Fails[0].Code}");

                                    item.SetStatus(EPreviewItemStatus.PublishedErro, message);

                                    continue;
                                }

                            }


                            //再次获取
                            Thread.Sleep(2000);

                            // Procedural ideas are re-read per plan; custom ideas are also re-read
                            // per plan, and their creative ids are gathered into one list read
                            // with Idea.List, all with DataOperation.Force.
                            if (flag == true)
                            {
                                foreach (var arg in brr.Datas)
                                {
                                    //refresh idea

                                    var temp = global::QuaveNor.Toutiao.Idea.ListReadV2(AccountId, new IdeaList() { PlanId = arg.PlanId, }, DataOperation.Force);
                                }
                            }
                            else
                            {
                                //获取计划  refresh idea   refresh Creativa
                                foreach (var arg in brr.Datas)
                                {
                                    //refresh idea

                                    var temp = global::QuaveNor.Toutiao.Idea.ListReadV2(AccountId, new IdeaList() { PlanId = arg.PlanId }, DataOperation.Force);

                                    if (arg.CreativeIds != null)
                                    {
                                        all.AddRange(arg.CreativeIds);
                                    }
                                }

                                if (all.Count > 0)
                                {
                                    //refresh creativa
                                    var temp = global::QuaveNor.Toutiao.Idea.List(AccountId, new IdeaList() { Ids = all.ToArray() }, DataOperation.Force);
                                }
                            }
                            


                            if (flag != true)
                            {
                                // For custom ideas the first returned record's creative ids are
                                // collected into aimeList; a null record or null id array yields
                                // nothing.
                                foreach(var aimeId in brr.Datas[0]?.CreativeIds ?? Enumerable.Empty<long>()) 
                                {
                                    aimeList.Add(aimeId);
                                }
                               
                            }

                            // The row is marked Published and counted; publishedCount is never
                            // reduced.
                            item.SetStatus(EPreviewItemStatus.Published, "");

                            this.publishedCount++;
                        }

                        #endregion
                    }
                }


                // True when the running count equals the current row count. Example: 5 rows with 3
                // published on the first call and 2 on the retry gives 5 == 5. Any exception is
                // logged and gives false.
                return this.publishedCount == this.dataList.Count;

            }
            catch (Exception ex)
            {
                Log.Error("批量发布", ex);
            }

            return false;

        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(ModuleBatchAdd data)
        {

            // SetValue does nothing unless data has accounts and includes this control's
            // AccountId, so AccountId must be set before it is called.
            if (data == null || data.DicAccounts == null || data.DicAccounts.Count <= 0) { return; }
            //判断这个数据是否它
            if (!data.DicAccounts.ContainsKey(this.AccountId)) { return; }


            //保存
            cacheData = data;

            // The account name is read from DicAccounts by AccountId, then binding is queued on
            // the thread pool through ThreadBind under a name holding the account id.
            this.JwTextBlock_AccName.Text = data.DicAccounts[this.AccountId];

            ThreadPoolHelper.Work(this.ThreadBind, data, "批量预览--绑定" + this.AccountId.ToString());

        }

        /// <summary>
        /// 绑定
        /// </summary>
        /// <param name="data"></param>
        private void Bind(ModuleBatchAdd data)
        {
            // Null data resets the grid instead of binding. Rows are appended to dataList, which
            // is not cleared here.
            try
            {
                //重置
                if (data == null)
                {
                    this.ResetData();
                    return;
                }

                //计数
                int num = 0;

                //组>策略>目标  
                foreach (var group in data.GroupList)
                {
                    //排除不是账户ID的组
                    if (group.AccId != this.AccountId)
                    {
                        // Only groups belonging to this account give rows, and each such group is
                        // combined with every policy and every target. Example: 2 account groups,
                        // 3 policies and 2 targets give 12 rows numbered 0 to 11 for plan naming.
                        continue;
                    }

                    //先排 策略
                    foreach (BatchAddPolicyGridItem policy in data.PolicyList)
                    {
                        //再排 标签
                        foreach (BatchAddTargetGridItem target in data.TargetList)
                        {
                            //构造数据
                            BatchAddPreviewItemGridData item = new BatchAddPreviewItemGridData();

                            // Each row gets its own idea data objects; the inventory type and
                            // derived-ad flag come from the batch.
                            item.IdeaData = new ModelPolicyIdea();
                            item.IdeaData.DeliveryType = new ModelDeliveryType();
                            item.IdeaData.AbstractMaterials = new List<AbstractMaterials>();
                            item.IdeaData.DeliveryType.InventoryType = data.mInventoryType == null ? null : data.mInventoryType;
                            item.IdeaData.GenerateDerivedAd = data.IdeaData.GenerateDerivedAd;

                            //创意程序化标题列表
                            if (data.IdeaData.IdeaProgramTitle != null)
                            {
                                // The program title list is copied into a new list for each row.
                                item.IdeaData.IdeaProgramTitle = new List<TitleList>(data.IdeaData.IdeaProgramTitle);
                            }

                            // AbstractLists is assigned directly, replacing the empty list made
                            // above, so every row refers to the batch's list object.
                            item.IdeaData.AbstractMaterials = data.IdeaData.AbstractLists;

                            item.IdeaData.IdeaContentList = new List<IdeaGridItem>();

                            //创意
                            switch (data.IdeaData.IdeaType)
                            {
                                case EBatchAddIdeaType.Program:
                                    {
                                        //创意程序化创意组件Id
                                        if (data.IdeaData.IdeaProgramList != null)
                                        {
                                            foreach (var ideaPro in data.IdeaData.IdeaProgramList)
                                            {
                                                // The batch ComponentId is written onto the source
                                                // program items before they are copied, so every
                                                // copy carries it.
                                                ideaPro.ComponentId = data.IdeaData.ComponentId;
                                            }
                                            item.IdeaData.IdeaContentList.AddRange(data.IdeaData.IdeaProgramList.Select(ideaPro => ideaPro.Copy()).ToList());
                                        }
                                        break;
                                    }
                                case EBatchAddIdeaType.Custom:
                                    {
                                        if (data.IdeaData.IdeaCustomList != null)
                                        {
                                            item.IdeaData.IdeaContentList.AddRange(data.IdeaData.IdeaCustomList.Select(ideaCustom => ideaCustom.Copy()).ToList());
                                        }
                                        break;
                                    }
                            }


                            item.IdeaData.IdeaType = data.IdeaData.IdeaType;
                            item.IdeaData.IsPresentedVideo = data.IdeaData.IsPresentedVideo;

                            //组
                            item.GroupData = group.GetCopy();
                            //策略
                            item.PolicyData = policy.Copy();
                            //标签
                            item.TargetData = target.Copy();


                            // No conversion option is set yet; the policy's deep bid type is
                            // copied when present, otherwise DeepBid is null.
                            item.ConvertData = new ModelConvert()
                            {
                                ConvertOption = null,
                                DeepBid = policy.DeepBidTypeData?.GetCopy()
                            };

                            //定向数据
                            item.RetargetingTagsExclude = new List<long>();
                            item.RetargetingTagsInclude = new List<long>();

                            //转化目标
                            item.AndroidDownloadUrl = string.Empty;



                            item.TrackUrl = string.Empty;
                            item.ActionTrackUrl = string.Empty;
                            item.VideoPlayEffectiveTrackUrl = string.Empty;
                            item.VideoPlayDoneTrackUrl = string.Empty;
                            item.VideoPlayTrackUrl = string.Empty;



                            //赋值本地状态
                            item.Status = (int)EPreviewItemStatus.WaitPublished;//待发布
                            // New rows start as waiting to publish with no message.
                            item.VStatus = string.Empty;

                            // The plan name below uses the batch rule, or the policy name as the
                            // rule when none is set, and num advances once per row; with no rule
                            // the name is the policy name itself unless it contains a placeholder.
                            item.GroupName = group.GroupName;

                            //生成计划名称
                            item.PlanName = GetPlanName(data.PlanNameRule ?? policy.PolicyName, data.mLandingType, policy.PolicyName, target.TargetName, num++);
                            //重新取出放进来
                            item.StrategyName = policy.PolicyName;
                            item.TargetName = target.TargetName;



                            item.Audience = "-";

                            // Image columns and IdeaCount come from the first copied idea; with no
                            // ideas they are blank and 0.
                            if (item.IdeaData != null && item.IdeaData.IdeaContentList.Count > 0)
                            {
                                item.Image1 = item.IdeaData.IdeaContentList[0].Image1Path;
                                item.Image2 = item.IdeaData.IdeaContentList[0].Image2Path;
                                item.Image3 = item.IdeaData.IdeaContentList[0].Image3Path;
                                item.IdeaCount = item.IdeaData.IdeaContentList.Count;
                            }
                            else
                            {
                                item.Image1 = string.Empty;
                                item.Image2 = string.Empty;
                                item.Image3 = string.Empty;
                                item.IdeaCount = 0;
                            }

                            //推广商品URL
                            string url = string.Empty;
                            // The link column shows the download URL for AppDownload objectives
                            // and LinkUrl otherwise, or "-" when there is no objective data or the
                            // URL is empty.
                            if (policy.ObjectiveData != null)
                            {
                                if (policy.ObjectiveData.DownloadType == EDownloadType.AppDownload)
                                {
                                    url = policy.ObjectiveData.AppDownloadUrl;
                                }
                                else
                                {
                                    url = policy.ObjectiveData.LinkUrl;
                                }
                            }

                            if (string.IsNullOrEmpty(url))
                            {
                                item.LinkUrl = "-";
                            }
                            else
                            {
                                item.LinkUrl = url;
                            }


                           

                            // Columns that the dialogs edit later start with their placeholder
                            // text.
                            item.BrandPage = "关";

                            item.Convert = "-";

                            item.AndroidDownload = "-";

                            item.MonitorUrl = "-";

                            item.AutoExtendEnabled = "关";


                            //文本检验数据正确性
                            item.Verify();


                            this.dataList.Add(item);


                        }

                    }
                }

                // ItemsSource is set here and again by ThreadBind's dispatched step.
                Grid_PreviewItem.ItemsSource = this.dataList;


            }
            catch (Exception ex)
            {
                Log.Error("绑定【批量预览条目】", ex);
            }
        }
        #endregion

        #region  回调子类方法
        /// <summary>
        /// 获取接口数据
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The popup's result request runs GetValue, so collecting the result publishes the
            // rows.
            return this.GetValue();
        }

        #endregion


    }
}
