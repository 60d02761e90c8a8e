/*
 * Applies single-field edits to the rows of a fast-add import grid. Each Change method writes the
 * new value to the row's display string and to its nested Group, Plan or Idea edit object,
 * creating that object when it is missing. Some changes also clear dependent conversion, app or
 * bid data and then call Verify on the row. Rows live in importRows, and FilterDataGrid rebuilds
 * shownRows from them using the objective picked in JwGroupBox_Objective. The click handlers add
 * or remove rows, refilter and rebind the account list, and MdataSoure toggles tsmDataSour and can
 * drop the import rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    ///     FastAdd.xaml 的交互逻辑
    /// </summary>
    public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo>
    {
        /// <summary>
        ///     修改创意点击链接
        /// </summary>
        void ChangeIdeaLinkUrl(MFastAdd item)
        {
            // The account id is parsed once here and used later for the idea logo lookup by
            // account.
            long convertAccountId = MyConvert.ToLong(item.AccountId);
            // These row fields are cleared before the objective check, so they end up blank even
            // when the method returns early with a local error.
            item.LandingUrl = "";
            item.GroupTargetUrl = "";
            item.ConvertTarget = "";
            item.WholeLinkPrice = "";
            item.WholeLinkDeepPrice = "";
            // Only the first objective of the plan is taken; any further objectives are left as
            // they are.
            Objective objective = null;
            if (item.Plan != null && item.Plan.Objectives != null && item.Plan.Objectives.Length > 0)
                objective = item.Plan.Objectives[0];
            if (item.Plan != null && item.Plan.ConvertInfoType != null) item.Plan.ConvertInfoType = null;
            // With no plan, no objectives or an empty array, the row is marked with a local error
            // and none of the objective, logo or idea fields below are reset.
            if (objective == null)
            {
                item.SetStatus(EBachAddState.LocalErro, "转化数据为空");
                return;
            }

            // 应用下载 增加字段
            if (item.VObjective == EObjectiveType.应用下载)
            {
                objective.AppName = "";
                item.AppName = "";
                item.AndroidUrl = "";
                objective.AppLogo = "";
                item.AppLogo = "";
                objective.VersionName = "";
                item.Version = "";
                objective.PackageKey = null;
                objective.DownloadUrl = "";
                item.AndroidUrl = "";
                objective.PackageName = "";
                item.PackageName = "";
                item.AndroidePackageName = "";
                item.SelectAndroid = "";
                objective.VersionName = "";
                item.Version = "";
                objective.Developer = "";
                item.Developer = "";
                objective.Permission = "";
                item.Permission = "";
                objective.Privacy = "";
                item.Privacy = "";
                objective.UpdateTime = "";
                item.UpdateTime = "";
            }

            // The conversion id, convert types, tracking parameter and target URLs on the
            // objective are cleared for every objective type.
            objective.AdConvertId = null;
            item.ConverterName = "";
            objective.ConvertType = null;
            item.ConvertType = "";
            objective.DeepConvertType = null;
            objective.TrackingparamsH1 = "";
            objective.GroupTargetUrl = null;
            objective.TargetUrl = null;

            // When a logo pair is found for the account, its value becomes the shown logo and its
            // key is parsed to the logo id; when none is found, both are reset to empty and 0.
            KeyValueItem logo = WmsServerDal.MkKvClickUrlByAccountId(convertAccountId);
            if (logo != null)
            {
                item.IdeaLogo = logo.Value;
                item.IdeaLogoId = MyConvert.ToLong(logo.Key);
            }
            else
            {
                item.IdeaLogo = "";
                item.IdeaLogoId = 0;
            }

            // Idea grid items and the idea content text are cleared, so no idea content from
            // before the link change stays on the row.
            if (item.IdeaGridItems != null)item.IdeaGridItems.Clear();
            item.IdeaContentStr = string.Empty;
        }

        /// <summary>
        ///     修改推广单元下拉名称
        /// </summary>
        /// <param name="value"></param>
        /// <param name="item"></param>
        void ChangeGroupName(string value, MFastAdd item)
        {
            // The name goes both to the row's display field and to the Group edit, and the group
            // id is then looked up by account and that name.
            item.GroupName = value;
            if (item.Group == null) item.Group = new GroupEdit();
            item.Group.GroupName = value;
            item.Group.GroupId = BGroup.SelectIdValueByName(MyConvert.ToLong(item.AccountId), value);
            if (item.Plan != null)
            {
                // The plan id is resolved again under the new group id, because the plan lookup is
                // scoped by group; a group id of null is stored on the plan as 0.
                item.Plan.GroupId = item.Group.GroupId.GetValueOrDefault();
                item.Plan.PlanId = BPlan.SelectedIDValueByName(MyConvert.ToLong(item.AccountId), item.Group.GroupId,
                    item.PlanName);
            }
        }

        /// <summary>
        ///     修改推广单元预算
        /// </summary>
        /// <param name="value"></param>
        /// <param name="item"></param>
        void ChangeGroupBudget(MEditPriceItem value, MFastAdd item)
        {
            try
            {
                if (item.Group == null) item.Group = new GroupEdit();
                // The 无限额 type is stored as a budget of -1 and shown as "无限额"; any other type
                // stores the value and shows it in "F" format, for example 150 shown as "150.00"
                // under a culture with two default decimal digits.
                item.Group.Budget = value.Type == EEditPriceType.无限额 ? -1 : value.Value;
                item.GroupBudget = value.Type == EEditPriceType.无限额
                    ? "无限额"
                    : value.Value.ToString("F");
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failure after Group is created
                // leaves the row partly updated.
                Log4NetHelper.Error("ChangeGroupBudget", ex);
            }
        }

        /// <summary>
        ///     修改推广单元状态
        /// </summary>
        /// <param name="value"></param>
        /// <param name="item"></param>
        void ChangeGroupPause(bool? value, MFastAdd item)
        {
            try
            {
                if (item.Group == null) item.Group = new GroupEdit();
                item.Group.Pause = value;
                // Only true shows "暂停"; false and null both show "正常", while Group.Pause keeps the
                // null as given.
                item.GroupPause = value == true ? "暂停" : "正常";
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("ChangeGroupPause", ex);
            }
        }

        /// <summary>
        ///     修改推广计划下拉名称
        /// </summary>
        /// <param name="value"></param>
        /// <param name="item"></param>
        void ChangePlanName(string value, MFastAdd item)
        {
            item.PlanName = value;
            if (item.Plan == null) item.Plan = new PlanEdit();
            item.Plan.PlanName = value;
            // item.Group is read without the null check used by the other methods, so the group
            // has to be set before the plan name is changed; its GroupId scopes the plan id
            // lookup.
            item.Plan.PlanId = BPlan.SelectedIDValueByName(MyConvert.ToLong(item.AccountId), item.Group.GroupId, value);
        }

        /// <summary>
        ///     修改推广计划预算
        /// </summary>
        /// <param name="value"></param>
        /// <param name="item"></param>
        void ChangePlanBudget(MEditPriceItem value, MFastAdd item)
        {
            try
            {
                if (item.Plan == null) item.Plan = new PlanEdit();
                // Same rule as the group budget: 无限额 becomes -1 and the text "无限额", any other type
                // keeps the value and its "F" text.
                item.Plan.Budget = value.Type == EEditPriceType.无限额 ? -1 : value.Value;
                item.PlanBudget = value.Type == EEditPriceType.无限额
                    ? "无限额"
                    : value.Value.ToString("F");
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("ChangePlanBudget", ex);
            }
        }

        /// <summary>
        ///     修改推广计划状态
        /// </summary>
        /// <param name="value"></param>
        /// <param name="item"></param>
        void ChangePlanPause(bool? value, MFastAdd item)
        {
            try
            {
                if (item.Plan == null) item.Plan = new PlanEdit();
                item.Plan.Paused = value;
                // As with the group, only true maps to "暂停"; Plan.Paused keeps null unchanged.
                item.PlanPause = value == true ? "暂停" : "正常";
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("ChangePlanPause", ex);
            }
        }

        /// <summary>
        ///     修改推广计划行业智能推荐定向
        /// </summary>
        /// <param name="value"></param>
        /// <param name="item"></param>
        void ChangePlanAutoTargeting(bool? value, MFastAdd item)
        {
            // The label and the stored flag follow the same test: true gives "开启" and 1, false or
            // null give "关闭" and 0.
            item.VAutoTargeting = value == true ? "开启" : "关闭";
            if (item.Plan == null) item.Plan = new PlanEdit();
            // Ensures at least one Targeting exists; only the first entry receives the flag.
            if (item.Plan.Targetings == null || item.Plan.Targetings.Length == 0)
                item.Plan.Targetings = new[] {new Targeting()};
            Targeting enty = item.Plan.Targetings[0];
            enty.AutoTargeting = value == true ? 1 : 0;

            // Verify is run again because the targeting setting changed on the row.
            item.Verify();
        }

        /// <summary>
        ///     修改推广计划系统推荐定向
        /// </summary>
        /// <param name="value"></param>
        /// <param name="item"></param>
        void ChangePlanAnxt(bool? value, MFastAdd item)
        {
            // EnableAnxt keeps null as given, while the label shows null as "关闭".
            item.VAnxT = value == true ? "开启" : "关闭";
            if (item.Plan == null) item.Plan = new PlanEdit();
            item.Plan.EnableAnxt = value;
            item.Verify();
        }

        /// <summary>
        ///     修改推广计划成效通
        /// </summary>
        /// <param name="value"></param>
        /// <param name="item"></param>
        void ChangePlanChengxt(bool? value, MFastAdd item)
        {
            // Three states are shown: null is labeled "冲突", true "开启" and false "关闭".
            if (value == null) item.VChengxT = "冲突";
            else item.VChengxT = value.Value ? "开启" : "关闭";
            if (item.Plan == null) item.Plan = new PlanEdit();
            item.Plan.EnableChengxt = value;
            // The bid type follows the setting: true gives CPC; false or null give CPA when the
            // plan's OptTarget is 表单组件 and ECPM otherwise, and the result is written to the row,
            // its description label and the plan's ChargeType.
            if (value == true)
                item.BidType = EChargeType.CPC;
            else
                item.BidType = item.Plan.OptTarget == EOptTarget.表单组件 ? EChargeType.CPA : EChargeType.ECPM;
            item.VBidType = item.BidType.ToDesc();
            item.Plan.ChargeType = item.BidType;
            item.Verify();
        }

        /// <summary>
        ///     修改暂停状态
        /// </summary>
        /// <param name="value"></param>
        /// <param name="item"></param>
        void ChangeIdeaPause(bool? value, MFastAdd item)
        {
            try
            {
                // An empty list is created when none exists, so ForEach runs over zero ideas and
                // only the row label changes.
                if (item.Idea == null) item.Idea = new List<IdeaEdit>();
                // The status written to each idea and the label shown for the row follow the same
                // test: true writes 暂停 to the ideas and shows "暂停".
                item.Idea.ForEach(o => o.PauseStatus = (int) (value == true ? EStatusInfo.暂停 : EStatusInfo.启用));

                item.IdeaPause = value == true ? "暂停" : "正常";
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("ChangeIdeaState", ex);
            }
        }

        /// <summary>
        ///     推广目标
        /// </summary>
        /// <param name="value"></param>
        void OptTargetChecked(KeyValueItem value)
        {
            try
            {
                // The value argument is not read; the objective is taken from the group box's
                // selected key, where -1 makes FilterDataGrid keep every row.
                int objectiveInt = JwGroupBox_Objective.GetSelectedKey<int>();

                // The publish button handler, if any is attached, is told to show the button only
                // when the key is -1.
                VisiblePublishButton?.Invoke(objectiveInt == -1);

                if (objectiveInt == -1)
                    SelectedObjective = null;
                else
                    SelectedObjective = (EObjectiveType) objectiveInt;

                // The grid is refiltered by the new objective before the account list is rebound.
                FilterDataGrid();
                RebindAccountList();
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("OptTargetChecked", ex);
            }
        }

        /// <summary>
        ///     设置转化目标
        /// </summary>
        /// <param name="item"></param>
        /// <param name="optTarget"></param>
        /// <param name="delivery"></param>
        void SetOptTarget(List<MFastAdd> item, EOptTarget optTarget, EDelivery delivery)
        {
            try
            {
                // Every given row gets the target enum and its description; the plan's target and
                // delivery are set only when a plan exists, and the first objective's convert
                // fields only when objectives exist.
                foreach (MFastAdd fastAdd in item)
                {
                    fastAdd.VOptTarget = optTarget;
                    fastAdd.OptTarget = optTarget.ToDesc();

                    if (fastAdd.Plan != null)
                    {
                        fastAdd.Plan.OptTarget = optTarget;
                        fastAdd.Plan.Delivery = delivery;
                        if (fastAdd.Plan.Objectives != null && fastAdd.Plan.Objectives.Length > 0)
                        {
                            fastAdd.Plan.Objectives[0].ConvertType = null;
                            fastAdd.Plan.Objectives[0].AdConvertId = null;
                            fastAdd.Plan.Objectives[0].DeepConvertType = null;

                            if (fastAdd.Plan.Bids != null && fastAdd.Plan.Bids.Length > 0)
                            {
                                fastAdd.Plan.Bids[0].Bid = null;
                                fastAdd.Plan.Bids[0].OptBid = null;
                                fastAdd.Plan.Bids[0].DeepBid = null;
                                fastAdd.Plan.Bids[0].DeepConvertStrategy = null;

                                // Verify is reached only when the plan has both objectives and
                                // bids, so other rows get the new target without being verified
                                // here.
                                fastAdd.Verify();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("SetOptTarget", ex);
            }
        }

        /// <summary>
        ///     上传到此列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ApplyTo_click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<MFastAdd> list = DataGrid_Import.GetSelectedDataList<MFastAdd>();
                // With no selected rows nothing is copied and the grid is not refreshed.
                if (list == null || list.Count == 0) return;

                // The selected keys are saved before rows are added, so the same selection can be
                // restored after the refresh.
                List<string> selKeys = DataGrid_Import.GetSelectedKeysList();

                foreach (MFastAdd fastAdd in list)
                {
                    // Each selected row is copied, and the copy receives a new group and plan from
                    // the PKM506dwcF create calls through out parameters; the original row stays
                    // in the list.
                    MFastAdd targetFastAdd = fastAdd.Copy();
                    long accountId = MyConvert.ToLong(fastAdd.AccountId);

                    PKM506dwcF.CreateGroup(accountId, targetFastAdd, out GroupEdit groupEdit);
                    groupEdit.ObjectiveType = targetFastAdd.VObjective;
                    targetFastAdd.Group = groupEdit;

                    PKM506dwcF.PymaCreatePlan(accountId, targetFastAdd, out PlanEdit plan);
                    plan.DeliveryMode = targetFastAdd.VDeliveryMode;
                    targetFastAdd.Plan = plan;

                    // Plan names are collected from importRows on each pass, which already holds
                    // copies added earlier in this loop, so two copies of the same row are also
                    // checked against each other for the name.
                    List<string> fastAddList = new List<string>();
                    foreach (MFastAdd item in importRows) 
                    {
                        fastAddList.Add(item.PlanName);
                    } 
                    
                    // The name from NameAttachNum is written to both the plan edit and the row's
                    // display name, so the two stay the same.
                    targetFastAdd.Plan.PlanName = targetFastAdd.PlanName =
                        StringHelper.NameAttachNum(fastAddList, targetFastAdd.PlanName, "");

                    importRows.Add(targetFastAdd);
                }

                FilterDataGrid();
                // The saved selection is applied after the grid has been rebuilt with the new
                // rows.
                DataGrid_Import.SetSelectedKeys(selKeys.ToArray());

                RebindAccountList();
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("MenuItem_ApplyToList_Click", ex);
            }
        }

        /// <summary>
        ///     清除所选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ClearSel_click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<MFastAdd> list = DataGrid_Import.GetSelectedDataList<MFastAdd>();
                // Selected rows are removed from importRows; shownRows is rebuilt from it by
                // FilterDataGrid on the next line.
                foreach (MFastAdd o in list) importRows.Remove(o);

                FilterDataGrid();
                RebindAccountList();

                // Once no import rows remain, SetButtonEnabled(true) is called.
                if (importRows == null || importRows.Count == 0) SetButtonEnabled(true);
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("MenuItem_RemoveSelected_Click", ex);
            }
        }

        /// <summary>
        ///     过滤 DataGrid 数据
        /// </summary>
        void FilterDataGrid()
        {
            try
            {
                int objectiveInt = JwGroupBox_Objective.GetSelectedKey<int>();

                // shownRows is rebuilt from importRows: key -1 keeps every row, any other key
                // keeps rows whose VObjective as int equals it, for example key 2 keeps rows with
                // value 2.
                shownRows.Clear();
                foreach (MFastAdd fastAdd in importRows)
                    if (objectiveInt == -1 || (int) fastAdd.VObjective == objectiveInt)
                        shownRows.Add(fastAdd);
                DataGrid_Import.ToRefreshData();
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("FilterDataGrid", ex);
            }
        }

        #region IResultFilter<MFastAddInfo> 成员

        /// <summary>
        ///     导入数据源
        /// </summary>
        public bool MdataSoure(bool fs, int booInt = 0) 
        {
            // fs false with booInt 0 sets tsmDataSour to false and returns true only when import
            // rows exist; fs true sets it to true and returns true for any booInt.
            if (!fs && booInt==0)
            {
                 tsmDataSour = false;
                  
                if (importRows != null && importRows.Count > 0)
                return true;
            }
            else
            {
                if (fs) 
                {
                    tsmDataSour = true;
                    return true;
                }
                else if (!fs && booInt == 1) 
                {
                    // fs false with booInt 1 drops the import list by setting it to null, sets
                    // tsmDataSour to false and returns false; fs false with any other booInt
                    // changes nothing.
                    importRows = null;
                    tsmDataSour = false;
                }
            }
            return false;
        }
        #endregion
    }
}
