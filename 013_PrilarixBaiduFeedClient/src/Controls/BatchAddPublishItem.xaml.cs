/*
 * Builds, for one advertising account, a grid of rows that each pair a plan, a unit strategy
 * template, a target template and a list of ideas, lets the user edit those rows, and then sends
 * them to the remote API. SetValue stores the shared ModuleBatchAdd model and sets column
 * visibility. On a pool thread, CalcModelData fills DataGridList using a plan-matching mode and
 * then attaches ideas using an idea-matching mode, and the grid is bound afterwards on the
 * dispatcher. Most editors come as a pair: the suffix-1 handler edits the row whose button was
 * clicked, the other edits the ticked rows found by CheckSelected, and both open a popup that
 * writes back into the rows. GetValue, reached through ResultFilter, refuses while any row has
 * Status 2 and otherwise runs PostData. PostData creates plans, then units, then ideas, caching
 * new ids in the three Local dictionaries so rows that share a plan or unit reuse them.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data;
using Prilarix.Baidu.Feed.Helper;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;
using QuaveNor.Baidu.Feed.Model;
using Search = QuaveNor.Baidu.Feed.Search;
using CustomMP = QuaveNor.Baidu.Feed.CustomMP;
using EMpType = QuaveNor.Baidu.Feed.EMpType;
using PlanInfo = QuaveNor.Model.PlanBfInfo;
using GroupInfo = QuaveNor.Model.GroupBfInfo;
using IdeaInfo = QuaveNor.Model.IdeaBfInfo;
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// BatchAddPublishItem.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddPublishItem : UserControlPopup, IResultFilter<ModuleBatchAdd>
    {
        #region Fields

        /// <summary>
        /// 计划类型
        /// </summary>
        public int type;

        /// <summary>
        /// 表格数据
        /// </summary>
        private List<BatchAddPublishAccountItem> DataGridList;

        /// <summary>
        /// 计划名称与计划Id
        /// </summary>
        private Dictionary<string, long> LocalPlanDic;

        /// <summary>
        /// 单元与单元Id
        /// </summary>
        private Dictionary<string, long> LocalGroupDic;

        /// <summary>
        /// 创意与创意Id
        /// </summary>
        private Dictionary<string, long> LocalIdeaDic;

        /// <summary>
        /// 关闭标记
        /// </summary>
        public IsCloseModel IsCloseModel;

        /// <summary>
        /// Backing store for the Result property, set once in the constructor and never replaced.
        /// GetValue builds its return value by calling Success or Fail through that property on
        /// this instance, so this object is what ResultFilter hands back to the popup host.
        /// </summary>
        private Result<ModuleBatchAdd> result;

        /// <summary>
        /// Shared batch model that supplies plans, strategy and target templates, ideas, objective
        /// type and delivery settings. The constructor's empty instance lets handlers run before
        /// data arrives. SetValue swaps in the caller's model, and EditIdeas rewrites its DicIdeas
        /// in place, so the change is visible to anyone else holding the same model.
        /// </summary>
        private ModuleBatchAdd moduleBatchAdd;

        #endregion Fields

        #region Propertys

        /// <summary>
        /// 账户Id
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 计划名称规则
        /// </summary>
        public string PlanNameRule { get; set; }

        #endregion Propertys

        #region Init

        /// <summary>
        /// 构造
        /// </summary>
        public BatchAddPublishItem()
        {
            // Every collection and the result object is created before InitializeComponent, so the
            // fields already exist if any XAML-wired handler or the Result getter runs during
            // component setup.
            DataGridList = new List<BatchAddPublishAccountItem>();
            LocalPlanDic = new Dictionary<string, long>();
            LocalGroupDic = new Dictionary<string, long>();
            LocalIdeaDic = new Dictionary<string, long>();
            result = new Result<ModuleBatchAdd>();
            moduleBatchAdd = new ModuleBatchAdd();
            InitializeComponent();
        }

        #endregion Init

        #region Get

        /// <summary>
        /// 获取选中内容
        /// </summary>
        public Result<ModuleBatchAdd> Result
        {
            get => result;
            // The setter is private and nothing in this class calls it, so the instance created in
            // the constructor is the one callers keep reading.
            private set => result = value;
        }

        /// <summary>
        /// 获取选中内容
        /// </summary>
        public override IResult ResultFilter() => GetValue();

        /// <summary>
        /// 获取选中内容
        /// </summary>
        public Result<ModuleBatchAdd> GetValue()
        {
            // Validation comes before any remote call. The first row with Status 2 stops the whole
            // submit, and that row's VStatus text becomes the failure message, so no plan, unit or
            // idea is created while such a row remains.
            try
            {
                foreach (BatchAddPublishAccountItem item in DataGridList)
                {
                    if (item.Status == 2)
                    {
                        return Result.Fail(item.VStatus);
                    }
                }

                // PostData returns true only when the count of rows published during this call
                // equals DataGridList.Count. Any skipped, stopped or failed row turns the result
                // into a Fail with an empty message, while each failed row keeps its own error
                // text in its status.
                bool success = PostData();
                if (success)
                {
                    return Result.Success();
                }

                return Result.Fail("");
            }
            catch (Exception ex)
            {
                // Exceptions from PostData or the remote helpers are logged and turned into a Fail
                // result with a fixed message, so ResultFilter returns a result instead of letting
                // the exception propagate to the popup host.
                LogHelper.Error("发布等待页面获取表格数据出错了", ex);
                return Result.Fail("发布等待页面获取表格数据出错了");
            }
        }
        #endregion Get

        #region Btn

        /// <summary>
        /// 修改策略
        /// </summary>
        private void BtnEditStrategy1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The 2016000 tracking click is sent when an edit dialog is requested, and the
                // 2016001 click after an edit is confirmed; the same pairing repeats in most
                // editors below.
                TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

                // Per-row image buttons carry their row object in Tag. If the Tag is not a
                // BatchAddPublishAccountItem, the as-cast gives null and the handler returns
                // without opening a dialog.
                BatchAddPublishAccountItem publishAccountItem = (sender as JwButtonImage).Tag as BatchAddPublishAccountItem;
                if (publishAccountItem == null) return;

                // Wrapping the single row in a list lets the row button and the batch button share
                // ActionStrategy, which always works on a list.
                ActionStrategy(new List<BatchAddPublishAccountItem>() { publishAccountItem });
            }
            catch (Exception ex)
            {
                LogHelper.Error("", ex);
            }
        }

        /// <summary>
        /// 修改策略
        /// </summary>
        private void BtnEditStrategy(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

            // CheckSelected shows a prompt and returns false when nothing is ticked, so
            // ActionStrategy only ever receives a non-empty list from this button.
            if (!CheckSelected(out List<BatchAddPublishAccountItem> selecteds)) return;

            ActionStrategy(selecteds);
        }

        /// <summary>
        /// 修改策略
        /// </summary>
        private void ActionStrategy(List<BatchAddPublishAccountItem> selectedItems)
        {
            try
            {
                // The picker list holds one entry per strategy template, keyed by the template's
                // Guid and labelled with its name, so the chosen key can be looked up again in
                // DicGroupStrategys after the dialog closes.
                List<KeyValueItem> keyValueItems = new List<KeyValueItem>();

                foreach (var item in moduleBatchAdd.DicGroupStrategys)
                {
                    keyValueItems.Add(new KeyValueItem()
                    {
                        Key = item.Value.Guid,
                        Value = item.Value.GroupStrategyName
                    });
                }

                // The fixed 360 by 400 size and the settings below configure a searchable,
                // counted, single-choice text list.
                ModuleSelectBox selector = new ModuleSelectBox()
                {
                    Width = 360,
                    Height = 400

                };
                selector.SelectBox.Title = "请选择策略模板";
                selector.SelectBox.SetStyle = JwSelectBoxStyleTag.Text;
                selector.SelectBox.ShowCount = true;
                selector.SelectBox.ShowSearch = true;
                // Single selection means only the first returned item is used below; the check on
                // the result still guards against an empty selection.
                selector.SelectBox.SelectionMode = SelectionMode.Single;
                selector.SetItemsSource(keyValueItems, true);

                // Rows change only inside this branch, that is when PopupShowDialog returns true;
                // a cancelled dialog leaves strategies, grid and tracking untouched.
                if (ShellWindow.PopupShowDialog("选择策略模板", selector, Window.GetWindow(this)))
                {
                    List<KeyValueItem> keyValueItems2 = selector.Result.Data;
                    if (keyValueItems2 == null || keyValueItems2.Count <= 0) return;

                    // The key is one of the Guids taken from DicGroupStrategys above, so the
                    // indexer lookup below finds the template as long as the dictionary was not
                    // changed while the dialog was open.
                    string tempKey = keyValueItems2[0].Key;

                    foreach (BatchAddPublishAccountItem item in selectedItems)
                    {
                        // Each row is assigned the result of Copy() rather than the dictionary
                        // entry itself, so later per-row edits, such as EditLinkUrl writing
                        // Strategy.LpUrl, act on what the row holds instead of the template in the
                        // shared model.
                        item.Strategy = moduleBatchAdd.DicGroupStrategys[tempKey].Copy();
                    }
                    // FreshData redraws the grid so the new strategy shows; DataGridList itself is
                    // not replaced.
                    DataGrid_Account.FreshData();
                    TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016001, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("", ex);
            }
        }

        /// <summary>
        /// 修改推广目标
        /// </summary>
        private void BtnEditTarget1(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

            BatchAddPublishAccountItem publishAccountItem = (sender as JwButtonImage).Tag as BatchAddPublishAccountItem;
            if (publishAccountItem == null) return;

            ActionTarget(new List<BatchAddPublishAccountItem>() { publishAccountItem });
        }

        /// <summary>
        /// 修改推广目标
        /// </summary>
        private void BtnEditTarget(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

            if (!CheckSelected(out List<BatchAddPublishAccountItem> selecteds)) return;

            ActionTarget(selecteds);
        }

        /// <summary>
        /// 修改推广目标
        /// </summary>
        private void ActionTarget(List<BatchAddPublishAccountItem> selectedItems)
        {
            try
            {
                List<KeyValueItem> keyValueItems = new List<KeyValueItem>();
                // Same picker pattern as ActionStrategy, built from DicTargetTemplates and
                // labelled with each template's TargetName, keyed by Guid.
                foreach (var item in moduleBatchAdd.DicTargetTemplates)
                {
                    keyValueItems.Add(new KeyValueItem()
                    {
                        Key = item.Value.Guid,
                        Value = item.Value.TargetName
                    });
                }

                ModuleSelectBox selector = new ModuleSelectBox()
                {
                    Width = 360,
                    Height = 400

                };
                selector.SelectBox.Title = "请选择推广目标模板";
                selector.SelectBox.SetStyle = JwSelectBoxStyleTag.Text;
                selector.SelectBox.ShowCount = true;
                selector.SelectBox.ShowSearch = true;
                selector.SelectBox.SelectionMode = SelectionMode.Single;
                selector.SetItemsSource(keyValueItems, true);

                // The dialog title is empty here, unlike the strategy picker.
                if (ShellWindow.PopupShowDialog("", selector, Window.GetWindow(this)))
                {
                    List<KeyValueItem> keyValueItems2 = selector.Result.Data;
                    // A confirmed dialog with no selection returns before tracking or any row
                    // change, skipping the refresh below.
                    if (keyValueItems2 == null || keyValueItems2.Count <= 0) return;

                    TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016001, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

                    string tempKey = keyValueItems2[0].Key;

                    foreach (BatchAddPublishAccountItem item in selectedItems)
                    {
                        BatchAddRuleTargetGridItem targetGridItem;
                        // TryGetValue skips a row without error if the chosen key is no longer
                        // present, whereas ActionStrategy's indexer lookup would throw into its
                        // catch in that case.
                        if (moduleBatchAdd.DicTargetTemplates.TryGetValue(tempKey, out targetGridItem))
                        {
                            // The row's target template is replaced by a Copy() of the chosen one,
                            // so EditMedia's later writes to TargetTemplate.Audience act on the
                            // row's template rather than the shared dictionary entry.
                            item.TargetTemplate = targetGridItem.Copy();
                        }
                    }
                }
                // This refresh runs after both confirm and cancel, so the grid is redrawn even
                // when nothing changed.
                DataGrid_Account.FreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("改变模板出错了" ,ex);
            }
        }

        /// <summary>
        /// 修改计划优化目标
        /// </summary>
        private void BtnEditAudience1(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

            BatchAddPublishAccountItem publishAccountItem = (sender as JwButtonImage).Tag as BatchAddPublishAccountItem;
            if (publishAccountItem == null) return;

            ActionCrowdAudience(new List<BatchAddPublishAccountItem>() { publishAccountItem }, false);
        }

        /// <summary>
        /// 修改计划优化目标
        /// </summary>
        private void BtnEditAudience(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

            if (!CheckSelected(out List<BatchAddPublishAccountItem> selecteds)) return;

            ActionCrowdAudience(selecteds, true);
        }

        /// <summary>
        /// 编辑人群优化
        /// </summary>
        /// <param name="selectedItems"></param>
        private void ActionCrowdAudience(List<BatchAddPublishAccountItem> selectedItems, bool isMultiple)
        {
            try
            {
                // The package starts empty, so a multi-row edit opens with no preselection; only
                // when exactly one row is selected are its current lists shown.
                TargetCrowdPackage targetCrowdPackage = new TargetCrowdPackage();
                if (selectedItems.Count == 1)
                {
                    // The row's four crowd lists are serialized with MyJson into the strings the
                    // crowd dialog receives through SetValue, one string per list.
                    string crowdPackageString = Prilarix.Common.MyJson.SerializeObject(selectedItems[0].CrowdPackageList, "");
                    string crowdPackageExceptListString = Prilarix.Common.MyJson.SerializeObject(selectedItems[0].CrowdPackageExceptList, "");
                    string tradeCrowdPackageListString = Prilarix.Common.MyJson.SerializeObject(selectedItems[0].TradeCrowdPackageList, "");
                    string eldsCrowdPackageListString = Prilarix.Common.MyJson.SerializeObject(selectedItems[0].EldsCrowdPackageList, "");

                    targetCrowdPackage = new TargetCrowdPackage()
                    {
                        CrowdIDs = crowdPackageString,
                        ExceptIDs = crowdPackageExceptListString,
                        TradeIDs = tradeCrowdPackageListString,
                        EldsIDs = eldsCrowdPackageListString

                    };
                }

                // The dialog is bound to this control's AccountId, so the crowd choices come from
                // the account whose rows are being edited.
                ModuleCrowdPackageNew updateControl = new ModuleCrowdPackageNew(AccountId);
                // The edit-type choice is shown only for the batch button (isMultiple true) and
                // hidden for the single-row button.
                if (isMultiple)
                {
                    updateControl.JwGroupBox_EditType.Visibility = Visibility.Visible;
                }
                else
                {
                    updateControl.JwGroupBox_EditType.Visibility = Visibility.Collapsed;
                }

                updateControl.Width = 530;
                // Num receives the number of selected rows before the current values are set.
                updateControl.Num(selectedItems.Count);
                // mSubject is set to the objective type held in type before the package is handed
                // to the dialog.
                targetCrowdPackage.mSubject = type;
                updateControl.SetValue(targetCrowdPackage);

                if (ShellWindow.PopupShowDialog("人群优化", updateControl, Window.GetWindow(this)))
                {
                    // A confirmed dialog whose Result.Data is null changes nothing and skips
                    // tracking and refresh.
                    if (updateControl.Result.Data == null) return;

                    TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016001, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

                    TargetCrowdPackage targetCrowdPackageResult = updateControl.Result.Data as TargetCrowdPackage;

                    foreach (BatchAddPublishAccountItem item in selectedItems)
                    {
                        // The dialog returns each crowd list as a comma-separated id string;
                        // BaseGetIdsList turns each into a list, or null when nothing usable
                        // remains, and every selected row receives the same four lists.
                        item.CrowdPackageList = BaseGetIdsList(targetCrowdPackageResult.CrowdIDs);
                        item.CrowdPackageExceptList = BaseGetIdsList(targetCrowdPackageResult.ExceptIDs);
                        item.EldsCrowdPackageList = BaseGetIdsList(targetCrowdPackageResult.EldsIDs);
                        item.TradeCrowdPackageList = BaseGetIdsList(targetCrowdPackageResult.TradeIDs);

                        // CrowdNames is cleared as soon as any of the four lists holds ids, so the
                        // grid no longer shows a name for the old selection; when all four come
                        // back null, the row keeps its previous CrowdNames text.
                        if ((item.CrowdPackageList != null && item.CrowdPackageList.Count > 0) || (item.CrowdPackageExceptList != null && item.CrowdPackageExceptList.Count > 0) || (item.EldsCrowdPackageList != null && item.EldsCrowdPackageList.Count > 0) || (item.TradeCrowdPackageList != null && item.TradeCrowdPackageList.Count > 0))
                        {
                            item.CrowdNames = "";
                        }
                    }

                    DataGrid_Account.FreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("编辑人群优化丁出错", ex);
            }
        }

        /// <summary>
        /// 将逗号分隔的Id转换为列表
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private List<long> BaseGetIdsList(string str)
        {
            // Null or empty input gives null, not an empty list, matching what the end of the
            // method returns when nothing parses; callers therefore store null for "no crowd".
            if (string.IsNullOrEmpty(str))
                return null;

            List<long> target = new List<long>();
            // The string is split on commas only, with no trimming, and each piece goes through
            // MyConvert.ToLong with fallback 0. Example: "12,x,34" gives [12, 34] when "x"
            // converts to the fallback.
            string[] split = str.Split(',');
            if (split != null && split.Length > 0)
            {
                foreach (var item in split)
                {
                    // A converted value of 0 is treated as "no id" and dropped, so an explicit 0
                    // in the input is indistinguishable from an unparsable piece.
                    long id = MyConvert.ToLong(item, 0);
                    if (id != 0)
                    {
                        target.Add(id);
                    }
                }
            }
            // An all-dropped result collapses to null, so callers see null both for missing input
            // and for input with no usable id.
            if (target.Count == 0) target = null;

            return target;
        }

        /// <summary>
        /// 编辑产品库
        /// </summary>
        private void BtnEditMedia1(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

            BatchAddPublishAccountItem publishAccountItem = (sender as JwButtonImage).Tag as BatchAddPublishAccountItem;
            if (publishAccountItem == null) return;

            EditMedia(new List<BatchAddPublishAccountItem>() { publishAccountItem }, isMultiple: false);
        }

        /// <summary>
        /// 编辑产品库
        /// </summary>
        public void EditMedia(List<BatchAddPublishAccountItem> selectedItems, bool isMultiple)
        {
            try
            {
                // The media dialog is first prefilled from the shared target templates, then, if
                // the first selected row has a media index, from that row; each later step
                // overwrites what an earlier one set.
                ModuleMedia updateControl = new ModuleMedia();
                updateControl.SetAccid(this.AccountId);

                // Every target template in the module is visited, not only those on the selected
                // rows, so with several templates the dialog ends up showing whichever template
                // last matched a branch.
                foreach (var item in moduleBatchAdd.DicTargetTemplates)
                {
                    // Package branch: both bind types are 0 and MediaPackage has a first entry
                    // other than the text "undefined". It selects tab 1 and loads the account's
                    // media packages so the stored ids can be ticked.
                    if (item.Value.Audience.Audience.MediaBindType == 0 && item.Value.Audience.Audience.MediaCategoriesBindType == 0 && item.Value.Audience.Audience.MediaPackage.Length != 0 && item.Value.Audience.Audience.MediaPackage[0] != "undefined")
                    {
                        updateControl.JwGroupBox_Media.SelectedIndex = 1;
                        // Packages are fetched for the first selected row's account; the check-all
                        // button is hidden when more than 10 packages come back and shown for 10
                        // or fewer.
                        ReturnArray<MediaPackagesInfo> result = Search.GetMediaPackages(selectedItems[0].AccountId, false);
                        if (result.Datas.Length > 10)
                        {
                            updateControl.Button_CheckAll.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            updateControl.Button_CheckAll.Visibility = Visibility.Visible;
                        }
                        List<KeyValueItem> keyValueItems = new List<KeyValueItem>();
                        foreach (MediaPackagesInfo item_m in result.Datas)
                        {
                            // Only packages of Type 0 become choices, keyed by their id as text so
                            // they compare directly with the string ids stored in MediaPackage.
                            if (item_m.Type == 0)
                            {
                                KeyValueItem keyValueItem = new KeyValueItem();
                                keyValueItem.Key = item_m.Id.ToString();
                                keyValueItem.Value = item_m.Name;
                                keyValueItems.Add(keyValueItem);
                            }
                        }
                        updateControl.Run_Count.Text = keyValueItems.Count.ToString();
                        updateControl.JwSelectBox_Source.SetDataSource(keyValueItems);

                        // Ticks every listed choice whose key equals one of the template's stored
                        // ids; stored ids missing from the fetched list are ignored.
                        foreach (var item_m in updateControl.JwSelectBox_Source.GetItems())
                        {
                            foreach (var item_mItem in item.Value.Audience.Audience.MediaPackage)
                            {
                                if (item_m.Key == item_mItem)
                                {
                                    item_m.IsSelected = true;
                                }
                            }
                        }
                    }
                    else if (item.Value.Audience.Audience.MediaCategories != null && item.Value.Audience.Audience.MediaCategoriesBindType != 0)
                    {
                        // Category branch: tab 3 is selected and current choices matching
                        // MediaCategories are ticked. The source list is not reloaded here, so
                        // only ids already present in JwSelectBox_Source can be ticked.
                        updateControl.JwGroupBox_Media.SelectedIndex = 3;

                        foreach (var item_c in updateControl.JwSelectBox_Source.GetItems())
                        {
                            foreach (var item_cItem in item.Value.Audience.Audience.MediaCategories)
                            {
                                if (item_c.Key == item_cItem)
                                {
                                    item_c.IsSelected = true;
                                }
                            }
                        }
                    }
                    else if (item.Value.Audience.Audience.CustomMediaPackage != null && item.Value.Audience.Audience.MediaidsBindType != 0)
                    {
                        // Custom package branch: tab 2 is selected and current choices matching
                        // CustomMediaPackage are ticked, again without reloading the source list.
                        updateControl.JwGroupBox_Media.SelectedIndex = 2;

                        foreach (var item_custom in updateControl.JwSelectBox_Source.GetItems())
                        {
                            foreach (var item_customItem in item.Value.Audience.Audience.CustomMediaPackage)
                            {
                                if (item_custom.Key == item_customItem)
                                {
                                    item_custom.IsSelected = true;
                                }
                            }
                        }
                    }

                    // DeeplinkOnly is cast to int: 1 ticks and 0 clears the checkbox, and any
                    // other value leaves the checkbox as it was.
                    switch ((int)item.Value.Audience.Audience.DeeplinkOnly)
                    {
                        case 1:
                            updateControl.CheckBox_DeepLinkOnly.IsChecked = true;
                            break;
                        case 0:
                            updateControl.CheckBox_DeepLinkOnly.IsChecked = false;
                            break;
                    }
                }

                // The first selected row's own media fields are used next; the row carries a text
                // tag ("all", "directional", "directional_Custom" or "undefined") written by the
                // save branches further down.
                if (selectedItems[0].mediaindex != null)
                {
                    updateControl.JwGroupBox_Media.SelectedIndex = System.Convert.ToInt32(selectedItems[0].mediaindex);

                    // The "all" tag with package ids present and no categories or custom packages
                    // reloads the account's package list, exactly as in the template branch, and
                    // ticks the row's mediaPackage ids.
                    if (selectedItems[0].mediaindex == "all" && selectedItems[0].mediaPackage != null && selectedItems[0].mediaCategories.Length == 0 && selectedItems[0].mediaCategoriesBindType == 0 && selectedItems[0].mediaidsBindType == 0 && selectedItems[0].customMediaPackage.Length == 0)
                    {
                        #region 优选
                        ReturnArray<MediaPackagesInfo> result = Search.GetMediaPackages(selectedItems[0].AccountId, false);
                        if (result.Datas.Length > 10)
                        {
                            updateControl.Button_CheckAll.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            updateControl.Button_CheckAll.Visibility = Visibility.Visible;
                        }
                        List<KeyValueItem> keyValueItems = new List<KeyValueItem>();
                        foreach (MediaPackagesInfo item_m in result.Datas)
                        {
                            if (item_m.Type == 0)
                            {
                                KeyValueItem keyValueItem = new KeyValueItem();
                                keyValueItem.Key = item_m.Id.ToString();
                                keyValueItem.Value = item_m.Name;
                                keyValueItems.Add(keyValueItem);
                            }
                        }
                        updateControl.Run_Count.Text = keyValueItems.Count.ToString();
                        updateControl.JwSelectBox_Source.SetDataSource(keyValueItems);

                        foreach (var item_m in updateControl.JwSelectBox_Source.GetItems())
                        {
                            foreach (var item_mItem in selectedItems[0].mediaPackage)
                            {
                                if (item_m.Key == item_mItem)
                                {
                                    item_m.IsSelected = true;
                                }
                            }
                        }
                        #endregion
                    }
                    else if (selectedItems[0].mediaindex == "directional" && selectedItems[0].mediaPackage.Length == 0 && selectedItems[0].mediaCategories.Length == 0 && selectedItems[0].mediaCategoriesBindType == 0 && selectedItems[0].mediaidsBindType != 0 && selectedItems[0].customMediaPackage.Length != 0)
                    {
                        #region 产品库
                        // The "directional" tag with only custom packages set picks the logic
                        // option at mediaidsBindType - 1, so bind type 1 gives index 0 and bind
                        // type 2 gives index 1.
                        updateControl.JwGroupBox_DirectionalLogic.SelectedIndex = selectedItems[0].mediaidsBindType - 1;
                        // An empty id array is passed to CustomMP.List, and the returned entries
                        // are then filtered to MpTypeLib before becoming choices keyed by MpId
                        // text.
                        long[] idarr = new long[0];
                        ReturnArray<CustomMPInfo> result = CustomMP.List(selectedItems[0].AccountId, idarr);
                        List<KeyValueItem> keyValueItems = new List<KeyValueItem>();

                        foreach (CustomMPInfo item_custom in result.Datas)
                        {
                            KeyValueItem keyValueItem = new KeyValueItem();
                            if (item_custom.MpType == EMpType.MpTypeLib)
                            {
                                keyValueItem.Key = item_custom.MpId.ToString();
                                keyValueItem.Value = item_custom.MpName;
                                keyValueItems.Add(keyValueItem);
                            }
                        }
                        // The list is set before the count is shown and check-all is always
                        // visible in this branch, whatever the number of packages.
                        updateControl.JwSelectBox_Source.SetDataSource(keyValueItems);
                        updateControl.Run_Count.Text = keyValueItems.Count.ToString();
                        updateControl.Button_CheckAll.Visibility = Visibility.Visible;
                        foreach (var item_custom in updateControl.JwSelectBox_Source.GetItems())
                        {
                            foreach (var item_customItem in selectedItems[0].customMediaPackage)
                            {
                                if (item_custom.Key == item_customItem)
                                {
                                    item_custom.IsSelected = true;
                                }
                            }
                        }
                        #endregion
                    }
                    else if (selectedItems[0].mediaindex == "directional_Custom" && selectedItems[0].mediaPackage.Length == 0 && selectedItems[0].mediaCategories.Length != 0 && selectedItems[0].mediaCategoriesBindType != 0 && selectedItems[0].mediaidsBindType == 0 && selectedItems[0].customMediaPackage.Length == 0)
                    {
                        #region 媒体类型
                        updateControl.JwGroupBox_DirectionalLogic.SelectedIndex = selectedItems[0].mediaCategoriesBindType - 1;
                        // The "directional_Custom" tag picks logic option mediaCategoriesBindType
                        // - 1 and lists every ExclusiveMediaCategory entry from the enum source,
                        // keyed by its integer code as text to match the stored category strings.
                        Dictionary<int, string> keyValuePairs = BaiduFeedEnumManager.GetSource(BaiduFeedEnum.ExclusiveMediaCategory).ToDictionary(m => m.Key, m => m.Value);
                        updateControl.Run_Count.Text = keyValuePairs.Count.ToString();
                        List<KeyValueItem> keyValueItems = new List<KeyValueItem>();
                        foreach (var item in keyValuePairs)
                        {
                            KeyValueItem keyValueItem = new KeyValueItem();
                            keyValueItem.Key = item.Key.ToString();
                            keyValueItem.Value = item.Value;
                            keyValueItems.Add(keyValueItem);
                        }
                        updateControl.JwSelectBox_Source.SetDataSource(keyValueItems);
                        updateControl.Button_CheckAll.Visibility = Visibility.Visible;
                        foreach (var item_category in updateControl.JwSelectBox_Source.GetItems())
                        {
                            foreach (var item_categoryiem in selectedItems[0].mediaCategories)
                            {
                                if (item_category.Key == item_categoryiem)
                                {
                                    item_category.IsSelected = true;
                                }
                            }
                        }
                        #endregion
                    }

                    // Same deeplink mapping as above, read from the row's int field: 1 ticks, 0
                    // clears, other values leave the checkbox unchanged.
                    switch (selectedItems[0].deeplinkOnly)
                    {
                        case 1:
                            updateControl.CheckBox_DeepLinkOnly.IsChecked = true;
                            break;
                        case 0:
                            updateControl.CheckBox_DeepLinkOnly.IsChecked = false;
                            break;
                    }
                }

                // The dialog size is fixed, and SetShow receives the row count, as Num does in the
                // other editors.
                updateControl.Width = 530;
                updateControl.Height = 450;
                updateControl.SetShow(selectedItems.Count);

                if (ShellWindow.PopupShowDialog("编辑产品库", updateControl, Window.GetWindow(this)))
                {
                    if (updateControl.Result.Data == null) return;

                    TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016001, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

                    // After confirmation, the media tab index picks which of the four write-backs
                    // runs; directionalId is the logic group's selected key and selectedIds are
                    // the ticked keys of JwSelectBox_YSource.
                    int index = updateControl.JwGroupBox_Media.SelectedIndex;
                    int directionalId = updateControl.JwGroupBox_DirectionalLogic.GetSelectedKey<int>();
                    List<string> selectedIds = updateControl.JwSelectBox_YSource.GetSelectedKeys();
                    // The nullable IsChecked maps true to 1, and false and null both map to 0.
                    int deepLinkOnly;
                    if (updateControl.CheckBox_DeepLinkOnly.IsChecked == true)
                    {
                        deepLinkOnly = 1;
                    }
                    else
                    {
                        deepLinkOnly = 0;
                    }
                    // The same values are written to every selected row, so a multi-row edit gives
                    // all rows an identical media setting.
                    foreach (BatchAddPublishAccountItem item_product in selectedItems)
                    {
                        // Each case writes both the row's target-template audience and the row's
                        // own mirrored media fields, and empties the id lists that belong to the
                        // other tabs.
                        switch (index)
                        {
                            #region 不加载产品库

                            case 0:
                            default:
                                // Tab 0, and any unexpected index through default, empties all
                                // media lists, zeroes both bind types and tags the row
                                // "undefined".
                                item_product.TargetTemplate.Audience.Audience.MediaPackage = new string[0];
                                item_product.TargetTemplate.Audience.Audience.MediaidsBindType = 0;
                                item_product.TargetTemplate.Audience.Audience.CustomMediaPackage = new string[0];
                                item_product.TargetTemplate.Audience.Audience.MediaCategories = new string[0];
                                item_product.TargetTemplate.Audience.Audience.MediaCategoriesBindType = 0;
                                item_product.mediaPackage = new string[0];
                                item_product.mediaidsBindType = 0;
                                item_product.customMediaPackage = new string[0];
                                item_product.mediaCategories = new string[0];
                                item_product.mediaCategoriesBindType = 0;
                                item_product.mediaindex = "undefined";
                                item_product.deeplinkOnly = deepLinkOnly;
                                break;

                            #endregion 不加载产品库
                            case 1:
                                #region 优选

                                // Tab 1 stores the ticked ids as MediaPackage with both bind types
                                // 0 and tags the row "all".
                                item_product.TargetTemplate.Audience.Audience.MediaPackage = selectedIds.ToArray();
                                item_product.TargetTemplate.Audience.Audience.MediaidsBindType = 0;
                                item_product.TargetTemplate.Audience.Audience.CustomMediaPackage = new string[0];
                                item_product.TargetTemplate.Audience.Audience.MediaCategories = new string[0];
                                item_product.TargetTemplate.Audience.Audience.MediaCategoriesBindType = 0;
                                item_product.mediaPackage = selectedIds.ToArray();
                                item_product.mediaidsBindType = 0;
                                item_product.customMediaPackage = new string[0];
                                item_product.mediaCategories = new string[0];
                                item_product.mediaCategoriesBindType = 0;
                                item_product.mediaindex = "all";
                                item_product.deeplinkOnly = deepLinkOnly;
                                break;

                            #endregion 优选
                            case 2:
                                #region 产品库

                                item_product.TargetTemplate.Audience.Audience.MediaPackage = new string[0];
                                // Tab 2 stores the ticked ids as CustomMediaPackage, sets
                                // MediaidsBindType from the logic choice and tags the row
                                // "directional".
                                item_product.TargetTemplate.Audience.Audience.MediaidsBindType = directionalId;
                                item_product.TargetTemplate.Audience.Audience.CustomMediaPackage = selectedIds.ToArray();
                                item_product.TargetTemplate.Audience.Audience.MediaCategories = new string[0];
                                item_product.TargetTemplate.Audience.Audience.MediaCategoriesBindType = 0;
                                item_product.mediaPackage = new string[0];
                                item_product.mediaidsBindType = directionalId;
                                item_product.customMediaPackage = selectedIds.ToArray();
                                item_product.mediaCategories = new string[0];
                                item_product.mediaCategoriesBindType = 0;
                                item_product.mediaindex = "directional";
                                item_product.deeplinkOnly = deepLinkOnly;
                                break;

                            #endregion 产品库

                            case 3:
                                #region 媒体类型

                                item_product.TargetTemplate.Audience.Audience.MediaPackage = new string[0];
                                // Tab 3 stores the ticked ids as MediaCategories with
                                // MediaCategoriesBindType from the logic choice and tags the row
                                // "directional_Custom".
                                item_product.TargetTemplate.Audience.Audience.MediaidsBindType = directionalId;
                                item_product.TargetTemplate.Audience.Audience.CustomMediaPackage = new string[0];
                                item_product.TargetTemplate.Audience.Audience.MediaCategories = selectedIds.ToArray();
                                item_product.TargetTemplate.Audience.Audience.MediaCategoriesBindType = directionalId;
                                item_product.mediaPackage = new string[0];
                                item_product.mediaidsBindType = 0;
                                item_product.customMediaPackage = new string[0];
                                item_product.mediaCategories = selectedIds.ToArray();
                                item_product.mediaCategoriesBindType = directionalId;
                                item_product.mediaindex = "directional_Custom";
                                item_product.deeplinkOnly = deepLinkOnly;
                                break;
                                #endregion 媒体类型
                        }
                    }
                    DataGrid_Account.FreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("编辑产品库异常", ex);
            }
        }

        /// <summary>
        /// 编辑产品库
        /// </summary>
        private void BtnEditMedia(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

            if (!CheckSelected(out List<BatchAddPublishAccountItem> selecteds)) return;

            EditMedia(selecteds, isMultiple: true);
        }


        /// <summary>
        /// 编辑链接 
        /// </summary>
        private void BtnEditAndriodIOS1(object sender, RoutedEventArgs e)
        {
            BatchAddPublishAccountItem publishAccountItem = (sender as JwButtonImage).Tag as BatchAddPublishAccountItem;
            if (publishAccountItem == null) return;

            EditAndroidIOS(new List<BatchAddPublishAccountItem>() { publishAccountItem });
        }

        /// <summary>
        /// 编辑链接 
        /// </summary>
        private void BtnEditAndriodIOS(object sender, RoutedEventArgs e)
        {
            if (!CheckSelected(out List<BatchAddPublishAccountItem> selecteds)) return;

            EditAndroidIOS(selecteds);
        }

        /// <summary>
        /// 编辑链接 
        /// </summary>
        private void EditAndroidIOS(List<BatchAddPublishAccountItem> selectedItems) 
        {
            // Collects one PlanEdit per applied app entry inside the submit handler below.
            List<PlanEdit> _list = new List<PlanEdit>();

            // The app dialog is created with showOpenUrl set to true.
            ModuleAndriodIOSApps win = new ModuleAndriodIOSApps(showOpenUrl: true);


            // Objective type 2 shows the app and URL groups and hides the options group. Type 3
            // shows only the options group and gives the dialog the account id. Other types keep
            // the dialog's default layout.
            if (type == 2)
            {
                win.JwGroupBox_Opts.Visibility = Visibility.Collapsed;
                win.JwGroupBox_apps.Visibility = Visibility.Visible;
                win.JwGroupBox_urls.Visibility = Visibility.Visible;
            }
            else if (type == 3)
            {
                win.JwGroupBox_Opts.Visibility = Visibility.Visible;
                win.JwGroupBox_apps.Visibility = Visibility.Collapsed;
                win.JwGroupBox_urls.Visibility = Visibility.Collapsed;
                win.SetAccid(AccountId);
            }

            // Only a single selected row with existing app info prefills the dialog; several rows,
            // or one row without app info, open it empty.
            if (selectedItems.Count == 1)
            {
                foreach (BatchAddPublishAccountItem batchAddPublishAccountItem in selectedItems)
                {
                    if (batchAddPublishAccountItem.PlanInfo != null && batchAddPublishAccountItem.PlanInfo.Appinfo != null)
                    {
                        PlanEdit planEdit = new PlanEdit();
                        planEdit.Appinfo = batchAddPublishAccountItem.PlanInfo.Appinfo;

                        win.SetValue(new List<PlanEdit>() { planEdit });
                    }
                }
            }

            // All row writes happen in this submit handler rather than after PopupShowDialog
            // returns; the handler hands win.Result back to the dialog.
            win.ClickSubmit += (buttonType, popup) =>
            {
                Result<List<PlanEdit>> result = win.Result;
                foreach (BatchAddPublishAccountItem accountItem in selectedItems)
                {
                    // Every returned PlanEdit is applied to every selected row. A row without
                    // Appinfo takes the returned Appinfo, while a row that already has Appinfo
                    // keeps its own.
                    foreach (PlanEdit item in result.Data)
                    {
                        if (accountItem.PlanInfo.Appinfo == null)
                        {
                            // The assignment inside the initializer stores the returned Appinfo on
                            // the row's PlanInfo and also on the new PlanEdit in one expression.
                            _list.Add(new PlanEdit
                            {
                                BsType = 1,
                                Appinfo = (accountItem.PlanInfo.Appinfo = item.Appinfo)
                            });
                        }
                        else
                        {
                            _list.Add(new PlanEdit
                            {
                                BsType = 1,
                                Appinfo = accountItem.PlanInfo.Appinfo
                            });
                        }
                        // ValidLocal runs on the row after each applied entry, so its local status
                        // reflects the new app info before the grid is refreshed.
                        accountItem.ValidLocal();
                    }
                }

                DataGrid_Account.FreshData();
                return result;
            };
            ShellWindow.PopupShowDialog("编辑移动应用详情", win, Window.GetWindow(this));

        }

        /// <summary>
        /// 修改URL
        /// </summary>
        private void BtnEditlinkUrl1(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

            BatchAddPublishAccountItem publishAccountItem = (sender as JwButtonImage).Tag as BatchAddPublishAccountItem;
            if (publishAccountItem == null) return;

            EditLinkUrl(new List<BatchAddPublishAccountItem>() { publishAccountItem }, false);
        }

        /// <summary>
        /// 修改URL
        /// </summary>
        private void BtnEditlinkUrl(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

            if (!CheckSelected(out List<BatchAddPublishAccountItem> selecteds)) return;

            EditLinkUrl(selecteds, true);
        }

        /// <summary>
        /// 修改URL
        /// </summary>
        private void EditLinkUrl(List<BatchAddPublishAccountItem> selectedItems, bool isMultiple)
        {
            try
            {
                // A single row prefills the link selector with its current LinkUrl; with several
                // rows null is passed.
                object url = null;
                if (selectedItems.Count == 1)
                {
                    url = selectedItems[0].LinkUrl;
                }

                ModuleObjectLinkSelectorItem updateControl = new ModuleObjectLinkSelectorItem();
                // Parts of the embedded link editor are hidden. For a single row, the name label
                // is blanked and the target-range group is hidden as well.
                updateControl.JwTextBox_OjbectLink.JwGroupBox_TargetRange1.Visibility = Visibility.Collapsed;
                updateControl.JwTextBox_OjbectLink.Grid_Bribevik.Visibility = Visibility.Collapsed;
                if (selectedItems.Count == 1)
                {
                    updateControl.JwTextBox_OjbectLink.JwLabel_Name.Content = "";
                    updateControl.JwTextBox_OjbectLink.JwGroupBox_TargetRanges.Visibility = Visibility.Collapsed;
                }
                updateControl.JwTextBox_OjbectLink.JwLabel_Name.Margin = new Thickness(-20, 0, 80, 0);
                updateControl.JwTextBox_OjbectLink.JwTextBox_Name.Margin = new Thickness(-70, 0, 0, 0);
                // Subject, account with current URL, and row count are passed in that order before
                // the submit handler is attached.
                updateControl.SetSubject(type);
                updateControl.SetValue(AccountId, url);
                updateControl.SetValue(selectedItems.Count);
                updateControl.JwTextBox_OjbectLink.JwLabel_BatchItem.Content = "已选 " + selectedItems.Count + "";
                updateControl.JwTextBox_OjbectLink.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                // The edit-type choice is shown in both the link box and the site-page selector
                // only for the batch button.
                if (isMultiple)
                {
                    updateControl.JwTextBox_OjbectLink.JwPlanBox_EditType.Visibility = Visibility.Visible;
                    updateControl.ModuleSitePage_Selector.JwGroupBox_EditType.Visibility = Visibility.Visible;
                }
                else
                {
                    updateControl.JwTextBox_OjbectLink.JwPlanBox_EditType.Visibility = Visibility.Collapsed;
                    updateControl.ModuleSitePage_Selector.JwGroupBox_EditType.Visibility = Visibility.Collapsed;
                }

                // Validation and write-back happen in the submit handler; returning a Fail result
                // sends the message back to the dialog and leaves the rows untouched.
                updateControl.ClickSubmit += (buttonType, popup) =>
                {
                    Result<ModuleObjectLinkSelectorItem> result = updateControl.Result;
                    List<long> pageIds = new List<long>();
                    List<string> sitepageNames = new List<string>();
                    List<string> ss = new List<string>();
                    // No chosen value fails with a message asking for a landing page.
                    if (result.Data == null || result.Data.Value == null)
                    {
                        return result.Fail("未选择落地页");
                    }

                    // 计划
                    if (result.Data.LinkType == 0)
                    {
                        // LinkType 0 means typed URLs: SelectType 1 takes one URL from
                        // Value.Value, and SelectType 2 takes a list of strings from Value.Tag.
                        // Each URL must pass IsHttpHeader, or the submit fails naming the
                        // offending text.
                        if (result.Data.SelectType == 1)
                        {
                            // 单选
                            if (!StringHelper.IsHttpHeader(result.Data.Value.Value))
                            {
                                return result.Fail("请输入以 http:// 或 https:// 开头的 URL链接。");
                            }

                            ss.Add(result.Data.Value.Value);
                        }
                        else if (result.Data.SelectType == 2)
                        {
                            // 多选  value.tag
                            foreach (string item in result.Data.Value.Tag as List<string>)
                            {
                                if (!StringHelper.IsHttpHeader(item))
                                {
                                    return result.Fail(item + "请输入以 http:// 或 https:// 开头的 URL链接。");
                                }

                                ss.Add(item);
                            }
                        }
                    }

                    // 单元
                    else
                    {
                        // 页面类型
                        if (result.Data.SitePageType == 1)
                        {
                            // Other link types use site pages. SitePageType 1 takes one page from
                            // Value.Tag, collecting its PageId and name, and its OnlineUrl becomes
                            // the URL.
                            ModuleSitePageItem item = result.Data.Value.Tag as ModuleSitePageItem;
                            if (item == null)
                            {
                                return result.Fail("未选择站点页面");
                            }

                            pageIds.Add(item.PageId.Value);
                            sitepageNames.Add(item.PageName);
                            ss.Add(item.OnlineUrl);
                        }

                        // 落地页
                        else
                        {
                            // Any other SitePageType expects a list of pages in Value.Tag, each
                            // contributing its OnlineUrl in list order.
                            List<ModuleSitePageItem> items = result.Data.Value.Tag as List<ModuleSitePageItem>;
                            if (items == null)
                            {
                                return result.Fail("未选择站点页面");
                            }

                            foreach (var item in items)
                            {
                                pageIds.Add(item.PageId.Value);
                                sitepageNames.Add(item.PageName);
                                ss.Add(item.OnlineUrl);
                            }
                        }
                    }
                    // Single choices give every row ss[0]; list choices give row i the i-th URL,
                    // so the list is expected to hold at least as many URLs as there are selected
                    // rows. Example: rows A and B with URLs u1 and u2 get A=u1 and B=u2.
                    for (int i = 0; i < selectedItems.Count; i++)
                    {
                        // 计划
                        if (result.Data.LinkType == 0)
                        {
                            if (result.Data.SelectType == 2)
                            {
                                // 多选
                                selectedItems[i].Url = ss[i];
                                // Both the row URL and its strategy's LpUrl are set together, and
                                // ValidLocal re-checks the row afterwards.
                                selectedItems[i].Strategy.LpUrl = ss[i];
                                selectedItems[i].ValidLocal();
                            }
                            else if (result.Data.SelectType == 1)
                            {
                                selectedItems[i].Url = ss[0];
                                selectedItems[i].Strategy.LpUrl = ss[0];
                                // 单选
                                selectedItems[i].ValidLocal();
                            }
                        }
                        else if (result.Data.LinkType == 1)
                        {
                            if (result.Data.SitePageType == 1)
                            {
                                selectedItems[i].Url = ss[0];
                                selectedItems[i].Strategy.LpUrl = ss[0];
                                // 单选落地页
                                selectedItems[i].ValidLocal();
                            }
                            else if (result.Data.SitePageType == 2)
                            {
                                // 多选落地页
                                selectedItems[i].Url = ss[i];
                                selectedItems[i].Strategy.LpUrl = ss[i];
                                selectedItems[i].ValidLocal();
                            }
                        }
                    }
                    TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016001, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

                    DataGrid_Account.FreshData();
                    return result;
                };
                // Both branches of this conditional give an empty title.
                ShellWindow.PopupShowDialog(selectedItems.Count > 1 ? "" : "", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("调整模板补充出错了", ex);
            }
        }

        /// <summary>
        /// 修改着陆页
        /// </summary>
        private void BtnEditlinkUrl(List<BatchAddPublishAccountItem> selectedItems)
        {
            // A simpler landing-page editor: one free-text URL, checked with IsHttpHeader, is
            // applied to every row in the given list.
            try
            {
                // 初始化
                string url = string.Empty;
                if (selectedItems.Count == 1)
                {
                    url = selectedItems[0].LinkUrl;
                }

                ModuleName updateControl = new ModuleName();
                updateControl.JwCheckBox_url.Visibility = Visibility.Collapsed;
                updateControl.SetTipName("修改着陆页", 1024, false);
                // The handler rejects text that fails IsHttpHeader. Otherwise LpUrl and Url are
                // both set on every row, ValidLocal runs on each, and then the grid is refreshed.
                updateControl.ClickSubmit += (buttonType, popup) =>
                {
                    Result<string> result = updateControl.Result;
                    if (!StringHelper.IsHttpHeader(result.Data))
                    {
                        return result.Fail("请输入以 http:// 或 https:// 开头的 URL链接。");
                    }

                    foreach (BatchAddPublishAccountItem item in selectedItems)
                    {
                        item.Strategy.LpUrl = result.Data;
                        item.Url = result.Data;
                        item.ValidLocal();
                    }

                    DataGrid_Account.FreshData();
                    TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016001, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

                    return result;
                };
                // The current URL is set after the handler is attached and before the dialog
                // opens; with several rows it stays the empty string.
                updateControl.SetValue(url);

                ShellWindow.PopupShowDialog("修改着陆页", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("调整模板补充出错了", ex);
            }
        }

        /// <summary>
        /// 调整转化
        /// </summary>
        private void BtnEditConvert1(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

                BatchAddPublishAccountItem publishAccountItem = (sender as JwButtonImage).Tag as BatchAddPublishAccountItem;
                if (publishAccountItem == null) return;

                EditConvert(new List<BatchAddPublishAccountItem>() { publishAccountItem }, false);
            }
            catch (Exception ex)
            {
                LogHelper.Error("调整转化", ex);
            }
        }

        /// <summary>
        /// 调整转化
        /// </summary>
        private void BtnEditConvert(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);
            if (!CheckSelected(out List<BatchAddPublishAccountItem> selecteds)) return;
            EditConvert(selecteds, true);
        }

        /// <summary>
        /// 编辑转化
        /// </summary>
        /// <param name="selectedItems"></param>
        /// <param name="isMultiple"></param>
        private void EditConvert(List<BatchAddPublishAccountItem> selectedItems, bool isMultiple)
        {
            try
            {
                // Conversion editor: the dialog is prepared from the account, the module's
                // objective type and the first row's campaign type.
                ModuleConvertNew updateControl = new ModuleConvertNew();
                updateControl.Height = 250;
                List<KeyValueItem> keyValueItems = new List<KeyValueItem>();

                // Init reads only the first selected row's CampaignType, so all selected rows are
                // edited against that row's campaign type.
                updateControl.Init(AccountId, moduleBatchAdd.ObjectiveType, selectedItems[0].PlanInfo.CampaignType);
                if (selectedItems != null && selectedItems.Count == 1)
                {
                    KeyValueItem keyValueItem = new KeyValueItem();
                    // A single row is prefilled with its current conversion id as the key and its
                    // settings packed into a ConvertItemModel in Tag; null TransType and TransFrom
                    // become 0.
                    keyValueItem.Key = selectedItems[0].AppTransId.ToString();
                    keyValueItem.Tag = new ConvertItemModel()
                    {
                        AppTransID = selectedItems[0].AppTransId,
                        TransType = selectedItems[0].TransType ?? 0,
                        TransForm = selectedItems[0].TransFrom ?? 0,
                        optimizeDeepTrans = selectedItems[0].OptimizeDeepTrans,
                        deepTransType = selectedItems[0].DeepTransType,
                        deepOcpcBid = selectedItems[0].DeepOcpcBid
                    };
                    keyValueItems.Add(keyValueItem);
                }
                // In multi mode the edit-type choice is shown and no prefill is passed; in single
                // mode the prefill list goes to SetValue.
                if (isMultiple)
                {
                    updateControl.JwGroupBox_EditType.Visibility = Visibility.Visible;
                }
                else
                {
                    updateControl.JwGroupBox_EditType.Visibility = Visibility.Collapsed;
                    updateControl.SetValue(keyValueItems);
                }
                updateControl.Num(selectedItems.Count);

                if (ShellWindow.PopupShowDialog("转化追踪", updateControl, Window.GetWindow(this)))
                {
                    if (updateControl.Result.Data == null) return;
                    Result<List<KeyValueItem>> result = updateControl.Result;
                    // Any non-success result leaves the rows untouched.
                    if (result.State != ResultState.Success) return;

                    List<KeyValueItem> data = result.Data;
                    // An edit-type key of 0, or one that fails to convert, applies every returned
                    // item to every row, so with several items the last one wins. Any other key
                    // pairs data[i] with row i.
                    if (MyConvert.ToInt(updateControl.JwGroupBox_EditType.GetSelectedKey(), 0) == 0)
                    {
                        foreach (BatchAddPublishAccountItem item in selectedItems)
                        {
                            foreach (var item2 in data)
                            {
                                if (!string.IsNullOrEmpty(item2.Key))
                                {
                                    // The literal key "null" keeps the row's existing AppTransId
                                    // but still copies the label and the tag's settings.
                                    if (item2.Key != "null")
                                    {
                                        item.AppTransId = MyConvert.ToLong(item2.Key, 0);
                                    }
                                    // A null Value is shown as the fixed no-conversion label.
                                    item.Convert = item2.Value == null ? "无" : item2.Value;

                                    // The Tag is cast directly, so it must be a ConvertItemModel
                                    // or null; a null tag leaves the row's conversion settings as
                                    // they were.
                                    ConvertItemModel tag = (ConvertItemModel)item2.Tag;
                                    if (tag != null)
                                    {
                                        item.TransType = tag.TransType;
                                        item.TransFrom = tag.TransForm;
                                        item.OptimizeDeepTrans = tag.optimizeDeepTrans;
                                        item.DeepOcpcBid = tag.deepOcpcBid;
                                        item.DeepTransType = tag.deepTransType;
                                    }

                                    item.ValidLocal();
                                }
                                else
                                {
                                    // An empty key resets the row to no conversion: TransFrom,
                                    // TransType and DeepTransType become null, OptimizeDeepTrans
                                    // false and DeepOcpcBid 0.4.
                                    item.Convert = "无";
                                    item.TransFrom = null;
                                    item.TransType = null;
                                    item.OptimizeDeepTrans = false;
                                    item.DeepOcpcBid = 0.4;
                                    item.DeepTransType = null;
                                    item.ValidLocal();

                                }
                            }
                        }
                    }
                    else
                    {
                        // Pairwise mode indexes data by row position, so data is expected to have
                        // an entry for each selected row; the per-entry rules match the
                        // apply-to-all branch.
                        for (int i = 0; i < selectedItems.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(data[i].Key))
                            {
                                if (data[i].Key != "null")
                                {
                                    selectedItems[i].AppTransId = MyConvert.ToLong(data[i].Key, 0);
                                }
                                selectedItems[i].Convert = data[i].Value == null ? "无" : data[i].Value;
                                ConvertItemModel tag = (ConvertItemModel)data[i].Tag;
                                if (tag != null)
                                {
                                    selectedItems[i].TransType = tag.TransType;
                                    selectedItems[i].TransFrom = tag.TransForm;
                                    selectedItems[i].OptimizeDeepTrans = tag.optimizeDeepTrans;
                                    selectedItems[i].DeepOcpcBid = tag.deepOcpcBid;
                                    selectedItems[i].DeepTransType = tag.deepTransType;
                                }
                                selectedItems[i].ValidLocal();
                            }
                            else
                            {
                                selectedItems[i].Convert = "无";
                                selectedItems[i].TransFrom = null;
                                selectedItems[i].TransType = null;
                                selectedItems[i].OptimizeDeepTrans = false;
                                selectedItems[i].DeepOcpcBid = 0.4;
                                selectedItems[i].DeepTransType = null;
                                selectedItems[i].ValidLocal();
                            }
                        }
                    }

                    DataGrid_Account.FreshData();
                    TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016001, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("调整转化", ex);
            }
        }

        /// <summary>
        ///  修改计划名称1
        /// </summary>
        private void BtnEditName1(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

                BatchAddPublishAccountItem item = (sender as JwButtonImage).Tag as BatchAddPublishAccountItem;
                if (item == null) return;

                ModuleName updateControl = new ModuleName();
                updateControl.JwCheckBox_url.Visibility = Visibility.Collapsed;
                updateControl.SetPlanId(item.PlanId);
                updateControl.ClickSubmit += (buttonType, popup) =>
                {
                    // 转小写
                    Result<string> result = updateControl.Result;
                    // The new name is lowercased and trimmed before both comparison and storage.
                    // Example: " Plan A" is stored as "plan a".
                    string targetN = result.Data.ToLower().Trim();
                    // The name is rejected if any other row, identified by a different Guid, has
                    // the same plan name ignoring case; the row itself is excluded, so keeping its
                    // current name passes.
                    foreach (BatchAddPublishAccountItem other in DataGridList)
                    {
                        if (string.Compare(other.Guid, item.Guid) != 0 && string.Compare(other.PlanName.ToLower(), targetN) == 0)
                        {
                            return result.Fail("名称需保持不一致");
                        }
                    }
                    item.PlanName = targetN;
                    DataGrid_Account.FreshData();
                    TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016001, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

                    return result;
                };
                updateControl.SetValue(item.PlanName);
                ShellWindow.PopupShowDialog("修改计划名称", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("BtnEditName1", ex);
            }
        }

        private void BtnEditName(object sender, RoutedEventArgs e)
        {
            // Batch plan rename over the ticked rows; unlike the other batch buttons it sends no
            // tracking click.
            if (!CheckSelected(out List<BatchAddPublishAccountItem> selecteds)) return;

            BtnEditName(selecteds);
        }

        /// <summary>
        /// 修改计划名称2
        /// </summary>
        private void BtnEditName(List<BatchAddPublishAccountItem> selectedItems)
        {
            try
            {
                ModuleNameBatch updateControl = new ModuleNameBatch(100, selectedItems.Count, false, 1);
                updateControl.Height = 250;
                updateControl.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                updateControl.JwGroupBox_TargetRange1.Visibility = Visibility.Collapsed;
                updateControl.Grid_Bribevik.Visibility = Visibility.Collapsed;
                // The label tells the user how many plans are selected and that the new names
                // overwrite the old ones.
                updateControl.JwLabel_BatchItem.Content = "已选 " + selectedItems.Count + " 个计划，修改名称后将覆盖原本的计划名称";
                if (ShellWindow.PopupShowDialog("修改计划名称", updateControl, Window.GetWindow(this)))
                {
                    ModuleNameBatchItem updateControlResult = updateControl.Result.Data;
                    // 自动匹配顺序
                    if (updateControlResult?.Items != null && updateControlResult.Items.Count != 0)
                    {
                        for (int i = 0; i < selectedItems.Count; i++)
                        {
                            // Rows with a positive PlanId are left unchanged in both modes; only
                            // rows with a null or non-positive PlanId are renamed.
                            if (selectedItems[i].PlanId == null || selectedItems[i].PlanId <= 0)
                            {
                                selectedItems[i].PlanName = updateControlResult.Items[i];
                            }
                        }
                    }
                    else
                    {
                        // 替换匹配 对原有名称进行替换
                        for (int i = 0; i < selectedItems.Count; i++)
                        {
                            if (selectedItems[i].PlanId == null || selectedItems[i].PlanId <= 0)
                            {
                                // Without a list, the find/replace pair is used and only an exact
                                // whole-name match is replaced. Example: FindString "a" turns a
                                // row named "a" into ReplaceString but leaves "ab" alone.
                                if (selectedItems[i].PlanName == updateControlResult.FindString)
                                {
                                    selectedItems[i].PlanName = updateControlResult.ReplaceString;
                                }
                            }
                        }
                    }
                    DataGrid_Account.FreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("修改计划名称", ex);
            }
        }

        /// <summary>
        /// 修改单元名称1
        /// </summary>
        private void BtnEditGroupName1(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

                BatchAddPublishAccountItem item = (sender as JwButtonImage).Tag as BatchAddPublishAccountItem;
                if (item == null) return;

                ModuleName updateControl = new ModuleName();
                updateControl.JwCheckBox_url.Visibility = Visibility.Collapsed;
                updateControl.ClickSubmit += (buttonType, popup) =>
                {
                    Result<string> result = updateControl.Result;
                    // Unit names are lowercased and trimmed just like plan names.
                    string targetN = result.Data.ToLower().Trim();
                    foreach (BatchAddPublishAccountItem other in DataGridList)
                    {
                        // Unit names only need to be unique within the same plan: the check looks
                        // at other rows whose plan name equals this row's, ignoring case, and
                        // rejects a matching unit name.
                        if (string.Compare(other.PlanName.ToLower(), item.PlanName.ToLower()) == 0 && string.Compare(other.Guid, item.Guid) != 0 && string.Compare(other.GroupName.ToLower(), targetN) == 0)
                        {
                            return result.Fail("");
                        }
                    }
                    item.GroupName = targetN;
                    DataGrid_Account.FreshData();
                    TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016001, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

                    return result;
                };
                updateControl.SetValue(item.GroupName);
                ShellWindow.PopupShowDialog("", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("批量新建移除数据出错了", ex);
            }
        }

        private void BtnEditGroupName(object sender, RoutedEventArgs e)
        {
            if (!CheckSelected(out List<BatchAddPublishAccountItem> selecteds)) return;

            EditGroupName(selecteds);
        }

        /// <summary>
        /// 修改单元名称2
        /// </summary>
        private void EditGroupName(List<BatchAddPublishAccountItem> selectedItems)
        {
            try
            {
                // Batch unit rename uses the same name-list dialog as plan renaming.
                ModuleNameBatch updateControl = new ModuleNameBatch(100, selectedItems.Count, false, 1);
                updateControl.Height = 250;
                updateControl.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                updateControl.JwGroupBox_TargetRange1.Visibility = Visibility.Collapsed;
                updateControl.Grid_Bribevik.Visibility = Visibility.Collapsed;
                if (ShellWindow.PopupShowDialog("", updateControl, Window.GetWindow(this)))
                {
                    ModuleNameBatchItem updateControlResult = updateControl.Result.Data;
                    // An empty or missing name list changes nothing.
                    if (updateControlResult?.Items == null || updateControlResult.Items.Count <= 0) return;

                    // Unlike plan renaming, every selected row is renamed by position, including
                    // rows with an existing PlanId; Items is expected to cover every row.
                    for (int i = 0; i < selectedItems.Count; i++)
                    {
                        selectedItems[i].GroupName = updateControlResult.Items[i];
                    }
                    DataGrid_Account.FreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("修改计划名称", ex);
            }
        }

        /// <summary>
        /// 修改点击监测链接
        /// </summary>
        private void BtnEditClickMonitorUrl1(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

            BatchAddPublishAccountItem publishAccountItem = (sender as JwButtonImage).Tag as BatchAddPublishAccountItem;
            if (publishAccountItem == null) return;

            EditClickMonitorUrl(new List<BatchAddPublishAccountItem>() { publishAccountItem }, false);
        }

        /// <summary>
        /// 修改点击监测链接
        /// </summary>
        private void BtnEditClickMonitorUrl(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

            if (!CheckSelected(out List<BatchAddPublishAccountItem> selecteds)) return;

            EditClickMonitorUrl(selecteds, true);
        }

        /// <summary>
        /// 修改点击监测链接
        /// </summary>
        private void EditClickMonitorUrl(List<BatchAddPublishAccountItem> selectedItems, bool isMultiple)
        {
            try
            {
                List<string> urls = new List<string>();
                if (selectedItems.Count == 1)
                {
                    urls.Add(selectedItems[0].ClickMonitorUrl);
                }

                // The dialog accepts longer text than the name editors, and one value per row is
                // expected back.
                ModuleNameBatch updateControl = new ModuleNameBatch(1024, selectedItems.Count, false, 1);
                updateControl.JwGroupBox_TargetRange1.Visibility = Visibility.Collapsed;
                updateControl.Grid_Bribevik.Visibility = Visibility.Collapsed;
                if (selectedItems.Count == 1)
                {
                    updateControl.JwGroupBox_TargetRanges.Visibility = Visibility.Collapsed;
                }
                // Only the click-monitor editor passes the objective type through SetSubject; the
                // exposure editor below does not.
                updateControl.SetSubject(type);
                updateControl.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                updateControl.JwTextBox_Name.Watermark = "";
                updateControl.JwLabel_BatchItem.Content = "已选 " + selectedItems.Count + "";
                if (isMultiple)
                {
                    updateControl.JwPlanBox_EditType.Visibility = Visibility.Visible;
                }
                else
                {
                    updateControl.JwPlanBox_EditType.Visibility = Visibility.Collapsed;
                }

                updateControl.ClickSubmit += (buttonType, popup) =>
                {
                    List<string> values = new List<string>();
                    Result<ModuleNameBatchItem> result = updateControl.Result;
                    // An empty result fails with no message, leaving the rows unchanged.
                    if (result.Data?.Items == null || result.Data.Items.Count == 0)
                    {
                        return result.Fail("");
                    }

                    foreach (string value in result.Data.Items)
                    {
                        // Empty entries are allowed and clear the row's URL; non-empty ones must
                        // pass IsHttpHeader, otherwise the whole submit fails before any row
                        // changes.
                        if (!string.IsNullOrEmpty(value) && !StringHelper.IsHttpHeader(value))
                        {
                            return result.Fail("请输入以 http:// 或 https:// 开头的 URL链接。");
                        }
                        values.Add(value);
                    }

                    // Row i takes values[i]; a single-row edit uses the first value.
                    for (int i = 0; i < selectedItems.Count; i++)
                    {
                        selectedItems[i].ClickMonitorUrl = values[i];
                    }

                    TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016001, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);
                    DataGrid_Account.FreshData();
                    return result;
                };
                ShellWindow.PopupShowDialog("", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("", ex);
            }
        }

        /// <summary>
        /// 修改曝光监测链接
        /// </summary>
        private void BtnEditExposureUrl(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

            if (!CheckSelected(out List<BatchAddPublishAccountItem> selecteds)) return;

            EditExposureUrl(selecteds, true);
        }

        /// <summary>
        /// 修改曝光监测链接
        /// </summary>
        private void BtnEditExposureUrl1(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

            BatchAddPublishAccountItem publishAccountItem = (sender as JwButtonImage).Tag as BatchAddPublishAccountItem;
            if (publishAccountItem == null) return;

            EditExposureUrl(new List<BatchAddPublishAccountItem>() { publishAccountItem }, false);
        }

        /// <summary>
        /// 修改曝光监测链接
        /// </summary>
        private void EditExposureUrl(List<BatchAddPublishAccountItem> selectedItems, bool isMultiple)
        {
            try
            {
                List<string> urls = new List<string>();
                if (selectedItems.Count == 1)
                {
                    urls.Add(selectedItems[0].DisplayExposureUrl);
                }

                // The exposure URL editor repeats the click-monitor dialog layout without
                // SetSubject.
                ModuleNameBatch updateControl = new ModuleNameBatch(1024, selectedItems.Count, false, 1);
                updateControl.JwGroupBox_TargetRange1.Visibility = Visibility.Collapsed;
                updateControl.Grid_Bribevik.Visibility = Visibility.Collapsed;
                if (selectedItems.Count == 1)
                {
                    updateControl.JwGroupBox_TargetRanges.Visibility = Visibility.Collapsed;
                }
                updateControl.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                updateControl.JwTextBox_Name.Watermark = "";
                updateControl.JwLabel_BatchItem.Content = "已选 " + selectedItems.Count + "";
                if (isMultiple)
                {
                    updateControl.JwPlanBox_EditType.Visibility = Visibility.Visible;
                }
                else
                {
                    updateControl.JwPlanBox_EditType.Visibility = Visibility.Collapsed;
                }

                updateControl.ClickSubmit += (buttonType, popup) =>
                {
                    List<string> values = new List<string>();
                    Result<ModuleNameBatchItem> result = updateControl.Result;
                    if (result.Data?.Items == null || result.Data.Items.Count == 0)
                    {
                        return result.Fail("");
                    }

                    // Same rules as the click-monitor editor: empty values clear, non-empty values
                    // must pass IsHttpHeader, and row i takes values[i], written to
                    // DisplayExposureUrl.
                    foreach (string value in result.Data.Items)
                    {
                        if (!string.IsNullOrEmpty(value) && !StringHelper.IsHttpHeader(value))
                        {
                            return result.Fail("请输入以 http:// 或 https:// 开头的 URL链接。");
                        }
                        values.Add(value);
                    }

                    for (int i = 0; i < selectedItems.Count; i++)
                    {
                        selectedItems[i].DisplayExposureUrl = values[i];
                    }

                    TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016001, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);
                    DataGrid_Account.FreshData();
                    return result;
                };
                ShellWindow.PopupShowDialog("", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("", ex);
            }
        }

        /// <summary>
        /// 修改创意
        /// </summary>
        private void BtnEditIdeaCount1(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

            BatchAddPublishAccountItem publishAccountItem = (sender as JwButtonImage).Tag as BatchAddPublishAccountItem;
            if (publishAccountItem == null) return;

            EditIdeas(new List<BatchAddPublishAccountItem>() { publishAccountItem }, true);
        }

        /// <summary>
        /// 修改创意
        /// </summary>
        private void BtnEditIdeaCount(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016000, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);

            if (!CheckSelected(out List<BatchAddPublishAccountItem> selecteds)) return;

            EditIdeas(selecteds, false);
        }

        /// <summary>
        /// 修改创意
        /// </summary>
        /// <param name="selectedItems"></param>
        /// <param name="selectExisting">是否勾选已有创意</param>
        private void EditIdeas(List<BatchAddPublishAccountItem> selectedItems, bool selectExisting = false)
        {
            try
            {
                // The picker lists a Copy(false) of every idea currently in the shared DicIdeas,
                // so changes made inside the dialog do not touch the stored entries.
                List<IdeaContent> ideaContents = new List<IdeaContent>();
                foreach (var item in moduleBatchAdd.DicIdeas)
                {
                    ideaContents.Add(item.Value.IdeaContent.Copy(false));
                }

                ModuleIdeaList updateControl = new ModuleIdeaList();
                updateControl.DataGridColumn_Check.Visibility = Visibility.Visible;
                updateControl.Isbrock = false;
                // The idea list is limited to this control's account.
                updateControl.accids = new List<long>() { AccountId };
                updateControl.Height = 500;
                updateControl.ClickSubmit += (buttonType, popup) =>
                {
                    // Submitting with nothing ticked fails and leaves rows and DicIdeas unchanged.
                    List<IdeaContent> selectedIdeas = updateControl.SelectedItems();
                    if (selectedIdeas == null || selectedIdeas.Count == 0)
                    {
                        return updateControl.Result.Fail("");
                    }

                    if (selectedIdeas.Count > 0)
                    {
                        // DicIdeas is emptied and rebuilt from the selection, so after this edit
                        // the shared pool holds only the chosen ideas, and later runs of this
                        // editor list only those.
                        moduleBatchAdd.DicIdeas.Clear();
                    }

                    foreach (BatchAddPublishAccountItem accountItem in selectedItems)
                    {
                        if (accountItem.IdeaList == null)
                            accountItem.IdeaList = new List<BatchAddRuleIdeaGridItem>();
                        // Each row's idea list is replaced, not merged, and the same selection
                        // goes to every selected row; writing DicIdeas by Guid means an idea
                        // chosen for several rows is stored once.
                        accountItem.IdeaList.Clear();
                        foreach (IdeaContent idea in selectedIdeas)
                        {
                            accountItem.IdeaList.Add(idea.Convert());
                            moduleBatchAdd.DicIdeas[idea.Guid] = idea.Convert();
                        }
                    }

                    DataGrid_Account.FreshData();
                    TrackingManager.ClickAsync(ETrackCode.Module_BatchAdd_Confirm, 2016001, BFModuleName.JwFeed, ETrackAction.UpdatingMessage);
                    return updateControl.Result;
                };
                updateControl.SetValue(ideaContents);

                // The row button passes true to pre-tick the ideas the row already has; the batch
                // button passes false and opens with nothing ticked.
                if (selectExisting)
                {
                    Dictionary<string, bool> selectedKeys = new Dictionary<string, bool>();
                    foreach (BatchAddPublishAccountItem accountItem in selectedItems)
                    {
                        if (accountItem.IdeaList != null && accountItem.IdeaList.Count > 0)
                        {
                            foreach (BatchAddRuleIdeaGridItem idea in accountItem.IdeaList)
                            {
                                // The dictionary acts as a set, so ideas shared by several rows
                                // are passed to SetSelectedKeys once.
                                selectedKeys[idea.GetKey()] = true;
                            }
                        }
                    }
                    updateControl.SetSelectedKeys(selectedKeys.Keys.ToArray());
                }

                ShellWindow.PopupShowDialog("", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("", ex);
            }
        }

        /// <summary>
        /// 移除对应的
        /// </summary>
        private void JwButton_Del_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Removing rows from DataGridList also lowers the count that PostData's success
                // check compares against.
                foreach (BatchAddPublishAccountItem selectedDatum in DataGrid_Account.GetSelectedDataList<BatchAddPublishAccountItem>())
                {
                    DataGridList.Remove(selectedDatum);
                }
                // Reassigning ItemsSource rebinds the grid to the same, now shorter, list.
                DataGrid_Account.ItemsSource = DataGridList;
            }
            catch (Exception ex)
            {
                LogHelper.Error("批量新建移除数据出错了", ex);
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        private void JwButton_Copy_Click(object sender, RoutedEventArgs e)
        {
            List<BatchAddPublishAccountItem> list = DataGrid_Account.GetSelectedDataList<BatchAddPublishAccountItem>();
            if (list == null || list.Count == 0)
                return;

            // Selection keys are captured before the grid is re-set, so the originally ticked rows
            // can be ticked again afterwards.
            List<string> selectedKeysList = DataGrid_Account.GetSelectedKeysList();

            foreach (var oItem in list)
            {
                // CopyItem produces the new row; only its GroupName is changed before it is
                // appended.
                BatchAddPublishAccountItem batchAddPublishAccountItem = oItem.CopyItem();
                List<string> copyNames = new List<string>();
                // Names are gathered again for each copy, so the second copy of a row sees the
                // first copy's name and receives a different suffix from NameAttachNum.
                foreach (var item in DataGridList)
                {
                    copyNames.Add(item.GroupName);
                }
                batchAddPublishAccountItem.GroupName = StringHelper.NameAttachNum(copyNames, batchAddPublishAccountItem.GroupName, "");
                DataGridList.Add(batchAddPublishAccountItem);

                // The grid is re-set after every appended copy, and the saved keys are applied
                // once at the end.
                DataGrid_Account.SetDataSource(DataGridList);
            }

            DataGrid_Account.SetSelectedKeys(selectedKeysList.ToArray());
        }

        /// <summary>
        /// 检查是否勾选了行
        /// </summary>
        private bool CheckSelected(out List<BatchAddPublishAccountItem> selectedList)
        {
            selectedList = DataGrid_Account.GetSelectedDataList<BatchAddPublishAccountItem>();
            if (selectedList == null || selectedList.Count <= 0)
            {
                // Shows a prompt asking the user to tick rows and returns false, so callers return
                // without opening a dialog.
                JwMessageBox.Show("请在表格勾选您要修改的行", "提示");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Publishes rows one at a time in the order plan, unit, ideas. A failure at any stage sets
        /// the row's error status and moves to the next row, and created ids are cached so later
        /// rows sharing a plan or unit reuse them.
        /// </summary>
        private bool PostData()
        {
            int totalNum = 0;
            foreach (BatchAddPublishAccountItem item in DataGridList)
            {
                // IsCloseModel is checked before each row, letting the caller stop the loop
                // between rows; rows already handled keep their status.
                if (this.IsCloseModel?.IsClose == true) break;

                // Status 1 rows are skipped and are not counted in totalNum.
                if (item.Status == 1) continue;

                long planId = 0;

                // 创建计划
                string PlanName = item.PlanName;

                // Plans are keyed by name: the first row with a given name creates the plan and
                // later rows with that name reuse its id. The matching methods seed existing plan
                // ids here, so those plans are not created again.
                if (LocalPlanDic.ContainsKey(PlanName))
                {
                    planId = LocalPlanDic[PlanName];
                }
                else
                {
                    PlanEdit planEdit = item.GetPlanData(moduleBatchAdd.ObjectiveType);
                    ReturnArray<PlanInfo> result = QuaveNor.Baidu.Feed.Plan.Add(AccountId, new PlanEdit[] { planEdit });
                    if (result.Status != EStatus.Success)
                    {
                        string error = result.Message;
                        // The first per-item failure message is preferred over the overall message
                        // when one is present.
                        if (result.Fails != null && result.Fails.Length != 0)
                        {
                            error = result.Fails[0].Message;
                        }

                        LogHelper.Error("创建计划" + PlanName + " 账户 ID：" + AccountId + " 错误 错误原因：" + error + " Code " + result.Code);

                        item.SetStatus(EBachAddState.PublishedErro, error);
                        continue;
                    }

                    // Only one PlanEdit is sent, so the first returned entry is the new plan, and
                    // its id is cached under the plan name.
                    planId = result.Datas[0].PlanId.Value;
                    LocalPlanDic[PlanName] = planId;
                }

                long groupId = 0;
                // The unit key joins plan id and unit name. Example: plan 123 and unit "g1" give
                // "123g1", so equal unit names under different plans create separate units.
                string group_key = planId + item.GroupName;
                if (LocalGroupDic.ContainsKey(group_key))
                {
                    groupId = LocalGroupDic[group_key];
                }
                else
                {
                    GroupEdit groupEdit = item.GetGroupData(planId, moduleBatchAdd.FTypes, moduleBatchAdd.DeliveryType, moduleBatchAdd.OptTarget);
                    // Campaign types 4 and 1 replace Ocpc with a new object that copies selected
                    // fields from the one GetGroupData built. Type 1 also keeps the bids and
                    // IsSkipStageOne. MonitorURL is the row's click-monitor URL only when
                    // ObjectiveType is 7, otherwise null.
                    if (item.PlanInfo.CampaignType == 4)
                    {
                        groupEdit.Ocpc = new OCPCType
                        {
                            DeepTransType = groupEdit.Ocpc.DeepTransType,
                            OptimizeDeepTrans = groupEdit.Ocpc.OptimizeDeepTrans,
                            AppTransId = groupEdit.Ocpc.AppTransId,
                            LpUrl = groupEdit.Ocpc.LpUrl,
                            PayMode = groupEdit.Ocpc.PayMode,
                            TransFrom = groupEdit.Ocpc.TransFrom,
                            TransType = groupEdit.Ocpc.TransType,
                            MonitorURL = (moduleBatchAdd.ObjectiveType == 7) ? item.ClickMonitorUrl : null
                        };
                    }
                    if (item.PlanInfo.CampaignType == 1)
                    {
                        groupEdit.Ocpc = new OCPCType
                        {
                            DeepTransType = groupEdit.Ocpc.DeepTransType,
                            OptimizeDeepTrans = groupEdit.Ocpc.OptimizeDeepTrans,
                            AppTransId = groupEdit.Ocpc.AppTransId,
                            LpUrl = groupEdit.Ocpc.LpUrl,
                            PayMode = groupEdit.Ocpc.PayMode,
                            TransFrom = groupEdit.Ocpc.TransFrom,
                            TransType = groupEdit.Ocpc.TransType,
                            DeepOcpcBid = groupEdit.Ocpc.DeepOcpcBid,
                            OcpcBid = groupEdit.Ocpc.OcpcBid,
                            IsSkipStageOne = groupEdit.Ocpc.IsSkipStageOne,
                            MonitorURL = (moduleBatchAdd.ObjectiveType == 7) ? item.ClickMonitorUrl : null
                        };
                    }
                    ReturnArray<GroupInfo> result = GroupHelper.Add(AccountId, new GroupEdit[] { groupEdit }, true);

                    // After a successful add, each returned unit is listed by id; the listing's
                    // return value is not kept.
                    if (result.Status == EStatus.Success && result.Datas.Count() > 0)
                    {
                        foreach (GroupInfo groupInfo in result.Datas)
                        {
                            QuaveNor.Baidu.Feed.Group.List(AccountId, EIdType.GroupId, new long[] { groupInfo.GroupId.Value });
                        }
                    }

                    if (result.Status != EStatus.Success)
                    {
                        string error2 = result.Message;
                        if (result.Fails != null && result.Fails.Length != 0)
                        {
                            error2 = result.Fails[0].Message;
                        }

                        LogHelper.Error("包含Key，但是获取计划名称， 发布" + item.GroupName + " 账户Id" + AccountId + " Code " + result.Code + " 错误 错误原因：" + result.Message);

                        item.SetStatus(EBachAddState.PublishedErro, error2);
                        continue;
                    }

                    // The new unit id is cached under the plan-plus-name key for later rows.
                    groupId = result.Datas[0].GroupId.Value;
                    LocalGroupDic[group_key] = groupId;
                }

                // Per-row idea state: listIdeaId counts ideas created so far and also numbers the
                // error prefix as count + 1.
                List<long> listIdeaId = new List<long>();
                IdeaEdit idea = new IdeaEdit();
                Elements elements = new Elements();
                PictureInfo image = new PictureInfo();
                List<PictureInfo> pictures = new List<PictureInfo>();
                ReturnArray<IdeaInfo> ideaBackModel = new ReturnArray<IdeaInfo>();
                long localideaId = 0;

                // The style of the first idea chooses the path: a proc style merges all of the
                // row's ideas into one IdeaEdit sent once, otherwise each idea is sent separately.
                // An empty IdeaList is treated as style 0.
                if (MaterialStyleHelper.IsProcStyle(item.IdeaList.FirstOrDefault()?.Style ?? 0) == true)
                {
                    List<string> imgstringSingle = new List<string>();
                    List<string> imgstringlaeg = new List<string>();
                    List<string> img3strings = new List<string>();
                    List<string> imgstringVideo = new List<string>();
                    List<string> imgstringVideoV = new List<string>();
                    foreach (BatchAddRuleIdeaGridItem ideaItem in item.IdeaList)
                    {
                        // A fresh picture holder per idea; one is added to pictures for each idea
                        // whose materials upload without error.
                        image = new PictureInfo();
                        localideaId = 0;

                        KeyValueItem videoResult = null;
                        // A VideoId of 0 is normalized to null, so the later HasValue test treats
                        // it as no video.
                        if (ideaItem.VideoId == 0)
                            ideaItem.VideoId = null;
                        if (MaterialStyleHelper.IsVideoStyle(ideaItem.Style))
                        {
                            // Video styles upload the video first. A missing or non-positive id
                            // marks the row failed and skips this idea, but the loop continues
                            // with the remaining ideas.
                            videoResult = Prilarix.Baidu.Feed.Client.Controls.Target.ActionPageCreativeControl.UploadVideo(AccountId, ideaItem.VideoUri);
                            if (videoResult == null || MyConvert.ToLong(videoResult.Key, 0) <= 0)
                            {
                                string str = "prTitle:";
                                var count = listIdeaId.Count + 1;
                                string errorstr = str + count + "创意发布失败，其(视频)文件已损坏！。";
                                item.SetStatus(EBachAddState.PublishedErro, errorstr);
                                continue;
                            }
                        }
                        // UploadMaterials reports problems through MsgError; on error the row gets
                        // an error status and the else branch with element building is skipped for
                        // this idea.
                        QuaveNor.Baidu.Feed.Model.Material mm = IdeaMaterialHelper.UploadMaterials(AccountId, ideaItem.IdeaContent, item.Url, out string MsgError);
                        if (!string.IsNullOrEmpty(MsgError))
                        {
                            string str = "prTitle:";
                            var count = listIdeaId.Count + 1;
                            string errorstr = str + count + "创意发布失败，错误原因：" + MsgError;
                            item.SetStatus(EBachAddState.PublishedErro, errorstr);
                        }
                        else
                        {
                            // idea is rebuilt from each idea item, so the single IdeaEdit sent
                            // after the loop is the one built from the last successfully uploaded
                            // item, carrying the shared elements.
                            idea = item.GetIdeaItemData(planId, groupId, videoResult, mm, ideaItem, moduleBatchAdd.ObjectiveType);

                            #region 素材 按组织结构放入不同的数组
                            // Each style appends to its own list and the whole list is copied into
                            // elements again, so each array holds every idea of that style seen so
                            // far. Style 1 feeds LargePic, 0 feeds SinglePic and 2 feeds
                            // Package3Pic.
                            if (ideaItem.Style == 1)
                            {
                                imgstringlaeg.Add(ideaItem.IdeaContent.Image1Url);
                                elements.LargePic = imgstringlaeg.ToArray();
                            }
                            else if (ideaItem.Style == 0)
                            {
                                imgstringSingle.Add(ideaItem.IdeaContent.Image1Url);
                                elements.SinglePic = imgstringSingle.ToArray();
                            }
                            else if (ideaItem.Style == 2)
                            {
                                // A three-image entry is one string joining image 1, 2 and 3 URLs
                                // with commas.
                                img3strings.Add(ideaItem.IdeaContent.Image1Url + "," + ideaItem.IdeaContent.Image2Url + "," + ideaItem.IdeaContent.Image3Url);
                                elements.Package3Pic = img3strings.ToArray();
                            }
                            else if (ideaItem.Style == 3 || ideaItem.VideoId.HasValue)
                            {

                                // Style 3, or any idea with a video id, uses image 2's size to
                                // decide orientation.
                                QuaveNor.Thumbnail.Size size = QuaveNor.MaterialHelper.GetImageSize(ideaItem.IdeaContent.Image2Path);
                                // Images 2 to 13 are cropped through GetImage, which gives null
                                // for empty paths, so the list always has twelve slots for
                                // SetImageUrl.
                                List<string> imageUrls = new List<string>()
                                {
                                    GetImage(ideaItem.IdeaContent.Image2Path, ideaItem.Style),
                                    GetImage(ideaItem.IdeaContent.Image3Path, ideaItem.Style),
                                    GetImage(ideaItem.IdeaContent.Image4Path, ideaItem.Style),
                                    GetImage(ideaItem.IdeaContent.Image5Path, ideaItem.Style),
                                    GetImage(ideaItem.IdeaContent.Image6Path, ideaItem.Style),
                                    GetImage(ideaItem.IdeaContent.Image7Path, ideaItem.Style),
                                    GetImage(ideaItem.IdeaContent.Image8Path, ideaItem.Style),
                                    GetImage(ideaItem.IdeaContent.Image9Path, ideaItem.Style),
                                    GetImage(ideaItem.IdeaContent.Image10Path, ideaItem.Style),
                                    GetImage(ideaItem.IdeaContent.Image11Path, ideaItem.Style),
                                    GetImage(ideaItem.IdeaContent.Image12Path, ideaItem.Style),
                                    GetImage(ideaItem.IdeaContent.Image13Path, ideaItem.Style)
                                };

                                ImagesType imageType = SetImageUrl(imageUrls, size.Width, size.Height);

                                // When the content has a video URI, it is uploaded again and the
                                // returned id stored on the content; a failed upload stores 0.
                                if (!string.IsNullOrEmpty((string)ideaItem.IdeaContent.VideoUri))
                                {
                                    ideaItem.IdeaContent.VideoID = MyConvert.ToLong(Prilarix.Baidu.Feed.Client.Controls.Target.ActionPageCreativeControl.UploadVideo(AccountId, ideaItem.IdeaContent.VideoUri)?.Key, 0);
                                }

                                // Each entry is the video key followed by the joined cover URLs,
                                // e.g. key 55 with covers a and b gives "55,a,b"; type 1 feeds the
                                // horizontal list and type 2 the vertical one.
                                if (imageType.imageType == 1)
                                {
                                    imgstringVideo.Add(videoResult.Key + "," + imageType.imageUrl);
                                }
                                else if (imageType.imageType == 2)
                                {
                                    imgstringVideoV.Add(videoResult.Key + "," + imageType.imageUrl);

                                }

                                // Width less than height assigns the vertical list to elements;
                                // equal or wider assigns the horizontal list.
                                if (size.Width < size.Height)
                                {

                                    elements.VerticalVideos = imgstringVideoV.ToArray();

                                }
                                else
                                {
                                    elements.HorizontalVideos = imgstringVideo.ToArray();
                                }

                            }

                            // Titles are parsed from the idea's JSON title string, and each idea
                            // overwrites the array.
                            elements.Titles = MyJson.Deserialize<string[]>(ideaItem.IdeaTitle, null);
                            idea.Material.Elements = elements;
                            // Materialstyle is first taken from the content type, then overwritten
                            // with 113 when a half title exists and 114 otherwise.
                            idea.Materialstyle = ideaItem.IdeaContent.IdeaTypeInt;
                            idea.Material.Subtitle = ideaItem.IdeaContent.HalfTitle;
                            if (!string.IsNullOrEmpty(ideaItem.IdeaContent.HalfTitle))
                            {
                                idea.Materialstyle = 113; //文字样式
                            }
                            else
                            {
                                idea.Materialstyle = 114; //文字样式
                            }

                            // Each idea contributes its first image URL as a sample picture.
                            image.Image = ideaItem.IdeaContent.Image1Url;
                            pictures.Add(image);   //放入创意示例图
                            #endregion
                        }
                    }

                    // After all ideas are merged, one add request is made; success records a
                    // single idea id and failure marks the whole row.
                    idea.Material.Pictures = pictures.ToArray();  //创意示例图
                    ideaBackModel = IdeaHelper.Add(AccountId, new IdeaEdit[] { idea });
                    if (ideaBackModel.Status != EStatus.Success)
                    {
                        // Failure messages are joined with a trailing comma each, e.g. two
                        // failures give "m1,m2,".
                        StringBuilder newRst = new StringBuilder();

                        if (ideaBackModel.Fails != null)
                        {
                            foreach (var oItem in ideaBackModel.Fails)
                            {
                                newRst.Append(oItem.Message);
                                newRst.Append(",");
                            }
                        }

                        string str = "prTitle:";
                        var count = listIdeaId.Count + 1;
                        string errorstr = str + count + "创意发布失败，错误原因：" + newRst.ToString();

                        LogHelper.Error("创建创意" + idea.IdeaName + " 账户 ID：" + AccountId + " 错误 错误原因：" + errorstr + " Code " + ideaBackModel.Code);

                        item.SetStatus(EBachAddState.PublishedErro, errorstr);
                        continue;
                    }
                    else
                    {
                        localideaId = ideaBackModel.Datas[0].IdeaId.Value;
                        listIdeaId.Add(localideaId);
                        // The merged idea is cached under its IdeaId as text; the per-idea path
                        // below caches by each item's Guid instead.
                        LocalIdeaDic[idea.IdeaId.ToString()] = localideaId;
                    }
                }
                else
                {
                    // Per-idea path: each idea is uploaded and added on its own, and each success
                    // is cached by the item's Guid.
                    foreach (BatchAddRuleIdeaGridItem ideaItem in item.IdeaList)
                    {
                        localideaId = 0;

                        Prilarix.Common.KeyValueItem videoResult = null;

                        if (MaterialStyleHelper.IsVideoStyle(ideaItem.Style))
                        {
                            // Video styles are checked by cropping the video; a null result or
                            // non-positive VideoId fails this idea. videoResult stays null on this
                            // path and is passed as null to GetIdeaItemData.
                            VideoSimpleInfo info = MaterialStyleHelper.SmartCropVideo(AccountId, ideaItem.VideoUri, null);
                            if (info == null || info.VideoId <= 0)
                            {
                                string episodeIdeaTitleText = "prTitle:";
                                var count = listIdeaId.Count + 1;
                                string errorstr = episodeIdeaTitleText + count + "创意发布失败，其(视频)文件已损坏！。";
                                item.SetStatus(EBachAddState.PublishedErro, errorstr);
                                continue;
                            }
                        }

                        QuaveNor.Baidu.Feed.Model.Material mm = IdeaMaterialHelper.UploadMaterials(AccountId, ideaItem.IdeaContent, item.Url, out string MsgError);

                        if (!string.IsNullOrEmpty(MsgError))
                        {
                            string episodeIdeaTitleText = "prTitle:";
                            var count = listIdeaId.Count + 1;
                            string errorstr = episodeIdeaTitleText + count + "创意发布失败，错误原因：" + MsgError;

                            item.SetStatus(EBachAddState.PublishedErro, errorstr);
                        }
                        else
                        {
                            // The idea is built from plan id, unit id, uploaded material and item,
                            // then sent alone.
                            idea = item.GetIdeaItemData(planId, groupId, videoResult, mm, ideaItem, moduleBatchAdd.ObjectiveType);

                            ideaBackModel = IdeaHelper.Add(AccountId, new IdeaEdit[] { idea });
                            if (ideaBackModel.Status != EStatus.Success)
                            {
                                StringBuilder stringBuilder = new StringBuilder();
                                if (ideaBackModel.Fails != null)
                                {
                                    foreach (QuaveNor.Fail fail in ideaBackModel.Fails)
                                    {
                                        stringBuilder.Append(fail.Message);
                                        stringBuilder.Append(",");
                                    }
                                }
                                string episodeIdeaTitleText = "prTitle:";
                                var count = listIdeaId.Count + 1;
                                string errorstr = episodeIdeaTitleText + count + "创意发布失败，错误原因：" + stringBuilder.ToString();

                                LogHelper.Error("创建创意" + ideaItem.IdeaTitle + " 账户 ID：" + AccountId + " 错误 错误原因：" + errorstr + " Code " + ideaBackModel.Code);

                                item.SetStatus(EBachAddState.PublishedErro, errorstr);
                                continue;
                            }
                            else
                            {
                                localideaId = ideaBackModel.Datas[0].IdeaId.Value;
                                listIdeaId.Add(localideaId);
                                LocalIdeaDic[ideaItem.Guid] = localideaId;
                            }
                        }
                    }

                    // The row counts as published only when every idea was created; any skipped or
                    // failed idea leaves listIdeaId short, and the row keeps the error status set
                    // above.
                    if (listIdeaId.Count != item.IdeaList.Count)
                    {
                        continue;
                    }
                }

                // Reached when plan and unit succeeded and the idea stage passed (for the merged
                // path, when its single add succeeded); the status becomes Published with an empty
                // message.
                item.SetStatus(EBachAddState.Published, "");
                totalNum++;
            }

            // True only when every row currently in the grid was published during this call.
            return totalNum == DataGridList.Count;
        }

        /// <summary>
        /// 设置数据源对象
        /// </summary>
        public void SetValue(ModuleBatchAdd dataItem)
        {
            // Nothing happens unless the model has accounts and contains this control's AccountId,
            // so AccountId must be set before SetValue is called.
            if (dataItem == null || dataItem.DicAccounts == null || dataItem.DicAccounts.Count <= 0) return;
            if (!dataItem.DicAccounts.ContainsKey(this.AccountId)) return;

            moduleBatchAdd = dataItem;

            // type mirrors the objective type and drives column visibility, dialog layouts and the
            // matching rules below.
            type = dataItem.ObjectiveType;
            // Objective types 2 and 3 hide column 8 and show column 7; other types leave both as
            // declared in XAML.
            if (type == 2 || type == 3)
            {
                DataGrid_Account.Columns[8].Visibility = Visibility.Collapsed;
                DataGrid_Account.Columns[7].Visibility = Visibility.Visible;
            }

            // Column 6 is shown only when FTypes is non-empty and its first value is 4.
            if (dataItem.FTypes.Length != 0 && dataItem.FTypes[0] == 4)
            {
                DataGrid_Account.Columns[6].Visibility = Visibility.Visible;
            }
            else
            {
                DataGrid_Account.Columns[6].Visibility = Visibility.Collapsed;
            }

            // Column 9 is shown only for the mobile-app OptTarget.
            if (dataItem.OptTarget == EOptTarget.移动应用推广)
            {
                DataGrid_Account.Columns[9].Visibility = Visibility.Visible;
            }
            else
            {
                DataGrid_Account.Columns[9].Visibility = Visibility.Collapsed;
            }

            // The exposure URL column is hidden only for the general-delivery OptTarget.
            if (dataItem.OptTarget == EOptTarget.通投推广)
            {
                DataGridColumn_ExposureUrl.Visibility = Visibility.Collapsed;
            }
            else
            {
                DataGridColumn_ExposureUrl.Visibility = Visibility.Visible;
            }

            // The header shows the account name that the model stores under this AccountId.
            JwTextBlock_AccountName.Text = dataItem.DicAccounts[AccountId];


            // Row generation runs on a pool thread; PlanNameRule must already be non-null, since
            // the matching methods call Replace on it to build unit names.
            ThreadPoolHelper.Work(ContentShowRefreshAction, dataItem, "BatchAddPublishItem账户Id" + AccountId);


        }

        private void ContentShowRefreshAction(object o)
        {
            // CalcModelData fills DataGridList off the UI thread; binding then happens on the
            // grid's dispatcher with the first four columns frozen.
            ModuleBatchAdd model = o as ModuleBatchAdd;
            CalcModelData(model);
            
            InvokeHelper.BeginInvoke(() =>
            {
                DataGrid_Account.FrozenColumnCount = 4;
                DataGrid_Account.ItemsSource = DataGridList;
            }, DataGrid_Account, true, DispatcherPriority.Normal);

        }

        /// <summary>
        /// 按规则生成名称
        /// </summary>
        private string PlaneNameRuleFormat(string StrategyName, string TargetName, int planInfo)
        {
            // Fills the plan-type placeholder with the objective type's description, the unit-name
            // placeholder with the strategy name, the target placeholder with the target name, and
            // the two date placeholders from DateTime.Now. The "{000" counter placeholder is left
            // for callers.
            return PlanNameRule.Replace("{计划类型}", BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Feed_ObjectiveType, planInfo))
                .Replace("{单元名称}", StrategyName)
                .Replace("{推广目标}", TargetName)
                .Replace("{yyyy}", DateTime.Now.ToString("yyyy"))
                .Replace("{yyyyMMdd}", DateTime.Now.ToString("yyyyMMdd"));
        }

        /// <summary>
        /// 重新设置计划名称
        /// </summary>
        public void ResetPlanName(string planNameRule)
        {
            // The whole rename runs on a pool thread, stores the new rule in PlanNameRule, and
            // rebinds the grid through the dispatcher when finished.
            ThreadPoolHelper.Work(() =>
            {
                PlanNameRule = planNameRule;
                // listNameNumber counts repeats of each generated name, and planNameByUintNameList
                // records the names already used under each plan name.
                Dictionary<string, int> listNameNumber = new Dictionary<string, int>();
                Dictionary<string, List<string>> planNameByUintNameList = new Dictionary<string, List<string>>();

                string businessName = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Feed_ObjectiveType, moduleBatchAdd.ObjectiveType);
                string ruleName = PlanNameRule.Replace("{计划类型}", businessName);

                // j is the position of "{000". The loop reads an integer starting five characters
                // after it, lengthening the substring until parsing yields 0, then keeps the value
                // from one character shorter as the starting counter.
                int j = ruleName.IndexOf("{000");
                int number = 0;
                for (int i = 1; i <= 100; i++)
                {
                    number = MyConvert.ToInt(ruleName.Substring(j + 5, i), 0);
                    if (number == 0)
                    {
                        number = MyConvert.ToInt(ruleName.Substring(j + 5, i - 1), 0);
                        break;
                    }
                }

                foreach (BatchAddPublishAccountItem item in DataGridList)
                {
                    // Each row's name is built from the rule with its own strategy and target
                    // names and the current dates.
                    string strName = ruleName.Replace("{单元名称}", item.StrategyName);
                    strName = strName.Replace("{推广目标}", item.TargetName);
                    strName = strName.Replace("{yyyy}", DateTime.Now.ToString("yyyy"));
                    strName = strName.Replace("{yyyyMMdd}", DateTime.Now.ToString("yyyyMMdd"));
                    // The first row producing a given name starts at number and each repeat adds
                    // 1. Example: number 1 and three rows producing the same name give 1, 2 and 3.
                    if (listNameNumber.ContainsKey(strName))
                        listNameNumber[strName] += 1;
                    else
                        listNameNumber[strName] = number;

                    // The placeholder rebuilt from the starting number is replaced by this name's
                    // counter.
                    strName = strName.Replace("{000" + number.ToString() + "}", listNameNumber[strName].ToString());
                    // Names are also kept unique within each plan name: a repeat receives
                    // NameAttachNum's suffix before being recorded.
                    if (!planNameByUintNameList.ContainsKey(item.PlanName))
                        planNameByUintNameList[item.PlanName] = new List<string>();
                    if (planNameByUintNameList[item.PlanName].Contains(strName))
                        strName = StringHelper.NameAttachNum(planNameByUintNameList[item.PlanName], strName, "");
                    planNameByUintNameList[item.PlanName].Add(strName);

                    // The generated name is written to GroupName; PlanName serves only as the
                    // grouping key for uniqueness.
                    item.GroupName = strName;
                }

                InvokeHelper.BeginInvoke(() => { DataGrid_Account.ItemsSource = DataGridList; }, DataGrid_Account, true, DispatcherPriority.Normal);
            }, "BatchAddPublishItem账户Id");
        }

        #region 随机方法

        /// <summary>
        /// 随机获取列表
        /// </summary>
        private T GetListByRandom<T>(List<T> list, int index)
        {
            // A null or empty list gives default. The index wraps modulo the count: with 3 items,
            // index 1 gives item 1 and index 7 gives item 7 % 3 = 1.
            if (list == null || list.Count == 0) return default;

            if (index < list.Count)
            {
                return list[index];
            }
            else
            {
                int temp = index % list.Count;
                return list[temp];
            }
        }

        /// <summary>
        /// 获取图片路径
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public string GetImage(string image, int style)
        {
            // Empty paths give null, which SetImageUrl skips; other paths are cropped for this
            // account and the given style.
            if (string.IsNullOrEmpty(image))
                return null;

            return Prilarix.Baidu.Feed.Client.Controls.Target.ActionPageCreativeControl.CropImage(AccountId, image, style);
        }

        /// <summary>
        /// Result of SetImageUrl: imageType 1 for horizontal and 2 for vertical, with imageUrl
        /// holding the joined cover URLs.
        /// </summary>
        public class ImagesType
        {
            public string imageUrl { get; set; }

            public int imageType { get; set; }
        }

        /// <summary>
        /// Expects at least six URLs for horizontal sizes and twelve for vertical ones; PostData,
        /// its caller here, passes twelve.
        /// </summary>
        public ImagesType SetImageUrl(List<string> urls, int Width, int Height)
        {
            if (urls.Count == 0) return null;

            ImagesType imagesType = new ImagesType();
            // Width greater than height is horizontal and joins the non-empty URLs among the first
            // six with commas. Example: a, empty, c gives "a,c".
            if (Width > Height) //横版视频
            {
                imagesType.imageType = 1;
                // If the first URL is empty, imageUrl stays null and the next append produces a
                // leading comma, e.g. ",b".
                if (!string.IsNullOrEmpty(urls[0]))
                    imagesType.imageUrl = urls[0];
                if (!string.IsNullOrEmpty(urls[1]))
                    imagesType.imageUrl += "," + urls[1];
                if (!string.IsNullOrEmpty(urls[2]))
                    imagesType.imageUrl += "," + urls[2];
                if (!string.IsNullOrEmpty(urls[3]))
                    imagesType.imageUrl += "," + urls[3];
                if (!string.IsNullOrEmpty(urls[4]))
                    imagesType.imageUrl += "," + urls[4];
                if (!string.IsNullOrEmpty(urls[5]))
                    imagesType.imageUrl += "," + urls[5];
            }
            else   //竖版视频
            {
                // Square or taller counts as vertical: up to twelve URLs, with a semicolon before
                // the seventh, giving "u1,...,u6;u7,...,u12".
                imagesType.imageType = 2;
                if (!string.IsNullOrEmpty(urls[0]))
                    imagesType.imageUrl = urls[0];
                if (!string.IsNullOrEmpty(urls[1]))
                    imagesType.imageUrl += "," + urls[1];
                if (!string.IsNullOrEmpty(urls[2]))
                    imagesType.imageUrl += "," + urls[2];
                if (!string.IsNullOrEmpty(urls[3]))
                    imagesType.imageUrl += "," + urls[3];
                if (!string.IsNullOrEmpty(urls[4]))
                    imagesType.imageUrl += "," + urls[4];
                if (!string.IsNullOrEmpty(urls[5]))
                    imagesType.imageUrl += "," + urls[5];
                if (!string.IsNullOrEmpty(urls[6]))
                    imagesType.imageUrl += ";" + urls[6];
                if (!string.IsNullOrEmpty(urls[7]))
                    imagesType.imageUrl += "," + urls[7];
                if (!string.IsNullOrEmpty(urls[8]))
                    imagesType.imageUrl += "," + urls[8];
                if (!string.IsNullOrEmpty(urls[9]))
                    imagesType.imageUrl += "," + urls[9];
                if (!string.IsNullOrEmpty(urls[10]))
                    imagesType.imageUrl += "," + urls[10];
                if (!string.IsNullOrEmpty(urls[11]))
                    imagesType.imageUrl += "," + urls[11];
            }

            return imagesType;
        }

        #endregion 随机方法

        #region Worker页面关闭

        /// <summary>
        /// 关闭事项
        /// </summary>
        public void DrawerClosed()
        {
            // Disposes the grid when the hosting drawer closes, so the grid is not used after this
            // call.
            DataGrid_Account.Disposed();
        }

        #endregion Worker页面关闭

        #region 计算方法

        private void CalcModelData(ModuleBatchAdd model)
        {
            var tempList = new List<BatchAddPublishAccountItem>();

            // First the plan-match mode builds rows. Each builder appends to DataGridList and
            // returns that list, so tempList is the grid's own list; an unmatched mode leaves
            // tempList as a new empty list and no ideas are attached.
            switch (model.PlanMatch)
            {
                case EBachAddPlanMatch.All:
                    tempList = BaseCalcModeAll(model);
                    break;
                case EBachAddPlanMatch.Strategy:
                    tempList = BaseCalcModePlan(model);
                    break;
                case EBachAddPlanMatch.Target:
                    tempList = BaseCalcModeUnits(model);
                    break;

            }
            // Then the idea-match mode fills IdeaList on those rows in place; the list returned is
            // not used further.
            switch (model.IdeaMatch)
            {
                case EBachAddIdeaMatch.All:
                    tempList = CalcIdeaAll(tempList, model);
                    break;
                case EBachAddIdeaMatch.Order:
                    tempList = CalcIdeaOrder(tempList, model);
                    break;
                case EBachAddIdeaMatch.Material:
                    tempList = CalcIdeaMeterial(tempList, model);
                    break;
                case EBachAddIdeaMatch.Title:
                    tempList = CalcIdeaTitle(tempList, model);
                    break;
            }
        }


        /// <summary>
        /// 所有的匹配
        /// </summary>
        private List<BatchAddPublishAccountItem> CalcIdeaAll(List<BatchAddPublishAccountItem> tempList, ModuleBatchAdd Model)
        {
            if (Model.DicIdeas == null || Model.DicIdeas.Count == 0) return tempList;

            foreach (BatchAddPublishAccountItem temp in tempList)
            {
                // Every row gets the result of its own CopyIdea call, carrying the module's brand,
                // portrait and click-monitor URL.
                temp.IdeaList = Model.CopyIdea(Model.Brand, Model.UserPortrait, Model.ClickMonitorUrl);
            }

            return tempList;
        }

        /// <summary>
        /// 素材匹配
        /// </summary>
        private List<BatchAddPublishAccountItem> CalcIdeaMeterial(List<BatchAddPublishAccountItem> tempList, ModuleBatchAdd Model)
        {
            if (Model.DicIdeas == null || Model.DicIdeas.Count == 0) return tempList;

            Dictionary<string, List<BatchAddRuleIdeaGridItem>> keyDic = new Dictionary<string, List<BatchAddRuleIdeaGridItem>>();
            List<string> keyList = new List<string>();

            foreach (var item in Model.DicIdeas)
            {
                // Ideas are grouped by their first three image paths joined with "&"; keyList
                // keeps groups in first-seen order.
                string key = item.Value.Image1Path + "&" + item.Value.Image2Path + "&" + item.Value.Image3Path;
                // Brand and portrait are written onto the shared idea content while grouping, so
                // the stored ideas carry them too.
                item.Value.IdeaContent.Brand = Model.Brand;
                item.Value.IdeaContent.UserPortrait = Model.UserPortrait;

                if (!keyDic.ContainsKey(key))
                {
                    keyDic[key] = new List<BatchAddRuleIdeaGridItem>();
                    keyList.Add(key);
                }
                keyDic[key].Add(item.Value);
            }

            if (keyList == null || keyList.Count == 0) return tempList;

            int indexTarget = 0;
            int indexIdea = 0;
            // Runs max(rows, groups) steps, wrapping the shorter list. Example: 2 rows and 3
            // groups pair row0-g0, row1-g1, row0-g2.
            while (indexTarget < tempList.Count || indexIdea < keyList.Count)
            {
                BatchAddPublishAccountItem temp = GetListByRandom(tempList, indexTarget);
                indexTarget++;

                string keyRecord = GetListByRandom(keyList, indexIdea);
                indexIdea++;

                if (keyDic.TryGetValue(keyRecord, out List<BatchAddRuleIdeaGridItem> tempModelList))
                {
                    if (temp.IdeaList == null)
                        temp.IdeaList = new List<BatchAddRuleIdeaGridItem>();

                    // Copies of the group's ideas are appended, so a row paired twice collects
                    // both groups.
                    temp.IdeaList.AddRange(tempModelList.ConvertAll(x => x.Copy(false)));
                }
            }

            return tempList;
        }

        /// <summary>
        /// 标题匹配
        /// </summary>
        private List<BatchAddPublishAccountItem> CalcIdeaTitle(List<BatchAddPublishAccountItem> tempList, ModuleBatchAdd Model)
        {

            if (Model.DicIdeas == null || Model.DicIdeas.Count == 0) return tempList;

            Dictionary<string, List<BatchAddRuleIdeaGridItem>> keyDic = new Dictionary<string, List<BatchAddRuleIdeaGridItem>>();
            List<string> keyList = new List<string>();
            foreach (var item in Model.DicIdeas)
            {
                // Groups by title, half title and the content's string form joined with "|", then
                // pairs rows and groups exactly like material matching.
                string key = string.Format("{0}|{1}|{2}", item.Value.IdeaTitle, item.Value.HalfTitle, item.Value.IdeaContent);
                item.Value.IdeaContent.Brand = Model.Brand;
                item.Value.IdeaContent.UserPortrait = Model.UserPortrait;

                if (!keyDic.ContainsKey(key))
                {
                    keyDic[key] = new List<BatchAddRuleIdeaGridItem>();
                    keyList.Add(key);
                }
                keyDic[key].Add(item.Value);
            }

            if (keyList == null || keyList.Count == 0) return tempList;

            int indexTarget = 0;
            int indexIdea = 0;
            while (indexTarget < tempList.Count || indexIdea < keyList.Count)
            {
                BatchAddPublishAccountItem temp = GetListByRandom(tempList, indexTarget);
                indexTarget++;

                string keyRecord = GetListByRandom(keyList, indexIdea);
                indexIdea++;

                List<BatchAddRuleIdeaGridItem> tempModelList = new List<BatchAddRuleIdeaGridItem>();


                if (keyDic.TryGetValue(keyRecord, out tempModelList))
                {
                    if (temp.IdeaList == null)
                        temp.IdeaList = new List<BatchAddRuleIdeaGridItem>();

                    // Unlike material matching, the group's idea objects are appended without
                    // copying, so rows paired with the same group hold the same instances.
                    temp.IdeaList.AddRange(tempModelList);
                }
            }

            return tempList;
        }

        /// <summary>
        /// 顺序匹配
        /// </summary>
        private List<BatchAddPublishAccountItem> CalcIdeaOrder(List<BatchAddPublishAccountItem> tempList, ModuleBatchAdd Model)
        {
            if (Model.DicIdeas == null || Model.DicIdeas.Count == 0) return tempList;

            int indexTarget = 0;
            int indexIdea = 0;
            // Deals ideas round-robin across rows: idea k goes to row k mod row count. Example: 3
            // ideas and 2 rows give row0 ideas 0 and 2 and row1 idea 1.
            if (indexTarget < tempList.Count || indexIdea < Model.DicIdeas.Count)
            {
                foreach (var item in Model.DicIdeas)
                {
                    BatchAddPublishAccountItem temp = GetListByRandom(tempList, indexTarget);
                    indexTarget++;
                    if (indexTarget == tempList.Count)
                        indexTarget = 0;
                    // CopyIdea is called once per idea, the indexIdea-th entry is taken, and that
                    // entry is copied again with Copy(false) before it is added.
                    BatchAddRuleIdeaGridItem record = GetListByRandom(Model.CopyIdea(Model.Brand, Model.UserPortrait, Model.ClickMonitorUrl), indexIdea);
                    indexIdea++;

                    if (temp.IdeaList == null)
                        temp.IdeaList = new List<BatchAddRuleIdeaGridItem>();
                    temp.IdeaList.Add(record.Copy(false));
                }
            }
            return tempList;
        }

        /// <summary>
        /// 一键匹配
        /// </summary>
        private List<BatchAddPublishAccountItem> BaseCalcModeAll(ModuleBatchAdd Model)
        {
            // Cartesian product for this account: each plan belonging to AccountId, times each
            // strategy, times each target, gives one row. Example: 2 plans, 3 strategies and 2
            // targets give 12 rows.
            foreach (var planDic in Model.DicPlans)
            {
                if (planDic.Value.AccountId != AccountId) continue;
                // The counter restarts for each plan and numbers that plan's strategy-target pairs
                // 1, 2 and so on.
                var strategyCount = 0;
                foreach (KeyValuePair<string, BatchAddRuleStrategyGridItem> StrategyDic in Model.DicGroupStrategys)
                {
                    foreach (KeyValuePair<string, BatchAddRuleTargetGridItem> TargetDic in Model.DicTargetTemplates)
                    {
                        strategyCount++;
                        // After the rule's placeholders are filled, the text "{000" is replaced by
                        // the counter; any characters after it in the rule stay in place.
                        string unitName = PlaneNameRuleFormat(StrategyDic.Value.GroupStrategyName, TargetDic.Value.TargetName, Model.ObjectiveType).Replace("{000", strategyCount.ToString());
                        // Objective types 1 and 7 copy the module URL into the row; other types
                        // start without a URL and are checked for app info instead.
                        if (type == 1 || type == 7)
                        {
                            BatchAddPublishAccountItem batchAddPublishAccountItem = new BatchAddPublishAccountItem
                            {
                                AccountId = AccountId,
                                PlanName = planDic.Value.PlanName,
                                PlanId = planDic.Value.PlanId ?? 0,
                                GroupName = unitName,
                                ClickMonitorUrl = Model.ClickMonitorUrl,
                                Url = Model.Url,
                                PlanInfo = planDic.Value.Copy(),
                                SiteId = null,
                                Convert = "无",
                                AppTransId = null,
                                TransFrom = null,
                                TransType = null,
                                IdeaList = null,
                                LogoId = null,
                                LogoName = null,
                                Strategy = StrategyDic.Value.Copy(),
                                TargetTemplate = TargetDic.Value.Copy()
                            };

                            // A strategy whose OptTarget is mobile-app promotion marks the row
                            // with a local error.
                            if (StrategyDic.Value.OptTarget == EOptTarget.移动应用推广)
                            {
                                batchAddPublishAccountItem.SetStatus(EBachAddState.LocalErro, "通投类型的单元无法被转化类计划使用");
                            }
                            // Without a URL, the strategy's LpUrl fills it; if that is empty too,
                            // the row is flagged. Types 2 and 3 skip this check.
                            if (type != 2 && type != 3 && string.IsNullOrEmpty(batchAddPublishAccountItem.Url))
                            {
                                if (!string.IsNullOrEmpty(StrategyDic.Value.LpUrl))
                                {
                                    batchAddPublishAccountItem.Url = StrategyDic.Value.LpUrl;
                                }
                                else
                                {
                                    batchAddPublishAccountItem.SetStatus(EBachAddState.LocalErro, "单元着陆页为空");
                                }
                            }
                            this.DataGridList.Add(batchAddPublishAccountItem);

                            // Existing plan ids are recorded by plan name, so PostData reuses them
                            // instead of creating plans.
                            if (planDic.Value.PlanId.HasValue)
                            {
                                this.LocalPlanDic[planDic.Value.PlanName] = planDic.Value.PlanId.Value;
                            }
                        }
                        else
                        {
                            BatchAddPublishAccountItem se = new BatchAddPublishAccountItem() { AccountId = AccountId, PlanName = planDic.Value.PlanName, PlanId = planDic.Value.PlanId ?? 0, GroupName = unitName, ClickMonitorUrl = Model.ClickMonitorUrl, PlanInfo = planDic.Value.Copy(), SiteId = null, Convert = "无", AppTransId = null, TransFrom = null, TransType = null, IdeaList = null, LogoId = null, LogoName = null, Strategy = StrategyDic.Value.Copy(), TargetTemplate = TargetDic.Value.Copy() };

                            if (StrategyDic.Value.OptTarget == EOptTarget.移动应用推广)
                            {
                                se.SetStatus(EBachAddState.LocalErro, "通投类型的单元无法被转化类计划使用");
                            }
                            // Type 3 requires app info on the row's plan copy and copies the app
                            // name from the source plan; type 2 also copies the app URL.
                            if (this.type == 3)
                            {
                                if (se.PlanInfo.Appinfo == null)
                                {
                                    se.SetStatus(EBachAddState.LocalErro, "计划元素app为空");
                                }
                                else
                                {
                                    se.PlanInfo.Appinfo.AppName = planDic.Value.Appinfo.AppName;
                                }
                            }

                            if (this.type == 2)
                            {
                                if (se.PlanInfo.Appinfo != null)
                                {
                                    se.PlanInfo.Appinfo.AppName = planDic.Value.Appinfo.AppName;
                                    se.PlanInfo.Appinfo.AppUrl = planDic.Value.Appinfo.AppUrl;
                                }
                                else
                                {
                                    se.SetStatus(EBachAddState.LocalErro, "计划元素app为空");
                                }
                            }

                            if (type != 2 && type != 3 && string.IsNullOrEmpty(se.Url))
                            {
                                if (!string.IsNullOrEmpty(StrategyDic.Value.LpUrl))
                                {
                                    se.Url = StrategyDic.Value.LpUrl;
                                }
                                else
                                {
                                    se.SetStatus(EBachAddState.LocalErro, "单元着陆页为空");
                                }
                            }

                            this.DataGridList.Add(se);

                            if (planDic.Value.PlanId.HasValue)
                            {
                                this.LocalPlanDic[planDic.Value.PlanName] = planDic.Value.PlanId.Value;
                            }
                        }

                    }
                }
            }

            return DataGridList;
        }

        /// <summary>
        /// 计划匹配
        /// </summary>
        private List<BatchAddPublishAccountItem> BaseCalcModePlan(ModuleBatchAdd Model)
        {
            try
            {
                BatchAddPlanGridItem[] planList = Model.DicPlans.Values.ToArray();
                int planCount = 0;

                #region 计划和计划模板允许复制和粘贴

                List<BatchAddPlanGridItem> plans = new List<BatchAddPlanGridItem>(planList);
                List<BatchAddRuleStrategyGridItem> strategys = new List<BatchAddRuleStrategyGridItem>(Model.DicGroupStrategys.Values);
                // Plans and strategies are paired by position, and the shorter list is extended by
                // repeating its original values until it is at least as long. Example: 2 plans and
                // 5 strategies extend plans to 6, num is 5, pairing p0-s0, p1-s1, p0-s2, p1-s3,
                // p0-s4.
                bool isPlanBig = Model.DicPlans.Count > Model.DicGroupStrategys.Count;//判断计划表单复制模板表单

                if (isPlanBig)
                {
                    while (plans.Count > strategys.Count)
                    {
                        strategys.AddRange(Model.DicGroupStrategys.Values);
                    }
                }
                else
                {
                    while (plans.Count < strategys.Count)
                    {
                        plans.AddRange(planList);
                    }
                }
                int num = Math.Min(plans.Count, strategys.Count);//最小数
                // lpUrls runs parallel to strategys, so lpUrls[i] is the fallback URL for pair i.
                List<string> lpUrls = new List<string>();
                foreach (BatchAddRuleStrategyGridItem strategy in strategys)
                {
                    lpUrls.Add(strategy.LpUrl);
                }

                if (0 < Model.DicPlans.Count || 0 < Model.DicGroupStrategys.Count)
                {
                    for (int i = 0; i < num; i++)
                    {
                        //配置
                        BatchAddPlanGridItem model1 = plans[i];
                        // Pairs whose plan belongs to another account are skipped, but their
                        // position still uses up a strategy.
                        if (model1.AccountId != AccountId) continue;
                        if (model1.PlanId != null)
                        {
                            LocalPlanDic[model1.PlanName] = (long)model1.PlanId;
                        }

                        foreach (var TargetDic in Model.DicTargetTemplates)
                        {
                            // planCount runs across all pairs and targets, numbering units through
                            // the whole method.
                            planCount++;
                            string unitName = PlaneNameRuleFormat(strategys[i].GroupStrategyName, TargetDic.Value.TargetName, Model.ObjectiveType).Replace("{000", planCount.ToString());

                            BatchAddPublishAccountItem batchAddPublishAccountItem = new BatchAddPublishAccountItem() { AccountId = AccountId, PlanName = model1.PlanName, PlanId = model1.PlanId ?? 0, GroupName = unitName, ClickMonitorUrl = Model.ClickMonitorUrl, Url = Model.Url, PlanInfo = model1.Copy(), SiteId = null, Convert = "无", AppTransId = null, TransFrom = null, TransType = null, IdeaList = null, LogoId = null, LogoName = null, Strategy = strategys[i].Copy(), TargetTemplate = TargetDic.Value.Copy() };

                            if (strategys[i].OptTarget == EOptTarget.移动应用推广)
                            {
                                batchAddPublishAccountItem.SetStatus(EBachAddState.LocalErro, "通投类型的单元无法被转化类计划使用");
                            }
                            if (type != 2 && type != 3 && string.IsNullOrEmpty(batchAddPublishAccountItem.Url))
                            {
                                if (!string.IsNullOrEmpty(lpUrls[i]))
                                {
                                    batchAddPublishAccountItem.Url = lpUrls[i];
                                }
                                else
                                {
                                    batchAddPublishAccountItem.SetStatus(EBachAddState.LocalErro, "单元着陆页为空");
                                }
                            }
                            // A strategy whose OptTarget is the enum's default value is also
                            // flagged, in addition to the mobile-app check above.
                            if (strategys[i].OptTarget == default(EOptTarget))
                            {
                                batchAddPublishAccountItem.SetStatus(EBachAddState.LocalErro, "通投类型的单元无法被转化类计划使用");
                            }
                            this.DataGridList.Add(batchAddPublishAccountItem);
                        }

                    }


                }

                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.Error("批量新建逻辑有点问题 计算", ex);
            }
            return DataGridList;
        }

        /// <summary>
        /// 单元匹配
        /// </summary>
        private List<BatchAddPublishAccountItem> BaseCalcModeUnits(ModuleBatchAdd Model)
        {
            try
            {
                #region 计划和计划模板允许复制和粘贴
                int indexPlan = 0;
                BatchAddPlanGridItem[] planList = Model.DicPlans.Values.ToArray();
                int index = 0;

                if (0 < Model.DicPlans.Count || 0 < Model.DicTargetTemplates.Count)
                {
                    foreach (KeyValuePair<string, BatchAddRuleTargetGridItem> TargetDic in Model.DicTargetTemplates)
                    {
                        // Targets take plans round-robin: target k uses plan k mod plan count.
                        // Example: 3 targets and 2 plans use p0, p1, p0.
                        if (indexPlan >= planList.Length)
                        {
                            indexPlan = 0;
                        }

                        //配置
                        BatchAddPlanGridItem model1 = planList[indexPlan];
                        indexPlan++;
                        // The plan index advances before the account check, so a plan from another
                        // account still uses up its turn.
                        if (model1.AccountId != AccountId) continue;

                        if (model1.PlanId != null)
                        {
                            LocalPlanDic[model1.PlanName] = (long)model1.PlanId;
                        }

                        foreach (KeyValuePair<string, BatchAddRuleStrategyGridItem> StrategyDic in Model.DicGroupStrategys)
                        {
                            // index numbers every row across all targets and strategies and is
                            // spliced into the name in place of "{000".
                            index++;
                            string unitName = PlaneNameRuleFormat(StrategyDic.Value.GroupStrategyName, TargetDic.Value.TargetName, Model.ObjectiveType).Replace("{000", index.ToString());

                            BatchAddPublishAccountItem batchAddPublishAccountItem = new BatchAddPublishAccountItem
                            {
                                AccountId = AccountId,
                                PlanName = model1.PlanName,
                                PlanId = model1.PlanId ?? 0,
                                GroupName = unitName,
                                ClickMonitorUrl = Model.ClickMonitorUrl,
                                Url = Model.Url,
                                PlanInfo = model1.Copy(),
                                SiteId = null,
                                Convert = "无",
                                AppTransId = null,
                                TransFrom = null,
                                TransType = null,
                                IdeaList = null,
                                LogoId = null,
                                LogoName = null,
                                Strategy = StrategyDic.Value.Copy(),
                                TargetTemplate = TargetDic.Value.Copy()
                            };
                            if (StrategyDic.Value.OptTarget == EOptTarget.移动应用推广)
                            {
                                batchAddPublishAccountItem.SetStatus(EBachAddState.LocalErro, "通投类型的单元无法被转化类计划使用");
                            }
                            if (type != 2 && type != 3 && string.IsNullOrEmpty(batchAddPublishAccountItem.Url))
                            {
                                if (!string.IsNullOrEmpty(StrategyDic.Value.LpUrl))
                                {
                                    batchAddPublishAccountItem.Url = StrategyDic.Value.LpUrl;
                                }
                                else
                                {
                                    batchAddPublishAccountItem.SetStatus(EBachAddState.LocalErro, "单元着陆页为空");
                                }
                            }
                            // As in plan matching, a default OptTarget flags the row in addition
                            // to the mobile-app check.
                            if (StrategyDic.Value.OptTarget == default(EOptTarget))
                            {
                                batchAddPublishAccountItem.SetStatus(EBachAddState.LocalErro, "通投类型的单元无法被转化类计划使用");
                            }

                            this.DataGridList.Add(batchAddPublishAccountItem);
                        }
                    }

                }

                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.Error("批量新建逻辑有点问题 计算", ex);
            }
            return DataGridList;
        }
        #endregion 计算方法
        #endregion Btn
    }
}
