/*
 * Builds, edits and publishes a grid of batch-created group, plan and creative rows for one
 * account. SetValue stores the ModuleBatchAdd model and starts listload through
 * ThreadPoolHelper.Work. listload calls GetPreviewDataSource, which pairs groups with strategies
 * and targets, attaches creatives, and fills _DataSource; the grid is then bound on its
 * dispatcher. The Edit handlers open popups and write the user's choices onto the selected rows,
 * then refresh the grid. GetValue, reached through ResultFilter, runs PublishLogic. PublishLogic
 * sends each pending row's group, plan and creatives in that order, and caches the new ids in
 * groupIds, planIds and ideaIds so that rows which share a name or a creative reuse them.
 */
using Prilarix.LanmeNia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls.Models;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using FeatureType = QuaveNor.BelnoDex.Account.GetFeatureMap.FeatureType;
using Logger = Prilarix.HuiChuan.Client.LogManager;
using EPlatform = QuaveNor.EPlatform;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using EInclude = Prilarix.HuiChuan.Client.Controls.EAudienceOperationType;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// BatchAddPublish.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddPublishItem : UserControlPopup, IResultFilter<ModuleBatchAdd>
    {
        /// <summary>
        /// The account this control loads and publishes for. SetValue ignores any model whose
        /// DicAccounts lacks this id. The preview builders keep only groups whose AccountId equals
        /// it. PublishLogic passes this id to every Add call and to each local insert.
        /// </summary>
        public Int64 AccountId { get; set; }
        public string AccountName { get; set; }

        /// <summary>
        /// Template for generated plan names. GetPlanName and ResetPlanName replace {推广类型}, {策略名},
        /// {目标}, {日期} and {时间}, and callers then replace {标识} with a counter. It must be set before
        /// rows are built, because Replace is called on it directly. With a null value the builders
        /// throw, their catch logs the error, and the preview stays empty or partial.
        /// </summary>
        public string PlanNameRule { get; set; }

        /// <summary>
        /// Rows shown by DataGrid_Account and sent by PublishLogic. The grid is bound to this same
        /// list instance. Row edits, copies and deletions made on it are therefore exactly what
        /// publishing iterates.
        /// </summary>
        private List<BatchAddPublishAccountItem> _DataSource = new List<BatchAddPublishAccountItem>();

        /// <summary>
        /// Result instance returned through the Result property. GetValue finishes with its Success
        /// or Fail call, and ResultFilter hands that outcome to the base popup logic.
        /// </summary>
        Result<ModuleBatchAdd> _Result = new Result<ModuleBatchAdd>();
        /// <summary>
        /// Maps a group name to its remote group id. The preview builders seed it with groups that
        /// already have an id, and PublishLogic adds each group it creates. Later rows with the
        /// same GroupName then reuse that id and do not call Group.Add again. Keys use the default
        /// ordinal, case-sensitive comparison.
        /// </summary>
        Dictionary<string, Int64> groupIds = new Dictionary<string, long>();
        /// <summary>
        /// Maps "groupId_planName" to a created plan id. Two rows naming the same plan under the
        /// same group share one remote plan. The same plan name under different groups still yields
        /// separate plans.
        /// </summary>
        Dictionary<string, Int64> planIds = new Dictionary<string, long>();
        /// <summary>
        /// Maps a creative's Guid to its created idea id, so a creative that appears in several
        /// rows is uploaded once and its id is reused. Inside PublishLogic a local list shadows
        /// this name, which is why the field is written as this.ideaIds there.
        /// </summary>
        Dictionary<string, Int64> ideaIds = new Dictionary<string, long>();

        /// <summary>
        /// Counts rows that PublishLogic marked Published. The shown code only increments it.
        /// PublishLogic compares it with the row count to decide overall success, so rows published
        /// by an earlier call still count through their earlier increment.
        /// </summary>
        int PublishSuccessNum = 0;
        /// <summary>
        /// 当前组件发布的产品详情
        /// </summary>
        ModuleBatchAdd _ModuleBatchAdd = new ModuleBatchAdd();

        public BatchAddPublishItem()
        {
            InitializeComponent();
        }

        public Result<ModuleBatchAdd> Result
        {
            get { return this._Result; }
            private set { this._Result = value; }
        }
        /// <summary>
        /// Base-class hook that yields this control's result. It returns GetValue(), so evaluating
        /// the filter runs validation and the whole remote publish.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        /// <summary>
        /// Validates, then publishes. A row with Status 2 fails the whole result with that row's
        /// VStatus text before anything is sent. Otherwise the result succeeds only if PublishLogic
        /// reports every row published. An exception is logged and turned into the generic
        /// add-failed message.
        /// </summary>
        public Result<ModuleBatchAdd> GetValue()
        {
            var result = this.Result;
            try
            {
                // 业务逻辑验证
                foreach (var item in this._DataSource)
                {
                    // Status 2 blocks publishing entirely. The first such row in list order
                    // supplies the message, and later rows are not inspected.
                    if (item.Status == 2)
                    {
                        return result.Fail(item.VStatus);
                    }
                }
                // PublishLogic returns false when any row did not reach Published. The failed rows
                // keep their own error texts from SetStatus.
                if (this.PublishLogic())
                {
                    return result.Success();
                }
                // The message is empty because each row's reason is already recorded on that row
                // by SetStatus. The caller gets only a failed state here.
                return result.Fail("");
            }
            catch (Exception ex)
            {
                // An exception stops the loop where it occurred. Groups, plans and creatives
                // already created remotely stay in place, and their ids stay in the cache
                // dictionaries for the next attempt.
                Logger.Log.Error(LanguageHelper.AddNewProductItemFailed, ex);
                return result.Fail(LanguageHelper.AddNewProductItemFailed);
            }
        }
        /// <summary>
        /// 发布业务逻辑
        /// </summary>
        /// <returns></returns>
        private bool PublishLogic()
        {
            // Feature maps are cached per account for this call only. Each pending row then goes
            // through three steps in this order: group, plan, creatives. A plan needs the group
            // id, and a creative needs both ids. A group or plan failure marks the row and moves
            // to the next row. A creative failure marks the row but the remaining creatives are
            // still tried. The method returns true only when the success counter equals the total
            // row count.
            Dictionary<Int64, List<FeatureType>> accountGetFeatureMap = new Dictionary<long, List<FeatureType>>();
            // Only feature 75 is requested. The plan adjustment helper looks up the same id in the
            // returned list.
            List<Int64> searchFea = new List<long>()
            {
                75//商品优化标识
            };
            foreach (var item in this._DataSource)
            {
                // Rows with Status 1 are skipped, and the success counter is not touched for them.
                if (item.Status == 1)
                {
                    continue;
                }
                var curaccountid = item.AccountId;
                // Read access is built from the row's own AccountId. It is used only for the
                // feature map request below.
                var auth = Auth.GetAuth(EPlatform.BelnoDex, curaccountid, DataOperation.Read, 0);
                // One feature-map request per account per call. If the response has no
                // featureTypes, nothing is cached and featuretypes stays null from the failed
                // TryGetValue. Plan adjustment is then skipped for this row, and the next row of
                // that account asks again.
                if (!accountGetFeatureMap.TryGetValue(curaccountid, out List<FeatureType> featuretypes))
                {
                    // Posts the feature ids in searchFea. A null response or a null body is
                    // handled by the check below, not by an exception.
                    var newsresult = QuaveNor.BelnoDex.Account.GetFeatureMap.Post(auth, searchFea);
                    if (newsresult != null && newsresult.body != null && newsresult.body.featureTypes != null)
                    {
                        // Writes the cache entry and the local variable in one expression, so the
                        // current row uses the result immediately.
                        accountGetFeatureMap[curaccountid] = featuretypes = newsresult.body.featureTypes;//有找到特征{false取消商品title优化展示，true不做处理}
                    }
                }
                // 1.提交组
                long groupId = 0;
                // Groups are matched by exact GroupName. A name that was seeded from an existing
                // group, or created by an earlier row in this loop, skips Group.Add.
                if (groupIds.ContainsKey(item.GroupName))
                {
                    groupId = groupIds[item.GroupName];
                }
                else
                {
                    // The group is built from the row plus the model's objective type and is sent
                    // alone in a one-element array.
                    var group = item.GetGroupEdit(this._ModuleBatchAdd.ObjectiveType);
                    var result = QuaveNor.Feed.Lanmenia.Group.Add(this.AccountId, new GroupEdit[] { group });
                    // On failure the row gets PublishedErro with the service message and the loop
                    // moves on. Nothing is cached, so the next row with this group name tries to
                    // create the group again.
                    if (result.Status != EStatus.Success)
                    {
                        var msg = result.Message;
                        Logger.Log.Error("组名称[" + item.GroupName + "] 账户[" + this.AccountId.ToString() + "] 发布失败，原因: " + msg + "，代码：" + result.Code + "。");
                        item.SetStatus(EBachAddState.PublishedErro, msg);
                        continue;
                    }
                    // Takes the first returned group, because exactly one was sent. Caching it
                    // lets other rows in the same group skip creation.
                    groupId = result.Datas[0].GroupId.Value;
                    groupIds[item.GroupName] = groupId;
                    // 发送到本地数据库
                    Prilarix.HuiChuan.Bll.BGroupEditor.Insert(this.AccountId, result.Datas[0]);
                }

                // 2.提交计划
                long planId = 0;
                // Plans are keyed by group id plus name, so one name under two groups gives two
                // plans. For example, group id 5001 with plan name "P_1" gives the key "5001_P_1".
                string planKey = groupId.ToString() + "_" + item.PlanName;
                if (planIds.ContainsKey(planKey))
                {
                    planId = planIds[planKey];
                }
                else
                {
                    // The plan is built with the resolved groupId and the model's objective type
                    // and optimisation target.
                    var plan = item.GetPlanEdit(groupId, this._ModuleBatchAdd.ObjectiveType, this._ModuleBatchAdd.OptTarget);
                    // Plan adjustment only runs when the feature map came back non-empty for this
                    // account.
                    if (featuretypes != null && featuretypes.Count > 0)
                    {
                        fixprograminfo(plan, featuretypes);
                    }

                    var result = QuaveNor.Feed.Lanmenia.Plan.Add(this.AccountId, new PlanEdit[] { plan });
                    // A failed plan leaves the row in PublishedErro and skips its creatives. The
                    // group id stays cached, so a retry reuses the group.
                    if (result.Status != EStatus.Success)
                    {
                        // 这里需要将失败的消息设置到grid里面
                        var msg = result.Message;
                        Logger.Log.Error("计划名称[" + item.PlanName + "] 账户[" + this.AccountId.ToString() + "|code|" + result.Code + "] 发布失败，原因: " + result.Message);
                        item.SetStatus(EBachAddState.PublishedErro, msg);
                        continue;
                    }
                    // The new plan id is cached under planKey and then stored locally through
                    // BPlanEditor.Insert, mirroring the group step.
                    planId = result.Datas[0].PlanId.Value;
                    planIds[planKey] = planId;
                    // 发送到本地数据库
                    Prilarix.HuiChuan.Bll.BPlanEditor.Insert(this.AccountId, result.Datas[0]);
                }
                // 3.提交创意
                List<long> ideaIds = new List<long>();
                foreach (var idea in item.IdeaList)
                {
                    long ideaId = 0;
                    // A creative whose Guid was already created, in this row or an earlier one, is
                    // not uploaded again. Its cached id is still added, so the row can count as
                    // complete.
                    if (this.ideaIds.ContainsKey(idea.Guid))
                    {
                        ideaId = this.ideaIds[idea.Guid];
                        ideaIds.Add(ideaId);//相同创意id只上传第一个，若同客户多计划不同组情况只减少一个创意个数
                    }
                    else
                    {
                        long videoId = 0;
                        // Video styles need a local video id resolved from VideoUri. A value of 0
                        // or below marks the row failed with a prompt to resync or pick another
                        // video. Only this creative is skipped, and the row can no longer reach
                        // Published.
                        if (idea.Style == EIdeaStyle.VIDEO_KS || idea.Style == EIdeaStyle.VIDEO_KS_SQUARE || idea.Style == EIdeaStyle.VIDEO_KA)
                        {
                            videoId = BIdea.GetVideoId(idea.VideoUri);
                            if (videoId <= 0)
                            {
                                // The number shown is the ids gathered so far plus one. After two
                                // successful creatives the message names creative 3, even if
                                // earlier creatives of this row had failed.
                                var msg = "创意" + (ideaIds.Count + 1).ToString() + "需要上视频，请重新同步以上传视频或选择其它视频";
                                item.SetStatus(EBachAddState.PublishedErro, msg);
                                continue;
                            }
                        }

                        // Prepares the creative content for the account. A non-empty out value is
                        // an error text, which fails this creative and moves on to the next one.
                        var content = BFile.GetUploadFeedIdea(this.AccountId, idea.IdeaContent, out var value);
                        if (!string.IsNullOrEmpty(value))
                        {
                            var msg = "创意" + (ideaIds.Count + 1).ToString() + "发布失败，原因：" + value;
                            item.SetStatus(EBachAddState.PublishedErro, msg);
                            continue;
                        }
                        // The creative is built with both parent ids, the video id (0 for
                        // non-video styles) and the prepared content.
                        var idease = item.GetIdeaEdit(planId, groupId, videoId, content, idea);

                        var result = QuaveNor.Feed.Lanmenia.Idea.Add(this.AccountId, new IdeaEdit[] { idease });
                        // A failed creative records its message on the row and the loop continues.
                        // Later successes only add ids and never reset the status, so the last
                        // error set is what remains.
                        if (result.Status != EStatus.Success)
                        {
                            // 这里需要将失败的消息设置到grid里面
                            var msg = "创意" + (ideaIds.Count + 1).ToString() + "发布失败，原因：" + result.Message;
                            Logger.Log.Error("创意标题[" + idea.IdeaTitle + "] 账户[" + this.AccountId.ToString() + "] 发布失败，原因: " + msg + "|code|" + result.Code + "。");
                            item.SetStatus(EBachAddState.PublishedErro, msg);
                        }
                        else
                        {
                            // Only the first returned id is used, because one creative was sent.
                            // It is stored both for this row's count and in the Guid cache used by
                            // other rows.
                            ideaId = result.Datas[0].IdeaId.Value;
                            ideaIds.Add(ideaId);
                            this.ideaIds[idea.Guid] = ideaId;
                        }
                    }
                }
                // The row is Published only when every creative has an id. For example, 3
                // creatives with one failure give 2 ids, and the status stays as the error. A row
                // with an empty IdeaList passes with 0 == 0.
                if (ideaIds.Count == item.IdeaList.Count)
                {
                    item.SetStatus(EBachAddState.Published, "");
                    this.PublishSuccessNum++;
                }
            }
            // Overall success requires the counter to equal the total row count. A single failed
            // or skipped-pending row makes the result false, and GetValue then returns Fail.
            return this.PublishSuccessNum == this._DataSource.Count;
        }
        /// <summary>
        /// Clears the first objective's SchemeUrl only when the plan has a non-empty one and the
        /// feature list contains feature 75 with include == false. If feature 75 is absent or
        /// include is true, the plan is left as built.
        /// </summary>
        void fixprograminfo(PlanEdit plan, List<FeatureType> featuretypes)
        {
            FeatureType current = null;
            if (plan != null && plan.Objectives != null && plan.Objectives.Length != 0 && !string.IsNullOrEmpty(plan.Objectives[0].SchemeUrl))
            {
                current = featuretypes.Find(a => a.featureId == 75);
                if (current != null && current.include == false)
                {
                    plan.Objectives[0].SchemeUrl = "";

                }
            }
        }
        /// <summary>
        /// Applies the same rule to a creative. A non-empty Label is cleared when feature 112 is
        /// present with include false, and a non-empty Industry is cleared when feature 133 is
        /// present with include false. The two checks are independent. A null idea returns at once.
        /// </summary>
        void fixIdeaInfo(IdeaEdit idea, List<FeatureType> featuretypes)
        {
            try
            {
                if (idea == null)
                {
                    return;
                }
                FeatureType current = null;
                if (idea.Label != null && idea.Label.Length != 0)
                {
                    current = featuretypes.Find(a => a.featureId == 112);
                    if (current != null && current.include == false)
                    {
                        idea.Label = null;

                    }
                }
                if (idea.Industry != null && idea.Industry.Length != 0)
                {
                    current = featuretypes.Find(a => a.featureId == 133);
                    if (current != null && current.include == false)
                    {
                        idea.Industry = null;

                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the creative keeps whichever fields were
                // already changed.
                Logger.Log.Error("创意双标某个字段修改发布建议优化", ex);
            }


        }
        /// <summary>
        /// Accepts the model only when it has accounts and contains this AccountId; otherwise it
        /// returns without loading anything. It stores the model, shows the account's display name
        /// and sets column visibility for app-download objectives. Row building is then passed to
        /// ThreadPoolHelper.Work under a name that includes the account id.
        /// </summary>
        public void SetValue(ModuleBatchAdd dataItem)
        {
            if (dataItem == null || dataItem.DicAccounts == null || dataItem.DicAccounts.Count <= 0) { return; }
            // A model that does not list this account leaves the control unchanged, with no name
            // and no rows.
            if (!dataItem.DicAccounts.ContainsKey(this.AccountId)) { return; }
            this._ModuleBatchAdd = dataItem;
            this.JwTextBlock_AccountName.Text = dataItem.DicAccounts[this.AccountId];

            // 预览列表
            if (dataItem.ObjectiveType == EObjectiveType.ANDROID_APP_DOWN || dataItem.ObjectiveType == EObjectiveType.IOS_APP_DOWN)
            {
                this.Andriod_IOS_App.Visibility = Visibility.Visible;
            }
            // iOS download also collapses the LinkUrl column, in addition to the app column made
            // visible just above.
            if (dataItem.ObjectiveType == EObjectiveType.IOS_APP_DOWN)
            {
                this.LinkUrl.Visibility = Visibility.Collapsed;
            }

            // listload receives the model as its object argument and casts it back.
            ThreadPoolHelper.Work(listload, dataItem, "BatchAddPublishItem" + this.AccountId.ToString());
        }

        /// <summary>
        /// Fills _DataSource first. Only afterwards does it marshal to DataGrid_Account's
        /// dispatcher to freeze the first four columns and bind the list, so binding happens after
        /// all rows exist.
        /// </summary>
        private void listload(object args)
        {
            var item = args as ModuleBatchAdd;
            this.GetPreviewDataSource(item);
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                this.DataGrid_Account.FrozenColumnCount = 4;
                this.DataGrid_Account.ItemsSource = this._DataSource;
            }), this.DataGrid_Account, true, DispatcherPriority.Normal);
        }
        /// <summary>
        /// 计划名称规则
        /// </summary>
        /// <param name="strategyName"></param>
        /// <param name="targetName"></param>
        /// <param name="objectiveType"></param>
        /// <returns></returns>
        private string GetPlanName(string strategyName, string targetName, EObjectiveType objectiveType)
        {
            // Replaces every placeholder except {标识}, which callers replace with their own
            // counter. {日期} uses yyyyMMdd and {时间} uses yyyyMMddHHmmss from the local clock. For
            // example, the rule "{策略名}_{标识}" with strategy S1 gives "S1_{标识}" here, and "S1_3"
            // after the caller substitutes 3.
            return this.PlanNameRule.Replace("{推广类型}", objectiveType.ToDesc()).Replace("{策略名}", strategyName).Replace("{目标}", targetName).Replace("{日期}", System.DateTime.Now.ToString("yyyyMMdd")).Replace("{时间}", System.DateTime.Now.ToString("yyyyMMddHHmmss"));
        }

        /// <summary>
        /// 重置计划名
        /// </summary>
        /// <param name="planNameRule"></param>
        public void ResetPlanName(string planNameRule)
        {
            // Rebuilds every row's plan name from a new rule inside ThreadPoolHelper.Work. {标识}
            // becomes a counter per group name that starts at 1. A name that already exists in its
            // group is passed to StringHelper.NameAttachNum together with that group's names. The
            // grid is then re-bound on its dispatcher.
            ThreadPoolHelper.Work(() =>
            {
                // Storing the rule also changes the names produced by later GetPlanName calls.
                this.PlanNameRule = planNameRule;
                Dictionary<string, int> dicCount = new Dictionary<string, int>();
                Dictionary<string, List<string>> dicGroup = new Dictionary<string, List<string>>();
                // The objective description is computed once, because every row shares the model's
                // objective type.
                var objtype = this._ModuleBatchAdd.ObjectiveType.ToDesc();
                foreach (var item in this._DataSource)
                {
                    var newPlanName = this.PlanNameRule.Replace("{推广类型}", objtype);
                    newPlanName = newPlanName.Replace("{策略名}", item.StrategyName);
                    newPlanName = newPlanName.Replace("{目标}", item.TargetName);
                    // Each row reads the clock separately, so the {时间} values of rows can differ
                    // when a second boundary passes during the loop.
                    newPlanName = newPlanName.Replace("{日期}", System.DateTime.Now.ToString("yyyyMMdd"));
                    newPlanName = newPlanName.Replace("{时间}", System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                    // Counts rows per GroupName. For example, two rows in group G get 1 and 2, and
                    // a row in group H starts again at 1.
                    if (!dicCount.ContainsKey(item.GroupName))
                    {
                        dicCount[item.GroupName] = 1;
                    }
                    else
                    {
                        dicCount[item.GroupName]++;
                    }
                    newPlanName = newPlanName.Replace("{标识}", dicCount[item.GroupName].ToString());
                    if (!dicGroup.ContainsKey(item.GroupName))
                    {
                        dicGroup[item.GroupName] = new List<string>();
                    }
                    // The duplicate check covers only names already assigned in the same group
                    // during this pass. The suffix comes from NameAttachNum and that group's list.
                    if (dicGroup[item.GroupName].Contains(newPlanName))
                    {
                        newPlanName = StringHelper.NameAttachNum(dicGroup[item.GroupName], newPlanName, "");
                    }
                    dicGroup[item.GroupName].Add(newPlanName);
                    // The row is updated in place. The grid shows the new names after ItemsSource
                    // is re-assigned below.
                    item.PlanName = newPlanName;
                }
                InvokeHelper.BeginInvoke(new Action(() =>
                {
                    this.DataGrid_Account.ItemsSource = this._DataSource;
                }), this.DataGrid_Account, true, DispatcherPriority.Normal);
            }, "ResetPlanName");
        }

        #region 单元格编辑  
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Del_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Selected rows are read first, then each one is removed from the bound list.
                // ItemsSource is re-assigned and one tracking click is sent per removed row.
                var selectedDatas = this.DataGrid_Account.GetSelectedDataList<BatchAddPublishAccountItem>();
                foreach (var item in selectedDatas)
                {
                    this._DataSource.Remove(item);
                    this.DataGrid_Account.ItemsSource = this._DataSource;
                    TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2012001, "精准投放->批量新建->发布", "删除");
                }
            }
            catch (Exception ex)
            {
                Logger.Log.Error("删除", ex);
            }
        }
        private void JwButton_Copy_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens without a selection. The selected keys are captured now and
            // re-applied after the copies are appended.
            var selectedDatas = this.DataGrid_Account.GetSelectedDataList<BatchAddPublishAccountItem>();
            if (selectedDatas == null || selectedDatas.Count == 0)
            {
                return;
            }
            var selectedKeys = this.DataGrid_Account.GetSelectedKeysList();
            foreach (var item in selectedDatas)
            {
                // GetCopy creates the new row. It is added to _DataSource and pushed to the grid
                // with the Add condition type.
                var newItem = item.GetCopy();
                // The name list is rebuilt on every pass, so it includes names given to copies
                // earlier in this loop. Each copy therefore gets a name that NameAttachNum makes
                // distinct from every current name.
                var listName = new List<string>();
                foreach (var itm in this._DataSource)
                {
                    listName.Add(itm.PlanName);
                }

                newItem.PlanName = StringHelper.NameAttachNum(listName, newItem.PlanName, "");
                this._DataSource.Add(newItem);
                this.DataGrid_Account.SetDataSource(this._DataSource, JwDataGridConditionType.Add);
            }
            // Re-selects the rows that were selected before, not the new copies.
            this.DataGrid_Account.SetSelectedKeys(selectedKeys.ToArray());
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2011001, "精准投放->批量新建->发布", "复制");
        }

        /// <summary>
        /// Edits one row's group name through a single-name dialog. The row comes from the clicked
        /// button's Tag. The submit handler validates the name and writes it back. A Fail returned
        /// from the handler carries the duplicate-name message back to the dialog.
        /// </summary>
        private void JwButton_EditGroupName_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改组名称");
            //修改组名称
            try
            {
                var button = sender as JwButtonImage;
                var item = button.Tag as BatchAddPublishAccountItem;
                if (item == null) { return; }
                var updateControl = new ModuleName();
                // The dialog is given the row's current group id, together with the current name
                // set below.
                updateControl.SetGroupId(item.GroupId);
                updateControl.ClickSubmit += (btn, data) =>
                {
                    var result = updateControl.Result;
                    // The new name is lowercased and trimmed before use and stored that way. For
                    // example, " MyGroup " is saved as "mygroup".
                    var newValue = result.Data.ToLower().Trim();
                    // 验证重名组
                    foreach (var itm in this._DataSource)
                    {
                        // Rejects the name when any other row, identified by a different Guid,
                        // already has it ignoring case. The row's own current name therefore never
                        // counts as a clash.
                        if (string.Compare(itm.Guid, item.Guid) != 0 // 过滤掉自己
                            && string.Compare(itm.GroupName.ToLower(), newValue) == 0// 新旧名称比较
                            )
                        {
                            return result.Fail("组名称重复");
                        }
                        else { continue; }
                    }
                    item.GroupName = newValue;
                    TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016001, "精准投放->批量新建->发布", "批量修改推广组名称");
                    // FreshData redraws the grid from the same list after the row changed.
                    this.DataGrid_Account.FreshData();
                    return result;
                };
                updateControl.SetValue(item.GroupName);
                ShellWindow.PopupShowDialog("修改组名称", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改组名称", ex);
            }
        }

        private void JwButton_EditBatchGroupName_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改组名称");
            if (!this.GetItemsList(out var items)) { return; }
            EditBatchGroupName(items);
        }

        /// <summary>
        /// Opens a batch-name dialog for all selected rows. On confirm, names are assigned by
        /// position: the i-th returned name goes to the i-th selected row. No duplicate check or
        /// lowercasing is applied here, unlike the single-row edit.
        /// </summary>
        private void EditBatchGroupName(List<BatchAddPublishAccountItem> items)
        {
            try
            {
                ModuleNameBatch updateControl = new ModuleNameBatch(100, items.Count)
                {
                    Height = 250,
                };
                // The count label is hidden and the title label names how many groups are being
                // renamed.
                updateControl.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                // 覆盖label显示
                updateControl.JwLabel_BatchItem.Content = "批量修改" + items.Count.ToString() + "个推广组的名称";
                if (ShellWindow.PopupShowDialog("修改组名称", updateControl, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016001, "精准投放->批量新建->发布", "批量修改组名称");
                    // A null or empty result leaves every row unchanged.
                    var data = updateControl.Result.Data;
                    if (data == null || data.Count <= 0)
                    {
                        return;
                    }
                    for (int i = 0; i < items.Count; i++)
                    {
                        // 已存在的组不修改名称
                        if (items[i].GroupId <= 0)
                        {
                            // Only rows whose GroupId is 0 or below get the new name. For example,
                            // with rows [new, existing, new] and names [a, b, c], rows 1 and 3
                            // become a and c and row 2 keeps its name. A result shorter than the
                            // row list makes data[i] throw, and the catch below logs it.
                            items[i].GroupName = data[i];
                        }
                    }
                    this.DataGrid_Account.FreshData();
                }
            }
            catch (Exception ex)
            {
                Logger.Log.Error("批量修改组名称", ex);
            }
        }

        /// <summary>
        /// Edits one row's plan name through a single-name dialog. The input is lowercased and
        /// trimmed. It is rejected when another row in the same group (group names compared
        /// ignoring case) already has that plan name ignoring case.
        /// </summary>
        private void JwButton_EditPlanName_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改计划名称");
            try
            {
                var button = sender as JwButtonImage;
                var item = button.Tag as BatchAddPublishAccountItem;
                if (item == null) { return; }
                var updateControl = new ModuleName();
                updateControl.ClickSubmit += (btn, data) =>
                {
                    var result = updateControl.Result;
                    var newValue = result.Data.ToLower().Trim();
                    // 验证重名计划
                    foreach (var itm in this._DataSource)
                    {
                        // All three checks must hold to reject the name: same group, a different
                        // row, and an equal plan name. The same plan name in a different group is
                        // accepted.
                        if (string.Compare(itm.GroupName.ToLower(), item.GroupName.ToLower()) == 0// 判断是否跟自己同一组
                            && string.Compare(itm.Guid, item.Guid) != 0 // 过滤掉自己
                            && string.Compare(itm.PlanName.ToLower(), newValue) == 0)// 新旧名称比较
                        {
                            return result.Fail("推广计划名称重复");
                        }
                        else { continue; }
                    }
                    item.PlanName = newValue;
                    TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016001, "精准投放->批量新建->发布", "批量修改计划名称");
                    this.DataGrid_Account.FreshData();
                    return result;
                };
                updateControl.SetValue(item.PlanName);
                ShellWindow.PopupShowDialog("修改计划名称", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改计划名称", ex);
            }
        }

        private void JwButton_EditBatchPlanName_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改计划名称");
            if (!this.GetItemsList(out var items)) { return; }
            EditBatchPlanName(items);
        }

        /// <summary>
        /// Batch plan rename with positional assignment: row i gets name i. Unlike the single edit,
        /// there is no duplicate check and no lowercasing. Every selected row is renamed,
        /// regardless of group state.
        /// </summary>
        private void EditBatchPlanName(List<BatchAddPublishAccountItem> items)
        {
            try
            {
                ModuleNameBatch updateControl = new ModuleNameBatch(100, items.Count)
                {
                    Height = 250,
                };
                if (ShellWindow.PopupShowDialog("修改计划名称", updateControl, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016001, "精准投放->批量新建->发布", "批量修改策略");
                    var data = updateControl.Result.Data;
                    if (data == null || data.Count <= 0)
                    {
                        return;
                    }
                    for (int i = 0; i < items.Count; i++)
                    {
                        // Indexing assumes the dialog returns at least one name per row. A shorter
                        // list throws here, and the catch logs it after the earlier rows have
                        // already changed.
                        items[i].PlanName = data[i];
                    }
                    this.DataGrid_Account.FreshData();
                }
            }
            catch (Exception ex)
            {
                Logger.Log.Error("批量修改计划名称", ex);
            }
        }

        private void JwButton_EditStrategyName_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改策略");
            try
            {
                var button = sender as JwButtonImage;
                var item = button.Tag as BatchAddPublishAccountItem;
                if (item == null) { return; }
                // Reuses the batch strategy editor with a one-row list.
                EditBatchStrategyName(new List<BatchAddPublishAccountItem>() { item });
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改策略", ex);
            }
        }

        private void JwButton_EditBatchStrategyName_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改策略");
            if (!this.GetItemsList(out var items)) { return; }
            EditBatchStrategyName(items);
        }

        /// <summary>
        /// Lists the model's strategies by Guid in a single-select popup. On confirm, the first
        /// selected key is looked up in StrategyList again, and each target row receives its own
        /// Copy of that strategy. If the key is not found, no row changes, although the grid is
        /// still refreshed.
        /// </summary>
        private void EditBatchStrategyName(List<BatchAddPublishAccountItem> items)
        {
            try
            {
                List<KeyValueItem> dataSource = new List<KeyValueItem>();
                foreach (var itm in this._ModuleBatchAdd.StrategyList)
                {
                    dataSource.Add(new KeyValueItem()
                    {
                        Key = itm.Guid,
                        Value = itm.PlanStrategyName
                    });
                }
                var control = new ModuleSelectBox()
                {
                    Width = 360,
                    Height = 400,
                };
                control.SelectBox.Title = "选择策略";
                control.SelectBox.SetStyle = JwSelectBoxStyleTag.PopUpWindow;
                control.SelectBox.ShowCount = true;
                control.SelectBox.ShowSearch = true;
                control.SelectBox.SelectionMode = SelectionMode.Single;
                // The second argument is also true in the target editor, where its comment says
                // data update events are not listened to.
                control.SetItemsSource(dataSource, true);
                if (ShellWindow.PopupShowDialog("", control, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016001, "精准投放->批量新建->发布", "批量修改策略");
                    var result = control.Result;
                    var data = result.Data;
                    if (data == null || data.Count <= 0)
                    {
                        return;
                    }
                    // Single selection mode means only the first entry is used.
                    string key = data[0].Key;
                    foreach (var itm in items)
                    {
                        BatchAddRuleStrategyGridItem newStrategy = null;
                        if (this._ModuleBatchAdd.StrategyList != null && this._ModuleBatchAdd.StrategyList.Count > 0)
                        {
                            // The lookup repeats for each row but always finds the same strategy,
                            // because key does not change inside the loop.
                            newStrategy = this._ModuleBatchAdd.StrategyList.Find(c => c.Guid == key);
                        }
                        if (newStrategy != null)
                        {
                            // 平级复制只做浅层复制，创建新对象就不用调用ValidLocal
                            itm.Strategy = newStrategy.Copy();
                        }
                    }
                    this.DataGrid_Account.FreshData();
                }
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改策略", ex);
            }
        }

        private void JwButton_EditTargetName_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改目标");
            var button = sender as JwButtonImage;
            var item = button.Tag as BatchAddPublishAccountItem;
            if (item == null) { return; }
            EditBatchTargetName(new List<BatchAddPublishAccountItem>() { item });
        }

        private void JwButton_EditBatchTargetName_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改目标");
            if (!this.GetItemsList(out var items)) { return; }
            EditBatchTargetName(items);
        }

        /// <summary>
        /// Same flow for targets. The chosen target's Guid is matched in TargetList, and each row
        /// gets a Copy assigned to TargetTemplate. The final FreshData sits outside the confirm
        /// check, so the grid is also refreshed when the dialog is cancelled.
        /// </summary>
        private void EditBatchTargetName(List<BatchAddPublishAccountItem> items)
        {
            try
            {
                List<KeyValueItem> dataSource = new List<KeyValueItem>();
                foreach (var itm in this._ModuleBatchAdd.TargetList)
                {
                    dataSource.Add(new KeyValueItem()
                    {
                        Key = itm.Guid,
                        Value = itm.TargetName
                    });
                }
                var control = new ModuleSelectBox()
                {
                    Width = 360,
                    Height = 400,
                };
                control.SelectBox.Title = "选择目标";
                control.SelectBox.SetStyle = JwSelectBoxStyleTag.PopUpWindow;
                control.SelectBox.ShowCount = true;
                control.SelectBox.ShowSearch = true;
                control.SelectBox.SelectionMode = SelectionMode.Single;
                // 设置数据做适配，不监听数据更新事件
                control.SetItemsSource(dataSource, true);
                if (ShellWindow.PopupShowDialog("", control, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016001, "精准投放->批量新建->发布", "批量修改目标");
                    var result = control.Result;
                    var data = result.Data;
                    if (data == null || data.Count <= 0)
                    {
                        return;
                    }
                    string key = data[0].Key;
                    foreach (var itm in items)
                    {
                        BatchAddRuleTargetGridItem newTarget = null;
                        if (this._ModuleBatchAdd.TargetList != null && this._ModuleBatchAdd.TargetList.Count > 0)
                        {
                            // Compares Guid values with == on strings, so the match is ordinal and
                            // case-sensitive.
                            newTarget = this._ModuleBatchAdd.TargetList.Find(c => c.Guid == key);
                        }
                        if (newTarget != null)
                        {
                            // 平级复制只做浅层复制，创建新对象就不用调用ValidLocal
                            itm.TargetTemplate = newTarget.Copy();
                        }
                    }
                }
                this.DataGrid_Account.FreshData();
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改目标", ex);
            }
        }

        private void JwButton_EditAudence_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改人群");
            var button = sender as JwButtonImage;
            var item = button.Tag as BatchAddPublishAccountItem;
            if (item == null) { return; }
            EditBatchAudence(new List<BatchAddPublishAccountItem>() { item }, false);
        }

        private void JwButton_EditBatchAudence_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改人群");
            if (!this.GetItemsList(out var items)) { return; }
            EditBatchAudence(items, true);
        }

        /// <summary>
        /// With exactly one row, that row's audiences and targeting pre-fill the dialog; with
        /// several rows it opens empty. isEditTagert shows the edit-type selector, and only the
        /// batch entry passes true. On confirm, the result is either applied to every row or split
        /// by index, depending on _IsUnifiedUpdate.
        /// </summary>
        private void EditBatchAudence(List<BatchAddPublishAccountItem> items, bool isEditTagert = false)
        {
            try
            {
                var audiencesTypes = new List<AudienceType>();
                TargetAudiencesData data = new TargetAudiencesData();
                if (items.Count == 1)
                {
                    data = new TargetAudiencesData()
                    {
                        Audiences = items[0].Audiences,
                        AudienceTargeting = items[0].AudienceTargeting,
                    };
                }
                var control = new ModuleAudiencesItem();
                control.SetDisplay(this.AccountId);
                control.Width = 470;
                control.SetValue(data);
                // Tells the control how many rows are being edited, which it can use to size the
                // per-row input.
                control.Num(items.Count);
                if (isEditTagert)
                {
                    control.JwGroupBox_EditType.Visibility = Visibility.Visible;
                }
                else
                {
                    control.JwGroupBox_EditType.Visibility = Visibility.Collapsed;
                }
                if (ShellWindow.PopupShowDialog("", control, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016001, "精准投放->批量新建->发布", "修改人群");
                    // 效验数据
                    var result = control.Result;
                    if (result.Data == null) { return; }
                    var datatmp = result.Data;
                    // 0：统一修改，否则按顺序分别修改
                    if (datatmp._IsUnifiedUpdate == 0)
                    {
                        foreach (var itm in items)
                        {
                            // In unified mode every row is given the same Audiences array instance
                            // and the same targeting value.
                            itm.AudienceTargeting = datatmp.AudienceTargeting;
                            itm.Audiences = datatmp.Audiences;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < items.Count; i++)
                        {
                            // Audiences are cleared first, so a row with no matching entries ends
                            // with null rather than its previous list.
                            items[i].Audiences = null;

                            //赋值定向方式
                            if (i <= datatmp.AudienceTargetingList.Count - 1)
                            {
                                // Row i takes the i-th targeting entry. Rows beyond the list get
                                // DISCARD; for example, 3 rows with 2 entries leave row 3 on
                                // DISCARD.
                                items[i].AudienceTargeting = datatmp.AudienceTargetingList[i];
                            }
                            else
                            {
                                items[i].AudienceTargeting = EAudienceTargeting.DISCARD;
                            }
                            //赋值list
                            if (i <= datatmp.AudiencesIncludeItem.Count - 1 && datatmp.AudiencesIncludeItem[i] != null)
                            {
                                // Include entries are added before exclude entries. Null or absent
                                // positions add nothing, so a row can end up with only one kind.
                                audiencesTypes.AddRange(datatmp.AudiencesIncludeItem[i]);
                            }
                            if (i <= datatmp.AudiencesExcludeItem.Count - 1 && datatmp.AudiencesExcludeItem[i] != null)
                            {
                                audiencesTypes.AddRange(datatmp.AudiencesExcludeItem[i]);
                            }
                            if (audiencesTypes.Count > 0)
                            {
                                items[i].Audiences = audiencesTypes.ToArray();
                            }
                            // The scratch list is cleared after each row, so no entries carry over
                            // into the next row.
                            audiencesTypes.Clear();
                        }
                    }


                    this.DataGrid_Account.FreshData();
                }
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改人群", ex);
            }
        }

        private void JwButton_EditLinkUrl_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改落地页");
            var button = sender as JwButtonImage;
            var item = button.Tag as BatchAddPublishAccountItem;
            if (item == null) { return; }
            EditBatchLinkUrl(new List<BatchAddPublishAccountItem>() { item }, false);
        }

        private void JwButton_EditBatchLinkUrl_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改落地页");
            if (!this.GetItemsList(out var items)) { return; }
            EditBatchLinkUrl(items, true);
        }

        /// <summary>
        /// Edits the landing page of the selected rows. With one row, the dialog is pre-filled with
        /// site ids or URLs taken from that row's Strategy. With several rows, Tag stays null and
        /// nothing is pre-filled. The submit handler first gathers and checks the new links and
        /// site pages, then writes them to each row's Strategy and calls ValidLocal.
        /// </summary>
        private void EditBatchLinkUrl(List<BatchAddPublishAccountItem> selectedItems, bool isModifyLink = false)
        {
            try
            {
                object Tag = null;
                List<Int64?> siteIds = new List<Int64?>();
                List<string> links = new List<string>();
                if (selectedItems.Count == 1)
                {
                    // When GroupTargetUrl has entries, the first entry decides the kind: a siteId
                    // means all entries are read as site ids, otherwise all are read as target
                    // URLs.
                    if (selectedItems[0].Strategy.GroupTargetUrl?.Count > 0)
                    {
                        if (selectedItems[0].Strategy.GroupTargetUrl[0]?.siteId != null)
                        {
                            foreach (var item in selectedItems[0].Strategy.GroupTargetUrl)
                            {
                                siteIds.Add(item.siteId);
                            }
                            Tag = siteIds;
                        }
                        else
                        {
                            foreach (var item in selectedItems[0].Strategy.GroupTargetUrl)
                            {
                                links.Add(item.targetUrl);
                            }
                            Tag = links;
                        }
                    }
                    else
                    {
                        // With no GroupTargetUrl list, the single SiteId takes precedence over
                        // Link. If both are null, Tag stays null and the dialog opens empty.
                        if (selectedItems[0].Strategy.SiteId != null)
                        {
                            siteIds.Add(selectedItems[0].Strategy.SiteId);
                            Tag = siteIds;
                        }
                        else if (selectedItems[0].Strategy.Link != null)
                        {
                            links.Add(selectedItems[0].Strategy.Link);
                            Tag = links;
                        }
                    }
                }
                ModuleObjectLinkSelector control = new ModuleObjectLinkSelector();
                control.SetValue(this.AccountId, Tag);
                // The second SetValue passes the row count, separately from the account and
                // pre-fill values above.
                control.SetValue(selectedItems.Count);
                // 覆盖label显示
                control.JwTextBox_OjbectLink.JwLabel_BatchItem.Content = "批量修改" + selectedItems.Count.ToString() + "个计划的落地页";
                control.JwTextBox_OjbectLink.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;


                // The edit-type selectors in both the URL box and the site-page selector are shown
                // only for the batch entry.
                if (isModifyLink)
                {
                    control.JwTextBox_OjbectLink.JwGroupBox_EditType.Visibility = Visibility.Visible;
                    control.ModuleSitePage_Selector.JwGroupBox_EditType.Visibility = Visibility.Visible;
                }
                else
                {
                    control.JwTextBox_OjbectLink.JwGroupBox_EditType.Visibility = Visibility.Collapsed;
                    control.ModuleSitePage_Selector.JwGroupBox_EditType.Visibility = Visibility.Collapsed;
                }
                control.ClickSubmit += (btn, data) =>
                {
                    var result = control.Result;
                    try
                    {
                        // 验证并抛出异常
                        List<Int64> newSiteIds = new List<Int64>();
                        List<string> siteNames = new List<string>();
                        List<string> newLinks = new List<string>();
                        try
                        {
                            // A missing Data or Data.Value fails with a prompt to choose or enter
                            // a landing page. Nothing is written to any row in that case.
                            if (result.Data == null || result.Data.Value == null)
                            {
                                return result.Fail("请选择或者输入落地页");
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log.Error("落地页异常", ex);
                            Logger.Log.Error(MyJson.SerializeObject(result.Data, ""));
                            Logger.Log.Error(MyJson.SerializeObject(result.Data.Value, ""));
                        }
                        try
                        {
                            // LinkType 0 handles typed URLs, and any other value handles
                            // ModuleSitePageItem selections. Only LinkType 0 runs the IsHttpHeader
                            // check.
                            if (result.Data.LinkType == 0)
                            {
                                if (result.Data.SelectType == 1)
                                {
                                    // In SelectType 1, an empty Values list yields one empty link.
                                    // The write step below then gives each row a single empty
                                    // target URL.
                                    if (result.Data.Values.Count == 0)
                                    {
                                        newLinks.Add("");
                                    }
                                    // In SelectType 1, each entered value must pass IsHttpHeader.
                                    // The first bad value fails the whole submit before any row
                                    // changes.
                                    foreach (var itm in result.Data.Values)
                                    {
                                        if (!StringHelper.IsHttpHeader(itm.Value))
                                        {
                                            return result.Fail("请输入合法的网址");
                                        }
                                        newLinks.Add(itm.Value);
                                    }
                                }
                                else if (result.Data.SelectType == 2)
                                {
                                    // In SelectType 2, the URLs come as a List<string> in
                                    // Value.Tag and are checked the same way. The failure message
                                    // starts with the bad value.
                                    foreach (var itm in (List<string>)result.Data.Value.Tag)
                                    {
                                        if (!StringHelper.IsHttpHeader(itm))
                                        {
                                            return result.Fail(itm + "请输入合法的网址");
                                        }
                                        newLinks.Add(itm);
                                    }
                                }
                            }
                            else
                            {
                                if (result.Data.SitePageType == 1)
                                {
                                    // In SitePageType 1, the first value's Tag must be a
                                    // ModuleSitePageItem. The id, name and public URL of every
                                    // value are gathered into the three lists.
                                    if (!(result.Data.Values[0].Tag is ModuleSitePageItem))
                                    {
                                        return result.Fail("请选择落地页");
                                    }

                                    foreach (var itm in result.Data.Values)
                                    {
                                        newSiteIds.Add((itm.Tag as ModuleSitePageItem).Id);
                                        siteNames.Add((itm.Tag as ModuleSitePageItem).Name);
                                        newLinks.Add((itm.Tag as ModuleSitePageItem).PublicUrl);
                                    }
                                }
                                else
                                {
                                    // For any other SitePageType, the pages come as a list in
                                    // Value.Tag. A null or differently typed Tag fails with a
                                    // prompt to choose a landing page.
                                    var modulesitepageitems = result.Data.Value.Tag as List<ModuleSitePageItem>;
                                    if (modulesitepageitems == null)
                                    {
                                        return result.Fail("请选择落地页");
                                    }
                                    foreach (var itm in modulesitepageitems)
                                    {
                                        newSiteIds.Add(itm.Id);
                                        siteNames.Add(itm.Name);
                                        newLinks.Add(itm.PublicUrl);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log.Error("落地页异常", ex);
                            Logger.Log.Error(MyJson.SerializeObject(result.Data.LinkType, ""));
                            Logger.Log.Error(MyJson.SerializeObject(result.Data.SelectType, ""));
                            Logger.Log.Error(MyJson.SerializeObject(result.Data.Values, ""));
                        }
                        try
                        {
                            // Writes to each row in turn. A null Strategy is replaced with a new
                            // one first, and a failure on one row is logged without stopping the
                            // others.
                            for (int i = 0; i < selectedItems.Count; i++)
                            {
                                try
                                {
                                    if (selectedItems[i].Strategy == null)
                                    {
                                        selectedItems[i].Strategy = new BatchAddRuleStrategyGridItem();
                                    }
                                    if (result.Data.LinkType == 0)
                                    {
                                        if (result.Data.SelectType == 2)
                                        {
                                            // For both URL modes, GroupTargetUrl is cleared and
                                            // refilled with one UrlType per new link. SiteId and
                                            // SiteName are then cleared, so the row keeps no
                                            // site-page reference.
                                            if (selectedItems[i].Strategy.GroupTargetUrl != null)
                                            {
                                                selectedItems[i].Strategy.GroupTargetUrl.Clear();
                                            }
                                            foreach (var itm in newLinks)
                                            {
                                                if (selectedItems[i].Strategy.GroupTargetUrl == null)
                                                {
                                                    // Link is overwritten on every pass, so it ends as
                                                    // the last link. For example, links [a, b] give Link
                                                    // b and GroupTargetUrl [a, b].
                                                    selectedItems[i].Strategy.Link = itm;
                                                    selectedItems[i].Strategy.GroupTargetUrl = new List<UrlType>() { new QuaveNor.Feed.Lanmenia.Model.UrlType() { targetUrl = itm } };
                                                }
                                                else
                                                {
                                                    selectedItems[i].Strategy.Link = itm;
                                                    selectedItems[i].Strategy.GroupTargetUrl.Add(new QuaveNor.Feed.Lanmenia.Model.UrlType() { targetUrl = itm });
                                                }
                                            }
                                            selectedItems[i].Strategy.SiteId = null;
                                            selectedItems[i].Strategy.SiteName = null;
                                            selectedItems[i].ValidLocal();
                                        }
                                        else if (result.Data.SelectType == 1)
                                        {
                                            if (selectedItems[i].Strategy.GroupTargetUrl != null)
                                            {
                                                selectedItems[i].Strategy.GroupTargetUrl.Clear();
                                            }
                                            foreach (var itm in newLinks)
                                            {
                                                if (selectedItems[i].Strategy.GroupTargetUrl == null)
                                                {
                                                    selectedItems[i].Strategy.Link = itm;
                                                    selectedItems[i].Strategy.GroupTargetUrl = new List<QuaveNor.Feed.Lanmenia.Model.UrlType>() { new QuaveNor.Feed.Lanmenia.Model.UrlType() { targetUrl = itm } };
                                                }
                                                else
                                                {
                                                    selectedItems[i].Strategy.Link = itm;
                                                    selectedItems[i].Strategy.GroupTargetUrl.Add(new QuaveNor.Feed.Lanmenia.Model.UrlType() { targetUrl = itm });
                                                }
                                            }
                                            selectedItems[i].Strategy.SiteId = null;
                                            selectedItems[i].Strategy.SiteName = null;
                                            selectedItems[i].ValidLocal();
                                        }
                                    }
                                    else if (result.Data.LinkType == 1)
                                    {
                                        // In site mode 1, GroupTargetUrl is rebuilt from the
                                        // dialog's Values. Key is parsed as the site id (0 when it
                                        // is not numeric) and Value is used as the URL. Link and
                                        // SiteName both end as the last Value.
                                        if (result.Data.SitePageType == 1)
                                        {
                                            if (selectedItems[i].Strategy.GroupTargetUrl == null)
                                            {
                                                selectedItems[i].Strategy.GroupTargetUrl = new List<QuaveNor.Feed.Lanmenia.Model.UrlType>();
                                            }
                                            selectedItems[i].Strategy.GroupTargetUrl.Clear();
                                            foreach (var itm in result.Data.Values)
                                            {
                                                selectedItems[i].Strategy.Link = itm.Value;
                                                selectedItems[i].Strategy.SiteName = itm.Value;

                                                selectedItems[i].Strategy.GroupTargetUrl.Add(new QuaveNor.Feed.Lanmenia.Model.UrlType() { siteId = MyConvert.ToLong(itm.Key, 0), targetUrl = itm.Value });
                                            }
                                            selectedItems[i].ValidLocal();
                                        }
                                        else if(result.Data.SitePageType == 2)
                                        {
                                            // In site mode 2, rows and gathered pages are paired
                                            // by index: row i takes the i-th link, site id and
                                            // name. With fewer pages than rows, the index throws
                                            // before anything is set, so that row stays unchanged
                                            // and the error is logged.
                                            selectedItems[i].Strategy.Link = newLinks[i];
                                            selectedItems[i].Strategy.SiteId = newSiteIds[i];
                                            selectedItems[i].Strategy.SiteName = siteNames[i];
                                            selectedItems[i].ValidLocal();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // The row index and the row serialized to JSON are logged, and
                                    // the loop goes on to the next row.
                                    Logger.Log.Error(string.Format("修改落地页 {0} {1}", i, MyJson.SerializeObject(selectedItems[i], "")), ex);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log.Error("落地页编码", ex);
                        }
                        // Tracking and the grid refresh each have their own try, so a failure in
                        // either one still lets the result be returned.
                        try
                        {
                            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016001, "精准投放->批量新建->发布", "修改落地页");
                        }
                        catch (Exception ex)
                        {
                            Logger.Log.Error("设置落地页", ex);
                        }
                        try
                        {
                            this.DataGrid_Account.FreshData();
                        }
                        catch (Exception ex)
                        {
                            Logger.Log.Error("刷新列表", ex);
                        }
                        // On success, the dialog's own result is returned unchanged.
                        return result;
                    }
                    catch (Exception ex)
                    {
                        // An unexpected exception marks the result Fail directly, because no
                        // message is built on this path.
                        result.State = ResultState.Fail;
                        Logger.Log.Error("修改目标", ex);
                        return result;
                    }
                };
                ShellWindow.PopupShowDialog("修改落地页", control, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改落地页", ex);
            }
        }

        /// <summary>
        /// 修改信息流线索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditDirectLinkUrl_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改信息流线索");
            var button = sender as JwButtonImage;
            var item = button.Tag as BatchAddPublishAccountItem;
            if (item == null) { return; }
            EditBatchDirectLinkUrl(new List<BatchAddPublishAccountItem>() { item }, false, true);
           
        }
        private void JwButton_EditBatchDirectLinkUrl_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改信息流线索");
            if (!this.GetItemsList(out var items)) { return; }
            EditBatchDirectLinkUrl(items, true, true);
        }


        /// <summary>
        /// 批量修改信息流线索
        /// </summary>
        /// <param name="selectedItems"></param>
        /// <param name="isModifyLink"></param>
        /// <param name="isNull">是否允许为空</param>
        private void EditBatchDirectLinkUrl(List<BatchAddPublishAccountItem> selectedItems, bool isModifyLink, bool isNull = false)
        {
            // Edits SchemeUrl for the selected rows. With one row, its current value pre-fills the
            // dialog. Both callers pass isNull true, so the empty-input check is skipped. The
            // count check still requires exactly one value per row, and values are assigned by
            // position.
            try
            {
                var items = new List<string>();
                if (selectedItems.Count == 1)
                {
                    items.Add(selectedItems[0].SchemeUrl);
                }
                ModuleNameBatch updateControl = new ModuleNameBatch(1024, selectedItems.Count);
                updateControl.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                // 覆盖label显示
                updateControl.JwLabel_BatchItem.Content = "批量修改" + selectedItems.Count.ToString() + "个计划的信息流线索";
                updateControl.JwTextBox_Name.Watermark = "请输入信息流线索";
                updateControl.isnull = true;
                // The edit-type selector is visible only for the batch entry, following the same
                // pattern as the other URL editors.
                if (isModifyLink)
                {
                    updateControl.JwGroupBox_EditType.Visibility = Visibility.Visible;
                }
                else
                {
                    updateControl.JwGroupBox_EditType.Visibility = Visibility.Collapsed;
                }
                updateControl.ClickSubmit += (btn, data) =>
                {
                    var urls = new List<string>();
                    var result = updateControl.Result;
                    if (!isNull)
                    {
                        if (result.Data == null || result.Data.Count == 0)
                        {
                            return result.Fail("请输入信息流线索");
                        }
                    }
                    // The number of values must equal the number of rows. For example, 3 rows with
                    // 2 lines fail with the count-mismatch message.
                    if (selectedItems.Count != result.Data.Count)
                    {
                        return result.Fail("信息流线索数量与计划数量不一致");
                    }
                    foreach (var itm in result.Data)
                    {
                        urls.Add(itm);
                    }
                    for (int i = 0; i < selectedItems.Count; i++)
                    {
                        if (urls.Count > 0)
                        {
                            // Row i receives line i, which may be an empty string.
                            selectedItems[i].SchemeUrl = urls[i];
                        }
                    }
                    TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016001, "精准投放->批量新建->发布", "批量修改信息流线索");
                    this.DataGrid_Account.FreshData();
                    return result;
                };
                updateControl.SetValue(items);
                ShellWindow.PopupShowDialog("修改信息流线索", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改信息流线索", ex);
            }
        }
        /// <summary>
        /// 批量修改安卓/ IOS应用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchAndriodIOSApp_Click(object sender, RoutedEventArgs e)
        {
            if (!this.GetItemsList(out var items)) { return; }
            EditBatchAndriodIOSApp(items);
        }

        private void JwButton_EditAndriodIOSApp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as JwButtonImage;
                var item = button.Tag as BatchAddPublishAccountItem;
                if (item == null) { return; }
                EditBatchAndriodIOSApp(new List<BatchAddPublishAccountItem>() { item });
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改安卓/IOS应用", ex);
            }
        }


        /// <summary>
        /// With one row, its AppItem pre-fills the dialog. The first row's ObjectiveType sets up
        /// the control, the visibility of the link box and the dialog title. On submit, every
        /// selected row is given the same result.Data object, its schemeUrl is set to null, and
        /// ValidLocal re-checks each row.
        /// </summary>
        private void EditBatchAndriodIOSApp(List<BatchAddPublishAccountItem> selectedItems)
        {
            try
            {
                ModuleAndroidIOSAppItem item = null;
                if (selectedItems.Count == 1)
                {
                    item = selectedItems[0].AppItem;
                }
                var control = new ModuleAndroidIOSApp();
                control.StackPanel_AndroidApp.Visibility = Visibility.Collapsed;
                control.SetAccId(this.AccountId, selectedItems[0].ObjectiveType);
                control.SetValue(item, true);
                control.Width = 500;
                control.MaxHeight = 800;
                control.ClickSubmit += (btn, data) =>
                {
                    var result = control.Result;
                    foreach (var itm in selectedItems)
                    {
                        // All selected rows reference one app item object after this loop.
                        itm.AppItem = result.Data;
                        itm.AppItem.schemeUrl = null;
                        itm.ValidLocal();
                    }
                    this.DataGrid_Account.FreshData();
                    return result;
                };
                // The link box is kept only for the LANDING_PAGE objective.
                if (selectedItems[0].ObjectiveType != EObjectiveType.LANDING_PAGE)
                {
                    control.JwGroupBox_Link.Visibility = Visibility.Collapsed;
                }
                control.SetValue(null, false);
                string tag = "修改安卓应用";
                // The title defaults to the Android text and switches to the iOS text only for
                // IOS_APP_DOWN.
                if (selectedItems[0].ObjectiveType == EObjectiveType.IOS_APP_DOWN)
                {
                    tag = "修改IOS应用";
                }
                ShellWindow.PopupShowDialog(tag, control, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改安卓/IOS应用", ex);
            }
        }
        #endregion

        #region 出价方式 JwButton_EditBatchConvert_Click
        private void JwButton_EditConvert_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改出价方式");
            try
            {
                var button = sender as JwButtonImage;
                var item = button.Tag as BatchAddPublishAccountItem;
                if (item == null) { return; }
                ModifyBatchConvert(new List<BatchAddPublishAccountItem>() { item }, false);
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改策略", ex);
            }
        }

        private void JwButton_EditBatchConvert_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改出价方式");
            if (!this.GetItemsList(out var items)) { return; }
            ModifyBatchConvert(items, true);
        }

        /// <summary>
        /// Edits the conversion and deep-bid settings of the selected rows. Each row's link type is
        /// passed to the control. With one row, its current conversion pre-fills the dialog. On
        /// confirm, either every row copies the first entry (single edit, or edit type 0), or row i
        /// takes entry i.
        /// </summary>
        private void ModifyBatchConvert(List<BatchAddPublishAccountItem> selectedItems, bool isModifyConvert = false)
        {
            try
            {
                ModuleDeepConvertBidList updateControl = new ModuleDeepConvertBidList(true)
                {
                    MaxHeight = 500,
                    MinWidth = 300,
                };
                // The deep-bid group box is collapsed. DataBinding on the default convert module
                // loads choices for this account.
                updateControl.JwGroupBox_DeepBid.Visibility = Visibility.Collapsed;
                updateControl.ModuleConvert_Default.DataBinding(this.AccountId);
                if (isModifyConvert)
                {
                    updateControl.ModuleConvert_Default.JwGroupBox_EditType.Visibility = Visibility.Visible;
                }
                else
                {
                    updateControl.ModuleConvert_Default.JwGroupBox_EditType.Visibility = Visibility.Collapsed;
                }
                updateControl.Num(selectedItems.Count);
                // 0：普通链接 1：建站落地页 2：其它推广类型
                int[] LinkTypes = selectedItems.Select(c =>
                {
                    if (c.ObjectiveType != EObjectiveType.LANDING_PAGE)
                    {
                        return 2;
                    }
                    return c.Strategy?.SiteId != null ? 1 : 0;
                }).ToArray();
                // The link type of each row is 2 for any non-landing-page objective, 1 when its
                // Strategy has a SiteId, and 0 otherwise. For example, rows [landing page with
                // SiteId 88, landing page without one, app] give [1, 0, 2].
                updateControl.ModuleConvert_Default.SetLinkType(LinkTypes);

                if (selectedItems.Count == 1)
                {
                    KeyValueItem kvItem = new KeyValueItem();
                    // Site-page rows use key -2 and carry the ConvertType number as text, or an
                    // empty string when it is null.
                    if (LinkTypes[0] == 1)
                    {
                        kvItem = new KeyValueItem(-2, (selectedItems[0].ConvertType == null ? string.Empty : ((int)selectedItems[0].ConvertType).ToString()), null);
                    }
                    else
                    {
                        // A null or zero ConvertType pre-fills key 0 with an empty value.
                        if (selectedItems[0].ConvertType == null || selectedItems[0].ConvertType == 0)
                        {
                            kvItem = new KeyValueItem(0, "", null);
                        }
                        else if (selectedItems[0].ConvertId != null)
                        {
                            // Looks up the stored conversion by ConvertId. The pre-fill, and
                            // this.Tag, are set only when the lookup returns a record and
                            // TrackMode is set; otherwise kvItem stays empty.
                            var bid = BAdConvert.GetAdConvert(selectedItems[0].AccountId, (long)selectedItems[0].ConvertId);
                            if (bid != null && selectedItems[0].TrackMode != null)
                            {
                                kvItem = new KeyValueItem((int)selectedItems[0].TrackMode, bid.Id == null ? string.Empty : ((long)bid.Id).ToString(), bid);
                                this.Tag = bid;
                            }
                        }
                        else
                        {
                            // A ConvertType without a ConvertId pre-fills key -1 with the
                            // no-preoptimisation label.
                            kvItem = new KeyValueItem(-1, "不预优化", null);
                        }
                    }

                    // The deep-bid strategy and amount are read from the first row's
                    // Strategy.BidType. Null-conditional access tolerates a null Strategy or
                    // BidType.
                    updateControl.SetValue(new List<ModuleDeepConvertBidItem>()
                    {
                        new ModuleDeepConvertBidItem(){
                            LBidType = selectedItems[0].Strategy?.BidType?.DeepConvertStrategy,
                            DeepBid = selectedItems[0].Strategy?.BidType?.DeepBid,
                            Conv = kvItem
                        }
                    });
                }
                if (ShellWindow.PopupShowDialog("出价方式", updateControl, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016001, "精准投放->批量新建->发布", "批量修改出价方式");
                    if (updateControl.Result.Data == null)
                    {
                        return;
                    }
                    var items = updateControl.Result.Data;
                    if (items.Count == 0)
                        return;
                    // 单个修改或统一修改时，所有计划使用第一项
                    if (!isModifyConvert || MyConvert.ToInt(updateControl.ModuleConvert_Default.JwGroupBox_EditType.GetSelectedKey(), 0) == 0)
                    {
                        foreach (var itm in selectedItems)
                        {
                            // A non-empty Conv.Key means a conversion was chosen. Its
                            // AdConvertInfo Tag, when present, supplies TrackMode, ConvertType and
                            // DeepConvertType. Convert takes the display value, or an empty string
                            // when that is null.
                            if (!string.IsNullOrEmpty(items[0].Conv.Key))
                            {
                                var bid = items[0].Conv.Tag as AdConvertInfo;
                                if (bid != null)
                                {
                                    if (bid.TrackMode != ETrackMode.MANUAL_OPTIMIZATION && bid.TrackMode != ETrackMode.NO_OPTIMIZATION)//手动优化与不预优化 不赋值convertId
                                    {
                                        itm.ConvertId = bid.Id;
                                    }
                                    itm.TrackMode = bid.TrackMode;
                                    itm.ConvertType = bid.ConvertType;
                                    itm.DeepConvertType = bid.DeepConvertType;
                                }
                                itm.Convert = items[0].Conv?.Value == null ? "" : items[0].Conv.Value;
                                itm.ValidLocal();
                            }
                            else
                            {
                                // An empty key clears Convert and ConvertId. TrackMode and the
                                // conversion types keep their previous values.
                                itm.Convert = String.Empty;
                                itm.ConvertId = null;
                                itm.ValidLocal();
                            }

                            // BidType is created if it is null. A DeepBid of 0 is stored as null,
                            // so zero means no deep bid, and any other value is copied as given.
                            if (itm.Strategy.BidType == null)
                            {
                                itm.Strategy.BidType = new BidType();
                            }
                            itm.Strategy.BidType.DeepBid = items[0].DeepBid == 0 ? null : items[0].DeepBid;
                            itm.Strategy.BidType.DeepConvertStrategy = items[0].LBidType;
                            // EnableAnxt is copied from the chosen entry, like the deep-bid
                            // fields.
                            itm.Strategy.EnableAnxt = items[0].EnableAnxt;
                        }
                    }
                    else
                    {
                        //分别修改，按顺序赋值
                        for (int i = 0; i < selectedItems.Count; i++)
                        {
                            // Row i uses entry i. The control must return at least as many entries
                            // as rows; otherwise indexing throws and the outer catch logs it after
                            // the earlier rows have already changed.
                            if (!string.IsNullOrEmpty(items[i].Conv.Key))
                            {
                                var bid = items[i].Conv.Tag as AdConvertInfo;
                                if (bid != null)
                                {
                                    if (bid.TrackMode != ETrackMode.MANUAL_OPTIMIZATION && bid.TrackMode != ETrackMode.NO_OPTIMIZATION)//手动优化与不预优化 不赋值convertId
                                    {
                                        selectedItems[i].ConvertId = bid.Id;
                                    }
                                    selectedItems[i].TrackMode = bid.TrackMode;
                                    selectedItems[i].ConvertType = bid.ConvertType;
                                    selectedItems[i].DeepConvertType = bid.DeepConvertType;
                                }
                                selectedItems[i].Convert = items[i].Conv?.Value == null ? "" : items[i].Conv.Value;
                                selectedItems[i].ValidLocal();
                            }
                            else
                            {
                                selectedItems[i].Convert = String.Empty;
                                selectedItems[i].ConvertId = null;
                                selectedItems[i].ValidLocal();
                            }

                            if (selectedItems[i].Strategy.BidType == null)
                            {
                                selectedItems[i].Strategy.BidType = new BidType();
                            }
                            selectedItems[i].Strategy.BidType.DeepBid = items[i].DeepBid == 0 ? null : items[i].DeepBid;
                            selectedItems[i].Strategy.BidType.DeepConvertStrategy = items[i].LBidType;
                            selectedItems[i].Strategy.EnableAnxt = items[i].EnableAnxt;
                        }
                    }
                    this.DataGrid_Account.FreshData();
                }
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改策略", ex);
            }
        }
        #endregion

        #region 创意
        /// <summary>
        /// 修改创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditIdeaCount_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改创意");
            var button = sender as JwButtonImage;
            var item = button.Tag as BatchAddPublishAccountItem;
            if (item == null) { return; }
            EditBatchIdea(new List<BatchAddPublishAccountItem>() { item }, true);
        }

        /// <summary>
        /// 批量修改创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditBatchIdeaCount_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改创意");
            if (!this.GetItemsList(out var items)) { return; }
            EditBatchIdea(items, false);
        }

        /// <summary>
        /// The dialog is seeded with the first selected row's creatives. On submit, each selected
        /// row's IdeaList is replaced by a fresh Copy of every chosen creative, so rows do not
        /// share creative objects. When isEditIdeaCount is true (single-row entry), the creatives
        /// the rows already have are pre-selected by GetKey.
        /// </summary>
        private void EditBatchIdea(List<BatchAddPublishAccountItem> selectedItems, bool isEditIdeaCount = false)
        {
            try
            {
                List<IdeaGridItem> dataSource = new List<IdeaGridItem>();
                foreach (var item in selectedItems[0].IdeaList)
                {
                    dataSource.Add(item);// 浅copy
                }
                ModuleIdeaList updateControl = new ModuleIdeaList();
                updateControl.Height = 500;
                updateControl.ClickSubmit += (btn, data) =>
                {
                    var datatmp = updateControl.SelectedItems();
                    // Submitting with nothing selected fails and leaves every row's creatives
                    // unchanged.
                    if (datatmp == null || datatmp.Count == 0)
                    {
                        return updateControl.Result.Fail("请选择要修改的创意");
                    }
                    // 将信息获取出来，因为跟外面的列表是共享一个对象
                    foreach (var selectedItem in selectedItems)
                    {
                        selectedItem.IdeaList.Clear();
                        foreach (var item in datatmp)
                        {
                            selectedItem.IdeaList.Add(item.Copy());// 深Copy
                        }
                    }
                    TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016001, "精准投放->批量新建->发布", "批量修改创意");
                    this.DataGrid_Account.FreshData();
                    return updateControl.Result;
                };
                updateControl.SetValue(dataSource);
                updateControl.AccountId = this.AccountId;
                if (isEditIdeaCount)
                {
                    // The dictionary is used as a set, so creatives shared by several rows are
                    // pre-selected once by key.
                    Dictionary<string, bool> keyvalues = new Dictionary<string, bool>();
                    foreach (var selectedItem in selectedItems)
                    {
                        if (selectedItem.IdeaList != null && selectedItem.IdeaList.Count > 0)
                        {
                            foreach (var item in selectedItem.IdeaList)
                            {
                                keyvalues[item.GetKey()] = true;
                            }
                        }
                    }
                    updateControl.EditSelectIdea(keyvalues.Keys.ToArray());
                }
                ShellWindow.PopupShowDialog("创意", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改目标", ex);
            }
        }
        #endregion

        #region 创意标签 JwButton_EditBatchIdeaTagInfo_Click
        private void JwButton_EditIdeaTagInfo_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改创意兴趣点");
            var button = sender as JwButtonImage;
            var item = button.Tag as BatchAddPublishAccountItem;
            if (item == null) { return; }
            EditBatchIdaTagInfo(new List<BatchAddPublishAccountItem>() { item });
        }

        private void JwButton_EditBatchIdeaTagInfo_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改创意兴趣点");
            if (!this.GetItemsList(out var items)) { return; }
            EditBatchIdaTagInfo(items);
        }

        /// <summary>
        /// With one row, the dialog is pre-filled with its tag fields and source. The source falls
        /// back to the row's own CommonSource when it has no IdeaTag. On submit, every row receives
        /// the returned tag and takes its CommonSource from it, so this dialog also sets the plan
        /// source.
        /// </summary>
        private void EditBatchIdaTagInfo(List<BatchAddPublishAccountItem> selectedItems)
        {
            try
            {
                IdeaTagItem data = null;
                if (selectedItems.Count == 1)
                {
                    data = new IdeaTagItem();
                    if (selectedItems[0].IdeaTag != null)
                    {
                        data.Industry = selectedItems[0].IdeaTag.Industry;
                        data.Label = selectedItems[0].IdeaTag.Label;

                        data.CommonSource = selectedItems[0].IdeaTag.CommonSource;
                    }
                    else
                    {
                        data.CommonSource = selectedItems[0].CommonSource;
                    }
                }
                ModuleIdeaTagInterest updateControl = new ModuleIdeaTagInterest();
                updateControl.LoadInitData(AccountId);
                updateControl.Height = 445;
                updateControl.Width = 500;
                updateControl.ClickSubmit += (btn, datatmp) =>
                {
                    // 将信息获取出来，因为跟外面的列表是共享一个对象
                    var returnData = updateControl.GetValue();
                    foreach (var selectedItem in selectedItems)
                    {

                        if (selectedItem.IdeaTag == null)
                        {
                            selectedItem.IdeaTag = new IdeaTagItem();
                        }
                        // All selected rows end up referencing the same returned tag object. The
                        // new IdeaTagItem created just above is replaced by this assignment.
                        selectedItem.IdeaTag = returnData.Data;
                        
                        selectedItem.CommonSource = selectedItem.IdeaTag.CommonSource;
                    }
                    TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016001, "精准投放->批量新建->发布", "批量修改创意兴趣点");
                    this.DataGrid_Account.FreshData();
                    return updateControl.Result;
                };
                if (data != null)
                {
                    updateControl.SetValue(data);
                }
                ShellWindow.PopupShowDialog("兴趣词", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改目标", ex);
            }
        }
        #endregion
        /// <summary>
        /// 修改创意标识
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditLogoName_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改创意标识");
            try
            {
                var button = sender as JwButtonImage;
                var item = button.Tag as BatchAddPublishAccountItem;
                if (item == null) { return; }
                EditBatchLogoName(new List<BatchAddPublishAccountItem>() { item });
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改创意标识失败", ex);
            }
        }

        private void JwButton_EditBatchLogoName_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改创意标识");
            if (!this.GetItemsList(out var items)) { return; }
            EditBatchLogoName(items);
        }

        /// <summary>
        /// Applies one chosen creative logo to all selected rows. LogoId, LogoName and LogoImage
        /// are copied from the dialog's result. A cancelled dialog or a null result changes
        /// nothing.
        /// </summary>
        private void EditBatchLogoName(List<BatchAddPublishAccountItem> selectedItems)
        {
            try
            {
                ModuleIdeaLogo updateControl = new ModuleIdeaLogo();
                updateControl.SetAccountId(AccountId);
                if (ShellWindow.PopupShowDialog("修改创意标识", updateControl, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016001, "精准投放->批量新建->发布", "批量修改创意标识");
                    if (updateControl.Result.Data == null) { return; }
                    ModuleLogoItem item = updateControl.Result.Data;
                    foreach (var itm in selectedItems)
                    {
                        itm.LogoId = item.LogoId;
                        itm.LogoName = item.LogoName;
                        itm.LogoImage = item.Image;
                    }
                    this.DataGrid_Account.FreshData();
                }
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改创意标识失败", ex);
            }
        }
        /// <summary>
        ///  修改点击监控链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditClickMonitorUrl_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改点击检测地址");
            var button = sender as JwButtonImage;
            var item = button.Tag as BatchAddPublishAccountItem;
            if (item == null) { return; }
            ModifyBatchClickMonitorUrl(new List<BatchAddPublishAccountItem>() { item }, false);
        }

        private void JwButton_EditBatchClickMonitorUrl_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改点击检测地址");
            if (!this.GetItemsList(out var items)) { return; }
            ModifyBatchClickMonitorUrl(items, true);
        }

        /// <summary>
        /// Edits ClickMonitorUrl for the selected rows. With one row, its current value pre-fills
        /// the dialog. An empty line is accepted and clears the URL; a non-empty line must pass
        /// IsHttpHeader, and one bad line fails the whole submit before any row changes.
        /// </summary>
        private void ModifyBatchClickMonitorUrl(List<BatchAddPublishAccountItem> selectedItems, bool isModifyMonitorUrl = false)
        {
            try
            {
                var items = new List<string>();
                if (selectedItems.Count == 1)
                {
                    items.Add(selectedItems[0].ClickMonitorUrl);
                }
                ModuleNameBatch updateControl = new ModuleNameBatch(1024, selectedItems.Count);
                updateControl.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                // 覆盖label显示
                updateControl.JwLabel_BatchItem.Content = "批量修改" + selectedItems.Count.ToString() + "个计划的点击检测地址";
                updateControl.JwTextBox_Name.Watermark = "请输入点击检测地址";
                if (isModifyMonitorUrl)
                {
                    updateControl.JwGroupBox_EditType.Visibility = Visibility.Visible;
                }
                else
                {
                    updateControl.JwGroupBox_EditType.Visibility = Visibility.Collapsed;
                }
                updateControl.ClickSubmit += (btn, data) =>
                {
                    // 验证并抛出异常
                    var urls = new List<string>();
                    var result = updateControl.Result;
                    if (result.Data == null || result.Data.Count == 0)
                    {
                        return result.Fail("请输入点击检测地址");
                    }
                    foreach (var itm in result.Data)
                    {
                        // 为空就是取消关联
                        if (!string.IsNullOrEmpty(itm))
                        {
                            if (!StringHelper.IsHttpHeader(itm))
                            {
                                return result.Fail("请输入合法的网址");
                            }
                        }
                        urls.Add(itm);
                    }
                    // Lines map to rows by index. For example, lines [u1, "", u3] leave row 2 with
                    // an empty click monitor URL.
                    for (int i = 0; i < selectedItems.Count; i++)
                    {
                        selectedItems[i].ClickMonitorUrl = urls[i];
                    }
                    TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016001, "精准投放->批量新建->发布", "批量修改点击检测地址");
                    this.DataGrid_Account.FreshData();
                    return result;
                };
                updateControl.SetValue(items);
                ShellWindow.PopupShowDialog("修改点击检测地址", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改点击检测地址", ex);
            }
        }
        /// <summary>
        /// 展示监控链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditExposureLinkUrl_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改展示监控链接");
            var button = sender as JwButtonImage;
            var item = button.Tag as BatchAddPublishAccountItem;
            if (item == null) { return; }
            EditBatchExposureLinkUrl(new List<BatchAddPublishAccountItem>() { item }, false);
        }

        private void JwButton_EditBatchExposureLinkUrl_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改展示监控链接");
            if (!this.GetItemsList(out var items)) { return; }
            EditBatchExposureLinkUrl(items, true);
        }

        /// <summary>
        /// Same flow as the click monitor editor, applied to ExposureMonitorUrl: empty lines clear
        /// the URL, non-empty lines need IsHttpHeader, and values are assigned by position.
        /// </summary>
        private void EditBatchExposureLinkUrl(List<BatchAddPublishAccountItem> selectedItems, bool isModifyMonitorUrl = false)
        {
            try
            {
                var items = new List<string>();
                if (selectedItems.Count == 1)
                {
                    items.Add(selectedItems[0].ExposureMonitorUrl);
                }
                ModuleNameBatch updateControl = new ModuleNameBatch(1024, selectedItems.Count);
                updateControl.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                // 覆盖label显示
                updateControl.JwLabel_BatchItem.Content = "批量修改" + selectedItems.Count.ToString() + "个计划的展示监控链接";
                updateControl.JwTextBox_Name.Watermark = "请输入展示监控链接";
                if (isModifyMonitorUrl)
                {
                    updateControl.JwGroupBox_EditType.Visibility = Visibility.Visible;
                }
                else
                {
                    updateControl.JwGroupBox_EditType.Visibility = Visibility.Collapsed;
                }
                updateControl.ClickSubmit += (btn, data) =>
                {
                    // 验证并抛出异常
                    var urls = new List<string>();
                    var result = updateControl.Result;
                    if (result.Data == null || result.Data.Count == 0)
                    {
                        return result.Fail("请输入展示监控链接");
                    }
                    foreach (var itm in result.Data)
                    {
                        // 为空就是取消关联
                        if (!string.IsNullOrEmpty(itm))
                        {
                            if (!StringHelper.IsHttpHeader(itm))
                            {
                                return result.Fail("请输入合法的网址");
                            }
                        }
                        urls.Add(itm);
                    }
                    for (int i = 0; i < selectedItems.Count; i++)
                    {
                        selectedItems[i].ExposureMonitorUrl = urls[i];
                    }
                    TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016001, "精准投放->批量新建->发布", "批量修改展示监控链接");
                    // Assigns ItemsSource to itself as the refresh step, where the other editors
                    // call FreshData.
                    this.DataGrid_Account.ItemsSource = this.DataGrid_Account.ItemsSource;
                    return result;
                };
                updateControl.SetValue(items);
                ShellWindow.PopupShowDialog("修改展示监控链接", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改展示监控链接", ex);
            }
        }

        private void JwButton_EditCommonSource_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改计划来源");
                var button = sender as JwButtonImage;
                var item = button.Tag as BatchAddPublishAccountItem;
                if (item == null) { return; }
                EditBatchCommonSource(new List<BatchAddPublishAccountItem>() { item }, false);
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改计划来源", ex);
            }
        }

        private void JwButton_EditBatchCommonSource_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016000, "精准投放->批量新建->发布", "批量修改计划来源");
                if (!this.GetItemsList(out var items)) { return; }
                EditBatchCommonSource(items, true);
            }
            catch (Exception ex)
            {
                Logger.Log.Error("批量修改计划来源", ex);
            }
        }

        /// <summary>
        /// Groups the rows by PlanName and asks for one source per group. GroupBy keeps the order
        /// in which each name first appears. For example, plan names A, A, B give two entries, and
        /// the first entry is applied to both A rows. The current source is pre-filled only when
        /// all rows share one plan name.
        /// </summary>
        private void EditBatchCommonSource(List<BatchAddPublishAccountItem> items, bool isModifyCommonSource)
        {
            try
            {
                var SourceLists = new List<string>();
                //展示分组数量
                var GroupSource = items.GroupBy(c => c.PlanName).ToList();
                if (GroupSource.Count == 1)
                {
                    SourceLists.Add(items[0].CommonSource);
                }
                ModuleNameBatch updateControl = new ModuleNameBatch(1024, GroupSource.Count);
                updateControl.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                if (isModifyCommonSource)
                {
                    updateControl.JwGroupBox_EditType.Visibility = Visibility.Visible;
                }
                else
                {
                    updateControl.JwGroupBox_EditType.Visibility = Visibility.Collapsed;
                }
                updateControl.ClickSubmit += (btn, data) =>
                {
                    var result = updateControl.Result;

                    if (result.Data == null || result.Data.Count == 0)
                    {
                        return result.Fail("请输入计划来源");
                    }
                    for (int i = 0; i < GroupSource.Count; i++)
                    {
                        // Group i takes entry i. Fewer entries than groups makes result.Data[i]
                        // throw inside the submit handler.
                        GroupSource[i].ToList().ForEach(a => a.CommonSource = result.Data[i]);
                    }
                    TrackingManager.ClickAsync(ETrackCode.S_BatchAdd, 2016001, "精准投放->批量新建->发布", "批量修改计划来源");
                    this.DataGrid_Account.FreshData();
                    return result;
                };
                updateControl.SetValue(SourceLists);
                ShellWindow.PopupShowDialog("修改计划来源", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Log.Error("修改计划来源", ex);
            }
        }
        #region

        /// <summary>
        /// 匹配创意策略和推广目标
        /// </summary>
        /// <param name="dataItem"></param>
        private void GetPreviewDataSource(ModuleBatchAdd dataItem)
        {
            // Builds the rows in two passes. GroupMatch pairs groups with strategies and targets,
            // then IdeaMatch attaches creatives to those rows. An unmatched GroupMatch value
            // leaves the list empty. An unmatched IdeaMatch value leaves rows with a null
            // IdeaList.
            List<BatchAddPublishAccountItem> tempDataSource = new List<BatchAddPublishAccountItem>();
            switch (dataItem.GroupMatch)
            {
                case EBachAddGroupMatch.All:// 1. 匹配被全选择，那时候要笛卡儿集合（组X计划）
                    tempDataSource = this.BachAddPublishAccountItemListAll(dataItem);
                    break;
                case EBachAddGroupMatch.Strategy:// 2.匹配策略
                    tempDataSource = this.BachAddPublishAccountItemListStrategy(dataItem);
                    break;
                case EBachAddGroupMatch.Target:// 3.匹配推广目标
                    tempDataSource = this.BachAddPublishAccountItemListTarget(dataItem);
                    break;
            }
            switch (dataItem.IdeaMatch)
            {
                case EBachAddIdeaMatch.All:// 笛卡尔集合
                    tempDataSource = this.GetBachAddPublishAccountItemList_IdeaAll(tempDataSource, dataItem);
                    break;
                case EBachAddIdeaMatch.Order:
                    tempDataSource = this.GetBachAddPublishAccountItemList_1(tempDataSource, dataItem);
                    break;
                case EBachAddIdeaMatch.Material://素材匹配
                    tempDataSource = this.GetBachAddPublishAccountItemList_2(tempDataSource, dataItem);
                    break;
                case EBachAddIdeaMatch.Title://标题匹配
                    tempDataSource = this.GetBachAddPublishAccountItemList_3(tempDataSource, dataItem);
                    break;
            }
            // Nothing is appended when matching produced no rows, and the logo lookup is skipped
            // as well.
            if (tempDataSource == null || tempDataSource.Count == 0)
            {
                return;
            }
            // 创意标识
            var project = BIdea.GetIdeaLogo(this.AccountId);
            foreach (var item in tempDataSource)
            {
                if (project != null)
                {
                    item.LogoId = project.Id;
                    item.LogoName = project.Name;
                    item.LogoImage = BFile.GetLogoImage(project.FullFile);
                }
                item.ValidLocal();
                this._DataSource.Add(item);
            }
        }
        #endregion

        #region 将多个创意和创意匹配编辑器中所选择的创意
        /// <summary>
        /// 编辑创意 与7月份需求一样将选择的多个创意匹配到一块发布
        /// </summary>
        List<BatchAddPublishAccountItem> GetBachAddPublishAccountItemList_IdeaAll(List<BatchAddPublishAccountItem> list, ModuleBatchAdd dataItem)
        {
            // Gives every row its own full copy of all creatives through CopyIdea. With no
            // creatives, the rows are returned untouched and keep a null IdeaList.
            if (dataItem.IdeaList == null || dataItem.IdeaList.Count == 0)
            {
                return list;
            }
            foreach (var item in list)
            {
                item.IdeaList = dataItem.CopyIdea();
            }
            return list;
        }
        /// <summary>
        /// 根据创意素材编辑器创建
        /// </summary>
        /// <param name="list"></param>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        List<BatchAddPublishAccountItem> GetBachAddPublishAccountItemList_2(List<BatchAddPublishAccountItem> list, ModuleBatchAdd dataItem)
        {
            // Groups creatives by their three image fields joined with '#'. tmp keeps the groups
            // in order of first appearance. Rows and groups are then walked in lockstep for
            // max(rows, groups) steps, with GetListItem wrapping by modulo. For example, 3 rows
            // and 2 groups give g1, g2, g1; 2 rows and 3 groups give row 1 both g1 and g3.
            if (dataItem.IdeaList == null || dataItem.IdeaList.Count == 0)
            {
                return list;
            }
            // 按创意素材分
            Dictionary<string, List<IdeaGridItem>> groupsDic = new Dictionary<string, List<IdeaGridItem>>();
            List<string> tmp = new List<string>();
            foreach (var item in dataItem.IdeaList)
            {
                string key = item.Image1 + "#" + item.Image2 + "#" + item.Image3;
                if (!groupsDic.ContainsKey(key))
                {
                    groupsDic[key] = new List<IdeaGridItem>();
                    tmp.Add(key);
                }
                groupsDic[key].Add(item);
            }
            if (tmp == null || tmp.Count == 0)
            {
                return list;
            }

            // 按次序匹配，如果同一个结构不存在为空，不匹配,跳过计划
            int i = 0, j = 0;
            while (i < list.Count || j < tmp.Count)
            {
                var item = this.GetListItem<BatchAddPublishAccountItem>(list, i);
                i++;
                var keyName = this.GetListItem<string>(tmp, j);
                j++;
                List<IdeaGridItem> ideaList = new List<IdeaGridItem>();
                // Every key in tmp came from groupsDic, so this lookup always succeeds. Each row
                // receives Copy results, not the creatives held by the model.
                if (groupsDic.TryGetValue(keyName, out ideaList))
                {
                    if (item.IdeaList == null)
                    {
                        item.IdeaList = new List<IdeaGridItem>();
                    }
                    item.IdeaList.AddRange(ideaList.Select(c => { return c.Copy(); }));
                }
            }
            return list;
        }
        /// <summary>
        /// 根据创意标题编辑器创建
        /// </summary>
        /// <param name="list"></param>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        List<BatchAddPublishAccountItem> GetBachAddPublishAccountItemList_3(List<BatchAddPublishAccountItem> list, ModuleBatchAdd dataItem)
        {
            // Same lockstep matching, with creatives grouped by IdeaTitle, HalfTitle and Source
            // joined with '#'. For example, two creatives with equal title, half title and source
            // form one group and go to the same row.
            if (dataItem.IdeaList == null || dataItem.IdeaList.Count == 0)
            {
                return list;
            }
            // 按创意标题分
            Dictionary<string, List<IdeaGridItem>> groupsDic = new Dictionary<string, List<IdeaGridItem>>();
            List<string> tmp = new List<string>();
            foreach (var item in dataItem.IdeaList)
            {
                string key = item.IdeaTitle + "#" + item.HalfTitle + "#" + item.Source;
                if (!groupsDic.ContainsKey(key))
                {
                    groupsDic[key] = new List<IdeaGridItem>();
                    tmp.Add(key);
                }
                groupsDic[key].Add(item);
            }
            if (tmp == null || tmp.Count == 0)
            {
                return list;
            }

            // 按次序匹配，如果同一个结构不存在为空，不匹配,跳过计划
            int i = 0, j = 0;
            while (i < list.Count || j < tmp.Count)
            {
                var item = this.GetListItem<BatchAddPublishAccountItem>(list, i);
                i++;
                var keyName = this.GetListItem<string>(tmp, j);
                j++;
                List<IdeaGridItem> ideaList = new List<IdeaGridItem>();
                if (groupsDic.TryGetValue(keyName, out ideaList))
                {
                    if (item.IdeaList == null)
                    {
                        item.IdeaList = new List<IdeaGridItem>();
                    }
                    // Adds the creative objects from dataItem.IdeaList directly, without Copy.
                    // Rows matched to the same title group therefore hold the same objects.
                    item.IdeaList.AddRange(ideaList);
                }
            }
            return list;
        }
        /// <summary>
        /// 根据创意次序编码编辑器创建
        /// </summary>
        /// <param name="list"></param>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        List<BatchAddPublishAccountItem> GetBachAddPublishAccountItemList_1(List<BatchAddPublishAccountItem> list, ModuleBatchAdd dataItem)
        {
            // 按创意次序编辑器
            if (dataItem.IdeaList == null || dataItem.IdeaList.Count == 0)
            {
                return list;
            }
            // 按次序匹配，如果同一个结构不存在为空，不匹配,跳过计划
            int i = 0, j = 0;
            // Pairs rows and creatives one by one for max(rows, creatives) steps, wrapping the
            // shorter list. For example, 2 rows and 5 creatives give row 1 creatives 1, 3, 5 and
            // row 2 creatives 2 and 4. 4 rows and 2 creatives give 1, 2, 1, 2.
            while (i < list.Count || j < dataItem.IdeaList.Count)
            {
                var item = this.GetListItem<BatchAddPublishAccountItem>(list, i);
                i++;
                var idea = this.GetListItem<IdeaGridItem>(dataItem.IdeaList, j);
                j++;
                if (item.IdeaList == null)
                {
                    item.IdeaList = new List<IdeaGridItem>();
                }
                item.IdeaList.Add(idea.Copy());
            }
            return list;
        }
        #endregion

        #region
        /// <summary>
        /// 按人群名称查询本地人群Id
        /// </summary>
        /// <param name="accid"></param>
        /// <param name="names"></param>
        /// <returns></returns>
        private Dictionary<string, Int64> getsitekvs(long accid, params string[] names)
        {
            // Reads Id and Name of the MaterialAudience rows whose Name matches the given names,
            // from the database DBKeyHelper picks for the account. Returns a name-to-id map; if a
            // name appears twice, the last id read wins. Names with no local row are absent, and
            // callers use that absence to drop those audiences.
            var command = MaterialAudience.Select(MaterialAudience.Id, MaterialAudience.Name);
            command.WhereBuilder = MaterialAudience.Name == names;
            var dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accid));

            var sitediccaches = new Dictionary<string, Int64>();
            foreach (var item in dataReader.Read())
            {
                sitediccaches[(string)item[MaterialAudience.Name]] = (long)item[MaterialAudience.Id];
            }
            return sitediccaches;
        }
        /// <summary>
        /// 匹配全部
        /// </summary>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        private List<BatchAddPublishAccountItem> BachAddPublishAccountItemListAll(ModuleBatchAdd dataItem)
        {
            // Builds the full cross product for each group of this account: every strategy times
            // every target, one row per pair. Groups that already have an id are recorded in
            // groupIds so publishing reuses them. The {标识} counter n restarts at 1 for each group;
            // for example, 2 strategies and 3 targets give numbers 1 to 6 in each group. An
            // exception is logged and the rows built so far are returned.
            List<BatchAddPublishAccountItem> dataSource = new List<BatchAddPublishAccountItem>();
            try
            {
                foreach (var group in dataItem.GroupList)
                {
                    if (group.AccountId == this.AccountId)
                    {
                        if (group.GroupId != null)
                        {
                            groupIds[group.GroupName] = (long)group.GroupId;
                        }
                        int n = 0;
                        foreach (var strategy in dataItem.StrategyList)
                        {
                            foreach (var target in dataItem.TargetList)
                            {
                                // Only audiences that resolve to a local id are kept, as copies
                                // with that id set. Their modes then choose AudienceTargeting:
                                // both kinds give BOTH, only excluded gives EXCLUDE, only included
                                // gives INCLUDE, and none matched gives DISCARD.
                                EAudienceTargeting audienceTargeting = QuaveNor.Feed.Lanmenia.EAudienceTargeting.DISCARD;
                                bool isinclude = false;
                                bool isexclued = false;
                                var audiencesTypes = new List<AudienceType>();
                                if (target.Targeting.Audiences != null)
                                {
                                    // The lookup runs once per target inside the strategy and
                                    // group loops, so the same names are queried again for each
                                    // pairing.
                                    var cachetags = getsitekvs(this.AccountId, target.Targeting.Audiences.Select(a => a.AudienceName).ToArray());
                                    foreach (var itm in target.Targeting.Audiences)
                                    {

                                        if (cachetags.TryGetValue(itm.AudienceName, out var sid))
                                        {
                                            var copyItm = itm.Copy();
                                            copyItm.Audience = sid;
                                            audiencesTypes.Add(copyItm);
                                            // Each flag only moves from false to true. For
                                            // example, modes INCLUDED then EXCLUDED set both
                                            // flags, which leads to BOTH.
                                            if (!isexclued && itm.Mode == (int)EInclude.EXCLUDED)
                                            {
                                                isexclued = (EInclude?)itm.Mode == EInclude.EXCLUDED;
                                            }
                                            if (!(isinclude) && (EInclude?)itm.Mode == EInclude.INCLUDED)
                                            {
                                                isinclude = (EInclude?)itm.Mode == EInclude.INCLUDED;
                                            }
                                        }
                                    }
                                }
                                if (isexclued & isinclude)
                                {
                                    audienceTargeting = QuaveNor.Feed.Lanmenia.EAudienceTargeting.BOTH;
                                }
                                else if (isexclued)
                                {
                                    audienceTargeting = QuaveNor.Feed.Lanmenia.EAudienceTargeting.EXCLUDE;
                                }
                                else if (isinclude)
                                {
                                    audienceTargeting = QuaveNor.Feed.Lanmenia.EAudienceTargeting.INCLUDE;
                                }
                                n++;
                                // The name comes from the rule with this pair's strategy and
                                // target names, and n replaces {标识}.
                                var planName = this.GetPlanName(strategy.PlanStrategyName, target.TargetName, dataItem.ObjectiveType).Replace("{标识}", n.ToString());
                                // Conversion, creatives, tag and logo start empty; the IdeaMatch
                                // pass and the logo step fill creatives and logo afterwards.
                                // Strategy and TargetTemplate receive Copy() results rather than
                                // the model's template objects.
                                BatchAddPublishAccountItem item = new BatchAddPublishAccountItem()
                                {
                                    AccountId = this.AccountId,
                                    ObjectiveType = dataItem.ObjectiveType,
                                    GroupId = group.GroupId.GetValueOrDefault(),
                                    GroupName = group.GroupName,
                                    PlanName = planName,
                                    Audiences = audiencesTypes == null || audiencesTypes.Count <= 0 ? null : audiencesTypes.ToArray(),
                                    AudienceTargeting = audienceTargeting,
                                    ClickMonitorUrl = dataItem.ClickMonitorUrl,
                                    ShowMode = dataItem.ShowMode,
                                    CommonSource = dataItem.CommonSource,
                                    Convert = null,
                                    ConvertId = null,
                                    IdeaList = null,
                                    IdeaTag = null,
                                    LogoId = null,
                                    LogoName = null,
                                    Strategy = strategy.Copy(),
                                    TargetTemplate = target.Copy()
                                };
                                dataSource.Add(item);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log.Error("创建推广组计划推广目标列表", ex);
            }
            return dataSource;
        }
        /// <summary>
        /// 匹配策略
        /// </summary>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        private List<BatchAddPublishAccountItem> BachAddPublishAccountItemListStrategy(ModuleBatchAdd dataItem)
        {
            // 按策略编辑器
            List<BatchAddPublishAccountItem> dataSource = new List<BatchAddPublishAccountItem>();
            // Walks groups and strategies in step. The loop runs while groups remain, or while j
            // is between 1 and the strategy count, with GetListItem wrapping by modulo. Only
            // groups of this account consume a strategy, and each pairing gets every target. For
            // example, 1 group and 3 strategies give three passes with strategies 1, 2, 3. 3
            // groups and 2 strategies give strategies 1, 2, 1.
            try
            {
                int i = 0, j = 0, n = 0;
                while (i < dataItem.GroupList.Count || (j > 0 && j < dataItem.StrategyList.Count))
                {
                    var group = this.GetListItem<BatchAddGroupGridItem>(dataItem.GroupList, i);
                    i++;
                    if (group.AccountId == this.AccountId)
                    {
                        if (group.GroupId != null)
                        {
                            groupIds[group.GroupName] = (long)group.GroupId;
                        }
                        // j moves forward only for groups of this account, so groups of other
                        // accounts never use up a strategy.
                        var strategy = this.GetListItem<BatchAddRuleStrategyGridItem>(dataItem.StrategyList, j);
                        j++;

                        foreach (var target in dataItem.TargetList)
                        {
                            EAudienceTargeting audienceTargeting = QuaveNor.Feed.Lanmenia.EAudienceTargeting.DISCARD;
                            bool isinclude = false;
                            bool isexclued = false;
                            var audiencesTypes = new List<AudienceType>();
                            if (target.Targeting.Audiences != null)
                            {
                                var cachetags = getsitekvs(this.AccountId, target.Targeting.Audiences.Select(a => a.AudienceName).ToArray());
                                foreach (var itm in target.Targeting.Audiences)
                                {
                                    if (cachetags.TryGetValue(itm.AudienceName, out var sid))
                                    {
                                        var copyItm = itm.Copy();
                                        copyItm.Audience = sid;
                                        audiencesTypes.Add(copyItm);
                                        // Each matched audience sets the flag for its mode, so a
                                        // mix of include and exclude audiences gives BOTH.
                                        if ((EInclude?)itm.Mode == EInclude.EXCLUDED) { isexclued = true; }
                                        if ((EInclude?)itm.Mode == EInclude.INCLUDED) { isinclude = true; }
                                    }
                                }
                            }
                            if (isexclued & isinclude)
                            {
                                audienceTargeting = QuaveNor.Feed.Lanmenia.EAudienceTargeting.BOTH;
                            }
                            else if (isexclued)
                            {
                                audienceTargeting = QuaveNor.Feed.Lanmenia.EAudienceTargeting.EXCLUDE;
                            }
                            else if (isinclude)
                            {
                                audienceTargeting = QuaveNor.Feed.Lanmenia.EAudienceTargeting.INCLUDE;
                            }

                            // Unlike the full cross product, n is not reset per group, so the {标识}
                            // numbers keep rising across all rows built here.
                            n++;
                            var planName = this.GetPlanName(strategy.PlanStrategyName, target.TargetName, dataItem.ObjectiveType).Replace("{标识}", n.ToString());
                            BatchAddPublishAccountItem item = new BatchAddPublishAccountItem()
                            {
                                AccountId = this.AccountId,
                                ObjectiveType = dataItem.ObjectiveType,
                                GroupId = group.GroupId.GetValueOrDefault(),
                                GroupName = group.GroupName,
                                PlanName = planName,
                                Audiences = audiencesTypes == null || audiencesTypes.Count <= 0 ? null : audiencesTypes.ToArray(),
                                AudienceTargeting = audienceTargeting,
                                ClickMonitorUrl = dataItem.ClickMonitorUrl,
                                CommonSource = dataItem.CommonSource,
                                ShowMode = dataItem.ShowMode,
                                Convert = null,
                                ConvertId = null,
                                IdeaList = null,
                                IdeaTag = null,
                                LogoId = null,
                                LogoName = null,
                                Strategy = strategy.Copy(),
                                TargetTemplate = target.Copy()
                            };
                            dataSource.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log.Error("匹配策略", ex);
            }
            return dataSource;
        }
        /// <summary>
        /// 匹配推广目标
        /// </summary>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        private List<BatchAddPublishAccountItem> BachAddPublishAccountItemListTarget(ModuleBatchAdd dataItem)
        {
            List<BatchAddPublishAccountItem> dataSource = new List<BatchAddPublishAccountItem>();
            try
            {
                // Walks groups and targets in step, using the same loop condition and modulo
                // wrapping as the strategy matcher. Each matched group and target pair gets one
                // row per strategy. For example, 2 groups, 2 targets and 3 strategies give 6 rows,
                // numbered 1 to 6 without a reset.
                int i = 0, j = 0, n = 0;
                while (i < dataItem.GroupList.Count || (j > 0 && j < dataItem.TargetList.Count))
                {
                    var group = this.GetListItem<BatchAddGroupGridItem>(dataItem.GroupList, i);

                    i++;
                    if (group.AccountId == this.AccountId)
                    {
                        if (group.GroupId != null)
                        {
                            groupIds[group.GroupName] = (long)group.GroupId;
                        }
                        var target = this.GetListItem<BatchAddRuleTargetGridItem>(dataItem.TargetList, j);
                        j++;
                        EAudienceTargeting audienceTargeting = QuaveNor.Feed.Lanmenia.EAudienceTargeting.DISCARD;
                        bool isinclude = false;
                        bool isexclued = false;
                        var audiencesTypes = new List<AudienceType>();
                        // Audiences are resolved once per group and target pair, before the
                        // strategy loop. All rows of that pair share the result, each as its own
                        // ToArray copy.
                        if (target.Targeting.Audiences != null)
                        {
                            var cachetags = getsitekvs(this.AccountId, target.Targeting.Audiences.Select(a => a.AudienceName).ToArray());
                            foreach (var itm in target.Targeting.Audiences)
                            {
                                if (cachetags.TryGetValue(itm.AudienceName, out var sid))
                                {
                                    var copyItm = itm.Copy();
                                    copyItm.Audience = sid;
                                    audiencesTypes.Add(copyItm);
                                    if ((EInclude?)itm.Mode == EInclude.EXCLUDED) { isexclued = true; }
                                    if ((EInclude?)itm.Mode == EInclude.INCLUDED) { isinclude = true; }
                                }
                            }
                        }
                        if (isexclued & isinclude)
                        {
                            audienceTargeting = QuaveNor.Feed.Lanmenia.EAudienceTargeting.BOTH;
                        }
                        else if (isexclued)
                        {
                            audienceTargeting = QuaveNor.Feed.Lanmenia.EAudienceTargeting.EXCLUDE;
                        }
                        else if (isinclude)
                        {
                            audienceTargeting = QuaveNor.Feed.Lanmenia.EAudienceTargeting.INCLUDE;
                        }

                        foreach (var strategy in dataItem.StrategyList)
                        {
                            n++;
                            var planName = this.GetPlanName(strategy.PlanStrategyName, target.TargetName, dataItem.ObjectiveType).Replace("{标识}", n.ToString());
                            BatchAddPublishAccountItem item = new BatchAddPublishAccountItem()
                            {
                                AccountId = this.AccountId,
                                ObjectiveType = dataItem.ObjectiveType,
                                GroupId = group.GroupId.GetValueOrDefault(),
                                GroupName = group.GroupName,
                                PlanName = planName,
                                Audiences = audiencesTypes == null || audiencesTypes.Count <= 0 ? null : audiencesTypes.ToArray(),
                                AudienceTargeting = audienceTargeting,
                                ClickMonitorUrl = dataItem.ClickMonitorUrl,
                                CommonSource = dataItem.CommonSource,
                                ShowMode = dataItem.ShowMode,
                                Convert = null,
                                ConvertId = null,
                                IdeaList = null,
                                IdeaTag = null,
                                LogoId = null,
                                LogoName = null,
                                Strategy = strategy.Copy(),
                                TargetTemplate = target.Copy()
                            };
                            dataSource.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log.Error("匹配推广目标", ex);
            }
            return dataSource;
        }

        /// <summary>
        /// 按组、策略、目标全匹配，复制全部创意并直接加入列表
        /// </summary>
        /// <param name="dataItem"></param>
        private void BachAddPublishAccountItemListDefault(ModuleBatchAdd dataItem)
        {
            // Builds the full cross product and appends each row straight to _DataSource. Every
            // row gets a copy of all creatives and the account logo, then ValidLocal runs on it.
            // Audiences stay null, because no local id lookup happens on this path. Group ids are
            // recorded as rows are added.
            try
            {
                var project = BIdea.GetIdeaLogo(this.AccountId);
                foreach (var group in dataItem.GroupList)
                {
                    if (group.AccountId == this.AccountId)
                    {
                        int n = 0;
                        foreach (var strategy in dataItem.StrategyList)
                        {
                            foreach (var target in dataItem.TargetList)
                            {
                                n++;
                                var planName = this.GetPlanName(strategy.PlanStrategyName, target.TargetName, dataItem.ObjectiveType).Replace("{标识}", n.ToString());
                                BatchAddPublishAccountItem item = new BatchAddPublishAccountItem()
                                {
                                    AccountId = this.AccountId,
                                    ObjectiveType = dataItem.ObjectiveType,
                                    GroupId = group.GroupId.GetValueOrDefault(),
                                    GroupName = group.GroupName,
                                    PlanName = planName,
                                    Audiences = null,
                                    ClickMonitorUrl = dataItem.ClickMonitorUrl,
                                    ShowMode = dataItem.ShowMode,
                                    CommonSource = dataItem.CommonSource,
                                    Convert = null,
                                    ConvertId = null,
                                    IdeaList = dataItem.CopyIdea(),
                                    IdeaTag = null,
                                    LogoId = null,
                                    LogoName = null,
                                    Strategy = strategy.Copy(),
                                    TargetTemplate = target.Copy()
                                };
                                if (project != null)
                                {
                                    item.LogoId = project.Id;
                                    item.LogoName = project.Name;
                                    item.LogoImage = BFile.GetLogoImage(project.FullFile);
                                }
                                item.ValidLocal();
                                this._DataSource.Add(item);
                                if (group.GroupId != null)
                                {
                                    groupIds[group.GroupName] = (long)group.GroupId;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log.Error("创建推广组计划推广目标列表", ex);
            }
        }

        /// <summary>
        /// 选中行集合
        /// </summary>
        /// <returns></returns>
        private bool GetItemsList(out List<BatchAddPublishAccountItem> items)
        {
            // Reads the grid's selected rows. With none selected, a notice is shown and false is
            // returned, so the batch handlers stop without opening a dialog.
            items = this.DataGrid_Account.GetSelectedDataList<BatchAddPublishAccountItem>();
            if (items == null || items.Count <= 0)
            {
                JwMessageBox.Show("未选择数据项", "提示");
                return false;
            }
            return true;
        }
        #endregion

        #region ListChange
        /// <summary>
        /// 获取列表项
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private T GetListItem<T>(List<T> list, int index)
        {
            // Returns default(T) for a null or empty list and wraps indexes past the end by
            // modulo. For example, a list of 3 with index 4 returns list[1]. The in-range branch
            // gives the same item that the modulo would.
            if (list == null || list.Count == 0)
            {
                return default(T);
            }
            if (index < list.Count)
            {
                return list[index];
            }

            var newIndex = index % list.Count;
            return list[newIndex];
        }
        #endregion
    }
}
