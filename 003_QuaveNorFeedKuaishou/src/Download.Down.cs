/*
 * Builds a tree of Progress steps that pull one advertiser account's plans, groups, program ideas,
 * ideas, targets, page groups, DMP entries, apps, images and videos from the remote API, plus a
 * step that deletes the account's local data. Down resolves an Auth from the task parameters and
 * creates every step as a child of the progress passed in. It then wires them: the action given to
 * progressDelete.ll runs getAccount, and the action given to getAccount.ll starts the ten download
 * steps through RunAllAsync. All steps share the captured auth and downInfo. DownReport builds a
 * separate five-step chain in which each step checks its parent's state and reads the value its
 * parent left in Tag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

using Prilarix.Common;

using Model = QuaveNor.Feed.Kuaishou.Model;
using AsyncTask = QuaveNor.Kuaishou.AsyncTask;

namespace QuaveNor.Feed.Kuaishou
{
    /// <summary>快手SDK</summary>
    public partial class Download : BasicApi, Interface.IDownload
    {
        /// <summary>快手下载</summary>
        /// <param name="progress">下载进度</param>
        public Progress Down(Progress progress)
        {
            // The progress Tag must be an AccountDown. The as-cast yields null for any other type,
            // and the AccountId read two lines below would then throw. AccountId, Ids and
            // DelLocalData from this object steer every step below.
            AccountDown downInfo = progress.Tag as AccountDown;
            // The parent must be a 下载任务.下载平台. The as-cast is dereferenced at once, so any other
            // parent type throws here instead of returning null.
            var param = (progress.Parent as 下载任务.下载平台).param;

            // The third argument is built from the account id. For example, AccountId 42 gives
            // "account_42_".
            Auth auth = this.GetAuth(param.token, progress.ll(), string.Format("account_{0}_", downInfo.AccountId), new[] { typeof(ZalredexDataContext) });
            if (auth == null)
            {
                // No child steps are created on this path, so callers get null instead of a
                // Progress and must check for it.
                return null;
            }

            // Only checks that Account.Info answers with Success. The returned account data is not
            // kept. Any other status is logged and turns the step to Error.
            Progress getAccount = new Prilarix.Common.Progress("下载账户", progress, (task, parent) =>
            {
                Return<Model.AccountInfo> account = Account.Info(auth.AccountId);
                if (account.Status == EStatus.Success)
                {
                    return ProgressState.Success;
                }
                task.WriteLog("账户：{0}({1}) 账户网络连接错误{2}", auth.AccountId.ToString(), auth.GetUserName(), account.Code.ToString(), account.Message);
                return ProgressState.Error;
            });

            // Plan step. It also fetches hosting projects, so hosting data depends on this step
            // running.
            Progress progressPlan = new Prilarix.Common.Progress("下载计划", progress, (p, parent) =>
            {
                ProgressState state = ProgressState.Error;
                int v = 0;

                p.SetText("开始");

                // GetByPage receives a per-page request builder that maps each page number and
                // page size into a PlanList, plus the value 100.
                ReturnArray<Model.PlanInfo> plans = OperManager.GetByPage<Model.PlanInfo>((page, pageSize) => QuaveNor.Feed.Kuaishou.Plan.List(auth.AccountId, new Model.PlanList { Page = page, PageSize = pageSize }, false), 100);
                if (plans.Status == EStatus.Success && plans.Datas != null)
                {
                    Model.PlanInfo[] datas = plans.Datas;
                    if (plans.Datas != null)
                    {
                        // A null or empty Ids list keeps every plan. Otherwise only plans whose
                        // PlanId has a value and appears in Ids are kept. Plans with no PlanId are
                        // dropped.
                        if (downInfo.Ids != null && downInfo.Ids.Length > 0)
                        {
                            datas = Array.FindAll<Model.PlanInfo>(plans.Datas, o => o.PlanId.HasValue && downInfo.Ids.Contains(o.PlanId.Value));
                        }
                        if (datas != null && datas.Length > 0)
                        {
                            // Local plans are deleted only when at least one plan survived the
                            // filter. If Ids match nothing, the existing local plans are left
                            // untouched.
                            if (downInfo.DelLocalData)
                            {
                                Plan.Delete(auth);
                            }
                            Plan.List(auth, datas);
                        }
                        // Hosting projects are fetched whether or not any plan matched, and they
                        // are not narrowed by Ids.
                        ReturnArray<Model.HostingProjectInfo> projects = OperManager.GetByPage<Model.HostingProjectInfo>((page, pageSize) => QuaveNor.Feed.Kuaishou.Hosting.List(auth.AccountId, new Model.HostingProjectList { Page = page, PageSize = pageSize }), 100);
                        if (projects.Status == EStatus.Success && projects.Datas != null)
                        {
                            Model.HostingProjectInfo[] projectDatas = projects.Datas;
                            if (projectDatas != null && projectDatas.Length > 0)
                            {
                                Hosting.List(auth, projectDatas);
                            }
                        }
                        else
                        {
                            // A hosting fetch failure is only logged. The plan step still ends in
                            // Success.
                            p.WriteLog("账户：{0}({1}) 托管项目网络连接错误{2}", auth.AccountId.ToString(), auth.GetUserName(), projects.Code.ToString(), projects.Message);
                        }
                    }
                    // The count is every plan fetched, not only the kept ones. For example, 250
                    // fetched with Ids keeping 3 still shows 250.
                    v += plans.Datas.Length;
                    p.SetText("当前完成" + v.ToString() + "条。");
                    p.SetValue(v);
                    state = ProgressState.Success;
                }
                else
                {
                    p.SetText("获取账户计划出错，请联系管理员。");
                    // A zero code with an empty message is logged with a blank code and a hint to
                    // check the network, instead of the API's code and message.
                    if (plans.Code == 0 && string.IsNullOrEmpty(plans.Message))
                    {
                        p.WriteLog("账户：{0}({1}) 计划网络连接错误{2}", auth.AccountId.ToString(), auth.GetUserName(), "", "请检查网络");
                    }
                    else
                    {
                        p.WriteLog("账户：{0}({1}) 计划网络连接错误{2}", auth.AccountId.ToString(), auth.GetUserName(), plans.Code.ToString(), plans.Message);
                    }
                }
                return state;
            });

            // Group step. There is no DelLocalData handling here, so local groups are only
            // replaced through Group.List.
            Progress progressGroup = new Prilarix.Common.Progress("下载单元", progress, (p, parent) =>
            {
                ProgressState state = ProgressState.Error;
                int v = 0;

                p.SetText("开始");

                ReturnArray<Model.GroupInfo> groups = OperManager.GetByPage<Model.GroupInfo>((page, pageSize) => QuaveNor.Feed.Kuaishou.Group.List(auth.AccountId, new Model.GroupList { Page = page, PageSize = pageSize }), 100);
                if (groups.Status == EStatus.Success && groups.Datas != null)
                {
                    Model.GroupInfo[] datas = groups.Datas;
                    if (groups.Datas != null)
                    {
                        if (downInfo.Ids != null && downInfo.Ids.Length > 0)
                        {
                            // Groups are matched on PlanId, not on their own id. This means Ids
                            // holds plan ids, and a group is kept when its parent plan was
                            // requested.
                            datas = Array.FindAll<Model.GroupInfo>(groups.Datas, o => o.PlanId.HasValue && downInfo.Ids.Contains(o.PlanId.Value));
                        }
                        if (datas != null && datas.Length > 0)
                        {
                            Group.List(auth, datas);
                        }
                    }
                    // As in the plan step, the shown count is the unfiltered total returned by the
                    // API.
                    v += groups.Datas.Length;
                    p.SetText("当前完成" + v.ToString() + "条。");
                    p.SetValue(v);
                    state = ProgressState.Success;
                }
                else
                {
                    p.SetText("下载单元出错，请联系管理员。");
                    // Same zero-code, empty-message case as in the plan step, with a network hint
                    // logged instead of an API code.
                    if (groups.Code == 0 && string.IsNullOrEmpty(groups.Message))
                    {
                        p.WriteLog("账户：{0}({1}) 单元网络连接错误{2}", auth.AccountId.ToString(), auth.GetUserName(), "", "请检查网络");
                    }
                    else
                    {
                        p.WriteLog("账户：{0}({1}) 单元网络连接错误{2}", auth.AccountId.ToString(), auth.GetUserName(), groups.Code.ToString(), groups.Message);
                    }
                }
                return state;
            });

            // Program idea step. It calls Idea.List with a ProgramIdeaList request, which is a
            // different request type from the idea step's IdeaList.
            Progress progressProgramIdea = new Prilarix.Common.Progress("下载程序化创意", progress, (p, parent) =>
            {
                ProgressState state = ProgressState.Error;
                int v = 0;

                p.SetText("开始");

                ReturnArray<Model.ProgramIdeaInfo> programIdeas = OperManager.GetByPage<Model.ProgramIdeaInfo>((page, pageSize) => QuaveNor.Feed.Kuaishou.Idea.List(auth.AccountId, new Model.ProgramIdeaList { Page = page, PageSize = pageSize }), 100);
                if (programIdeas.Status == EStatus.Success && programIdeas.Datas != null)
                {
                    Model.ProgramIdeaInfo[] datas = programIdeas.Datas;
                    if (programIdeas.Datas != null)
                    {
                        if (downInfo.Ids != null && downInfo.Ids.Length > 0)
                        {
                            // Program ideas are also kept by parent PlanId when Ids is given.
                            datas = Array.FindAll<Model.ProgramIdeaInfo>(programIdeas.Datas, o => o.PlanId.HasValue && downInfo.Ids.Contains(o.PlanId.Value));
                        }
                        if (datas != null && datas.Length > 0)
                        {
                            Idea.ListProgramIdea(auth, datas);
                        }
                    }
                    v += programIdeas.Datas.Length;
                    p.SetText("当前完成" + v.ToString() + "条。");
                    p.SetValue(v);
                    state = ProgressState.Success;
                }
                else
                {
                    p.SetText("下载程序化创意出错，请联系管理员。");
                    if (programIdeas.Code == 0 && string.IsNullOrEmpty(programIdeas.Message))
                    {
                        p.WriteLog("账户：{0}({1}) 程序化创意网络连接错误{2}", auth.AccountId.ToString(), auth.GetUserName(), "", "请检查网络");
                    }
                    else
                    {
                        p.WriteLog("账户：{0}({1}) 程序化创意网络连接错误{2}", auth.AccountId.ToString(), auth.GetUserName(), programIdeas.Code.ToString(), programIdeas.Message);
                    }
                }
                return state;
            });

            // Idea step. It has the same fetch, filter-by-plan and count pattern as the program
            // idea step, but saves through Idea.ListIdea.
            Progress progressIdea = new Prilarix.Common.Progress("下载创意", progress, (p, parent) =>
            {
                ProgressState state = ProgressState.Error;
                int v = 0;

                p.SetText("开始");

                ReturnArray<Model.IdeaInfo> ideas = OperManager.GetByPage<Model.IdeaInfo>((page, pageSize) => QuaveNor.Feed.Kuaishou.Idea.List(auth.AccountId, new Model.IdeaList { Page = page, PageSize = pageSize }), 100);
                if (ideas.Status == EStatus.Success && ideas.Datas != null)
                {
                    Model.IdeaInfo[] datas = ideas.Datas;
                    if (ideas.Datas != null)
                    {
                        if (downInfo.Ids != null && downInfo.Ids.Length > 0)
                        {
                            // Ideas are kept when their PlanId is one of the requested plan ids.
                            datas = Array.FindAll<Model.IdeaInfo>(ideas.Datas, o => o.PlanId.HasValue && downInfo.Ids.Contains(o.PlanId.Value));
                        }
                        if (datas != null && datas.Length > 0)
                        {
                            Idea.ListIdea(auth, datas);
                        }
                    }
                    v += ideas.Datas.Length;
                    p.SetText("当前完成" + v.ToString() + "条。");
                    p.SetValue(v);
                    state = ProgressState.Success;
                }
                else
                {
                    p.SetText("下载创意出错，请联系管理员。");
                    if (ideas.Code == 0 && string.IsNullOrEmpty(ideas.Message))
                    {
                        p.WriteLog("账户：{0}({1}) 创意网络连接错误{2}", auth.AccountId.ToString(), auth.GetUserName(), "", "请检查网络");
                    }
                    else
                    {
                        p.WriteLog("账户：{0}({1}) 创意网络连接错误{2}", auth.AccountId.ToString(), auth.GetUserName(), ideas.Code.ToString(), ideas.Message);
                    }
                }
                return state;
            });

            // Target step. It uses the value 200 for GetByPage, applies no Ids filter, and judges
            // success only on Status.
            Progress progressTarget = new Prilarix.Common.Progress("下载定向包", progress, (p, parent) =>
            {
                ProgressState state = ProgressState.Error;
                int v = 0;

                p.SetText("开始");

                ReturnArray<Model.TargetInfo> targets = OperManager.GetByPage<Model.TargetInfo>((page, pageSize) => QuaveNor.Feed.Kuaishou.Target.List(auth.AccountId, page, pageSize), 200);
                if (targets.Status == EStatus.Success)
                {
                    // The progress value and text show how many targets came back.
                    v += targets.Datas.Length;
                    p.SetText("当前完成" + v.ToString() + "条。");
                    p.SetValue(v);
                    state = ProgressState.Success;
                }
                else
                {
                    p.SetText("下载定向包出错，请联系管理员。");
                    p.WriteLog("账户：{0}({1}) 定向包网络连接错误{2}", auth.AccountId.ToString(), auth.GetUserName(), targets.Code.ToString(), targets.Message);
                }
                return state;
            });

            // Page group step. It uses the same value of 200 and the same Status-only success
            // check as the target step.
            Progress progresspageWork = new Prilarix.Common.Progress("下载页面组件", progress, (p, parent) =>
            {
                var state = ProgressState.Error;
                int v = 0;

                p.SetText("开始");

                ReturnArray<Model.PageGroupInfo> Groups = OperManager.GetByPage<Model.PageGroupInfo>((page, pageSize) => QuaveNor.Feed.Kuaishou.Page.ListPageGroup(auth.AccountId, new Model.PageGroupList { Page = page, PageSize = pageSize }), 200);
                if (Groups.Status == EStatus.Success)
                {
                    v += Groups.Datas.Length;
                    p.SetText("当前完成" + v.ToString() + "条。");
                    p.SetValue(v);
                    state = ProgressState.Success;
                }
                else
                {
                    p.SetText("下载页面组件出错，请联系管理员。");
                    progress.WriteLog("账户：{0}({1}) 页面组件网络连接错误{2}", auth.AccountId.ToString(), auth.GetUserName(), Groups.Code.ToString(), Groups.Message);
                }
                return state;
            });

            // DMP step. It follows the target step's pattern: fetch, count and set the state from
            // Status.
            Progress progressDMP = new Prilarix.Common.Progress("下载 DMP", progress, (p, parent) =>
            {
                ProgressState state = ProgressState.Error;
                int v = 0;

                p.SetText("开始");

                ReturnArray<Model.DmpInfo> dmps = OperManager.GetByPage<Model.DmpInfo>((page, pageSize) => QuaveNor.Feed.Kuaishou.Dmp.List(auth.AccountId, page, pageSize), 200);
                if (dmps.Status == EStatus.Success)
                {
                    v += dmps.Datas.Length;
                    p.SetText("当前完成" + v.ToString() + "条。");
                    p.SetValue(v);
                    state = ProgressState.Success;
                }
                else
                {
                    p.SetText("下载DMP出错，请联系管理员。");
                    progress.WriteLog("账户：{0}({1}) DMP网络连接错误{2}", auth.AccountId.ToString(), auth.GetUserName(), dmps.Code.ToString(), dmps.Message);
                }
                return state;
            });

            // App step. It follows the same pattern as the DMP step, with the value 200.
            Progress progressApp = new Prilarix.Common.Progress("下载应用商", progress, (p, parent) =>
            {
                ProgressState state = ProgressState.Error;
                int v = 0;

                p.SetText("开始");

                ReturnArray<Model.AppInfo> apps = OperManager.GetByPage<Model.AppInfo>((page, pageSize) => QuaveNor.Feed.Kuaishou.App.List(auth.AccountId, page, pageSize), 200);
                if (apps.Status == EStatus.Success)
                {
                    v += apps.Datas.Length;
                    p.SetText("当前完成" + v.ToString() + "条。");
                    p.SetValue(v);
                    state = ProgressState.Success;
                }
                else
                {
                    p.SetText("下载应用商出错，请联系管理员。");
                    progress.WriteLog("账户：{0}({1}) 应用商网络连接错误{2}", auth.AccountId.ToString(), auth.GetUserName(), apps.Code.ToString(), apps.Message);
                }
                return state;
            });

            // Image step. It reports how many images were fetched and succeeds only on a Success
            // status.
            Progress progressImage = new Prilarix.Common.Progress("下载图片", progress, (p, parent) =>
            {
                ProgressState state = ProgressState.Error;
                int v = 0;

                p.SetText("开始");

                ReturnArray<Model.ImageInfo> images = OperManager.GetByPage<Model.ImageInfo>((page, pageSize) => QuaveNor.Feed.Kuaishou.Image.List(auth.AccountId, page, pageSize), 200);
                if (images.Status == EStatus.Success)
                {
                    v += images.Datas.Length;
                    p.SetText("当前完成" + v.ToString() + "条。");
                    p.SetValue(v);
                    state = ProgressState.Success;
                }
                else
                {
                    p.SetText("下载图片出错，请联系管理员。");
                    progress.WriteLog("账户：{0}({1}) 图片网络连接错误{2}", auth.AccountId.ToString(), auth.GetUserName(), images.Code.ToString(), images.Message);
                }
                return state;
            });

            // Video step. It fetches through Video.VideoList and reports the count the same way as
            // the other media steps.
            Progress progressVideo = new Prilarix.Common.Progress("下载视频", progress, (p, parent) =>
            {
                ProgressState state = ProgressState.Error;
                int v = 0;

                p.SetText("开始");

                ReturnArray<Model.VideoInfo> videos = OperManager.GetByPage<Model.VideoInfo>((page, pageSize) => QuaveNor.Feed.Kuaishou.Video.VideoList(auth.AccountId, page, pageSize), 200);
                if (videos.Status == EStatus.Success)
                {
                    v += videos.Datas.Length;
                    p.SetText("当前完成" + v.ToString() + "条。");
                    p.SetValue(v);
                    state = ProgressState.Success;
                }
                else
                {
                    p.SetText("下载视频出错，请联系管理员。");
                    progress.WriteLog("账户：{0}({1}) 视频网络连接错误{2}", auth.AccountId.ToString(), auth.GetUserName(), videos.Code.ToString(), videos.Message);
                }
                return state;
            });

            // Clears the account's local data across every table group. Each deleter must return
            // zero or more for the step to succeed.
            Progress progressDelete = new Prilarix.Common.Progress("删除旧数据", progress, (task, parent) =>
            {
                // The && chain short-circuits. The first deleter that returns a negative number
                // stops all later deleters and the step returns Error. For example, if
                // Target.Delete returns -1, Dmp, Video, Image and the rest are never called.
                if (Group.Delete(auth) >= 0 &&
                     Plan.Delete(auth) >= 0 &&
                       Idea.DeleteIdea(auth) >= 0 &&
                         Idea.DeleteProgramIdea(auth) >= 0 &&
                           Group.DeleteTargeting(auth) >= 0 &&
                             Target.Delete(auth) >= 0 &&
                               Dmp.Delete(auth) >= 0 &&
                                 Video.Delete(auth) >= 0 &&
                                   Image.DeleteImage(auth) >= 0 &&
                                     App.Delete(auth) >= 0 &&
                                         Lp.Delete(auth) >= 0 &&
                                         Gw.Delete(auth) >= 0 &&
                                         Account.DeleteWhiteList(auth) >= 0 &&
                                          Idea.DeleteCreativeCategory(auth) >= 0 &&
                                          Tool.DeleteTargetingTags(auth) >= 0 &&
                                          Tool.DeleteCreativeWord(auth) >= 0 &&
                                          Tool.DeleteConvInfo(auth) >= 0 &&
                                          Idea.DeleteActionBarText(auth) >= 0 &&
                                          Tool.DeleteBehavior(auth) >= 0 &&
                                          Tool.DeleteInterest(auth) >= 0 &&
                                          Hosting.Delete(auth) >= 0)
                {
                    return ProgressState.Success;
                }
                else
                {
                    return ProgressState.Error;
                }
            });

            // The action handed to progressDelete calls getAccount.Run() directly, so the account
            // check is run by that action rather than being started separately.
            progressDelete.ll(parent => getAccount.Run());
            // The action handed to getAccount starts the ten download steps in the order listed
            // here.
            getAccount.ll(RunAllAsync(new List<IProgress>
            {
                progressPlan,
                progressGroup,
                progressProgramIdea,
                progressIdea,
                progressTarget,
                progresspageWork,
                progressDMP,
                progressApp,
                progressImage,
                progressVideo
            }));

            // Returns the same progress that was passed in, now the parent of the twelve steps
            // created above.
            return progress;
        }

        /// <summary>依次运行全部子任务</summary>
        private static Action<IProgress> RunAllAsync(List<IProgress> tProgress)
        {
            // The returned action ignores its parent argument. The captured list fixes which steps
            // it starts.
            return parent =>
            {
                foreach (IProgress p in tProgress)
                {
                    // Calls RunAsync on each step in list order. Whether steps overlap depends on
                    // RunAsync itself.
                    p.RunAsync();
                }
            };
        }

        /// <summary>通过异步任务下载报表并保存</summary>
        private Progress DownReport<T>(Progress parent, Auth auth, int reportType, Func<Return<AsyncTask.Create.Data>> create, Func<CsvItems, T> funcItem, Func<Auth, T[], int> funcIn) where T : new()
        {
            // Head of the chain. On success it leaves the remote task id in its own Tag for the
            // wait step.
            Progress createTask = new Prilarix.Common.Progress("创建报表任务", parent, (progress, p) =>
            {
                // The callback runs with the created task data. When that data is null, Tag stays
                // unset, and the next step fails on the missing id.
                Return result = this.Result<AsyncTask.Create.Data>(auth, create, data =>
                {
                    if (data != null)
                    {
                        progress.Tag = data.task_id;
                    }
                });
                // The step state follows only the call status, so Success is possible with no task
                // id stored.
                return result.Status == EStatus.Success ? ProgressState.Success : ProgressState.Error;
            });

            Progress waitTask = new Prilarix.Common.Progress("等待报表生成", createTask, (progress, p) =>
            {
                // Each later step starts with this guard, so a failed or missing parent makes
                // every following step return Error.
                if (p == null || p.State != ProgressState.Success)
                {
                    return ProgressState.Error;
                }
                // Expects Tag to hold a boxed long or nothing. A null Tag gives a long? with no
                // value, which is rejected below.
                long? fileId = (long?)p.Tag;
                if (!fileId.HasValue)
                {
                    return ProgressState.Error;
                }
                // The id is passed on through this step's Tag for the address step.
                progress.Tag = fileId;
                bool ready = false;
                int times = 0;
                // Polls once per second. The loop ends only when the first detail reports
                // task_status equal to 2, or when a query call fails.
                while (!ready)
                {
                    progress.SetValue(0);
                    // The one-second wait comes before each query, so even a task that is already
                    // finished takes at least one second here.
                    Thread.Sleep(1000);
                    Return result = this.Result<AsyncTask.List.Data>(auth, () => AsyncTask.List.Post(auth, new AsyncTask.List.Model { advertiser_id = auth.AccountId, task_ids = new long[] { fileId.Value } }), data =>
                    {
                        // Only one task id is sent, so only details[0] is checked. A null data or
                        // details value leaves ready false and polling continues.
                        ready = data != null && data.details != null && data.details[0].task_status == 2;
                    });
                    times++;
                    if (result.Status != EStatus.Success)
                    {
                        progress.SetText("查询报表任务出错，请联系管理员。");
                        return ProgressState.Error;
                    }
                    // Shows a cycling dot count of times modulo 4. Attempts 1, 2, 3 and 4 show
                    // ".", "..", "..." and no dots.
                    string dots = "";
                    for (int i = 0; i < times % 4; i++)
                    {
                        dots += ".";
                    }
                    progress.SetText("报表生成中" + dots);
                }
                progress.SetText("报表已生成");
                return ProgressState.Success;
            });

            // Declared as null first so the lambda below can refer to downFileUrl itself. C# does
            // not allow a local to be used inside its own initializer.
            Progress downFileUrl = null;
            downFileUrl = new Prilarix.Common.Progress("获取报表地址", waitTask, (progress, p) =>
            {
                if (p == null || p.State != ProgressState.Success)
                {
                    return ProgressState.Error;
                }
                // The unboxing to long works because the wait step only succeeds after confirming
                // the id has a value.
                long taskId = (long)p.Tag;
                // Forwards the same task id unchanged to the download step.
                progress.Tag = taskId;
                downFileUrl.SetText("已获取报表地址");
                return ProgressState.Success;
            });

            Progress downFile = new Prilarix.Common.Progress("下载报表文件", downFileUrl, (progress, p) =>
            {
                if (p == null || p.State != ProgressState.Success)
                {
                    return ProgressState.Error;
                }
                long taskId = (long)p.Tag;
                // The file goes into a folder named after the task id. For example, task 123 with
                // report type 5 gives report_5.csv under <report dir>/123/.
                string fileName = Path.Combine(Config.GetDownFilePath("report"), taskId.ToString(), "report_" + reportType.ToString() + ".csv");
                progress.Tag = fileName;
                // The step state is whatever the download call returns.
                return AsyncTask.Download.DownFile(progress, auth, new AsyncTask.Download.Model { advertiser_id = auth.AccountId, task_id = taskId }, fileName);
            });

            Progress saveData = new Prilarix.Common.Progress("保存报表数据", downFile, (progress, p) =>
            {
                if (p == null || p.State != ProgressState.Success)
                {
                    return ProgressState.Error;
                }
                // Reads the file path the download step stored in its Tag.
                string fileName = p.Tag.ToString();
                progress.Tag = fileName;
                // The CSV is read as UTF-8 with commas, each row is mapped through funcItem, and
                // the rows are saved through funcIn, with 5000 passed to SaveData.
                bool saved = DataManager.SaveData<T>(auth, CsvManager.Read<T>(fileName, funcItem, Encoding.UTF8, ',', 0, true), progress, funcIn, 5000);
                // The file deletion is requested before the save result is checked, so the CSV is
                // removed whether or not saving succeeded.
                FileManager.AsynDeleteFile(new string[] { fileName });
                if (!saved)
                {
                    return ProgressState.Error;
                }
                return ProgressState.Success;
            });

            // Only the head step is returned. The other four hang beneath it as nested children,
            // each created with the previous step as its parent.
            return createTask;
        }
    }
}
