/*
 * Lets a user copy chosen groups, plans and ideas from one source account into a target account
 * they pick. SetValue loads the source account's groups on a worker thread and adds one
 * ModuleCopyGroup row per group. The account button sets TargetAcountId and passes it to every
 * group row. On submit, GetValue checks the input, counts the checked tree and starts Publish on a
 * pool thread. Publish handles groups in parallel and, inside each group, plans and then their
 * ideas in order, so each new target id feeds its children. A shared countdown drives the progress
 * text, and IsFinish, set at the end of Publish, makes the next submit return success.
 */
using Prilarix.Common;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Modules;
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.Common;
using Prilarix.TouTiao;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Helper;

using CustomCreativeList = global::QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList;
using GroupEdit = global::QuaveNor.Model.GroupTtEdit;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using IdeaEdit = global::QuaveNor.Model.IdeaTtEdit;
using GroupList = global::QuaveNor.Model.GroupList;
using PlanList = global::QuaveNor.Model.PlanTtList;
using IdeaList = global::QuaveNor.Model.IdeaTtList;
using PlanIdeaInfo = global::QuaveNor.Model.IdeaTtInfo;
using EResult = Prilarix.TouTiao.Client.Controls.Models.ResultState;
namespace Prilarix.TouTiao.Client.Controls.Copy
{
    /// <summary>
    /// 账户批量复制界面
    /// </summary>
    public partial class ModuleCopy : UserControlPopup,Interface.IResultFilter<ModuleAccountCopyItem>
    {
        /// <summary>
        /// Static, so all instances share these three bitmaps, built once from relative URIs.
        /// </summary>
        public static ImageSource ImageFinishBrush = new BitmapImage(new Uri("Images/Copy/finish.png", UriKind.RelativeOrAbsolute));
        public static ImageSource ImageErroBrush = new BitmapImage(new Uri("Images/Copy/error.png", UriKind.RelativeOrAbsolute));
        public static ImageSource ImageWarnBrush = new BitmapImage(new Uri("Images/Copy/warn.png", UriKind.RelativeOrAbsolute));

        /// <summary>
        /// Static, so it is shared by every ModuleCopy instance; Publish takes it to subtract each
        /// plan's finished-idea count from publishCount.
        /// </summary>
        private static readonly object lockObj = new object();
        /// <summary>
        /// Stays 0 until an account is picked in JwButton_Edit_Account_Click; every create, edit
        /// and read call in Publish is sent to this account. ClearValue empties only the target
        /// text, not this field.
        /// </summary>
        long TargetAcountId = 0;
        /// <summary>
        /// Set in SetValue; Publish uses it to read the source ideas of each plan.
        /// </summary>
        long SourceAcountId = 0;

        /// <summary>
        /// Set to true once GetValue passes its checks and is about to start a publish.
        /// </summary>
        public bool IsFresh { get; set; } = false;
        /// <summary>
        /// Written only at the end of Publish, as true when publishCount has dropped to zero or
        /// below; GetValue then returns success at once and SetLoading shows the return label.
        /// </summary>
        public bool IsFinish { get; set; } = false;

        /// <summary>
        /// Static hook, so one handler serves every instance; Publish calls it with the target
        /// account id once all groups are done, and skips it when nothing is attached.
        /// </summary>
        public static Action<long> RefreshTreeByAccountId;

        /// <summary>
        /// 结果
        /// </summary>
        private Result<ModuleAccountCopyItem> result = new Result<ModuleAccountCopyItem>();
        /// <summary>
        /// 结果
        /// </summary>
        public Result<ModuleAccountCopyItem> Result
        {
            get { return result; }
            private set { result = value; }
        }

        #region 构造函数
        /// <summary>
        /// Wires the account button and centres it with a prompt until a target is chosen; the
        /// click handler later moves it to the right and changes its text. SetLoading(false) leaves
        /// the panel enabled, which GetValue relies on for its repeat-click check.
        /// </summary>
        public ModuleCopy()
        {
            this.InitializeComponent();
            this.JwButton_Edit_Account.Click += JwButton_Edit_Account_Click;
            this.JwButton_Edit_Account.HorizontalAlignment = HorizontalAlignment.Center;
            this.JwButton_Edit_Account.Content = "请选择账户";
            this.JwButton_Edit_Account.ToolTip = "请选择账户";
            this.SetButton(ButtonType.Submit, "完成");
            this.SetLoading(false);
        }

        #endregion

        #region 方法
        /// <summary>
        /// Passes straight through to GetValue, so the popup's filter result is whatever GetValue
        /// decides.
        /// </summary>
        public override Interface.IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 获取控件里面的值
        /// </summary>
        /// <returns></returns>
        public Result<ModuleAccountCopyItem> GetValue()
        {
            // The checks run in a fixed order. A finished publish returns success first, so the
            // submit then acts as a close. Next the target text must be set. Last, StackPanel_Main
            // must be enabled; SetLoading(true) disables it for the length of a run, so a second
            // click during a publish is refused.
            try
            {
                if (IsFinish) { 
                    return Result.Success(); 
                }

                if(string.IsNullOrEmpty(JwTextBlock_TargetAccount.Text))
                {
                    return Result.Fail("目标账户不能为空！");
                }

                if (!this.StackPanel_Main.IsEnabled)
                {
                    return Result.Fail("请勿重复点击！");
                }
                IsFresh = true;

                List<ModuleCopyGroup> groupCopyItems = new List<ModuleCopyGroup>();
                // count is the total number of items selected for copying. A plan counts only if
                // its group is checked, and an idea only if its plan is checked. Both
                // ModuleCopyIdea and ModuleCopyProIdea children are counted. Example: one checked
                // group with 2 checked plans, each with 3 checked ideas, gives 1 + 2 + 6 = 9.
                int count = 0;
                // Only direct children of type ModuleCopyGroup are looked at, and an unchecked
                // group skips its whole subtree, both for the count and for the list that Publish
                // receives.
                foreach (var item in this.StackPanel_Child.Children)
                {
                    if (item is ModuleCopyGroup groupContrl)
                    {
                        if (groupContrl.IsPublishChecked)
                        {
                            groupCopyItems.Add(groupContrl);
                            count++;
                            foreach (var item2 in groupContrl.StackPanel_Child.Children)
                            {
                                if (item2 is ModuleCopyPlan planControl)
                                {
                                    if (planControl.IsPublishChecked)
                                    {
                                        count++;
                                        foreach (var item3 in planControl.StackPanel_Child.Children)
                                        {
                                            if (item3 is ModuleCopyIdea ideaControl)
                                            {
                                                if (ideaControl.IsPublishChecked)
                                                {
                                                    count++;
                                                }
                                            }
                                            else if (item3 is ModuleCopyProIdea proControl && proControl.IsPublishChecked)
                                            {
                                                count++;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The count may be above zero only when a group is checked, so this check alone
                // covers the case where nothing is selected.
                if (groupCopyItems.Count <= 0)
                {
                    return Result.Fail("请选择要发布的项");
                }
                // The account button is hidden before the worker starts, so the target account
                // cannot change while Publish is running.
                this.JwButton_Edit_Account.Visibility = Visibility.Collapsed;
                this.SetLoading(true);
                // Publish blocks this pool thread until Parallel.ForEach has finished every group.
                // SetLoading(false) then enables the panel again and, if Publish set IsFinish,
                // switches the button label.
                ThreadHelper.Pool(() =>
                {
                    Publish(groupCopyItems, count);
                    SetLoading(false);
                }, "复制发布头条走这边");
                // Returns a Fail with an empty message straight away. The result of the copy is
                // shown through the row states and IsFinish, not through this return value.
                return Result.Fail("");// 异步线程处理
            }
            catch (Exception ex)
            {
                // This catches exceptions from the checks and the counting only. Exceptions inside
                // the pooled Publish are thrown on another thread and are never seen here.
                ShellApp.Log.Error("ModuleCopy GetValue 异常", ex);
                return Result.Fail("请完善信息！");
            }
        }

        /// <summary>
        /// 设置值
        /// </summary>
        public void SetValue(ModuleAccountCopyItem data)
        {
            // Works in three steps: clear the old rows on the UI thread, fetch the groups off the
            // UI thread, then build the new rows back on the UI thread. The row list is rebuilt
            // each time, so calling this again replaces the source completely.
            ThreadHelper.Pool(() =>
            {
                InvokeHelper.Invoke(() =>
                {
                    this.StackPanel_Child.Children.Clear();
                    this.SourceAcountId = data.AccountId;
                    this.JwTextBlock_SourceAccount.Text = $"{data.AccountId}({data.AccountName})";
                    this.ClearValue();
                }, this.StackPanel_Child);
                List<QuaveNor.Model.GroupTtEdit> groups = DataHelper.GetGroups(data.AccountId, data.GroupIds);
                InvokeHelper.Invoke(() =>
                {
                    foreach (var grouop in groups)
                    {
                        ModuleCopyGroup copyGroup = new ModuleCopyGroup();
                        copyGroup.SourceGroupName = grouop.GroupName;
                        // GroupId is read with .Value, so a group with a null id throws here and
                        // stops the rest of the rows from being built.
                        copyGroup.SourceGroupId = grouop.GroupId.Value;
                        copyGroup.SourceAccountId = data.AccountId;
                        // Each row's link events fan out to every group row through the two
                        // handlers below, so a link loaded in one group is applied to all of them.
                        copyGroup.LinkChangedEvent += CopyGroup_LinkChangedEvent;
                        copyGroup.DownloadLinkChangedEvent += CopyGroup_DownloadLinkChangedEvent;
                        copyGroup.SetValue(grouop);
                        this.StackPanel_Child.Children.Add(copyGroup);
                        DoEventHelper.DoEvent();
                    }
                }, this.StackPanel_Child);
            },"ModuleCopy SetValue");
        }
        /// <summary>
        /// Does nothing unless the link is reported as loaded. The foreach casts every child to
        /// ModuleCopyGroup, so StackPanel_Child must hold only group rows or this throws
        /// InvalidCastException; the row that raised the event gets the link too.
        /// </summary>
        private void CopyGroup_DownloadLinkChangedEvent(bool isLoaded, string link)
        {
            if (!isLoaded)
            {
                return;
            }
            foreach (ModuleCopyGroup item in StackPanel_Child.Children)
            {
                item.SetDownloadLink(link);
            }
        }
        /// <summary>
        /// Same fan-out as the download-link handler, but for the ordinary link; the same rule
        /// holds that every child must be a group row.
        /// </summary>
        private void CopyGroup_LinkChangedEvent(bool isLoaded, string link)
        {
            if (!isLoaded)
            {
                return;
            }
            foreach (ModuleCopyGroup item in StackPanel_Child.Children)
            {
                item.SetLink(link);
            }
        }

        /// <summary>
        /// 账户复制
        /// </summary>
        /// <param name="groupCopyItems"></param>
        private void Publish(List<ModuleCopyGroup> groupCopyItems,int count)
        {
            // Three counters start equal to count. currCount counts down per plan or idea for the
            // progress text, allCount stays fixed as the total, and publishCount counts the items
            // not yet done. Example: count 9 starts all three at 9; after 3 items the progress
            // shows (9-6)/9 = 33.33%.
            int currCount = count;
            int allCount = currCount;
            int publishCount = currCount;
            List<Result<ModuleAccountCopyItem>> results = new List<Result<ModuleAccountCopyItem>>();
            // Group bodies run at the same time on pool threads, so the shared counters are
            // changed only through Interlocked or the static lock.
            Parallel.ForEach(groupCopyItems, itemGroupControl =>
            {
                try
                {
                    long toGroupId = 0;
                    long planId = 0;
                    // A row already marked IsPublish is not created again. It only counts as done,
                    // and its plans are processed under its existing TarGroupId.
                    if (!itemGroupControl.IsPublish)
                    {
                        var groupResult = itemGroupControl.GetValue();
                        long sourceGroupId = itemGroupControl.SourceGroupId;
                        long sourceaccId = itemGroupControl.SourceAccountId;
                        // A failed check marks the row failed with the first message and returns,
                        // so none of this group's plans are tried. The code takes Fails[0] and so
                        // expects at least one failure entry.
                        if (groupResult.State != EResult.Success)
                        {
                            results.Add(new Result<ModuleAccountCopyItem>().Fail(groupResult.Fails));
                            itemGroupControl.SetPublisState(ECopyLocalStatus.Falied, groupResult.Fails[0].Message);
                            return;
                        }
                        // When there is no data, the row shows a warning and counts as done, but
                        // the code still goes on to the plans under the row's current TarGroupId.
                        if (groupResult.Data == null)
                        {
                            Interlocked.Decrement(ref publishCount);
                            itemGroupControl.SetPublisState(ECopyLocalStatus.Warn, "");
                        }
                        else
                        {
                            string fileMessage = string.Empty;
                            try
                            {
                                var retGroupInfo = QuaveNor.Toutiao.Group.Add(TargetAcountId, new GroupEdit[] { groupResult.Data });
                                // On a failed API status the message is the default or the first
                                // API failure. The return skips the plans, and the finally block
                                // below still marks the row failed.
                                if (retGroupInfo.Status != SDK.EStatus.Success)
                                {
                                    fileMessage = "添加推广组失败";
                                    if (retGroupInfo.Fails.Length > 0)
                                    {
                                        fileMessage = retGroupInfo.Fails[0].Message;
                                    }
                                    results.Add(new Result<ModuleAccountCopyItem>().Fail(fileMessage));
                                    return;
                                }
                                List<long> chkgroupId = new List<long>();
                                foreach (var item in retGroupInfo.Datas)
                                {
                                    chkgroupId.Add(item.GroupId.Value);
                                }

                                // Waits one second, then reads the new groups back by id from the
                                // target account.
                                Thread.Sleep(1000);
                                var source = new GroupList() { Ids = chkgroupId.ToArray() };
                                QuaveNor.Toutiao.Group.List(TargetAcountId, source);

                                DataHelper.Create(sourceaccId, sourceGroupId, TargetAcountId, chkgroupId.First(), true);
                                Interlocked.Decrement(ref publishCount);
                                // Only the first new group is recorded on the row; it becomes
                                // toGroupId for every plan in this group.
                                itemGroupControl.TarGroupId = retGroupInfo.Datas[0].GroupId.GetValueOrDefault();
                            }
                            catch (Exception ex)
                            {
                                // If the exception has no message, the default text is used; the
                                // return skips the plans, while finally still runs and marks the
                                // row failed.
                                ShellApp.Log.Error("GroupHelper.Add(TargerAccountId, source)", ex);
                                fileMessage = string.IsNullOrEmpty(ex.Message) ? "添加推广组失败" : ex.Message;
                                results.Add(new Result<ModuleAccountCopyItem>().Fail(fileMessage));
                                return;
                            }
                            finally
                            {
                                // The row status depends only on fileMessage, which is set when
                                // the API reports a failure or the call throws.
                                if (!string.IsNullOrEmpty(fileMessage))
                                {
                                    itemGroupControl.SetPublisState(ECopyLocalStatus.Falied, fileMessage);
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
                    toGroupId = itemGroupControl.TarGroupId;

                    List<ModuleCopyPlan> planCopyItems = new List<ModuleCopyPlan>();
                    // Reading a WPF element's children must happen on its dispatcher thread, so
                    // the checked plans are gathered through InvokeHelper and then worked on here
                    // on the pool thread.
                    InvokeHelper.Invoke(() =>
                    {
                        foreach (var item2 in itemGroupControl.StackPanel_Child.Children)
                        {
                            if (item2 is ModuleCopyPlan planControl)
                            {
                                if (planControl.IsPublishChecked)
                                {
                                    planCopyItems.Add(planControl);
                                }
                            }
                        }
                    }, itemGroupControl);

                    long toPlanId = 0;
                    foreach (var itemPlanControl in planCopyItems)
                    {
                        // The countdown and progress update come before any checks, so the
                        // progress moves on even for plans that are skipped, warned or failed.
                        Interlocked.Decrement(ref currCount);
                        SetLoadingContent(allCount, currCount);
                        if (!itemPlanControl.IsPublish)
                        {
                            long sourceAccId = 0;
                            Result<PlanEdit> result = null;
                            // result is set inside the delegate and used right after it, so this
                            // depends on Invoke running the delegate before it returns; otherwise
                            // result stays null.
                            InvokeHelper.Invoke(() =>
                            {
                                result = itemPlanControl.GetValue();
                                sourceAccId = itemPlanControl.SourceAccountId;
                            }, itemPlanControl);
                            // A plan that fails its check is marked failed, and continue skips its
                            // ideas as well.
                            if (result.State != EResult.Success)
                            {
                                results.Add(new Result<ModuleAccountCopyItem>().Fail(result.Fails));
                                itemPlanControl.SetPublisState(ECopyLocalStatus.Falied, result.Fails[0].Message);
                                continue;
                            }
                            // When there is no data, the plan shows a warning and counts as done,
                            // yet its ideas are still processed under the row's current TarPlanId.
                            if (result.Data == null)
                            {
                                Interlocked.Decrement(ref publishCount);
                                itemPlanControl.SetPublisState(ECopyLocalStatus.Warn, "");
                            }
                            else
                            {
                                // The edit object is moved to the new group and the target
                                // account. planId keeps the source plan id read before the add,
                                // and the two DataHelper.Create calls below use it. A null PlanId
                                // throws here.
                                PlanEdit plan = result.Data;
                                plan.GroupId = toGroupId;
                                planId = plan.PlanId.Value;
                                plan.AccountId = TargetAcountId;

                                if (plan.SmartBidType == EAutoBidType.CPA)
                                {
                                    plan.AdjustCpa = "1";
                                }

                                var retPlanInfo = QuaveNor.Toutiao.Plan.Add(TargetAcountId, new PlanEdit[] { plan });

                                // A failed add marks the row failed and skips its ideas.
                                // publishCount is not lowered, so this plan keeps IsFinish false.
                                if (retPlanInfo.Status != SDK.EStatus.Success)
                                {
                                    string fileMessage = "添加广告计划失败";
                                    if (retPlanInfo.Fails.Length > 0)
                                    {
                                        fileMessage = retPlanInfo.Fails[0].Message;
                                    }
                                    itemPlanControl.SetPublisState(ECopyLocalStatus.Falied, fileMessage);
                                    results.Add(new Result<ModuleAccountCopyItem>().Fail(fileMessage));
                                    continue;
                                }
                                List<long> chkplanId = new List<long>();
                                foreach (var item in retPlanInfo.Datas)
                                {
                                    chkplanId.Add(item.PlanId.Value);
                                }
                                // Waits two seconds before reading the new plans back by id from
                                // the target account.
                                Thread.Sleep(2000);
                                QuaveNor.Toutiao.Plan.List(TargetAcountId, new PlanList() { Ids = chkplanId.ToArray() });

                                DataHelper.Create(sourceAccId, planId, TargetAcountId, chkplanId.First(), false);
                                DataHelper.Create(sourceAccId, planId, TargetAcountId, chkplanId.First(), toGroupId);
                                Interlocked.Decrement(ref publishCount);

                                itemPlanControl.SetPublisState(ECopyLocalStatus.Sucessed, "");
                                // The first new plan id is stored on the row and read just below
                                // as toPlanId, the parent for every idea under this plan.
                                itemPlanControl.TarPlanId = retPlanInfo.Datas[0].PlanId.GetValueOrDefault();
                            }
                        }
                        else
                        {
                            Interlocked.Decrement(ref publishCount);
                        }
                        //  创意处理
                        toPlanId = itemPlanControl.TarPlanId;
                        List<ModuleCopyIdea> ideaCopyItems = new List<ModuleCopyIdea>();
                        List<ModuleCopyProIdea> ideaProCopyItems = new List<ModuleCopyProIdea>();
                        InvokeHelper.Invoke(() =>
                        {
                            foreach (var item2 in itemPlanControl.StackPanel_Child.Children)
                            {
                                var ideaControl = item2 as ModuleCopyIdea;
                                var proControl = item2 as ModuleCopyProIdea;
                                if (ideaControl != null || proControl != null)
                                {
                                    // && binds tighter than ||, so this reads as (a checked
                                    // ModuleCopyIdea) or (a checked ModuleCopyProIdea).
                                    if (ideaControl is ModuleCopyIdea && ideaControl.IsPublishChecked || proControl != null && proControl.IsPublishChecked)
                                    {
                                        if (ideaControl is ModuleCopyIdea)
                                        {
                                            ideaCopyItems.Add(ideaControl);
                                        }
                                        else if (proControl is ModuleCopyProIdea)
                                        {
                                            ideaProCopyItems.Add(proControl);
                                        }
                                    }
                                }
                            }
                        }, itemPlanControl);

                        // ideaFinish counts the idea rows finished under this plan: already
                        // published, warned or created. isCreate makes the first idea that
                        // succeeds use an add call and every later one use an edit call.
                        int ideaFinish = 0;
                        IdeaEdit idea = new IdeaEdit();
                        bool isCreate = true;
                        // This is an if/else chain, so when a plan has any checked custom idea,
                        // its checked procedural ideas are not handled in this run.
                        if (ideaCopyItems != null && ideaCopyItems.Count > 0)
                        {
                            int addCount = 0;
                            List<long> creativeId = new List<long>();
                            foreach (ModuleCopyIdea itemIdeaGroupControl in ideaCopyItems)
                            {
                                Interlocked.Decrement(ref currCount);
                                SetLoadingContent(allCount, currCount);
                                if (itemIdeaGroupControl.IsPublish)
                                {
                                    ideaFinish++;
                                    continue;
                                }
                                var createItem = itemIdeaGroupControl.GetValue();
                                if (createItem.State != EResult.Success)
                                {
                                    results.Add(new Result<ModuleAccountCopyItem>().Fail(createItem.Fails));
                                    itemIdeaGroupControl.SetPublisState(ECopyLocalStatus.Falied, createItem.Fails[0].Message);
                                    continue;
                                }
                                if (createItem.Data == null)
                                {
                                    itemIdeaGroupControl.SetPublisState(ECopyLocalStatus.Warn, "");
                                    ideaFinish++;
                                    continue;
                                }
                                // Re-reads the source plan's first idea each time. With addCount
                                // 0, its creatives are cut down to the one matching this row.
                                // After a success, the target plan's current idea is read instead,
                                // this creative's id is cleared, and it is added to the list.
                                // Example: rows A, B, C give AddCustom[A], then EditCustom[A',B],
                                // then EditCustom[A',B',C].
                                idea = DataHelper.GetIdeaList(SourceAcountId, itemPlanControl.SourcePlanId, false)[0];
                                if (addCount == 0)
                                {
                                    idea.CreativeList = new CustomCreativeList[] {
                                        SDK.Extensions.Find(idea.CreativeList, d => d.CreativeId == createItem.Data.CreativeId)
                                    };
                                }
                                else
                                {
                                    if (creativeId.Count > 0)
                                    {
                                        idea = new IdeaEdit();
                                        idea = DataHelper.GetIdeaList(TargetAcountId, toPlanId, false)[0];
                                        createItem.Data.CreativeId = null;
                                        List<CustomCreativeList> creativeList = idea.CreativeList.ToList();
                                        creativeList.Add(createItem.Data);
                                        idea.CreativeList = creativeList.ToArray();
                                    }
                                }
                                idea.PlanId = toPlanId;
                                // The plan's SourceUrl replaces only whichever URL field is
                                // already set, WebUrl first, and only when SourceUrl is not empty;
                                // otherwise the URL copied from the source stays.
                                if (idea.AdData.WebUrl != null && !string.IsNullOrEmpty(itemPlanControl.SourceUrl))
                                {
                                    idea.AdData.WebUrl = itemPlanControl.SourceUrl;
                                }
                                else if (idea.AdData.ExternalUrl != null && !string.IsNullOrEmpty(itemPlanControl.SourceUrl))
                                {
                                    idea.AdData.ExternalUrl = itemPlanControl.SourceUrl;
                                }
                                idea.AccountId = TargetAcountId;
                                var retIdeaInfo = new SDK.ReturnArray<PlanIdeaInfo>();
                                if (isCreate)
                                {
                                    retIdeaInfo = QuaveNor.Toutiao.Idea.AddCustom(TargetAcountId, new IdeaEdit[] { idea });

                                }
                                else
                                {
                                    // Before an edit, reads the ModifyTime stored for the target
                                    // plan's idea from the database that DBKeyHelper picks for the
                                    // target account. If no row comes back (null or DBNull),
                                    // ModifyTime keeps the value that came with the fetched idea.
                                    var sql = Data.V3.TouTiao.PlanIdea.Select(Data.V3.TouTiao.PlanIdea.ModifyTime);
                                    sql.WhereBuilder = Data.V3.TouTiao.PlanIdea.PlanId == toPlanId;

                                    var objIndex = sql.ExecuteScalar(DBKeyHelper.GetDBIndex(TargetAcountId));
                                    if (objIndex != null && objIndex != DBNull.Value)
                                    {
                                        idea.ModifyTime = objIndex.ToString();
                                    }

                                    retIdeaInfo = QuaveNor.Toutiao.Idea.EditCustom(TargetAcountId, new IdeaEdit[] { idea });
                                }

                                // A failed call leaves isCreate and addCount as they were, so the
                                // next row again starts from the single-creative source idea and
                                // the add call.
                                if (retIdeaInfo.Status != SDK.EStatus.Success)
                                {
                                    string fileMessage = "添加自定义创意失败";
                                    if (retIdeaInfo.Fails.Length > 0)
                                    {
                                        fileMessage = retIdeaInfo.Fails[0].Message;
                                    }
                                    itemIdeaGroupControl.SetPublisState(ECopyLocalStatus.Falied, fileMessage);
                                    results.Add(new Result<ModuleAccountCopyItem>().Fail(fileMessage));
                                }
                                else
                                {
                                    // Once one idea succeeds, the plan's idea exists in the target
                                    // account, so later rows use the edit branch and the append
                                    // path. The new creative ids are kept in creativeId, and that
                                    // list must be non-empty before appending.
                                    addCount++;
                                    isCreate = false;
                                    Thread.Sleep(2000);

                                    // Waits two seconds, then reads back the plan's ideas and the
                                    // new creatives from the target account with
                                    // DataOperation.Save.
                                    QuaveNor.Toutiao.Idea.ListReadV2(TargetAcountId, new IdeaList() { PlanId = toPlanId }, SDK.DataOperation.Save);
                                    QuaveNor.Toutiao.Idea.List(TargetAcountId, new IdeaList() { Ids = retIdeaInfo.Datas[0].CreativeIds }, SDK.DataOperation.Save);
                                    creativeId.AddRange(retIdeaInfo.Datas[0].CreativeIds);
                                    ideaFinish++;
                                    itemIdeaGroupControl.SetPublisState(ECopyLocalStatus.Sucessed, "");
                                }
                            }
                        }
                        //  程序化创意
                        else if (ideaProCopyItems != null && ideaProCopyItems.Count > 0)
                        {
                            // Procedural rows follow the same skip, fail and warn rules as custom
                            // ones. Each row takes the source plan's first procedural idea, sets
                            // its Creative to the row's data, and then either adds it (the first
                            // success) or edits it with the stored ModifyTime.
                            foreach (ModuleCopyProIdea itemIdeaGroupControl in ideaProCopyItems)
                            {
                                Interlocked.Decrement(ref currCount);
                                SetLoadingContent(allCount, currCount);
                                if (itemIdeaGroupControl.IsPublish)
                                {
                                    ideaFinish++;
                                    continue;
                                }
                                var createItem = itemIdeaGroupControl.GetValue();
                                if (createItem.State != EResult.Success)
                                {
                                    results.Add(new Result<ModuleAccountCopyItem>().Fail(createItem.Fails));
                                    itemIdeaGroupControl.SetPublisState(ECopyLocalStatus.Falied, createItem.Fails[0].Message);
                                    continue;
                                }
                                if (createItem.Data == null)
                                {
                                    itemIdeaGroupControl.SetPublisState(ECopyLocalStatus.Warn, "");
                                    ideaFinish++;
                                    continue;
                                }

                                idea = DataHelper.GetIdeaList(SourceAcountId, itemPlanControl.SourcePlanId, true)[0];
                                idea.PlanId = toPlanId;
                                if (idea.AdData.WebUrl != null && !string.IsNullOrEmpty(itemPlanControl.SourceUrl))
                                {
                                    idea.AdData.WebUrl = itemPlanControl.SourceUrl;
                                }
                                else if (idea.AdData.ExternalUrl != null && !string.IsNullOrEmpty(itemPlanControl.SourceUrl))
                                {
                                    idea.AdData.ExternalUrl = itemPlanControl.SourceUrl;
                                }
                                idea.Creative = createItem.Data;
                                idea.AccountId = TargetAcountId;
                                var retIdeaInfo = new SDK.ReturnArray<PlanIdeaInfo>();
                                if (isCreate)
                                {
                                    retIdeaInfo = QuaveNor.Toutiao.Idea.AddProcedural(TargetAcountId, new IdeaEdit[] { idea });

                                }
                                else
                                {
                                    var sql = Data.V3.TouTiao.PlanIdea.Select(Data.V3.TouTiao.PlanIdea.ModifyTime);
                                    sql.WhereBuilder = Data.V3.TouTiao.PlanIdea.PlanId == toPlanId;

                                    var objIndex = sql.ExecuteScalar(DBKeyHelper.GetDBIndex(TargetAcountId));
                                    if (objIndex != null && objIndex != DBNull.Value)
                                    {
                                        idea.ModifyTime = objIndex.ToString();
                                    }

                                    retIdeaInfo = QuaveNor.Toutiao.Idea.EditCustom(TargetAcountId, new IdeaEdit[] { idea });
                                }

                                if (retIdeaInfo.Status != SDK.EStatus.Success)
                                {
                                    string fileMessage = "添加自定义创意失败";
                                    if (retIdeaInfo.Fails.Length > 0)
                                    {
                                        fileMessage = retIdeaInfo.Fails[0].Message;
                                    }
                                    itemIdeaGroupControl.SetPublisState(ECopyLocalStatus.Falied, fileMessage);
                                    results.Add(new Result<ModuleAccountCopyItem>().Fail(fileMessage));
                                }
                                else
                                {
                                    // Unlike the custom branch, there is no pause and no reading
                                    // back by creative id; only the plan's idea list is read back.
                                    isCreate = false;
                                    QuaveNor.Toutiao.Idea.ListReadV2(TargetAcountId, new IdeaList() { PlanId = toPlanId }, SDK.DataOperation.Save);
                                    ideaFinish++;
                                    itemIdeaGroupControl.SetPublisState(ECopyLocalStatus.Sucessed, "");
                                }
                            }
                        }
                        // Compares against the custom-idea count. Example: 3 custom rows with one
                        // failure give ideaFinish 2, so EditField is not called.
                        if (ideaFinish == ideaCopyItems.Count)
                        {
                            itemPlanControl.EditField();
                        }
                        // Each finished idea lowers publishCount by one. Example: count 9 from 1
                        // group, 2 plans and 6 ideas gives 9-1-2-6 = 0, so IsFinish is true; one
                        // failed idea leaves 1, so it stays false.
                        lock (lockObj)
                        {
                            publishCount -= ideaFinish;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception stops only this group. It is logged, the other groups go on,
                    // and the rows of the unfinished items keep their current state.
                    ShellApp.Log.Error($"账户复制 {itemGroupControl.SourceGroupName}", ex);
                }
            });
            // Parallel.ForEach returns only after every group body has finished, so publishCount
            // is final at this point.
            IsFinish = publishCount <= 0;
            RefreshTreeByAccountId?.Invoke(TargetAcountId);
        }

        /// <summary>
        /// 清理状态
        /// </summary>
        private void ClearValue()
        {
            this.JwTextBlock_TargetAccount.Text = "";
        }
        #endregion

        #region 事件

        /// <summary>
        /// Opens a single-choice account dialog. Cancelling or picking nothing leaves the target
        /// unchanged. Otherwise the first chosen item's Key becomes TargetAcountId and its Value
        /// the shown text, and every group row is told the new account.
        /// </summary>
        private void JwButton_Edit_Account_Click(object sender, RoutedEventArgs e)
        {
            ModuleSelectBox selectbox = new ModuleSelectBox { Width = 360, Height = 400 };
            selectbox.SelectBox.Title = "请选择复制账户";
            selectbox.SelectBox.SetStyle = JwSelectBoxStyleTag.Blue;
            selectbox.SelectBox.ShowCount = true;
            selectbox.SelectBox.ShowSearch = true;
            selectbox.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Single;
            selectbox.SetItemsSource(DataHelper.AccountOf(), true);
            bool isOpen = ShellWindow.PopupShowDialog("请选择复制账户", selectbox, Window.GetWindow(this));
            if (!isOpen)
            {
                return;
            }
            List<KeyValueItem> data = selectbox.Result.Data;
            if (data.Count <= 0)
            {
                return;
            }
            this.JwButton_Edit_Account.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
            this.JwButton_Edit_Account.Content = "更换账户";
            this.JwButton_Edit_Account.ToolTip = "更换账户";
            KeyValueItem item = data[0];
            long accId = MyConvert.ToLong(item.Key);
            this.JwTextBlock_TargetAccount.Text = item.Value;
            TargetAcountId = accId;
            // The pool thread only hands the whole loop to the UI thread, so all rows are updated
            // there. The as-cast means any child that is not a group row throws on the next line.
            ThreadHelper.Pool(() =>
            {
                InvokeHelper.Invoke(() =>
                {
                    foreach (var item2 in this.StackPanel_Child.Children)
                    {
                        var itemGroup = item2 as ModuleCopyGroup;
                        itemGroup.TarAccountId = accId;
                        itemGroup.UpdateTargetGroup(accId);
                    }
                }, this.StackPanel_Child);
            },"复制账户，显示目标账户的组获取");
        }
        #endregion

        #region UI

        /// <summary>
        /// 设置界面是否加载
        /// </summary>
        /// <param name="isLoading"></param>
        public void SetLoading(bool isLoading)
        {
            // IsFinish overrides the label chosen for loading. The panel is disabled only while
            // loading, which is what GetValue's repeat-click check reads. The UI changes go
            // through InvokeHelper, so this can be called from the pool thread, as GetValue does.
            string title = "完成";
            bool isEnabled = !isLoading;
            if (isLoading)
            {
                title = "保存中...";
            }
            if (IsFinish)
            {
                title = "返回";
            }
            InvokeHelper.Invoke(() =>
            {
                this.SetButton(ButtonType.Submit, Visibility.Visible, title, JwButtonStyleTag.Blue, isEnabled);
                this.JwImageAwesome_Publish_Loading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
                this.StackPanel_Main.IsEnabled = isEnabled;
            }, this.JwImageAwesome_Publish_Loading);
        }

        /// <summary>
        /// 设置加载content
        /// </summary>
        /// <param name="allCount"></param>
        /// <param name="curcount"></param>
        public void SetLoadingContent(double allCount, int curcount)
        {
            // Shows the finished share of allCount with two decimals. Example: allCount 9 and
            // curcount 3 give (9-3)/9*100 = 66.67%. Anything at or above 100, a negative curcount
            // included, shows as 99.00%. allCount 0 shows empty text. allCount is a double, so the
            // division is not integer division.
            string strProgressValue = string.Empty;
            if (allCount > 0)
            {
                double progressValue = ((allCount - curcount) / allCount) * 100;
                if (progressValue >= 100)
                {
                    progressValue = 99;
                }
                strProgressValue = progressValue.ToString("f2") + "%";
            }
            // BeginInvoke does not wait for the UI thread, so the Publish worker keeps running
            // while the text updates.
            InvokeHelper.BeginInvoke(() =>
            {
                this.JwImageAwesome_Publish_Loading.Content = strProgressValue;
            }, this.JwImageAwesome_Publish_Loading);
        }
        #endregion
    }
}
