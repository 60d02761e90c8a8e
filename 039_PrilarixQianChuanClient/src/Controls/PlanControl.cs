/*
 * Reads one plan's stored settings from the account's database into a PlanEdit, and handles three
 * grid actions on plans: pause or enable, budget, and bid. Each action checks MODIFY permission
 * and requires a selected row. It then opens a popup module preset from the first selected row and
 * refreshes the grid once the popup call returns. The module's ClickSubmit is wired to a handler
 * that converts the entered value and hands TelescopicBatch both the GetSelectedItems method and a
 * lambda calling BatchPlanUpdate per item. On batch success the handler returns the module's own
 * Result, otherwise the batch result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.QianChuan.Bll;
using QuaveNor.Feed.Qianchuan;
using QuaveNor.Ellanix.V4;
using Prilarix.Login.V4;
using Prilarix.QianChuan.Client.Controls.Modules;
using Prilarix.Login.V4.Xiaolu;
using System.Windows.Controls;
using Prilarix.QianChuan.Helper;
using Prilarix.QianChuan.Client.Common;
using Permission = Prilarix.QianChuan.Client.Tasks.TaskDialogHelper;

namespace Prilarix.QianChuan.Client.Controls
{
    using QianChuan = Prilarix.Data.V3.QianChuan;

    /// <summary>
    /// 计划管理
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        #region 获取计划编辑信息
        /// <summary>
        /// 获取计划编辑信息
        /// </summary>
        /// <param name="accountId">账户编号</param>
        /// <param name="planId">计划编号</param>
        /// <param name="planEdit">计划编辑信息</param>
        /// <returns>获取成功则返回true，否则返回false</returns>
        private bool GetPlanEdit(long accountId, long planId, out PlanEdit planEdit)
        {
            // The out value is cleared first. Once the PlanEdit below exists, an exception leaves
            // it holding a partly filled object, so callers must go by the returned bool rather
            // than by planEdit being null.
            planEdit = null;
            try
            {
                planEdit = new PlanEdit();

                // Selects the plan row joined to its PlanList row on PlanId, so the name and group
                // come from PlanList and every other setting from Plan. Because it is an inner
                // join, a plan missing from either table yields no rows.
                Command cmd3 = QianChuan.Plan.Select();
                cmd3.WhereBuilder = QianChuan.Plan.PlanId == planId;
                cmd3.InnerJoin(QianChuan.PlanList, new ColumnPair(QianChuan.Plan.PlanId, QianChuan.PlanList.PlanId));

                // The query runs on the database picked by DBKeyHelper.GetDBIndex for this
                // account. With no row the loop never runs and the method still returns true, with
                // an empty PlanEdit whose AccountId and PlanId are not assigned. With several
                // rows, later rows overwrite what earlier ones set.
                foreach (DataReaderItem datum in cmd3.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read())
                {
                    planEdit.AccountId = accountId;
                    planEdit.PlanId = planId;
                    planEdit.PlanName = datum[QianChuan.PlanList.PlanName];
                    planEdit.GroupId = datum[QianChuan.PlanList.GroupId];
                    // Enum columns go through MyConvert.ToInt with an explicit default argument:
                    // VIDEO_PROM_GOODS here, RECOMMEND for the scene, and 0 for most fields below.
                    planEdit.MarketingGoal = (EMarketingGoal)MyConvert.ToInt(datum[QianChuan.Plan.MarketingGoal], (int)EMarketingGoal.VIDEO_PROM_GOODS);
                    planEdit.MarketingScene = (EMarketingScene)MyConvert.ToInt(datum[QianChuan.Plan.MarketingScene], (int)EMarketingScene.RECOMMEND);
                    planEdit.AwemeId = datum[QianChuan.Plan.AwemeInfo];
                    // ProductIds is filled only for the VIDEO_PROM_GOODS goal and then holds
                    // exactly one id, taken from the ProductInfo column. For other goals this
                    // method does not assign it.
                    if (planEdit.MarketingGoal == EMarketingGoal.VIDEO_PROM_GOODS)/* 长视频广告需要传商品id */
                    {
                        planEdit.ProductIds = new long[] { datum[QianChuan.Plan.ProductInfo] };
                    }
                    planEdit.DeliverySetting = new DeliverySetting();
                    planEdit.DeliverySetting.FlowControlMode = (EFlowControlMode)MyConvert.ToInt(datum[QianChuan.Plan.FlowControlMode], 0);
                    planEdit.DeliverySetting.Budget = datum[QianChuan.Plan.Budget];
                    planEdit.DeliverySetting.CpaBid = datum[QianChuan.Plan.DCpaBid];
                    // ToNullableInt feeds a nullable enum cast, so this field can stay null,
                    // whereas the ToInt conversions always produce some enum value.
                    planEdit.DeliverySetting.DeepBidType = (EDeepBidType?)MyConvert.ToNullableInt(datum[QianChuan.Plan.DeepBidType]);
                    planEdit.DeliverySetting.RoiGoal = datum[QianChuan.Plan.RoiGoal];
                    // Exactly one schedule type is set: VideoScheduleType for VIDEO_PROM_GOODS,
                    // LiveScheduleType for every other goal, each with 0 as the conversion
                    // default.
                    if (planEdit.MarketingGoal == EMarketingGoal.VIDEO_PROM_GOODS)/* 长视频广告需要传 视频广告投放时段 */
                    {
                        planEdit.DeliverySetting.VideoScheduleType = (EScheduleType)MyConvert.ToInt(datum[QianChuan.Plan.VideoScheduleType], 0);
                    }
                    else
                    {
                        planEdit.DeliverySetting.LiveScheduleType = (EScheduleType)MyConvert.ToInt(datum[QianChuan.Plan.LiveScheduleType], 0);
                    }
                    planEdit.DeliverySetting.StartTime = datum[QianChuan.Plan.StartTime];
                    planEdit.DeliverySetting.EndTime = datum[QianChuan.Plan.EndTime];
                    // JSON columns are deserialized to a List and then turned into an array. The
                    // ?. keeps the property null when MyJson.Deserialize returns null, instead of
                    // throwing on ToArray.
                    planEdit.DeliverySetting.ScheduleTime = MyJson.Deserialize<List<PlanSchedule>>(datum[QianChuan.Plan.ScheduleTime])?.ToArray();
                    planEdit.DeliverySetting.ScheduleFixedRange = MyConvert.ToDouble(datum[QianChuan.Plan.ScheduleFixedRange]);
                    planEdit.DeliverySetting.ExternalAction = (EExternalAction)MyConvert.ToInt(datum[QianChuan.Plan.ExternalAction], 0);
                    planEdit.DeliverySetting.BudgetMode = (EBudgetType)MyConvert.ToInt(datum[QianChuan.Plan.BudgetMode], 0);
                    planEdit.DeliverySetting.SmartBidType = (ESmartBidType)MyConvert.ToInt(datum[QianChuan.Plan.SmartBidType], 0);
                    planEdit.DeliverySetting.DeepExternalAction = (EDeepExternalAction?)MyConvert.ToNullableInt(datum[QianChuan.Plan.DeepExternalAction]);
                    planEdit.IsIntelligent = datum[QianChuan.Plan.IsIntelligent];

                    planEdit.Audience = new AudienceItem();
                    planEdit.Audience.AudienceMode = (EAudienceMode)MyConvert.ToInt(datum[QianChuan.Plan.AudienceMode], 0);
                    planEdit.Audience.District = (EDistrict)MyConvert.ToInt(datum[QianChuan.Plan.District], 0);
                    planEdit.Audience.City = MyJson.Deserialize<List<int>>(datum[QianChuan.Plan.City])?.ToArray();
                    planEdit.Audience.LocationType = (ELocationType)MyConvert.ToInt(datum[QianChuan.Plan.LocationType], 0);
                    // Unlike the other enum conversions, Gender is converted without a default
                    // argument.
                    planEdit.Audience.Gender = (EGender)MyConvert.ToInt(datum[QianChuan.Plan.Gender]);
                    planEdit.Audience.Age = MyJson.Deserialize<List<EAge>>(datum[QianChuan.Plan.Age])?.ToArray();
                    planEdit.Audience.AwemeFanBehaviors = MyJson.Deserialize<List<EBehaviors>>(datum[QianChuan.Plan.AwemeFanBehaviors])?.ToArray();
                    planEdit.Audience.AwemeFanBehaviorsDays = (EAwemeFanBehaviorsDays?)MyConvert.ToNullableInt(datum[QianChuan.Plan.AwemeFanBehaviorsDays]);
                    planEdit.Audience.AwemeFanCategories = MyJson.Deserialize<List<long>>(datum[QianChuan.Plan.AwemeFanCategories])?.ToArray();
                    planEdit.Audience.AwemeFanAccounts = MyJson.Deserialize<List<long>>(datum[QianChuan.Plan.AwemeFanAccounts])?.ToArray();
                    // AutoExtendEnabled is read only for the RECOMMEND scene. AutoExtendTargets on
                    // the next line is read for every scene.
                    if (planEdit.MarketingScene == EMarketingScene.RECOMMEND)/* 推荐场景广告需要传 自动购买行为扩展开关 */
                    {
                        planEdit.Audience.AutoExtendEnabled = MyConvert.ToNullableInt(datum[QianChuan.Plan.AutoExtendEnabled]);
                    }
                    planEdit.Audience.AutoExtendTargets = MyJson.Deserialize<List<EAutoExtendTargets>>(datum[QianChuan.Plan.AutoExtendTargets])?.ToArray();
                    planEdit.Audience.Platform = MyJson.Deserialize<List<EPlatformType>>(datum[QianChuan.Plan.Platform])?.ToArray();
                    planEdit.Audience.SmartInterestAction = (EActionInterestType?)MyConvert.ToNullableInt(datum[QianChuan.Plan.SmartInterestAction]);
                    planEdit.Audience.ActionScene = MyJson.Deserialize<List<EActionScene>>(datum[QianChuan.Plan.ActionScene])?.ToArray();
                    planEdit.Audience.ActionDays = datum[QianChuan.Plan.ActionDays];
                    planEdit.Audience.ActionCategories = MyJson.Deserialize<List<long>>(datum[QianChuan.Plan.ActionCategories])?.ToArray();
                    planEdit.Audience.ActionWords = MyJson.Deserialize<List<long>>(datum[QianChuan.Plan.ActionWords])?.ToArray();
                    planEdit.Audience.InterestCategories = MyJson.Deserialize<List<long>>(datum[QianChuan.Plan.InterestCategories])?.ToArray();
                    planEdit.Audience.InterestWords = MyJson.Deserialize<List<long>>(datum[QianChuan.Plan.InterestWords])?.ToArray();
                    planEdit.Audience.Ac = MyJson.Deserialize<List<ENetType>>(datum[QianChuan.Plan.AdCampaign])?.ToArray();
                    planEdit.Audience.RetargetingTagsInclude = MyJson.Deserialize<List<long>>(datum[QianChuan.Plan.RetargetingTagsInclude])?.ToArray();
                    planEdit.Audience.RetargetingTagsExclude = MyJson.Deserialize<List<long>>(datum[QianChuan.Plan.RetargetingTagsExclude])?.ToArray();
                    // CUSTOM_ADS is the default material mode, and it also gates CreativeList
                    // further down. Only that mode loads the custom creative list, while the
                    // programmatic media, title and card fields are read in every mode.
                    planEdit.CreativeMaterialMode = (ECreativeMaterialModel)MyConvert.ToInt(datum[QianChuan.Plan.CreativeMaterialMode], (int)ECreativeMaterialModel.CUSTOM_ADS);
                    planEdit.FirstIndustryId = datum[QianChuan.Plan.FirstIndustryId];
                    // For FEEDS_LIVE, CreativeAutoGenerate is forced to null and DynamicCreative
                    // is read instead. For every other scene CreativeAutoGenerate comes from its
                    // column and DynamicCreative is not assigned.
                    planEdit.CreativeAutoGenerate = planEdit.MarketingScene == EMarketingScene.FEEDS_LIVE ? null : datum[QianChuan.Plan.CreativeAutoGenerate];
                    planEdit.IsHomepageHide = datum[QianChuan.Plan.IsHomepageHide];
                    if (planEdit.MarketingScene == EMarketingScene.FEEDS_LIVE)/* 直播流量的广告需要传动态创意开关 */
                    {
                        planEdit.DynamicCreative = datum[QianChuan.Plan.DynamicCreative];
                    }
                    planEdit.SecondIndustryId = datum[QianChuan.Plan.SecondIndustryId];
                    planEdit.ThirdIndustryId = datum[QianChuan.Plan.ThirdIndustryId];
                    planEdit.AdKeywords = MyJson.Deserialize<List<string>>(datum[QianChuan.Plan.AdKeywords], null)?.ToArray();
                    if (planEdit.CreativeMaterialMode == ECreativeMaterialModel.CUSTOM_ADS)
                    {
                        planEdit.CreativeList = MyJson.Deserialize<List<CreativeList>>(datum[QianChuan.Plan.CreativeList]);
                    }
                    planEdit.ProgrammaticCreativeMediaList = MyJson.Deserialize<List<ProgrammaticCreativeMediaList>>(datum[QianChuan.Plan.ProgrammaticCreativeMediaList])?.ToArray();
                    planEdit.ProgrammaticCreativeTitleList = MyJson.Deserialize<List<ProgrammaticCreativeTitleList>>(datum[QianChuan.Plan.ProgrammaticCreativeTitleList])?.ToArray();
                    planEdit.ProgrammaticCreativeCard = MyJson.Deserialize<ProgrammaticCreativeCard>(datum[QianChuan.Plan.ProgrammaticCreativeCard]);
                    // For FEEDS_LIVE the keywords come from a second query,
                    // BKeyword.SelectKeywordList, scoped by account and plan. Each of its rows
                    // supplies Word from KeywordList and a nullable MatchType from Keyword.
                    if (planEdit.MarketingScene == EMarketingScene.FEEDS_LIVE)
                    {
                        /* 直播间流量广告需要传投放的关键词 */
                        List<KeywordsItem> lstKeyword = new List<KeywordsItem>();
                        DataReader dr = BKeyword.SelectKeywordList(accountId, planId);
                        // The Count check only decides whether to iterate. Either way lstKeyword
                        // is converted to an array below.
                        if (dr.Count > 0)
                        {
                            foreach (DataReaderItem dri in dr.Read())
                            {
                                KeywordsItem item = new KeywordsItem();
                                item.Word = dri[QianChuan.KeywordList.Word];
                                item.MatchType = (EMatchType?)MyConvert.ToNullableInt(dri[QianChuan.Keyword.MatchType]);

                                lstKeyword.Add(item);
                            }
                        }

                        planEdit.Keywords = new KeywordsItem[0];
                        // Keywords ends up a non-null array, empty when the keyword query returns
                        // no rows. For scenes other than FEEDS_LIVE it is not assigned.
                        planEdit.Keywords = lstKeyword.ToArray();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the queries or the conversions is logged with the Lang32 text
                // and reported as false.
                Logger.Error(LangModel.Instance.Lang32, ex);
                return false;
            }
        }
        #endregion

        #region 暂停/启动
        /// <summary>
        /// 暂停/启动
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">路由事件</param>
        private void Click_Pause(object sender, RoutedEventArgs e)
        {
            try
            {
                // Without MODIFY permission the handler returns here, before any tracking or
                // selection check.
                if (!Permission.IsChecked(EPermissionOper.MODIFY)) return;
                TrackingManager.ClickAsync(ETrackCode.Qianchuan_ManagePlan, 1003000, LangModel.Instance.Lang15, LangModel.Instance.Lang25);
                List<SelectedIndex<long>> sourceItems = GetSelectedItems();
                // An empty selection shows a message and opens no dialog.
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show(LangModel.Instance.Lang41);
                    return;
                }
                string strTitle = LangModel.Instance.Lang42;
                /* 获取状态 */
                PlanItem item = GetFirstSelectedItem();
                // The dialog is preset from the first selected row's vpause, or 0 when
                // GetFirstSelectedItem returns null. With several rows selected, only the first
                // row's state is shown.
                int vpause = 0;
                if (item != null) vpause = item.vpause;
                var content = new ModulePause();
                // The actual update happens in Handler_OnSubmit when the user submits, not in this
                // method, so the handler must be attached before the popup is shown.
                content.ClickSubmit += Handler_OnSubmit;
                content.SetShow(JwDataGrid_Unit.SelectedCount);
                content.SetValue(vpause);
                // The popup's return value is ignored here, so the grid refreshes whether the user
                // submitted or cancelled.
                ShellWindow.PopupShowDialog(strTitle, content, Window.GetWindow(this));
                RefreshDataAsync();
            }
            catch (Exception ex)
            {
                Logger.Error(LangModel.Instance.Lang8, ex);
            }
        }
        #region 处理暂停
        /// <summary>
        /// 提交按钮单击事件处理
        /// </summary>
        /// <param name="type">按钮类型</param>
        /// <param name="data">数据</param>
        /// <returns>Prilarix.QianChuan.Client.Controls.Interface.IResult</returns>
        private Prilarix.QianChuan.Client.Controls.Interface.IResult Handler_OnSubmit(UserControlPopup.ButtonType type, object data)
        {
            TrackingManager.ClickAsync(ETrackCode.Qianchuan_ManagePlan, 1003001, LangModel.Instance.Lang26, LangModel.Instance.Lang25);
            ModulePause plan = (ModulePause)data;
            // The module reports 1 for enable. Any other value, for example 0 or 2, becomes
            // DISABLE.
            int status = plan.Result.Data;
            // idx is the fixed value 1 passed as BatchPlanUpdate's third argument for each item.
            int idx = 1;
            EOptStatus? statuLast = EOptStatus.ENABLE;
            if (status == 1)
            {
                statuLast = EOptStatus.ENABLE;
            }
            else
            {
                statuLast = EOptStatus.DISABLE;
            }
            // GetSelectedItems is passed as a method group, so TelescopicBatch gets the selection
            // itself rather than a list captured here. The lambda turns one SelectedIndex into a
            // BatchPlanUpdate call using Pid and Id, with only the status argument named.
            Prilarix.QianChuan.Client.Controls.Interface.IResult result = TelescopicBatch(GetSelectedItems, (SelectedIndex<long> item) =>
            {
                return BatchPlanUpdate(item.Pid, item.Id, idx, status: statuLast);
            }, LangModel.Instance.Lang6);

            // On success the module's own Result is returned to the ClickSubmit caller. Otherwise
            // the batch result is returned, carrying its non-success state.
            if (result.State == Prilarix.QianChuan.Client.Controls.Interface.RESULT.SUCCESS)
            {
                return plan.Result;
            }
            else
            {
                return result;
            }
        }
        #endregion
        #endregion

        #region 预算/出价
        /// <summary>
        /// 预算/出价
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">路由事件</param>
        private void Click_Price(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same guards as pause: MODIFY permission, then at least one selected row, with
                // Lang29 as the empty-selection message.
                if (!Permission.IsChecked(EPermissionOper.MODIFY)) return;
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show(LangModel.Instance.Lang29);
                    return;
                }
                string strTitle = LangModel.Instance.Lang10;
                /* 获取状态 */
                double budget = -1;
                PlanItem item = GetFirstSelectedItem();
                // budget keeps the -1 sentinel unless the first selected row has a positive
                // vbudget. For example, vbudget 0 leaves -1, and the dialog then opens without a
                // preset amount.
                if (item != null && item.vbudget > 0)
                {
                    budget = item.vbudget;
                }
                var content = new Prilarix.QianChuan.Client.Controls.Modules.ModuleBudget() { Width = 320, Height = 30 };
                // The budget-mode group is both collapsed and disabled, so this dialog edits only
                // the amount and the mode cannot be changed from it.
                content.JwGroupBox_BudgetMode.Visibility = System.Windows.Visibility.Collapsed;
                content.JwGroupBox_BudgetMode.IsEnabled = false;
                content.ClickSubmit += Handler_OnSubmitBudget;
                // SetBudget is called only for a positive preset, which the -1 sentinel never is.
                if (budget > 0)
                {
                    content.SetBudget(budget);
                }
                // The tracking event fires only when PopupShowDialog returns true. The refresh on
                // the next line runs in either case.
                if (ShellWindow.PopupShowDialog(strTitle, content, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.Qianchuan_ManagePlan, 1002000, LangModel.Instance.Lang33, LangModel.Instance.Lang25);
                }
                RefreshDataAsync();
            }
            catch (Exception ex)
            {
                Logger.Error(LangModel.Instance.Lang9, ex);
            }
        }
        #region 处理预算/出价
        /// <summary>
        /// 提交按钮单击事件处理
        /// </summary>
        /// <param name="type">按钮类型</param>
        /// <param name="data">数据</param>
        /// <returns>Prilarix.QianChuan.Client.Controls.Interface.IResult</returns>
        private Prilarix.QianChuan.Client.Controls.Interface.IResult Handler_OnSubmitBudget(UserControlPopup.ButtonType type, object data)
        {
            TrackingManager.ClickAsync(ETrackCode.Qianchuan_ManagePlan, 1002001, LangModel.Instance.Lang51, LangModel.Instance.Lang25);
            Prilarix.QianChuan.Client.Controls.Modules.ModuleBudget plan = (Prilarix.QianChuan.Client.Controls.Modules.ModuleBudget)data;
            // The entered budget goes to BatchPlanUpdate as the named budget argument for each
            // item TelescopicBatch handles, with the same fixed 1 as third argument as in the
            // pause handler.
            double priceItem = plan.Result.Data.Budget;
            int idx = 1;
            Prilarix.QianChuan.Client.Controls.Interface.IResult result = TelescopicBatch(GetSelectedItems, (SelectedIndex<long> item) =>
            {
                return BatchPlanUpdate(item.Pid, item.Id, idx, budget: priceItem);
            }, LangModel.Instance.Lang6);

            // Same result choice as the pause handler: the module's Result on success, the batch
            // result otherwise.
            if (result.State == Prilarix.QianChuan.Client.Controls.Interface.RESULT.SUCCESS)
            {
                return plan.Result;
            }
            else
            {
                return result;
            }
        }
        #endregion
        #endregion

        #region 出价
        /// <summary>
        /// 出价
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">路由事件</param>
        private void Click_Bid(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same permission and selection guards as the budget action, with the same
                // message.
                if (!Permission.IsChecked(EPermissionOper.MODIFY)) return;
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show(LangModel.Instance.Lang29);
                    return;
                }

                // Unlike the budget action, tracking fires before the dialog opens, so the click
                // is recorded even if the user cancels.
                TrackingManager.ClickAsync(ETrackCode.Qianchuan_ManagePlan, 1006000, LangModel.Instance.Lang55, "");

                string strTitle = LangModel.Instance.Lang53;
                /* 获取状态 */
                double priceBid = -1;
                PlanItem item = GetFirstSelectedItem();
                // As with budget, -1 means no preset. It reaches the module unchanged through
                // SetShow, together with the selected row count.
                if (item != null && item.vdcpabid > 0)
                {
                    priceBid = item.vdcpabid;
                }
                var content = new ModuleBid() { Width = 400, DescText = "", ItemsText = LangModel.Instance.Lang56 };
                // The module's allowed bid range is set to 0.1 through 9999999.99 before SetShow
                // is called.
                content._MinPrice = 0.1;
                content._MaxPrice = 9999999.99;
                content.ClickSubmit += Handler_OnSubmitBid;
                content.SetShow(JwDataGrid_Unit.SelectedCount, priceBid);
                ShellWindow.PopupShowDialog(strTitle, content, Window.GetWindow(this));
                // This action refreshes with RefreshData, where pause and budget use
                // RefreshDataAsync. As with them, the refresh runs regardless of how the dialog
                // ended.
                RefreshData();
            }
            catch (Exception ex)
            {
                Logger.Error(LangModel.Instance.Lang9, ex);
            }
        }
        #region 处理出价
        /// <summary>
        /// 提交按钮单击事件处理
        /// </summary>
        /// <param name="type">按钮类型</param>
        /// <param name="data">数据</param>
        /// <returns>Prilarix.QianChuan.Client.Controls.Interface.IResult</returns>
        private Prilarix.QianChuan.Client.Controls.Interface.IResult Handler_OnSubmitBid(UserControlPopup.ButtonType type, object data)
        {
            TrackingManager.ClickAsync(ETrackCode.Qianchuan_ManagePlan, 1006001, LangModel.Instance.Lang179, "");
            ModuleBid plan = (ModuleBid)data;
            // The bid is read from Result.Data.Value and sent as the named bid argument, with the
            // literal 1 where the other handlers pass idx.
            double priceItem = plan.Result.Data.Value;
            Prilarix.QianChuan.Client.Controls.Interface.IResult result = TelescopicBatch(GetSelectedItems, (SelectedIndex<long> item) =>
            {
                return BatchPlanUpdate(item.Pid, item.Id, 1, bid: priceItem);
            }, LangModel.Instance.Lang6);

            // On success the module's Result is returned, otherwise the batch result with its
            // failure state.
            if (result.State == Prilarix.QianChuan.Client.Controls.Interface.RESULT.SUCCESS)
            {
                return plan.Result;
            }
            else
            {
                return result;
            }
        }
        #endregion
        #endregion
    }
}
