/*
 * Copies a chosen set of plans, with their groups and ideas, from a source account into a target
 * account the user picks. SetValue loads the source plan edits on a pool thread and builds one
 * ModuleCopyPlan row per plan. The account button picks a target and pushes its id down to every
 * plan row. GetValue, reached through ResultFilter, counts the checked rows, disables the panel
 * and starts PublishPlans on a pool thread. PublishPlans creates each plan, then its groups, then
 * their ideas, passing the new ids downward and reporting progress, and sets IsFinish only when no
 * counted item is left outstanding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using System.Windows.Interop;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;
using PlanInfo = QuaveNor.Model.PlanBfInfo;
using GroupInfo = QuaveNor.Model.GroupBfInfo;
using IdeaInfo = QuaveNor.Model.IdeaBfInfo;
using DataManager = Prilarix.Baidu.Feed.Bll.DataManager;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleCopy.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCopy : UserControlPopup, IResultFilter<ModuleAccountCopyItem>
    {
        /// <summary>
        /// Set by the account picker and used as the account for every add call in PublishPlans; it
        /// stays 0 until a target is chosen, while GetValue checks the target text box instead.
        /// </summary>
        private long targetAccountId;
        /// <summary>
        /// Shared by all instances and loaded once by the static constructor from relative image
        /// paths.
        /// </summary>
        public static ImageSource ImageFinishBrush;
        public static ImageSource ImageErroBrush;
        public static ImageSource ImageWarnBrush;
        /// <summary>
        /// Set to true by GetValue each time a publish run is started.
        /// </summary>
        private bool isFresh;
        /// <summary>
        /// Set by PublishPlans when its outstanding counter reaches zero or below; once true,
        /// GetValue returns success without publishing again and SetLoading shows the completion
        /// title.
        /// </summary>
        private bool isFinish;
        public bool IsFresh
        {
            get => isFresh;
            set => isFresh = value;
        }

        public bool IsFinish
        {
            get => isFinish;
            set => isFinish = value;
        }

        /// <summary>
        /// Optional static callback invoked with the target account id at the end of every
        /// PublishPlans run; being static, one assignment serves every instance.
        /// </summary>
        public static Action<long> RefreshTreeByAccountId = null;

        /// <summary>
        /// Creates publishLock here so it exists before any instance can reach PublishPlans.
        /// </summary>
        static ModuleCopy()
        {
            ImageFinishBrush = new BitmapImage(new Uri("Images/finish.png", UriKind.RelativeOrAbsolute));
            ImageErroBrush = new BitmapImage(new Uri("Images/error.png", UriKind.RelativeOrAbsolute));
            ImageWarnBrush = new BitmapImage(new Uri("Images/warn.png", UriKind.RelativeOrAbsolute));
            publishLock = new object();
        }

        /// <summary>
        /// Result must exist before GetValue runs; the account button starts centered with the
        /// select label and moves right once a target is chosen, and SetLoading(false) sets the
        /// submit button's first title and enabled state.
        /// </summary>
        public ModuleCopy()
        {
            Result = new Result<ModuleAccountCopyItem>();
            this.InitializeComponent();
            JwButton_Edit_Account.Click += this.JwButton_Edit_Account_Click;
            JwButton_Edit_Account.HorizontalAlignment = HorizontalAlignment.Center;
            JwButton_Edit_Account.Content = "选择账户";
            JwButton_Edit_Account.ToolTip = "选择账户";
            this.SetLoading(false);
        }
        public Result<ModuleAccountCopyItem> Result { get; private set; }
        /// <summary>
        /// Static, so one lock is shared by all instances and all parallel plan workers.
        /// </summary>
        private static readonly object publishLock;

        public Result<ModuleAccountCopyItem> GetValue()
        {
            try
            {
                TrackingManager.ClickAsync((ETrackCode)3, 1001001L, "同行镜像复制界面", "发布同行镜像复制方案");
                // After a run that finished with nothing outstanding, the next submit succeeds
                // without repeating the work.
                if (this.IsFinish)
                {
                    return this.Result.Success();
                }
                if (string.IsNullOrEmpty(JwTextBlock_TargetAccount.Text))
                    return this.Result.Fail("请选择目标账户");
                // SetLoading(true) disables StackPanel_Main for the whole run, so this check stops
                // a second run from starting while one is active.
                if (!StackPanel_Main.IsEnabled)
                    return this.Result.Fail("请等待当前镜像操作完毕");
                this.IsFresh = true;
                List<ModuleCopyPlan> planCopyItems = new List<ModuleCopyPlan>();
                // count totals checked plans, checked groups inside checked plans, and checked
                // ideas inside those groups; one plan with two checked groups of three checked
                // ideas each gives 1 + 2 + 6 = 9, which seeds both the progress total and the
                // outstanding counter in PublishPlans.
                int count = 0;
                foreach (var child in this.StackPanel_Child.Children)
                {
                    if (child is ModuleCopyPlan planControl)
                    {
                        if (!planControl.IsPublishChecked)
                            continue;
                        planCopyItems.Add(planControl);
                        count += 1;
                        foreach (var item in planControl.StackPanel_Child.Children)
                        {
                            if (item is ModuleCopyGroup groupControl)
                            {
                                if (!groupControl.IsPublishChecked)
                                    continue;
                                count += 1;
                                foreach (var idea in groupControl.StackPanel_Child.Children)
                                {
                                    if (idea is ModuleCopyIdea ideaControl)
                                    {
                                        if (!ideaControl.IsPublishChecked)
                                            continue;
                                        count += 1;
                                    }
                                }
                            }
                        }
                    }
                }
                // Only plan rows decide this test; a checked plan with no checked groups still
                // passes.
                if (planCopyItems.Count <= 0)
                    return this.Result.Fail("方案的创意数量必须大于0");
                // The account button is hidden before publishing starts, and nothing in this
                // control shows it again.
                JwButton_Edit_Account.Visibility = Visibility.Hidden;
                this.SetLoading(true);
                // The publish walk runs on a pool thread to keep the UI responsive; the
                // SetLoading(false) that follows re-enables the panel and, if IsFinish was set,
                // switches the button title to completion.
                ThreadHelper.Pool(delegate
                {
                    this.PublishPlans(planCopyItems, count);
                    this.SetLoading(false);
                }, "镜像复制线程");
                // A failure with an empty message is returned even though publishing has started;
                // success comes only from a later call once IsFinish is true.
                return this.Result.Fail("");
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("镜像复制界面获取数据异常", ex);
                return this.Result.Fail("镜像复制界面在获取数据时出现异常");
            }
        }

        /// <summary>
        /// Delegates straight to GetValue, so the checks and the publish start run from here too.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// Clears the rows, shows the source account and clears the target on the UI thread,
        /// fetches the plan edits on the pool thread, then builds the rows back on the UI thread,
        /// in that order.
        /// </summary>
        public void SetValue(ModuleAccountCopyItem data)
        {
            ThreadHelper.Pool(delegate
            {
                InvokeHelper.Invoke(delegate
                {
                    StackPanel_Child.Children.Clear();
                    JwTextBlock_SourceAccount.Text = data.AccountId.ToString() + "-" + data.AccountName + "";
                    this.ClearTargetAccount();
                }, StackPanel_Child, true, DispatcherPriority.Normal);
                // Runs between the two UI invocations so the fetch does not block the UI thread.
                List<PlanEdit> plans = DataManager.Instance.GetPlanEdits(data.AccountId, data.Ids);
                InvokeHelper.Invoke(delegate
                {
                    foreach (PlanEdit plan in plans)
                    {
                        ModuleCopyPlan planControl = new ModuleCopyPlan();
                        planControl.SourcePlanName = plan.PlanName;
                        planControl.SourcePlanId = plan.PlanId;
                        planControl.SourceAccountId = data.AccountId;
                        planControl.SourceSubject = plan.Subject;
                        // Every plan row reports link and zhlx changes here, so a change marked as
                        // synced can be copied to all rows.
                        planControl.LinkChangedEvent += new Action<EMaterialType, bool, string>(this.OnLinkChanged);
                        planControl.zhlxEvent += new Action<EMaterialType, bool, KeyValueItem>(this.OnZhlxChanged);
                        planControl.SetValue(plan);
                        this.StackPanel_Child.Children.Add(planControl);
                        DoEventHelper.DoEvent();
                    }
                }, StackPanel_Child, true, DispatcherPriority.Normal);

            }, "数据绑定");
        }

        /// <summary>
        /// When isSync is true, the item is applied to every plan row for the material type, the
        /// sending row included; the cast holds because SetValue adds only ModuleCopyPlan children.
        /// </summary>
        private void OnZhlxChanged(EMaterialType materialType, bool isSync, KeyValueItem item)
        {
            if (!isSync)
                return;
            foreach (ModuleCopyPlan itemPlanControl in this.StackPanel_Child.Children)
                itemPlanControl.SetZhlx(materialType, item);
        }
        /// <summary>
        /// Same fan-out as OnZhlxChanged, applied to the link value.
        /// </summary>
        private void OnLinkChanged(EMaterialType materialType, bool isSync, string link)
        {
            if (!isSync)
                return;
            foreach (ModuleCopyPlan itemPlanControl in this.StackPanel_Child.Children)
                itemPlanControl.SetLink(materialType, link);
        }
        /// <summary>
        /// Opens a single-select account list; if the dialog is cancelled or nothing is selected,
        /// the label, target id and rows stay unchanged.
        /// </summary>
        private void JwButton_Edit_Account_Click(object sender, RoutedEventArgs e)
        {
            ModuleSelectBox sb = new ModuleSelectBox
            {
                Width = 360,
                Height = 400
            };
            sb.SelectBox.Title = "账户选择";
            sb.SelectBox.SetStyle = JwSelectBoxStyleTag.OptionLeft;
            sb.SelectBox.ShowCount = true;
            sb.SelectBox.ShowSearch = true;
            sb.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Single;
            var accInfos = DataManager.Instance.GetAccounts(readData: true);
            sb.SetItemsSource(accInfos, true);
            sb.SetData();
            if (!ShellWindow.PopupShowDialog("账户选择", sb, Window.GetWindow(this)))
                return;
            List<KeyValueItem> data = sb.Result.Data;

            if (data.Count <= 0)
                return;
            JwButton_Edit_Account.HorizontalAlignment = HorizontalAlignment.Right;
            JwButton_Edit_Account.Content = "设置/下载";
            JwButton_Edit_Account.ToolTip = "设置/下载";
            // Only the first selected item is used, with its Key as the account id and its Value
            // as the display text.
            KeyValueItem keyValueItem = data[0];
            long accId = Prilarix.Common.MyConvert.ToLong(keyValueItem.Key, 0L);
            JwTextBlock_TargetAccount.Text = keyValueItem.Value;
            targetAccountId = accId;
            // Pushes the new target id to every plan row and has each row refresh its app and
            // target plan data, on the UI thread.
            ThreadHelper.Pool(delegate
            {
                InvokeHelper.Invoke(delegate
                {
                    foreach (object child in StackPanel_Child.Children)
                    {
                        var itemPlanControl = child as ModuleCopyPlan;
                        itemPlanControl.TarAccountId = accId;
                        itemPlanControl.UpdateApp();
                        itemPlanControl.UpdateTargetPlan(accId);
                    }

                }, StackPanel_Child, true, DispatcherPriority.Normal);
            }, "账号更换更新");
        }
        /// <summary>
        /// allCount is the fixed total and currCount drops as each row is visited, which drives the
        /// progress text; publishCount drops for each item created, skipped as empty or already
        /// published, and anything left means the run did not finish. Plans run in parallel, while
        /// each plan's groups and ideas run in order.
        /// </summary>
        private void PublishPlans(List<ModuleCopyPlan> plans, int count)
        {
            int currCount = count;
            double allCount = currCount;
            //计算发布推广创意数量
            int publishCount = currCount;
            List<Result<ModuleAccountCopyItem>> results = new List<Result<ModuleAccountCopyItem>>();
            Parallel.ForEach(plans, (itemPlanControl) =>
            {
                try
                {
                    // An already published plan is not created again, and its existing TarPlanId
                    // is reused for its groups.
                    if (!itemPlanControl.IsPublish)
                    {
                        Result<PlanEdit> plan = itemPlanControl.GetValue();
                        // An invalid plan is marked failed and the method returns for it, so none
                        // of its groups or ideas are attempted.
                        if (plan.State != 0)
                        {
                            results.Add(new Result<ModuleAccountCopyItem>().Fail(plan.Fails));
                            itemPlanControl.SetPublisState(ECopyLocalStatus.Falied, plan.Fails[0].Message);
                            return;
                        }
                        else if (plan.Data == null)
                        {
                            //跳过发布的数据页未选中任何复选框，因为不需要发布
                            Interlocked.Decrement(ref publishCount);
                            // Counted as done and marked as a warning; the walk still goes on to
                            // the groups using the row's existing TarPlanId.
                            itemPlanControl.SetPublisState(ECopyLocalStatus.Warn, "");
                        }
                        else
                        {
                            // empty holds the error text; it stays empty only on success, which
                            // the finally block uses to pick the row state.
                            string empty = string.Empty;
                            try
                            {
                                // One plan per Add call; the new id in Datas[0] becomes TarPlanId
                                // and is used as the parent for this plan's groups and ideas.
                                ReturnArray<PlanInfo> planInfoReturnArray = QuaveNor.Baidu.Feed.Plan.Add(targetAccountId, new PlanEdit[1]
                                {
                                    plan.Data
                                });
                                // On failure, return skips this plan's groups, while the finally
                                // block still marks the row failed.
                                if (planInfoReturnArray.Status != 0)
                                {
                                    empty = "创建计划已失败";
                                    if (planInfoReturnArray.Fails.Length != 0)
                                        empty = planInfoReturnArray.Fails[0].Message;
                                    results.Add(new Result<ModuleAccountCopyItem>().Fail(empty));
                                    return;
                                }
                                else
                                {
                                    Interlocked.Decrement(ref publishCount);
                                    itemPlanControl.TarPlanId = planInfoReturnArray.Datas[0].PlanId.GetValueOrDefault();
                                }
                            }
                            catch (Exception ex)
                            {
                                LogHelper.Logger.Error("推广计划发布出现异常", ex);
                                empty = string.IsNullOrEmpty(ex.Message) ? "创建计划已失败" : ex.Message;
                                results.Add(new Result<ModuleAccountCopyItem>().Fail(empty));
                                return;
                            }
                            finally
                            {
                                // The finally sets the row state from empty, which is set when
                                // the API reports a failure or the call throws.
                                if (!string.IsNullOrEmpty(empty))
                                {
                                    itemPlanControl.SetPublisState(ECopyLocalStatus.Falied, empty);
                                }
                                else
                                {
                                    itemPlanControl.SetPublisState(ECopyLocalStatus.Sucessed, "");
                                }
                            }
                        }
                    }
                    else
                    {
                        Interlocked.Decrement(ref publishCount);
                    }
                    // The plan row is counted for progress only after its create step.
                    Interlocked.Decrement(ref currCount);
                    this.SetLoadingContent(allCount, currCount);
                    long planId = itemPlanControl.TarPlanId;
                    List<ModuleCopyGroup> groupCopyItems = new List<ModuleCopyGroup>();
                    // The checked group rows are WPF children, so they are gathered on the UI
                    // thread; the worker then publishes them in order.
                    InvokeHelper.Invoke(() =>
                    {
                        foreach (object child in itemPlanControl.StackPanel_Child.Children)
                        {
                            if (child is ModuleCopyGroup groupControl && groupControl.IsPublishChecked)
                            {
                                groupCopyItems.Add(groupControl);
                            }
                        }
                    }, itemPlanControl, true, DispatcherPriority.Normal);
                    foreach (ModuleCopyGroup itemGroupControl in groupCopyItems)
                    {
                        // Each group is counted for progress before its outcome is known.
                        Interlocked.Decrement(ref currCount);
                        this.SetLoadingContent(allCount, currCount);
                        long tmpGroupId = 0;
                        string lpUrl = null;
                        if (!itemGroupControl.IsPublish)
                        {
                            Result<GroupEdit> result = null;
                            InvokeHelper.Invoke(() =>
                            {
                                result = itemGroupControl.GetValue();
                            }, itemGroupControl, true, DispatcherPriority.Normal);
                            // An invalid group is marked failed and continue skips all of its
                            // ideas.
                            if (result.State != 0)
                            {
                                results.Add(new Result<ModuleAccountCopyItem>().Fail(result.Fails));
                                itemGroupControl.SetPublisState(ECopyLocalStatus.Falied, result.Fails[0].Message);
                                continue;
                            }
                            else if (result.Data == null)
                            {
                                //跳过发布的数据页未选中任何复选框，因为不需要发布
                                Interlocked.Decrement(ref publishCount);
                                itemGroupControl.SetPublisState(ECopyLocalStatus.Warn, "");
                            }
                            else
                            {
                                GroupEdit group = result.Data;
                                // Attaches the group to the plan id created or reused above.
                                group.PlanId = new long?(planId);
                                var planInfo = Bll.BPlan.Select(targetAccountId, planId).ToList();
                                // The target plan is read back so its sixth data column can be
                                // checked. When that value is 4, the OCPC bids and the stage-one
                                // flag are cleared before the group is sent. This is skipped when
                                // Select returns no rows or group.Ocpc is null.
                                if (planInfo.Count > 0 && group.Ocpc != null && (int)planInfo[0].Data[5] == 4)
                                {
                                    group.Ocpc.DeepOcpcBid = new double?();
                                    group.Ocpc.IsSkipStageOne = new bool?();
                                    group.Ocpc.OcpcBid = new double?();
                                }
                                // One group per Add call, sent to the target account.
                                ReturnArray<GroupInfo> groupInfoList = QuaveNor.Baidu.Feed.Group.Add(targetAccountId, new GroupEdit[1] { group });
                                if (groupInfoList.Status == 0 && groupInfoList.Datas.Count() > 0)
                                {
                                    // Group.List is called once for each returned group id.
                                    foreach (var splitedResult in groupInfoList.Datas)
                                    {
                                        QuaveNor.Baidu.Feed.Group.List(targetAccountId, EIdType.GroupId, new long[] { splitedResult.GroupId.Value });
                                    }
                                }
                                // On failure the group row is marked failed and its ideas are
                                // skipped.
                                if (groupInfoList.Status != 0)
                                {
                                    string str = "创建推广组已失败";
                                    if (groupInfoList.Fails.Length != 0)
                                        str = groupInfoList.Fails[0].Message;
                                    itemGroupControl.SetPublisState(ECopyLocalStatus.Falied, str);
                                    results.Add(new Result<ModuleAccountCopyItem>().Fail(str));
                                    continue;
                                }
                                else
                                {
                                    Interlocked.Decrement(ref publishCount);
                                    itemGroupControl.SetPublisState(ECopyLocalStatus.Sucessed, "");
                                    // The new group id becomes the parent for the ideas below, and
                                    // the group's OCPC landing URL is kept for them.
                                    itemGroupControl.TarGroupId = groupInfoList.Datas[0].GroupId.GetValueOrDefault();
                                    if (group.Ocpc != null)
                                    {
                                        lpUrl = group.Ocpc.LpUrl;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An already published group keeps its earlier TarGroupId; lpUrl stays
                            // null, so its ideas keep their own URLs.
                            Interlocked.Decrement(ref publishCount);
                        }
                        tmpGroupId = itemGroupControl.TarGroupId;
                        List<ModuleCopyIdea> ideaCopyItems = new List<ModuleCopyIdea>();
                        InvokeHelper.Invoke(() =>
                        {
                            foreach (object child in itemGroupControl.StackPanel_Child.Children)
                            {
                                if (child is ModuleCopyIdea ideaControl && ideaControl.IsPublishChecked)
                                {
                                    ideaCopyItems.Add(ideaControl);
                                }
                            }
                        }, itemPlanControl, true, DispatcherPriority.Normal);
                        // tempCount counts ideas in this group that are done (already published,
                        // empty, or created) and is subtracted from publishCount once the group's
                        // ideas are processed.
                        int tempCount = 0;
                        foreach (var itemIdeaControl in ideaCopyItems)
                        {
                            Interlocked.Decrement(ref currCount);
                            this.SetLoadingContent(allCount, currCount);
                            // Already published ideas count as done without an add call.
                            if (itemIdeaControl.IsPublish)
                            {
                                tempCount += 1;
                                continue;
                            }
                            Result<IdeaEdit> ideaEditResult = itemIdeaControl.GetValue();
                            // Failed ideas are not added to tempCount, so publishCount stays above
                            // zero and IsFinish stays false.
                            if (ideaEditResult.State != 0)
                            {
                                results.Add(new Result<ModuleAccountCopyItem>().Fail(ideaEditResult.Fails));
                                itemIdeaControl.SetPublisState(ECopyLocalStatus.Falied, ideaEditResult.Fails[0].Message);
                            }
                            else if (ideaEditResult.Data == null)
                            {
                                //跳过发布的数据页未选中任何复选框，因为不需要发布
                                itemIdeaControl.SetPublisState(ECopyLocalStatus.Warn, "");
                                tempCount += 1;
                                continue;
                            }
                            else
                            {
                                IdeaEdit ideaEdit = ideaEditResult.Data;
                                // Links the idea to the plan and group ids found above.
                                ideaEdit.PlanId = new long?(planId);
                                ideaEdit.GroupId = new long?(tmpGroupId);
                                // lpUrl is set only when the group was created in this run with
                                // OCPC settings, and then it replaces the idea's material URL.
                                if (!string.IsNullOrEmpty(lpUrl) && ideaEdit.Material != null)
                                {
                                    ideaEdit.Material.Url = lpUrl;
                                }
                                // One idea per add call, sent to the target account.
                                ReturnArray<IdeaInfo> ideaInfos = IdeaHelper.Add(targetAccountId, new IdeaEdit[] { ideaEdit });
                                if (ideaInfos.Status != 0)
                                {
                                    string str = "创建创意已失败";
                                    if (ideaInfos.Fails.Length != 0)
                                        str = ideaInfos.Fails[0].Message;
                                    itemIdeaControl.SetPublisState(ECopyLocalStatus.Falied, str);
                                    results.Add(new Result<ModuleAccountCopyItem>().Fail(str));
                                }
                                else
                                {
                                    tempCount += 1;
                                    itemIdeaControl.SetPublisState(ECopyLocalStatus.Sucessed, "");
                                }
                            }
                        }
                        // Removes this group's finished ideas from the outstanding total in one
                        // step.
                        lock (ModuleCopy.publishLock)
                        {
                            Interlocked.Add(ref publishCount, -tempCount);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception ends the work for this plan only; items not yet counted off
                    // keep publishCount positive, while the other plans go on.
                    LogHelper.Logger.Error("推广计划开始发布出现异常：" + itemPlanControl.SourcePlanName, ex);
                }
            });
            // Reported once all plan workers have returned, whatever their outcome.
            TrackingManager.ClickAsync((ETrackCode)3, 1001001L, "同行镜像复制界面", "发布同行镜像复制方案成功");
            // With count 9 and all nine items done, publishCount is 0 and IsFinish becomes true;
            // one failed idea leaves it at 1, so the next submit starts a new counted run.
            IsFinish = publishCount <= 0;
            RefreshTreeByAccountId?.Invoke(targetAccountId);
        }

        private void ClearTargetAccount()
        {
            JwTextBlock_TargetAccount.Text = "";
        }

        /// <summary>
        /// The title is the idle text, the loading text, or the completion text when IsFinish is
        /// set, which takes precedence; the submit button and main panel are disabled while
        /// loading.
        /// </summary>
        public void SetLoading(bool isLoading)
        {
            string title = "镜像复制";
            bool isEnabled = !isLoading;
            if (isLoading)
            {
                title = "镜像中";
            }
            if (this.IsFinish)
            {
                title = "发布完成";
            }
            InvokeHelper.Invoke(() =>
            {
                this.SetButton(UserControlPopup.ButtonType.Submit, Visibility.Visible, title, new JwButtonStyleTag?(JwButtonStyleTag.Success), new bool?(isEnabled));
                JwImageAwesome_Publish_Loading.Visibility = (isLoading ? Visibility.Visible : Visibility.Collapsed);
                this.StackPanel_Main.IsEnabled = !isLoading;
            }, JwImageAwesome_Publish_Loading, true, DispatcherPriority.Normal);
        }
        /// <summary>
        /// Shows the done share as a percentage, capped at 99; with allCount 9 and curcount 3 it
        /// shows (9 - 3) / 9 * 100 = 66.7%, and with allCount 0 the text is empty.
        /// </summary>
        public void SetLoadingContent(double allCount, int curcount)
        {
            string strProgressValue = string.Empty;
            if (allCount > 0.0)
            {
                double initNumber = (allCount - curcount) / allCount * 100.0;
                if (initNumber >= 100.0) initNumber = 99.0;  //最多加载99就暂停
                strProgressValue = initNumber.ToString("0.0") + "%";
            }
            // BeginInvoke queues the update so the worker thread does not wait for the UI.
            InvokeHelper.BeginInvoke(() =>
            {
                this.JwImageAwesome_Publish_Loading.Content = strProgressValue;
            }, JwImageAwesome_Publish_Loading, true, DispatcherPriority.Normal);
        }
    }

}
