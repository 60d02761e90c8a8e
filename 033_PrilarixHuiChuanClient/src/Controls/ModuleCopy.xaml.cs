/*
 * A WPF popup that copies checked groups, plans, ideas, search ideas and keywords from a source
 * account into a target account the user picks. SetValue loads the source groups on a pool thread
 * and adds one ModuleCopyGroup child per group, and BindClick lets the user choose the target
 * account and passes its id to every group child. GetValue, also reached through ResultFilter,
 * checks the input, counts the checked items and starts PublishGroupAsync on a pool thread.
 * PublishGroupAsync handles groups in parallel and, inside each group, goes through plans, then
 * ideas, search ideas and keywords in turn, creating each through the SDK with the new group and
 * plan ids passed down. Shared counters drive the progress text and the finished flag, and
 * SetLoading and SetLoadingContent move every display change onto the UI thread.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using Prilarix.HuiChuan.Client.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleCopy.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCopy : UserControlPopup, IResultFilter<ModuleAccountCopyItem>
    {
        /// <summary>
        /// Status icons held in static fields, so they are created once and shared by every
        /// instance of the control.
        /// </summary>
        public static ImageSource ImageFinishBrush = new BitmapImage(new Uri(@"../Resources/Images/Copy/icon_200.png", UriKind.RelativeOrAbsolute));
        public static ImageSource ImageErroBrush = new BitmapImage(new Uri(@"../Resources/Images/Copy/icon_500.png", UriKind.RelativeOrAbsolute));
        public static ImageSource ImageWarnBrush = new BitmapImage(new Uri(@"../Resources/Images/Copy/icon_501.png", UriKind.RelativeOrAbsolute));
        /// <summary>
        /// Id of the account the copy goes to, where 0 means no target is set. SetValue and
        /// BindClick write it, Child_CompleteEvent checks it against 0, and PublishGroupAsync
        /// passes it to every SDK Add call and every local Insert.
        /// </summary>
        public long TarAccountId;
        public string TarAccountName;
        /// <summary>
        /// Set to true only in SetValue, when the loaded data already carries a target account.
        /// </summary>
        public bool isSelect = false;
        /// <summary>
        /// Guards the plain subtractions from publishCount in PublishGroupAsync, which run on
        /// several Parallel.ForEach threads at once.
        /// </summary>
        private readonly static object lockobj = new object();
        /// <summary>
        /// Static delegates that the constructor points at the instance methods SetPlanLink and
        /// SetIdeaSourceStr. Each new instance overwrites them, so calls through them reach the
        /// most recently constructed ModuleCopy.
        /// </summary>
        public static Action<string> updatePlanLink;
        public static Action<string> updateIdeaSourceStr;

        /// <summary>
        /// Set to true by GetValue once the target account and the enabled state pass their checks,
        /// just before the item count starts.
        /// </summary>
        private bool isFresh;
        /// <summary>
        /// Becomes true at the end of a publish run in which every counted item was created, was
        /// already published or had nothing to send. After that, GetValue returns success at once
        /// and SetLoading shows the finished title.
        /// </summary>
        private bool isFinish;
        private Result<ModuleAccountCopyItem> result;


        public ModuleCopy()
        {
            InitializeComponent();
            // Acts as the builder for the Success and Fail values that GetValue returns.
            this.result = new Result<ModuleAccountCopyItem>();

            //绑定事件
            JwButton_Select.Click += BindClick;
            JwButton_Edit_Account.Click += BindClick;

            JwButton_Edit_Account.HorizontalAlignment = HorizontalAlignment.Center;
            JwButton_Edit_Account.Content = "选择目标账户";
            JwButton_Edit_Account.ToolTip = "选择目标账户";
            this.SetButton(ButtonType.Submit, "批量复制");
            // Starts in the idle state: the submit button is enabled, the spinner is hidden and
            // the main panel accepts input.
            this.SetLoading(false);

            // Each new instance takes over these static delegates, so outside code updates this
            // instance's children from now on.
            ModuleCopy.updatePlanLink = new Action<string>(SetPlanLink);
            ModuleCopy.updateIdeaSourceStr = new Action<string>(SetIdeaSourceStr);
        }

        public bool IsFresh
        {
            get { return this.isFresh; }
            set { this.isFresh = value; }
        }

        public bool IsFinish
        {
            get { return this.isFinish; }
            set { this.isFinish = value; }
        }

        public Result<ModuleAccountCopyItem> Result
        {
            get { return this.result; }
            private set { this.result = value; }
        }

        /// <summary>
        /// Submit handler. It returns Success only when an earlier run has already finished.
        /// Otherwise it checks the input, counts the checked items, starts the copy in the
        /// background and returns a failure with an empty message. The run it starts is therefore
        /// never reported as a success on this call, only on a later call once IsFinish is true.
        /// </summary>
        public Result<ModuleAccountCopyItem> GetValue()
        {
            // The tracking click is sent before any checks, so rejected presses are recorded too.
            TrackingManager.ClickAsync(ETrackCode.CopyUnit_Activity, 1001001, "ModuleCopy", "提交");
            try
            {
                if (IsFinish)
                {
                    return Result.Success();
                }
                // An empty target text means no target account has been applied. SetAccountItem()
                // clears this text, and only SetAccountItem(name) or BindClick fill it.
                if (String.IsNullOrEmpty(this.JwTextBlock_TargetAccount.Text))
                {
                    return Result.Fail("请先选择要复制到的账户");
                }
                // SetLoading(true) disables StackPanel_Main while a copy runs, so this check turns
                // down a second press during a run.
                if (!this.StackPanel_Main.IsEnabled)
                {
                    return Result.Fail("请等复制到账户的操作复制操作之后，再次点击批量复制");
                }
                this.IsFresh = true;
                #region 复制操作
                // Counts every item the run will handle: checked groups, plus checked plans inside
                // checked groups, plus checked ideas, search ideas and keywords inside those
                // plans. Children under an unchecked parent are not counted even if they are
                // checked themselves. Example: one checked group with two checked plans, each
                // holding three checked ideas and one checked keyword, gives 1 + 2 + 2 × (3 + 1) =
                // 11.
                var groupCopyItems = new List<ModuleCopyGroup>();
                var count = 0;
                foreach (var itemGroup in this.StackPanel_Child.Children)
                {
                    // Skips children that are not ModuleCopyGroup controls, as well as unchecked
                    // groups. Only the checked groups are handed to PublishGroupAsync.
                    if (!(itemGroup is ModuleCopyGroup itemGroupControl) || !itemGroupControl.IsPublishChecked)
                    {
                        continue;
                    }
                    groupCopyItems.Add(itemGroupControl);
                    count++;
                    foreach (var itemPlan in itemGroupControl.StackPanel_Child.Children)
                    {
                        if (!(itemPlan is ModuleCopyPlan itemPlanControl) || !itemPlanControl.IsPublishChecked)
                        {
                            continue;
                        }
                        count++;
                        foreach (var itemIdea in itemPlanControl.StackPanel_Child.Children)
                        {
                            if (!(itemIdea is ModuleCopyIdea itemIdeaControl) || !itemIdeaControl.IsPublishChecked)
                            {
                                continue;
                            }
                            count++;
                        }
                        //暂时只有单元下展示
                        foreach (var itemsemIdea in itemPlanControl.StackPanel_Child_SEMIdea.Children)
                        {
                            if (!(itemsemIdea is ModuleCopySEMIdea itemsemIdeaControl) || !itemsemIdeaControl.IsPublishChecked)
                            {
                                continue;
                            }
                            count++;
                        }
                        foreach (var itemKeyword in itemPlanControl.StackPanel_Child_Keyword.Children)
                        {
                            if (!(itemKeyword is ModuleCopyKeyword itemKeywordControl) || !itemKeywordControl.IsPublishChecked)
                            {
                                continue;
                            }
                            count++;
                        }
                    }
                }
                // With no checked group there is nothing to publish. Plans checked under unchecked
                // groups do not count.
                if (groupCopyItems.Count <= 0)
                {
                    return Result.Fail("请先展开接口搜索的数据进行选择！");
                }

                // Hides the account edit button so the target account cannot change while the copy
                // is running.
                this.JwButton_Edit_Account.Visibility = Visibility.Hidden;
                this.SetLoading(true);
                // PublishGroupAsync blocks until every group is done, so SetLoading(false) runs
                // after IsFinish is already set. This lets the button show the finished title when
                // everything was published.
                ThreadHelper.Pool(() =>
                {
                    this.PublishGroupAsync(groupCopyItems, count);
                    this.SetLoading(false);
                }, "复制全部");
                // The empty message marks "started, not finished". Success only comes from the
                // IsFinish check at the top on a later press.
                return Result.Fail("");
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception during the checks or the counting is logged and reported as one
                // general publish failure.
                Log.Error("发布单元出错", ex);
                return Result.Fail("发布出错");
            }

        }

        /// <summary>
        /// Despite its name, this method runs synchronously on the calling pool thread, and
        /// Parallel.ForEach returns only after every group is processed. All three counters start
        /// at count. allCount stays fixed for the progress ratio. currCount drops once for each
        /// plan, idea, search idea and keyword that is reached. publishCount drops for each item
        /// that is created, already published or has no data. Items that fail, and everything under
        /// a failed group or plan, are never subtracted, so publishCount stays above 0 and IsFinish
        /// stays false.
        /// </summary>
        private void PublishGroupAsync(List<ModuleCopyGroup> groups, int count)
        {
            var allCount = count;
            var currCount = allCount;
            var publishCount = currCount;
            var results = new List<Result<ModuleAccountCopyItem>>();
            Parallel.ForEach(groups, itemGroupControl =>
            {
                //单元
                try
                {
                    // Target-side group id that becomes the parent of every plan, idea, search
                    // idea and keyword created under this group.
                    long groupId1 = 0;
                    // A group that is already published skips creation and only counts as done.
                    // Its children then reuse the TarGroupId the control already holds.
                    if (!itemGroupControl.IsPublish)
                    {

                        // The group control's GetValue builds the group payload. On failure the
                        // group is marked failed and the lambda returns, which skips all of this
                        // group's plans.
                        var resultGroup = itemGroupControl.GetValue();
                        if (resultGroup.State != EResultState.Sucess)
                        {
                            results.Add(new Result<ModuleAccountCopyItem>().Fail(resultGroup.Fails));
                            itemGroupControl.SetPublisState(ECopyLocalStatus.Falied, resultGroup.Fails[0].Message);
                            return;
                        }
                        // A successful result with no data counts as done and shows a warning, and
                        // no Add call is made. The children then use whatever TarGroupId the
                        // control already holds.
                        if (resultGroup.Data == null)
                        {
                            Interlocked.Decrement(ref publishCount);
                            itemGroupControl.SetPublisState(ECopyLocalStatus.Warn, "");
                        }
                        else
                        {
                            string erroMsg1 = string.Empty;
                            try
                            {
                                // Creates the group in the target account, sending a one-element
                                // array. A non-zero Status means failure, and the first Fail
                                // message replaces the default text when there is one.
                                var returnGroupAdd = SDK.Feed.Lanmenia.Group.Add(this.TarAccountId, new SDK.Feed.Lanmenia.Model.GroupEdit[] { resultGroup.Data });
                                if (returnGroupAdd.Status != 0)
                                {
                                    erroMsg1 = "新增单元失败";
                                    if (returnGroupAdd.Fails.Length > 0)
                                    {
                                        erroMsg1 = returnGroupAdd.Fails[0].Message;
                                    }
                                    results.Add(new Result<ModuleAccountCopyItem>().Fail(erroMsg1));
                                    // The return still runs the finally block below, so the group
                                    // is shown as failed with erroMsg1 and its plans are skipped.
                                    return;
                                }
                                // Keeps the new group id on the control so that groupId1, read
                                // below, points plans at it. BGroupEditor.Insert also records the
                                // created group for the target account.
                                itemGroupControl.TarGroupId = returnGroupAdd.Datas[0].GroupId.GetValueOrDefault();
                                Interlocked.Decrement(ref publishCount);
                                BGroupEditor.Insert(this.TarAccountId, returnGroupAdd.Datas[0]);
                            }
                            catch (Exception ex)
                            {
                                Log.Error("新增单元失败：", ex);
                                // An empty exception message falls back to the default text, so
                                // the finally block always sees a non-empty message and marks the
                                // group failed.
                                erroMsg1 = string.IsNullOrEmpty(ex.Message) ? "新增单元失败" : ex.Message;
                                results.Add(new Result<ModuleAccountCopyItem>().Fail(erroMsg1));
                                return;
                            }
                            finally
                            {
                                // The group's final state depends only on whether an error message
                                // was set: an empty message means success.
                                if (!string.IsNullOrEmpty(erroMsg1))
                                {
                                    itemGroupControl.SetPublisState(ECopyLocalStatus.Falied, erroMsg1);
                                }
                                else
                                {
                                    itemGroupControl.SetPublisState(ECopyLocalStatus.Sucessed, "");
                                }
                            }
                        }

                    }
                    else
                    {
                        Interlocked.Decrement(ref publishCount);
                    }
                    groupId1 = itemGroupControl.TarGroupId;
                    //去出所有的计划，依次循环执行
                    var planCopyItems = new List<ModuleCopyPlan>();
                    // WPF children can only be read on their dispatcher thread. The checked plans
                    // are therefore collected into a list on the UI thread, and the list is then
                    // processed on this worker thread.
                    InvokeHelper.Invoke(() =>
                    {
                        foreach (var item in itemGroupControl.StackPanel_Child.Children)
                        {
                            if (!(item is ModuleCopyPlan itemPlanControl) || !itemPlanControl.IsPublishChecked)
                            {
                                continue;
                            }
                            planCopyItems.Add(itemPlanControl);
                        }
                    }, itemGroupControl);
                    //计划
                    foreach (var itemPlanControl in planCopyItems)
                    {
                        //进度条进度
                        Interlocked.Decrement(ref currCount);
                        this.SetLoadingContent(allCount, currCount);
                        long planId1 = 0;
                        if (!itemPlanControl.IsPublish)
                        {
                            // The plan payload is also built on the UI thread, and result1 is read
                            // once the invoke returns.
                            Result<SDK.Feed.Lanmenia.Model.PlanEdit> result1 = null;
                            InvokeHelper.Invoke(() =>
                            {
                                result1 = itemPlanControl.GetValue();
                            }, itemPlanControl);
                            // A failed plan payload marks the plan failed and moves on to the next
                            // plan, skipping all of this plan's ideas, search ideas and keywords.
                            if (result1.State != EResultState.Sucess)
                            {
                                results.Add(new Result<ModuleAccountCopyItem>().Fail(result1.Fails));
                                itemPlanControl.SetPublisState(ECopyLocalStatus.Falied, result1.Fails[0].Message);
                                continue;
                            }
                            if (result1.Data == null)
                            {
                                Interlocked.Decrement(ref publishCount);
                                itemPlanControl.SetPublisState(ECopyLocalStatus.Warn, "");
                            }
                            else
                            {
                                //创建计划
                                var planEdit = result1.Data;
                                // Attaches the plan to the group just created or reused in the
                                // target account.
                                planEdit.GroupId = groupId1;
                                //新增计划实体API
                                var returnInfoPlanAdd = SDK.Feed.Lanmenia.Plan.Add(this.TarAccountId, new SDK.Feed.Lanmenia.Model.PlanEdit[] { planEdit });
                                // A non-zero Status means the plan was not created. The plan is
                                // marked failed, the first Fail message is used if there is one,
                                // and the plan's children are skipped.
                                if (returnInfoPlanAdd.Status != 0)
                                {
                                    var erroMsg1 = "新增计划失败";
                                    if (returnInfoPlanAdd.Fails.Length > 0)
                                    {
                                        erroMsg1 = returnInfoPlanAdd.Fails[0].Message;
                                    }
                                    itemPlanControl.SetPublisState(ECopyLocalStatus.Falied, erroMsg1);
                                    results.Add(new Result<ModuleAccountCopyItem>().Fail(erroMsg1));
                                    continue;
                                }
                                Interlocked.Decrement(ref publishCount);
                                itemPlanControl.SetPublisState(ECopyLocalStatus.Sucessed, "");
                                // Keeps the new plan id so that planId1 below points every idea
                                // and keyword at it. BPlanEditor.Insert records the created plan
                                // for the target account.
                                itemPlanControl.TarPlanId = returnInfoPlanAdd.Datas[0].PlanId.GetValueOrDefault();
                                BPlanEditor.Insert(this.TarAccountId, returnInfoPlanAdd.Datas[0]);
                            }
                        }
                        else
                        {
                            // An already published plan counts as done, and its children use the
                            // TarPlanId it already holds.
                            Interlocked.Decrement(ref publishCount);
                        }
                        planId1 = itemPlanControl.TarPlanId;
                        //获取当前计划下的所有创意，一一创建

                        var ideaCopyItems = new List<ModuleCopyIdea>();
                        // Collects the plan's checked ideas on the UI thread, the same way the
                        // plans were collected.
                        InvokeHelper.Invoke(() =>
                        {
                            foreach (var item in itemPlanControl.StackPanel_Child.Children)
                            {
                                if (!(item is ModuleCopyIdea itemIdeaControl) || !itemIdeaControl.IsPublishChecked)
                                {
                                    continue;
                                }
                                ideaCopyItems.Add(itemIdeaControl);
                            }
                        }, itemPlanControl);
                        //创意
                        int intPVC = 0;
                        foreach (var itemIdeaControl in ideaCopyItems)
                        {
                            //进度条进度
                            Interlocked.Decrement(ref currCount);
                            SetLoadingContent(allCount, currCount);

                            // Already published ideas are counted as done without another Add
                            // call.
                            if (itemIdeaControl.IsPublish)
                            {
                                intPVC += 1;
                                continue;
                            }
                            //创建创意
                            var resultIdea = itemIdeaControl.GetValue();
                            if (resultIdea.State != EResultState.Sucess)
                            {
                                results.Add(new Result<ModuleAccountCopyItem>().Fail(resultIdea.Fails));
                                itemIdeaControl.SetPublisState(ECopyLocalStatus.Falied, resultIdea.Fails[0].Message);
                                continue;
                            }
                            if (resultIdea.Data == null)
                            {
                                itemIdeaControl.SetPublisState(ECopyLocalStatus.Warn, "");
                                intPVC += 1;
                                continue;
                            }
                            var ideaEdit = resultIdea.Data;
                            // Each idea is attached to this run's target group and plan ids and
                            // uses the plan's target logo.
                            ideaEdit.GroupId = groupId1;
                            ideaEdit.PlanId = planId1;
                            ideaEdit.LogoId = itemPlanControl.TarIdeaLogoId;
                            //同计划复制提交的行业和标签都为空
                            if (itemPlanControl.TarIdeaLable != null)
                            {
                                ideaEdit.Industry = itemPlanControl.TarIdeaLable.Industry;
                                ideaEdit.Label = itemPlanControl.TarIdeaLable.Label;
                            }
                            else
                            {
                                ideaEdit.Industry = null;
                                ideaEdit.Label = null;
                            }
                            var returnDataIdeaAdd = SDK.Feed.Lanmenia.Idea.Add(this.TarAccountId, new SDK.Feed.Lanmenia.Model.IdeaEdit[] { ideaEdit });
                            if (returnDataIdeaAdd.Status != 0)
                            {
                                var erroMsg = "新增创意失败";
                                if (returnDataIdeaAdd.Fails.Length > 0)
                                {
                                    erroMsg = returnDataIdeaAdd.Fails[0].Message;
                                    // For these two response codes the failure is also shown on
                                    // the plan's idea-label status icon, and that edit button is
                                    // made visible, on the UI thread. The idea itself is still
                                    // marked failed below.
                                    if (returnDataIdeaAdd.Code == 9016061 || returnDataIdeaAdd.Code == 9016062)//落地页有问题，单独切换
                                    {
                                        InvokeHelper.Invoke(() =>
                                        {
                                            itemPlanControl.SetLocalState(itemPlanControl.Image_State_IdeaLabel, ECopyLocalStatus.Falied, erroMsg);
                                            itemPlanControl.JwButton_Edit_IdeaLabel.Visibility = Visibility.Visible;
                                        }, itemPlanControl);
                                    }

                                }
                                itemIdeaControl.SetPublisState(ECopyLocalStatus.Falied, erroMsg);
                                results.Add(new Result<ModuleAccountCopyItem>().Fail(erroMsg));
                                continue;
                            }
                            intPVC += 1;
                            itemIdeaControl.SetPublisState(ECopyLocalStatus.Sucessed, "");
                        }
                        // When every collected idea counts as done, the plan is told that all its
                        // ideas are published. A plan with no checked ideas meets this too, since
                        // 0 equals 0.
                        if (intPVC == ideaCopyItems.Count)
                        {
                            itemPlanControl.OnAllIdeasPublished();
                        }

                        // Subtracts this plan's finished ideas from the remaining total in one
                        // step, under lockobj, because threads working on other groups update the
                        // same counter.
                        lock (lockobj)
                        {
                            publishCount = publishCount - intPVC;//总计数-成功
                        }
                        //搜索创意
                        var semideaCopyItems = new List<ModuleCopySEMIdea>();
                        InvokeHelper.Invoke(() =>
                        {
                            foreach (var item in itemPlanControl.StackPanel_Child_SEMIdea.Children)
                            {
                                if (!(item is ModuleCopySEMIdea itemsemIdeaControl) || !itemsemIdeaControl.IsPublishChecked)
                                {
                                    continue;
                                }
                                semideaCopyItems.Add(itemsemIdeaControl);
                            }
                        }, itemPlanControl);
                        //创意
                        int pub = 0;
                        foreach (var itemsemIdeaControl in semideaCopyItems)
                        {
                            //进度条进度
                            Interlocked.Decrement(ref currCount);
                            SetLoadingContent(allCount, currCount);

                            if (itemsemIdeaControl.IsPublish)
                            {
                                pub += 1;
                                continue;
                            }
                            // Waits 100 ms before creating each search idea that has not been
                            // published yet.
                            System.Threading.Thread.Sleep(100);

                            //创建创意
                            Result<SDK.Feed.Lanmenia.Model.IdeaEdit> resultIdea = null;
                            // The search idea's payload is built on the UI thread, and resultIdea
                            // is read after the invoke returns.
                            InvokeHelper.Invoke(() =>
                            {
                                resultIdea = itemsemIdeaControl.GetValue();
                            });

                            if (resultIdea.State != EResultState.Sucess)
                            {
                                results.Add(new Result<ModuleAccountCopyItem>().Fail(resultIdea.Fails));
                                itemsemIdeaControl.SetPublisState(ECopyLocalStatus.Falied, resultIdea.Fails[0].Message);
                                continue;
                            }
                            // No data means nothing to send: the item shows a warning and counts
                            // as done.
                            if (resultIdea.Data == null)
                            {
                                itemsemIdeaControl.SetPublisState(ECopyLocalStatus.Warn, "");
                                pub += 1;
                                continue;
                            }
                            var ideaEdit = resultIdea.Data;
                            ideaEdit.GroupId = groupId1;
                            ideaEdit.PlanId = planId1;
                            //同计划复制提交的行业和标签都为空
                            if (itemPlanControl.TarIdeaLable != null)
                            {
                                ideaEdit.Industry = itemPlanControl.TarIdeaLable.Industry;
                                ideaEdit.Label = itemPlanControl.TarIdeaLable.Label;
                            }
                            else
                            {
                                ideaEdit.Industry = null;
                                ideaEdit.Label = null;
                            }
                            // Creates the search idea under this run's target group and plan.
                            // Unlike ideas, no logo id is set here.
                            var returnDataIdeaAdd = SDK.Feed.Lanmenia.Idea.Add(this.TarAccountId, new SDK.Feed.Lanmenia.Model.IdeaEdit[] { ideaEdit });
                            if (returnDataIdeaAdd.Status != 0)
                            {
                                string erroMsg;
                                erroMsg = "新增创意失败";
                                if (returnDataIdeaAdd.Fails.Length > 0)
                                {
                                    erroMsg = returnDataIdeaAdd.Fails[0].Message;
                                }
                                itemsemIdeaControl.SetPublisState(ECopyLocalStatus.Falied, erroMsg);
                                results.Add(new Result<ModuleAccountCopyItem>().Fail(erroMsg));
                                continue;
                            }
                            pub += 1;
                            itemsemIdeaControl.SetPublisState(ECopyLocalStatus.Sucessed, "");
                            // Records the created search idea for the target account through
                            // BSEMIdeaEditor.
                            BSEMIdeaEditor.Insert(this.TarAccountId, returnDataIdeaAdd.Datas[0]);
                        }
                        if (intPVC == ideaCopyItems.Count)
                        {
                            itemPlanControl.OnAllIdeasPublished();
                        }
                        // Subtracts the search ideas counted as done from the shared remaining
                        // total, under the same lock used for ideas.
                        lock (lockobj)
                        {
                            publishCount = publishCount - pub;//总计数-成功
                        }
                        //关键词创意
                        var keywordCopyItems = new List<ModuleCopyKeyword>();
                        InvokeHelper.Invoke(() =>
                        {
                            foreach (var item in itemPlanControl.StackPanel_Child_Keyword.Children)
                            {
                                if (!(item is ModuleCopyKeyword itemKeywordControl) || !itemKeywordControl.IsPublishChecked)
                                {
                                    continue;
                                }
                                keywordCopyItems.Add(itemKeywordControl);
                            }
                        }, itemPlanControl);

                        //关键词
                        var countK = 0;
                        foreach (var itemKeywordControl in keywordCopyItems)
                        {
                            //进度条进度
                            Interlocked.Decrement(ref currCount);
                            SetLoadingContent(allCount, currCount);

                            if (itemKeywordControl.IsPublish)
                            {
                                countK += 1;
                                continue;
                            }
                            //创建关键词
                            Result<SDK.Feed.Lanmenia.Model.KeywordEdit> resultKeyword = null;
                            InvokeHelper.Invoke(() =>
                            {
                                resultKeyword = itemKeywordControl.GetValue();
                            });
                            if (resultKeyword.State != EResultState.Sucess)
                            {
                                results.Add(new Result<ModuleAccountCopyItem>().Fail(resultKeyword.Fails));
                                itemKeywordControl.SetPublisState(ECopyLocalStatus.Falied, resultKeyword.Fails[0].Message);
                                continue;
                            }
                            if (resultKeyword.Data == null)
                            {
                                itemKeywordControl.SetPublisState(ECopyLocalStatus.Warn, "");
                                countK += 1;
                                continue;
                            }
                            var keyEdit = resultKeyword.Data;
                            keyEdit.GroupId = groupId1;
                            keyEdit.PlanId = planId1;
                            // Creates the keyword in the target account. A non-zero Status marks
                            // only this keyword failed, and the loop continues with the next one.
                            var returnDataIdeaAdd = SDK.Feed.Lanmenia.Keyword.Add(this.TarAccountId, new SDK.Feed.Lanmenia.Model.KeywordEdit[] { keyEdit });
                            if (returnDataIdeaAdd.Status != 0)
                            {
                                string erroMsg;
                                erroMsg = "新增关键词失败";
                                if (returnDataIdeaAdd.Fails.Length > 0)
                                {
                                    erroMsg = returnDataIdeaAdd.Fails[0].Message;
                                }
                                itemKeywordControl.SetPublisState(ECopyLocalStatus.Falied, erroMsg);
                                results.Add(new Result<ModuleAccountCopyItem>().Fail(erroMsg));
                                continue;
                            }
                            countK += 1;
                            itemKeywordControl.SetPublisState(ECopyLocalStatus.Sucessed, "");
                            // Records the created keyword for the target account through
                            // BKeywordEditor.
                            BKeywordEditor.Insert(this.TarAccountId, returnDataIdeaAdd.Datas[0]);
                        }
                        lock (lockobj)
                        {
                            publishCount = publishCount - countK;//总计数-成功
                        }
                    }

                }
                catch (Exception ex)
                {
                    // An unexpected exception stops only this group's work and is logged with the
                    // group's source name. Other groups go on, and the items this group never
                    // reached stay in publishCount.
                    Log.Error("公司名称：" + itemGroupControl.SourceGroupName, ex);
                }
            });
            // Example: with count 11, if all 11 items are created, already published or empty,
            // publishCount ends at 0 and IsFinish becomes true. If one keyword fails, it ends at 1
            // and the next press starts another run.
            this.IsFinish = publishCount <= 0;
        }

        /// <summary>
        /// Passes the popup's filter request to GetValue, so a submit through the base class starts
        /// the same checks and copy.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// Loads the source groups in three steps. First it clears the old children and shows the
        /// source account on the UI thread. Next it queries the groups on the pool thread. Finally,
        /// back on the UI thread, it sets up the target buttons and adds one ModuleCopyGroup per
        /// group.
        /// </summary>
        public void SetValue(ModuleAccountCopyItem data)
        {
            //循环下面所有的子集，设置其中的值
            ThreadHelper.Pool(() =>
            {
                //先显示占位
                InvokeHelper.Invoke(() =>
                {
                    // Clearing the children and the target text first means a stale list or target
                    // cannot remain while the new query runs.
                    this.StackPanel_Child.Children.Clear();
                    this.JwTextBlock_SourceAccount.Text = "复制单元所属账户：" + data.AccountId + "（" + data.AccountName + "）";
                    this.SetAccountItem();
                }, this.StackPanel_Child); //控件中的参数：将UI中的控件传进来解决多个跨线程访问控件的问题
                //再开始做耗时(网络请求)操作
                var groups = BGroupEditor.QueryGroups(data.AccountId, data.GroupIds);
                InvokeHelper.Invoke(() =>
                {
                    // A non-zero TarAccountId in the data preselects the target, so the edit
                    // button is shown in place of the select button.
                    if (data.TarAccountId != 0)
                    {
                        this.isSelect = true;
                        this.TarAccountId = data.TarAccountId;
                        this.TarAccountName = data.TarAccountName;
                        this.JwButton_Select.Visibility = Visibility.Collapsed;
                        this.JwButton_Edit_Account.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.JwButton_Select.Visibility = Visibility.Visible;
                        this.JwButton_Edit_Account.Visibility = Visibility.Collapsed;
                    }
                    // The counters are reset before any child is added, so Child_CompleteEvent
                    // counts from zero for this load. For example, 3 groups need 3 completion
                    // events.
                    this.groupCount = groups.Count;
                    this.completedCount = 0;
                    foreach (var group in groups)
                    {
                        var itemUI = new ModuleCopyGroup();
                        itemUI.SourceGroupName = group.GroupName;
                        // Every queried group must have a GroupId: reading .Value on a null one
                        // throws InvalidOperationException.
                        itemUI.SourceGroupId = group.GroupId.Value;
                        itemUI.SourceAccountId = data.AccountId;
                        itemUI.TarAccountId = data.TarAccountId;
                        // Each group control reports completion through this event, which feeds
                        // the counter in Child_CompleteEvent.
                        itemUI.CompleteEvent += new Action(Child_CompleteEvent);
                        itemUI.TarAccountId = data.TarAccountId;
                        itemUI.SetValue(group);
                        this.StackPanel_Child.Children.Add(itemUI);
                        DoEventHelper.DoEvent();
                    }
                }, this.StackPanel_Child);
            }, "加载待复制单元");
        }

        int groupCount = 0;
        int completedCount = 0;
        /// <summary>
        /// Counts child completions. When the count reaches the number of loaded groups and a
        /// target account is set, it applies the target account name to the header and to every
        /// group on the UI thread. Example: with 3 groups, only the third event triggers the
        /// update.
        /// </summary>
        private void Child_CompleteEvent()
        {
            Interlocked.Increment(ref completedCount);
            if (this.completedCount == this.groupCount && this.TarAccountId != 0)
            {
                InvokeHelper.Invoke(() =>
                {
                    this.SetAccountItem(this.TarAccountName);
                });
            }
        }

        /// <summary>
        /// Clears the target text. GetValue treats an empty text as "no target chosen" and refuses
        /// to publish.
        /// </summary>
        private void SetAccountItem()
        {
            this.JwTextBlock_TargetAccount.Text = "";
        }
        /// <summary>
        /// Switches the edit button to its "modify" look, shows the target account name and gives
        /// TarAccountId to every group child. The foreach cast expects every child to be a
        /// ModuleCopyGroup, which is the only type SetValue adds.
        /// </summary>
        public void SetAccountItem(string tarAccountName)
        {
            this.JwButton_Edit_Account.HorizontalAlignment = HorizontalAlignment.Right;
            this.JwButton_Edit_Account.Content = "修改";
            this.JwButton_Edit_Account.ToolTip = "修改";
            this.JwTextBlock_TargetAccount.Text = "复制到账户：" + tarAccountName;
            //修改这个账户下的公司
            foreach (ModuleCopyGroup itemGroup in this.StackPanel_Child.Children)
            {
                itemGroup.TarAccountId = this.TarAccountId;
                // Each group control is asked to update its target-side data for the newly set
                // account.
                itemGroup.UpdateTargetGroup(this.TarAccountId);
            }
        }

        //下切，************************************处理UI
        #region 按钮选择
        void BindClick(object obj, RoutedEventArgs e)
        {
            //点击确定的时候，选择的所有行
            var select = new ModuleSelectBox()
            {
                Width = 360,
                Height = 400
            };

            // BindClick builds a single-selection account picker with search, fills it with the
            // current user's accounts and shows it as a dialog. The first selected entry becomes
            // the target account and is passed to every group control.
            select.SelectBox.Title = "未找到相关账户";
            select.SelectBox.SetStyle = JwSelectBoxStyleTag.Single;
            select.SelectBox.ShowCount = true;
            select.SelectBox.ShowSearch = true;
            select.SelectBox.SelectionMode = SelectionMode.Single;
            // The entries come from the accounts known for the current user. Each entry's Key is
            // read as the account id and its Value is shown as the account name.
            select.SetItemsSource(KeyValueManager.GetAccount(app.UserName).Values.ToList(), true);

            // When the dialog returns false, the target is not changed. Only the two buttons are
            // swapped: a null selection shows the edit button, and any other selection shows the
            // select button.
            if (!ShellWindow.PopupShowDialog("未找到相关账户", select, Window.GetWindow(this)))
            {
                var addItems = select.GetValue();

                this.JwButton_Edit_Account.Visibility = (addItems.Data == null ? Visibility.Visible : Visibility.Collapsed);
                this.JwButton_Select.Visibility = (addItems.Data == null ? Visibility.Collapsed : Visibility.Visible);
                return;
            }
            this.JwButton_Edit_Account.Visibility = Visibility.Visible;
            this.JwButton_Select.Visibility = Visibility.Collapsed;

            // Only the first selected entry is used. An empty selection returns after the buttons
            // were switched, leaving TarAccountId and the target text unchanged.
            var tableSource = select.Result.Data;
            if (tableSource.Count <= 0)
            {
                return;
            }
            var itemSystem = tableSource[0];
            long accountId = MyConvert.ToLong(itemSystem.Key, 0);
            this.JwTextBlock_TargetAccount.Text = "复制到账户：" + itemSystem.Value;
            this.TarAccountId = accountId;

            this.JwButton_Edit_Account.HorizontalAlignment = HorizontalAlignment.Right;
            this.JwButton_Edit_Account.Content = "修改";
            this.JwButton_Edit_Account.ToolTip = "修改";

            // The work goes to a pool thread and then straight back to the UI thread through the
            // invoke, so the group updates themselves always run on the UI thread.
            ThreadHelper.Pool(() =>
            {
                InvokeHelper.Invoke(() =>
                {
                    //修改这个账户下的公司
                    foreach (ModuleCopyGroup itemGroup in this.StackPanel_Child.Children)
                    {
                        itemGroup.TarAccountId = this.TarAccountId;
                        itemGroup.UpdateTargetGroup(this.TarAccountId);
                    }
                }, this.StackPanel_Child);
            }, "加载选中账户下的单元");

        }
        #endregion

        #region ******************************发布中的显示状态
        /// <summary>
        /// Sets the submit button's title and enabled state. The title is "批量复制" when idle and
        /// "发布中..." while loading, and IsFinish overrides both with "发布完成". The button and
        /// StackPanel_Main are enabled only when not loading, which is what GetValue checks to
        /// reject a press during a run.
        /// </summary>
        public void SetLoading(bool isLoading)
        {
            var title = "批量复制";
            var isEnabled = !isLoading;
            if (isLoading)
            {
                title = "发布中...";
            }
            if (this.IsFinish)
            {
                title = "发布完成";
            }
            // The controls are changed through the invoke, because worker threads in
            // PublishGroupAsync and the pool lambda in GetValue also call this method.
            InvokeHelper.Invoke(() =>
            {
                this.SetButton(ButtonType.Submit, Visibility.Visible, title, JwButtonStyleTag.Success, isEnabled);
                this.JwImageAwesome_Publish_Loading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
                this.StackPanel_Main.IsEnabled = isEnabled;
            }, this.JwImageAwesome_Publish_Loading);

        }

        /// <summary>
        /// Shows progress as (allCount - curcount) / allCount × 100 with two decimals, capped at 99
        /// so it never reads 100 while work continues. Example: allCount 11 and curcount 4 give
        /// 63.64%. When allCount is 0, the text is empty. allCount is a double, so the division is
        /// not truncated.
        /// </summary>
        public void SetLoadingContent(double allCount, int curcount)
        {
            var strProgressValue = string.Empty;
            if (allCount > 0)
            {
                double procc = (allCount - curcount) / allCount * 100;
                if (procc >= 100)
                {
                    procc = 99;
                }
                strProgressValue = procc.ToString("0.00") + "%";
            }
            //进度条进度
            InvokeHelper.BeginInvoke(() =>
            {
                this.JwImageAwesome_Publish_Loading.Content = strProgressValue;
            }, this.JwImageAwesome_Publish_Loading);
        }

        /// <summary>
        /// Writes the given link into the target link text of every checked plan under every
        /// checked group. It changes controls directly, so it must run on the UI thread. Other code
        /// reaches it through the static updatePlanLink delegate.
        /// </summary>
        public void SetPlanLink(string link)
        {
            var groupCopyItems = new List<ModuleCopyGroup>();
            foreach (var itemGroup in this.StackPanel_Child.Children)
            {
                if (!(itemGroup is ModuleCopyGroup itemGroupControl) || !itemGroupControl.IsPublishChecked)
                {
                    continue;
                }
                groupCopyItems.Add(itemGroupControl);
                foreach (var itemPlan in itemGroupControl.StackPanel_Child.Children)
                {
                    if (!(itemPlan is ModuleCopyPlan itemPlanControl) || !itemPlanControl.IsPublishChecked)
                    {
                        continue;
                    }
                    itemPlanControl.JwTextBlock_Target_PlanLink.Text = link;
                }
            }
        }

        /// <summary>
        /// Writes the given source text into every checked idea of every checked plan under every
        /// checked group, but only where that idea's source panel is visible. Ideas with a hidden
        /// panel keep their text. It changes controls directly, so it must run on the UI thread.
        /// Other code reaches it through updateIdeaSourceStr.
        /// </summary>
        public void SetIdeaSourceStr(string ideasource)
        {
            var groupCopyItems = new List<ModuleCopyGroup>();
            foreach (var itemGroup in this.StackPanel_Child.Children)
            {
                if (!(itemGroup is ModuleCopyGroup itemGroupControl) || !itemGroupControl.IsPublishChecked)
                {
                    continue;
                }
                groupCopyItems.Add(itemGroupControl);
                foreach (var itemPlan in itemGroupControl.StackPanel_Child.Children)
                {
                    if (!(itemPlan is ModuleCopyPlan itemPlanControl) || !itemPlanControl.IsPublishChecked)
                    {
                        continue;
                    }
                    foreach (var itemIdea in itemPlanControl.StackPanel_Child.Children)
                    {
                        if (!(itemIdea is ModuleCopyIdea itemIdeaControl) || !itemIdeaControl.IsPublishChecked)
                        {
                            continue;
                        }
                        if (itemIdeaControl.DockPanel_SourceStr.Visibility == Visibility.Visible)
                        {
                            itemIdeaControl.JwTextBlock_Target_SourceStr.Text = ideasource;
                        }
                    }
                }
            }
        }

        #endregion

    }
}
