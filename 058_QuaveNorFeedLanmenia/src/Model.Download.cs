/*
 * Builds chains of Progress steps that copy data for one EPlatform.慧川 account, or several, into
 * local storage. The data covers the account's groups, plans, ideas and reference lists, its logo,
 * image and video files, and its CSV reports. The methods only wire steps into the ProgressGroup
 * they are given and set its start function, so nothing downloads until the caller starts that
 * group. Steps hand results forward through Tag: each start function reads the Tag and state of
 * the step linked before it, which arrives as its parent argument, so the SetNext order is part of
 * the contract. Every report download goes through GetReport, which requests a report task, polls
 * until the file is ready, downloads the CSV and saves the parsed rows. When a report range ends
 * today, today is split off and merged on its own.
 */
using Prilarix.Common;
using static QuaveNor.Ali.Feed.Report;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Interface;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using File = System.IO.File;
using System.Runtime.CompilerServices;
namespace QuaveNor.Feed.Lanmenia
{
    //慧川投放下载
    public partial class Download : BasicApi, IDownload
    {
        #region Basic

        /// <summary>
        /// Basic工厂对象
        /// </summary>
        private static Download _DownloadSingle = new Download();
        
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadImage(long[] accountIds, ProgressGroup progressGroup)
        {
            // The per-account child groups are collected first and attached in one AddChild call,
            // so the parent shows one child per account id. An empty id array gives a parent with
            // no children and a start function that loops over nothing.
            List<IProgress> tProgress = new List<IProgress>();
            foreach(var item in accountIds)
            {
                // The title carries the account id, so each child can be told apart in the
                // progress display.
                ProgressGroup pg = new ProgressGroup(string.Format("正在下载素材：{0}",item));
                // This only builds the child's logo and image steps against the account's Auth.
                // The downloads begin later, when the parent's start function calls RunAsync on
                // this child.
                _DownloadSingle.DownloadImage(Auth.GetAuth(EPlatform.慧川, item, DataOperation.Select), pg);
                tProgress.Add(pg);
            }
            // The children must be attached before the start function below is used, because that
            // function walks the same tProgress list.
            progressGroup.AddChild(tProgress.ToArray());
            // Every account's group is started with RunAsync and the loop does not wait on any of
            // them, so the accounts download at the same time rather than one after another.
            progressGroup.SetStartRunFunction((parent) =>
            {
                foreach(var item in tProgress)
                {
                    item.RunAsync();
                }
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadImage(long accountId, ProgressGroup progressGroup)
        {
            // Single-account form: the logo and image steps are wired straight into the caller's
            // group, with no extra child group in between.
            _DownloadSingle.DownloadImage(Auth.GetAuth(EPlatform.慧川, accountId, DataOperation.Select), progressGroup);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadVideo(long[] accountIds, ProgressGroup progressGroup)
        {
            // Same pattern as the image version above: one child group per account id, built now
            // and started later from the parent.
            List<IProgress> tProgress = new List<IProgress>();
            foreach (var item in accountIds)
            {
                ProgressGroup pg = new ProgressGroup(string.Format("正在下载素材视频：{0}", item));
                // This builds the single video step for this account's Auth inside the child group
                // pg.
                _DownloadSingle.DownloadVideo(Auth.GetAuth(EPlatform.慧川, item, DataOperation.Select), pg);
                tProgress.Add(pg);
            }
            progressGroup.AddChild(tProgress.ToArray());
            progressGroup.SetStartRunFunction((parent) =>
            {
                foreach (var item in tProgress)
                {
                    // As with images, all the accounts' video groups are started at once, without
                    // waiting for any earlier one to finish.
                    item.RunAsync();
                }
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadVideo(long accountId, ProgressGroup progressGroup)
        {
            // Single-account form: the video step goes straight into the caller's group.
            _DownloadSingle.DownloadVideo(Auth.GetAuth(EPlatform.慧川, accountId, DataOperation.Select), progressGroup);
        }

        /// <summary>
        /// 下载全部账户数据(除广告位创意和关键词)
        /// </summary>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountFull(Auth auth, AccountDown downInfo, ProgressGroup progressGroup)
        {
            // The out value is used only for the user name in log entries. Every use reads it with
            // ?., so a failed lookup leaves that log field empty and does not stop the download.
            auth.TryAuthHuichuan(out var authHuichuan);

            #region 账户
            // getAccount is a pass-or-fail check, so its ValueType is None. The other steps report
            // a count through SetValue.
            Progress getAccount = new Progress("获取账户数据", null) { ValueType = ProgressValueType.None };
            Progress DownPlan = new Progress("下载计划数据", null);
            Progress DownGroup = new Progress("下载广告数据", null);
            Progress getIdea = new Progress("获取创意数据", null);
            Progress DownRegion = new Progress("下载地域定向", null);
            Progress DownMaterial = new Progress("下载素材数据", null);
            Progress DownTrackMode = new Progress("下载转化跟踪方式", null);
            Progress DownAndroidApp = new Progress("下载安卓APP", null);
            Progress DownAppCategory = new Progress("下载APP分类", null);
            Progress DownConvertMonitor = new Progress("下载应用跟踪", null);
            Progress DownCreativeIndustry = new Progress("下载创意行业类目", null);
            Progress DownInterest = new Progress("下载兴趣定向", null);
            Progress DownSitePage = new Progress("下载落地页", null);
            Progress DownTargetingPackage = new Progress("下载意向包", null);
            Progress DownWordPackage = new Progress("下载词包", null);
            Progress DownAudience = new Progress("下载人群定向", null);
            Progress DownAdConvert = new Progress("下载转化跟踪", null);
            #endregion

            #region 添加执行顺序
            //获取账户后 下载意向包
            getAccount.SetNext(DownTargetingPackage);

            //下载意向包后 下载广告、地域定向、安卓应用、应用分类、应用跟踪、转化跟踪方式、创意行业类目、兴趣定向、落地页、词包、人群定向、转化跟踪
            DownTargetingPackage.SetNext(DownGroup, DownRegion, DownAndroidApp, DownAppCategory, DownConvertMonitor, DownTrackMode, DownCreativeIndustry, DownInterest, DownSitePage, DownWordPackage, DownAudience, DownAdConvert);

            //下载广告后 下载计划
            DownGroup.SetNext(DownPlan);
            //下载计划后 获取创意，下载关联应用
            DownPlan.SetNext(getIdea, DownMaterial);

            //如果设置删除表数据 先执行删除表数据 再获取账户 否则直接获取账户
            if (downInfo.DelLocalData)
            {
                // The local tables are deleted one at a time in a fixed order: groups, plans,
                // ideas and audiences first, then the Material tables. The first call that returns
                // a negative value ends the step with Error, and the tables after it are left
                // untouched.
                Progress delLocal = new Progress("删除本地表数据", null) { StartRunFunction = (task, parent) =>
                {
                    if(Group.Delete(auth)<0)
                    {
                        return ProgressState.Error;
                    }
                    if (Plan.Delete(auth) < 0)
                    {
                        return ProgressState.Error;
                    }
                    if (Idea.Delete(auth) < 0)
                    {
                        return ProgressState.Error;
                    }
                    if(Audience.Delete(auth)<0)
                    {
                        return ProgressState.Error;
                    }
                    if (Material.DeleteAdConvert(auth) < 0)
                    {
                        return ProgressState.Error;
                    }
                    if (Material.DeleteAndroidApp(auth) < 0)
                    {
                        return ProgressState.Error;
                    }
                    if (Material.DeleteIosApp(auth) < 0)
                    {
                        return ProgressState.Error;
                    }
                    if (Material.DeleteAppCategory(auth) < 0)
                    {
                        return ProgressState.Error;
                    }
                    if (Material.DeleteInterest(auth) < 0)
                    {
                        return ProgressState.Error;
                    }
                    if (Material.DeleteConvertMonitor(auth) < 0)
                    {
                        return ProgressState.Error;
                    }
                    if (Material.DeleteCreativeIndustry(auth) < 0)
                    {
                        return ProgressState.Error;
                    }
                    if (Material.DeleteSitePage(auth) < 0)
                    {
                        return ProgressState.Error;
                    }
                    if (Material.DeleteMcVideo(auth) < 0)
                    {
                        return ProgressState.Error;
                    }
                    if (Material.DeleteTargetingPackage(auth) < 0)
                    {
                        return ProgressState.Error;
                    }
                    if (Material.DeleteWordPackage(auth) < 0)
                    {
                        return ProgressState.Error;
                    }
                    return ProgressState.OK;
                } };
                // With deletion enabled, the account check is chained after delLocal, so the
                // downloads start only once the local rows are gone.
                delLocal.SetNext(getAccount);

                // delLocal is attached as a child before the download steps below are added.
                progressGroup.AddChild(delLocal);
                // In this branch the group starts from delLocal. In the else branch it starts
                // directly from getAccount, and the rest of the chain follows from there in both
                // cases.
                progressGroup.StartRunFunction = (parent) =>
                 {
                     delLocal.Run();
                 };
            }
            else
            {
                progressGroup.StartRunFunction = (parent) =>
                {
                    getAccount.Run();
                };
            }
            #endregion

            #region 下载功能添加到组中
            progressGroup.AddChild(
                getAccount,
                DownPlan,
                DownGroup,
                getIdea,
                DownRegion,
                DownMaterial,
                DownAndroidApp,
                DownAppCategory,
                DownConvertMonitor,
                DownTrackMode,
                DownCreativeIndustry,
                DownInterest,
                DownSitePage,
                DownTargetingPackage,
                DownWordPackage,
                DownAudience
            );
            #endregion 

            #region 下载功能设置异步回调
            getAccount.StartRunFunction = (task, parent) =>
            {
                // The step succeeds only when Account.Info for this account id returns 成功. The
                // account data it returns is not kept or passed on.
                return Account.Info(auth.AccountId).Status == EStatus.成功 ? ProgressState.OK : ProgressState.Error;
            };
            DownGroup.StartRunFunction = (task, parent) =>
            {
                // ids collects group ids and becomes this step's Tag, which DownPlan reads.
                List<long> ids = new();
                #region 固定推广组
                // When downInfo.Ids is null, every group of the account is listed in one call.
                // Otherwise only the requested group ids are fetched, in batches.
                if (downInfo.Ids == null)
                {
                    var groups = Group.List(auth.AccountId);
                    if (groups.Status != EStatus.成功)
                    {
                        task.SetText("获取推广组失败");
                        task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, groups.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, groups.Code, groups.Message));
                        return ProgressState.Error;
                    }

                    // A successful call with null Datas adds nothing. An account with no groups
                    // therefore ends with an empty Tag array instead of an error.
                    if (groups.Datas != null)
                        ids.AddRange(groups.Datas.Select(g => g.GroupId.Value));
                }
                else
                {
                    // Requested ids are sent in batches of 200. For 450 ids, the loop sends two
                    // full batches of 200 and the block after the loop sends the last 50. tGids is
                    // cleared after each batch is sent so the next batch starts empty.
                    List<long> tGids = new();
                    foreach (var id in downInfo.Ids)
                    {
                        tGids.Add(id);
                        if (tGids.Count >= 200)
                        {
                            // Any failing batch ends the whole step with Error. Ids collected from
                            // earlier batches are dropped, because Tag is never set on this path.
                            var groups = Group.List(auth.AccountId, tGids.ToArray());
                            if (groups.Status != EStatus.成功)
                            {
                                task.SetText("获取推广组失败");
                                task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, groups.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, groups.Code, groups.Message));
                                return ProgressState.Error;
                            }

                            if (groups.Datas != null)
                                ids.AddRange(groups.Datas.Select(g => g.GroupId.Value));
                            tGids.Clear();
                            // The value is the running total of groups returned. It can be lower
                            // than the number of ids requested if some ids match no group.
                            task.SetValue(ids.Count);
                        }
                    }
                    // This sends the last partial batch. A request list whose length is an exact
                    // multiple of 200 leaves tGids empty here, so no extra call is made.
                    if (tGids.Count > 0)
                    {
                        var groups = Group.List(auth.AccountId, tGids.ToArray());
                        if (groups.Status != EStatus.成功)
                        {
                            task.SetText("获取推广组失败");
                            task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, groups.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, groups.Code, groups.Message));
                            return ProgressState.Error;
                        }

                        if (groups.Datas != null)
                            ids.AddRange(groups.Datas.Select(g => g.GroupId.Value));
                        task.SetValue(ids.Count);
                    }
                }
                #endregion

                task.SetText("获取推广组成功");
                // Tag is set only on the success path; every failure return above leaves it unset.
                // The array form is what DownPlan casts it to.
                task.Tag = ids.ToArray();
                task.SetValue(ids.Count);

                return ProgressState.OK;
            };
            DownPlan.StartRunFunction = (task, parent) =>
            {
                // DownPlan needs the long[] Tag from DownGroup. Without a parent or a Tag, the
                // step fails instead of listing nothing.
                if (parent == null || parent.Tag == null)
                {
                    return ProgressState.Error;
                }

                long[] groupIds = (long[])parent.Tag;

                // Hash sets drop duplicates, so a plan id or app key returned in more than one
                // batch is counted and queried once.
                HashSet<long> PlanIds = new HashSet<long>();
                HashSet<long> RelationAppIds = new HashSet<long>();
                HashSet<long> tGids = new HashSet<long>();
                
                // Group ids are queried in batches of 200 with EIdType.推广组, using the same
                // full-batch and remainder pattern as DownGroup.
                foreach (var i in groupIds)
                {
                    tGids.Add(i);
                    if (tGids.Count >= 200)
                    {
                        var plans = Plan.List(auth.AccountId, tGids.ToArray(), EIdType.推广组);
                        if (plans.Status != EStatus.成功)
                        {
                            task.SetText("获取广告失败");
                            task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, plans.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, plans.Code, plans.Message));
                            return ProgressState.Error;
                        }

                        if(plans.Datas!=null)
                        {
                            foreach(var plan in plans.Datas)
                            {
                                // A plan without an id is skipped together with its objectives, so
                                // its app keys are never collected.
                                if(plan.PlanId!=null)
                                {
                                    PlanIds.Add((long)plan.PlanId);
                                    foreach(var objective in plan.Objectives)
                                    {
                                        if(objective.AppKey!=null)
                                        {
                                            // Only positive app keys are kept. Null keys and keys
                                            // of zero or less are dropped, so DownMaterial never
                                            // queries them.
                                            if(objective.AppKey >0)
                                            {
                                                RelationAppIds.Add((long)objective.AppKey);
                                            }
                                        }
                                    }
                                }                                
                            }
                        }

                        tGids.Clear();
                        task.SetValue(PlanIds.Count);
                    }
                }
                // This sends the remaining group ids that did not fill a batch of 200.
                if (tGids.Count > 0)
                {
                    var plans = Plan.List(auth.AccountId, tGids.ToArray(), EIdType.推广组);
                    if (plans.Status != EStatus.成功)
                    {
                        task.SetText("获取广告失败");
                        task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, plans.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, plans.Code, plans.Message));
                        return ProgressState.Error;
                    }

                    if (plans.Datas != null)
                    {
                        foreach (var plan in plans.Datas)
                        {
                            if (plan.PlanId != null)
                            {
                                PlanIds.Add((long)plan.PlanId);
                                foreach (var objective in plan.Objectives)
                                {
                                    if (objective.AppKey != null)
                                    {
                                        if (objective.AppKey > 0)
                                        {
                                            RelationAppIds.Add((long)objective.AppKey);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    task.SetValue(PlanIds.Count);
                }

                task.SetText("获取广告成功");
                // Tag is a two-element array. Element 0 holds the plan ids for getIdea and element
                // 1 the app keys for DownMaterial, so changing its shape or order breaks both
                // readers.
                task.Tag = new HashSet<long>[] {PlanIds, RelationAppIds };
            
                return ProgressState.OK;
            };
            getIdea.StartRunFunction = (task, parent) =>
            {
                if (parent == null || parent.Tag == null)
                {
                    return ProgressState.Error;
                }

                // Only element 0, the plan ids, is used here. The app keys are handled by
                // DownMaterial.
                HashSet<long> planIds = ((HashSet<long>[])parent.Tag)[0];
                List<long> IdeaIds = new List<long>();
                List<long> tPids = new List<long>();

                // A set, so an image URL shared by several ideas is checked only once in the
                // background pass below.
                HashSet<string> imageUrls = new();

                foreach (var i in planIds)
                {
                    tPids.Add(i);
                    if (tPids.Count >= 200)
                    {
                        // Ideas are fetched by plan id with EIdType.计划, in batches of 200.
                        var ideas = Idea.List(auth.AccountId, tPids.ToArray(), EIdType.计划);
                        if (ideas.Status != EStatus.成功)
                        {
                            task.SetText("获取创意失败");
                            task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, ideas.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, ideas.Code, ideas.Message));
                            return ProgressState.Error;
                        }
                        if (ideas.Datas != null)
                        {
                            // Every returned idea contributes its IdeaId; the ids feed only the
                            // count and this step's Tag.
                            IdeaIds.AddRange(ideas.Datas.Select((idea) => idea.IdeaId.Value).ToArray());

                            foreach(var idea in ideas.Datas)
                            {
                                // Each idea can contribute up to three image URLs, Pic1Img to
                                // Pic3Img. Null or empty ones are skipped.
                                if(!String.IsNullOrEmpty(idea.Content.Pic1Img))
                                {
                                    imageUrls.Add(idea.Content.Pic1Img);
                                }
                                if (!string.IsNullOrEmpty(idea.Content.Pic2Img))
                                {
                                    imageUrls.Add(idea.Content.Pic2Img);
                                }
                                if (!string.IsNullOrEmpty(idea.Content.Pic3Img))
                                {
                                    imageUrls.Add(idea.Content.Pic3Img);
                                }
                            }
                        }
                        
                        tPids.Clear();
                        task.SetValue(IdeaIds.Count);
                    }
                }
                // This handles the final plan-id batch of fewer than 200, with the same collection
                // of ideas and images.
                if (tPids.Count > 0)
                {
                    var ideas = Idea.List(auth.AccountId, tPids.ToArray(), EIdType.计划);
                    if (ideas.Status != EStatus.成功)
                    {
                        task.SetText("获取创意失败");
                        task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, ideas.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, ideas.Code, ideas.Message));
                        return ProgressState.Error;
                    }

                    if (ideas.Datas != null)
                    {
                        IdeaIds.AddRange(ideas.Datas.Select((idea) => idea.IdeaId.Value));
                        foreach (var idea in ideas.Datas)
                        {
                            if (!String.IsNullOrEmpty(idea.Content.Pic1Img))
                            {
                                imageUrls.Add(idea.Content.Pic1Img);
                            }
                            if (!string.IsNullOrEmpty(idea.Content.Pic2Img))
                            {
                                imageUrls.Add(idea.Content.Pic2Img);
                            }
                            if (!string.IsNullOrEmpty(idea.Content.Pic3Img))
                            {
                                imageUrls.Add(idea.Content.Pic3Img);
                            }
                        }
                    }
                    task.SetValue(IdeaIds.Count);
                }

                task.SetText("获取创意成功");
                // Tag holds the idea id array. It is set before the background work is queued, and
                // the step result does not depend on that work.
                task.Tag = IdeaIds.ToArray();

                // The image comparison runs on a thread-pool thread, and the step returns OK
                // without waiting for it. Neither its outcome nor the list call inside it changes
                // this step's state.
                ThreadPool.QueueUserWorkItem((obj) => {
                    // This lists the account's uploaded images and gathers their HcImageUrl values
                    // as the set that idea URLs are matched against.
                    var uploadImages = Material.ListUploadImage(auth.AccountId);
                    if (uploadImages.Status == EStatus.成功)
                    {
                        if(uploadImages.Datas!=null)
                        {
                            HashSet<string> woodpeckerUploadUrls = new();
                            foreach (var item in uploadImages.Datas)
                            {
                                woodpeckerUploadUrls.Add(item.HcImageUrl);
                            }

                            HashSet<string> saeList = new();
                            foreach(var item in imageUrls)
                            {
                                // Matching uses the tail of each idea URL from its last comma,
                                // with the comma included. For "abc,def" the index is 3 and the
                                // tail is ",def". URLs with no comma are skipped entirely.
                                int commaIndex = item.LastIndexOf(',');
                                if (commaIndex < 0)
                                {
                                    continue;
                                }
                                string cstr=item.Substring(commaIndex, item.Length - commaIndex);
                                // A URL goes into saeList only when the Exist check finds no
                                // uploaded URL that contains its tail.
                                if(!woodpeckerUploadUrls.Exist(i=>i.Contains(cstr)))
                                {
                                    saeList.Add(item);
                                }
                            }

                            if(saeList != null && saeList.Count>0)
                            {
                                // Each URL in saeList is passed to Material.AddDeleteImage, with
                                // at most three calls running at once. Nothing is done with the
                                // results.
                                Parallel.ForEach(saeList, new ParallelOptions { MaxDegreeOfParallelism = 3 }, (wdImgUrl) =>
                                {
                                    Material.AddDeleteImage(auth.AccountId, wdImgUrl);
                                });
                            }                            
                        }                        
                    }
                    
                });
                

                return ProgressState.OK;
            };
            DownMaterial.StartRunFunction = (task, parent) =>
            {
                // This reads element 1 of DownPlan's Tag, which holds the positive app keys
                // collected from plan objectives.
                HashSet<long>[] Ids= ((HashSet<long>[])parent.Tag);
                HashSet<long> RelationAppIds = Ids[1];
                int i = 0;
                // ListIosApp is called once per app key. The first failure ends the step with
                // Error, and the value counts the keys handled so far. An empty set succeeds at
                // once with no calls.
                foreach (var app in RelationAppIds)
                {
                    var getapps = Material.ListIosApp(auth.AccountId, app);
                    if (getapps.Status != EStatus.成功)
                    {
                        task.SetText("获取关联应用包失败");
                        task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, getapps.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, getapps.Code, getapps.Message));
                        return ProgressState.Error;
                    }
                    task.SetValue(++i);
                }
                task.SetText("获取关联应用包成功");
                return ProgressState.OK;
            };
            DownRegion.StartRunFunction = (task, parent) =>
            {
                // Region data is read first from Material.GetRegion(auth). The API list is called
                // only when that returns an empty array.
                var treeItems = Material.GetRegion(auth);
                if (treeItems.Length == 0)
                {
                    var treeItems2 = Material.ListRegion(auth.AccountId);
                    if (treeItems2.Status != EStatus.成功)
                    {
                        task.SetText("获取地域定向失败");
                        task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, treeItems2.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, treeItems2.Code, treeItems2.Message));
                        return ProgressState.Error;
                    }
                    treeItems = treeItems2.Datas;
                }
                // A null Datas from the API call is reported as zero regions, not as a failure.
                task.SetValue(treeItems!= null ? treeItems.Length : 0);
                task.SetText("获取地域定向成功");
                return ProgressState.OK;
            };
            DownAndroidApp.StartRunFunction = (task, parent) =>
            {
                // This step and the list steps after it share one shape: call a single list API,
                // and on a non-成功 status set failure text, write a log entry and return Error.
                // Otherwise set the value to the item count, with null Datas counting as 0.
                var androidApps = Material.ListAndroidApp(auth.AccountId);
                if (androidApps.Status != EStatus.成功)
                {
                    task.SetText("获取安卓应用包失败");
                    task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, androidApps.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, androidApps.Code, androidApps.Message));
                    return ProgressState.Error;
                }
                task.SetValue(androidApps.Datas?.Length??0);
                task.SetText("获取安卓应用包成功");
                return ProgressState.OK;
            };
            DownAdConvert.StartRunFunction = (task, parent) =>
            {
                // Conversion bindings come from AdConvert.ListSdk for this account.
                var adConverts = AdConvert.ListSdk(auth.AccountId);
                if (adConverts.Status != EStatus.成功)
                {
                    task.SetText("获取转化绑定失败");
                    task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, adConverts.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, adConverts.Code, adConverts.Message));
                    return ProgressState.Error;
                }
                task.SetValue(adConverts.Datas?.Length ?? 0);
                task.SetText("获取转化绑定成功");
                return ProgressState.OK;
            };
            DownAppCategory.StartRunFunction = (task, parent) =>
            {
                var appCatTypes = Material.ListAppCategory(auth.AccountId);
                if (appCatTypes.Status != EStatus.成功)
                {
                    task.SetText("获取应用分类失败");
                    task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, appCatTypes.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, appCatTypes.Code, appCatTypes.Message));
                    return ProgressState.Error;
                }
                task.SetValue(appCatTypes.Datas?.Length ?? 0);
                task.SetText("获取应用分类成功");
                return ProgressState.OK;
            };
            DownConvertMonitor.StartRunFunction = (task, parent) =>
            {
                var convertMonitors = Material.ListConvertMonitor(auth.AccountId);
                if (convertMonitors.Status != EStatus.成功)
                {
                    task.SetText("获取应用跟踪失败");
                    task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, convertMonitors.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, convertMonitors.Code, convertMonitors.Message));
                    return ProgressState.Error;
                }
                task.SetValue(convertMonitors.Datas?.Length ?? 0);
                task.SetText("获取转化跟踪成功");
                return ProgressState.OK;
            };
            DownTrackMode.StartRunFunction = (task, parent) =>
            {
                // AdConvert.List is called once for each of five ETrackMode values, in this order,
                // and the first failure stops the step. Unlike the other steps, it writes no log
                // entry and sets no value, and the returned lists are not kept in this method.
                var monitors = AdConvert.List(auth.AccountId, ETrackMode.ActiveApi);
                if (monitors.Status != EStatus.成功)
                {
                    task.SetText("获取转化跟踪失败");
                    return ProgressState.Error;
                }
                monitors = AdConvert.List(auth.AccountId, ETrackMode.AppDownloadSDK);
                if (monitors.Status != EStatus.成功)
                {
                    task.SetText("获取转化跟踪失败");
                    return ProgressState.Error;
                }
                monitors = AdConvert.List(auth.AccountId, ETrackMode.CodeMonitoring);
                if (monitors.Status != EStatus.成功)
                {
                    task.SetText("获取转化跟踪失败");
                    return ProgressState.Error;
                }
                monitors = AdConvert.List(auth.AccountId, ETrackMode.PathMonitoring);
                if (monitors.Status != EStatus.成功)
                {
                    task.SetText("获取转化跟踪失败");
                    return ProgressState.Error;
                }
                monitors = AdConvert.List(auth.AccountId, ETrackMode.WebpageApi);
                if (monitors.Status != EStatus.成功)
                {
                    task.SetText("获取转化跟踪失败");
                    return ProgressState.Error;
                }

                task.SetText("获取转化跟踪成功");
                return ProgressState.OK;
            };
            DownCreativeIndustry.StartRunFunction = (task, parent) =>
            {
                // The industry categories come as a tree; the value is the length of the returned
                // top-level array only.
                var industryTree = Material.ListCreativeIndustryTree(auth.AccountId);
                if (industryTree.Status != EStatus.成功)
                {
                    task.SetText("获取创意行业类目失败");
                    task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, industryTree.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, industryTree.Code, industryTree.Message));
                    return ProgressState.Error;
                }
                task.SetValue(industryTree.Datas?.Length ?? 0);
                task.SetText("获取创意行业类目成功");
                return ProgressState.OK;
            };
            DownInterest.StartRunFunction = (task, parent) =>
            {
                var interests = Material.ListInterest(auth.AccountId);
                if (interests.Status != EStatus.成功)
                {
                    task.SetText("获取兴趣定向失败");
                    task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, interests.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, interests.Code, interests.Message));
                    return ProgressState.Error;
                }
                task.SetValue(interests.Datas?.Length ?? 0);
                task.SetText("获取兴趣定向成功");
                return ProgressState.OK;
            };
            DownSitePage.StartRunFunction = (task, parent) =>
            {
                var sitePages = Material.ListSitePage(auth.AccountId);
                if (sitePages.Status != EStatus.成功)
                {
                    task.SetText("获取落地页失败");
                    task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, sitePages.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, sitePages.Code, sitePages.Message));
                    return ProgressState.Error;
                }
                task.SetValue(sitePages.Datas?.Length ?? 0);
                task.SetText("获取落地页成功");
                return ProgressState.OK;
            };
            DownTargetingPackage.StartRunFunction = (task, parent) =>
            {
                // This step runs directly after getAccount, and every branch linked to it waits on
                // its result.
                var sitePages = Material.ListTargetingPackage(auth.AccountId);
                if (sitePages.Status != EStatus.成功)
                {
                    task.SetText("获取意向包失败");
                    task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, sitePages.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, sitePages.Code, sitePages.Message));
                    return ProgressState.Error;
                }
                task.SetValue(sitePages.Datas?.Length ?? 0);
                task.SetText("获取意向包成功");
                return ProgressState.OK;
            };
            DownWordPackage.StartRunFunction = (task, parent) =>
            {
                var packaegs = Material.ListWordPackage(auth.AccountId);
                if (packaegs.Status != EStatus.成功)
                {
                    task.SetText("获取词包失败");
                    task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, packaegs.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, packaegs.Code, packaegs.Message));
                    return ProgressState.Error;
                }
                task.SetValue(packaegs.Datas?.Length ?? 0);
                task.SetText("获取词包成功");
                return ProgressState.OK;
            };
            DownAudience.StartRunFunction = (task, parent) =>
            {
                // Audiences are read through Audience rather than Material, and are counted the
                // same way as the other lists.
                var audiences = Audience.ListAudience(auth.AccountId);
                if (audiences.Status != EStatus.成功)
                {
                    task.SetText("获取人群定向失败");
                    task.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, audiences.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, audiences.Code, audiences.Message));
                    return ProgressState.Error;
                }
                task.SetValue(audiences.Datas?.Length ?? 0);
                task.SetText("获取人群定向成功");
                return ProgressState.OK;
            };
            #endregion
        }

        //下载素材
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DownloadImage(Auth auth, ProgressGroup progressGroup)
        {

            // Two independent steps, one for logos and one for uploaded images. The group starts
            // both with RunAsync, so they download in parallel.
            Progress downLogo = new Progress("获取LOGO列表", null);

            Progress downImage = new Progress("获取图片列表", null);
            #region 添加执行顺序
            downLogo.StartRunFunction = (task, parent) =>
            {
                //删除本地数据库数据
                Material.DeleteMcLogo(auth);

                // The local logo rows are cleared before the list call, so a failed list leaves
                // the local table empty.
                var logos = Material.ListMcLogo(auth.AccountId);
                if (logos.Status != EStatus.成功)
                {
                    task.SetText("获取素材logo列表失败");
                    return ProgressState.Error;
                }
                var logoDatas = logos.Datas;

                // A successful list with null Datas ends the step as OK with nothing downloaded.
                if (logoDatas == null)
                    return ProgressState.OK;

                // A ConcurrentBag is used because up to three Parallel.ForEach workers add to it
                // at the same time.
                ConcurrentBag<LogoMd5Info> sInfos = new();
                // state is shared by all the workers. Once any worker catches an exception and
                // sets Error, items that have not started yet return at once, while workers
                // already running still finish their current item.
                ProgressState state = ProgressState.OK;

                // Final files go to the picture folder under the user material path. Each download
                // lands first in the PP_D temporary folder.
                string materialPath = Config.GetUserMaterialPath(EPlatform.慧川, EForderType.Picture);
                string materialTmpPath = Config.GetDownMaterialFilePath("PP_D");

                long[] ids= logoDatas.Select(l => l.LogoId.Value).ToArray();


                // MD5 records for the listed logo ids are deleted before the new ones are saved
                // after the loop.
                Material.DeleteLogoMd5(auth, ids, false);

                Parallel.ForEach(logoDatas, new ParallelOptions { MaxDegreeOfParallelism = 3 }, (logo) =>
                {
                    if (state != ProgressState.OK)
                        return;

                    try
                    {
                        // The extension is the first dotted format from the list that is followed
                        // by ? or the end of the URL; for example "x/a.png?s=1" gives "png". With
                        // no match it stays empty, and the file names end with a bare dot.
                        Match m = Regex.Match(logo.LogoUrl, @"\.(png|jpg|gif|jfif|tiff|bmp|jpeg)(?=\?|$)");
                        string logoExtension = "";
                        if (m != null && m.Success)
                        {
                            logoExtension = m.Groups[1].Value;
                        }

                        // Each download gets a fresh GUID file name, so parallel workers never
                        // write to the same temporary file.
                        string md5Path = Path.Combine(materialTmpPath, Prilarix.Common.MyGuid.NewGuid() + "." + logoExtension);
                        // If PostDown does not return OK, the item is skipped without touching
                        // state. A failed download on its own therefore does not fail the step.
                        if (File.Exists(md5Path) || ProgressState.OK == Prilarix.Login.V3.Common.MyRequest.PostDown(task, logo.LogoUrl, Encoding.UTF8, null, null, md5Path, null))
                        {
                            string md5 = Prilarix.Common.MyMD5.GetFileMD5(md5Path);

                            // Files are stored under their MD5 plus extension. Logos with
                            // identical content share one file, and the copy is skipped when that
                            // file already exists.
                            string materialPathpath = Path.Combine(materialPath, md5 + "." + logoExtension);
                            if (!File.Exists(materialPathpath))
                            {
                                File.Copy(md5Path, materialPathpath);
                            }
                            // The temporary GUID file is handed to FileManager.AsynDeleteFile once
                            // its content has been copied.
                            FileManager.AsynDeleteFile(md5Path);

                            sInfos.Add(new LogoMd5Info() { Extension = logoExtension, Id = logo.LogoId.Value, Md5 = md5 });
                            // During the loop, the value tracks the number of successful downloads
                            // so far.
                            task.SetValue(sInfos.Count);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Logger.Log.Error("获取LOGO列表执行错误1：" + Prilarix.Common.MyJson.SerializeObjectIgnoreNull(logo), ex);
                        state = ProgressState.Error;
                    }
                });

                // After the loop, the value is set to the full list length, which also counts
                // items that were skipped or failed.
                task.SetValue(logoDatas.Length);

                if (sInfos.Count > 0)
                {
                    // All collected MD5 records are saved in one call, even when state is Error,
                    // so the items that succeeded are still recorded.
                    Material.ListLogoMd5(auth, sInfos.ToArray());//保存MD5
                }

                if(state!=ProgressState.OK)
                {
                    task.SetText("获取素材logo列表失败");
                }
                else
                {
                    task.SetText("获取素材logo列表成功");
                }
                return state;
            };
            // Same flow as downLogo, applied to uploaded images. It clears the local rows, lists
            // the images, downloads up to three at once, stores each file by MD5 and saves
            // ImageMd5Info records keyed by the image Id.
            downImage.StartRunFunction = (task, parent) =>
            {
                //删除本地数据库数据
                Material.DeleteMcImage(auth);

                var images = Material.ListUploadImage(auth.AccountId);
                if (images.Status != EStatus.成功)
                {
                    task.SetText("获取素材图片列表失败");
                    return ProgressState.Error;
                }
                var imageDatas = images.Datas;

                if (imageDatas == null)
                    return ProgressState.OK;

                ConcurrentBag<ImageMd5Info> sInfos = new();
                ProgressState state = ProgressState.OK;

                string materialPath = Config.GetUserMaterialPath(EPlatform.慧川, EForderType.Picture);
                string materialTmpPath = Config.GetDownMaterialFilePath("PP_D");

                long[] ids = imageDatas.Select(l => l.Id.Value).ToArray();


                // MD5 records for the listed image ids are removed before the new records are
                // saved in one call after the loop.
                Material.DeleteImageMd5(auth, ids, false);

                Parallel.ForEach(imageDatas, new ParallelOptions { MaxDegreeOfParallelism = 3 }, (image) =>
                {
                    if (state != ProgressState.OK)
                        return;

                    try
                    {
                        // The extension comes from HcImageUrl using the same pattern as for logos;
                        // with no match the stored name ends with a bare dot.
                        Match m = Regex.Match(image.HcImageUrl, @"\.(png|jpg|gif|jfif|tiff|bmp|jpeg)(?=\?|$)");
                        string imageExtension = "";
                        if (m != null && m.Success)
                        {
                            imageExtension = m.Groups[1].Value;
                        }

                        string md5Path = Path.Combine(materialTmpPath, Prilarix.Common.MyGuid.NewGuid() + "." + imageExtension);
                        // A download that does not return OK is skipped without marking the step
                        // as failed, exactly as for logos.
                        if (File.Exists(md5Path) || ProgressState.OK == Prilarix.Login.V3.Common.MyRequest.PostDown(task, image.HcImageUrl, Encoding.UTF8, null, null, md5Path, null))
                        {
                            string md5 = Prilarix.Common.MyMD5.GetFileMD5(md5Path);

                            // Content-addressed name: two images with the same bytes map to one
                            // stored file, and the copy happens only the first time.
                            string materialPathpath = Path.Combine(materialPath, md5 + "." + imageExtension);
                            if (!File.Exists(materialPathpath))
                            {
                                File.Copy(md5Path, materialPathpath);
                            }
                            FileManager.AsynDeleteFile(md5Path);

                            sInfos.Add(new ImageMd5Info() { Extension = imageExtension, Id = image.Id.Value, Md5 = md5 });
                            task.SetValue(sInfos.Count);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Logger.Log.Error("获取图片列表执行错误1：" + Prilarix.Common.MyJson.SerializeObjectIgnoreNull(image), ex);
                        state = ProgressState.Error;
                    }
                });

                // Like the logo step, the final value is the full image count, whatever the number
                // of successful downloads.
                task.SetValue(imageDatas.Length);

                if (sInfos.Count > 0)
                {
                    Material.ListImageMd5(auth, sInfos.ToArray());//保存MD5
                }

                if (state != ProgressState.OK)
                {
                    task.SetText("获取素材图片列表失败");
                }
                else
                {
                    task.SetText("获取素材图片列表成功");
                }
                return state;
            };
            #endregion

            #region 下载功能设置异步回调
            // Both steps are started with RunAsync and not chained, so neither waits for the other
            // and either can fail on its own.
            progressGroup.StartRunFunction = (parent) =>
            {
                downLogo.RunAsync();
                downImage.RunAsync();
            };
            progressGroup.SetChild(downLogo, downImage);
            #endregion
        }

        //下载视频
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DownloadVideo(Auth auth, ProgressGroup progressGroup)
        {
            // A single step that walks the video list one item at a time. It reuses a stored file
            // when an MD5 record exists and its file is present, and otherwise downloads the
            // video.
            Progress downVideo = new Progress("获取视频列表", null);
            #region 添加执行顺序
            downVideo.StartRunFunction = (task, parent) =>
            {
                // The stopwatch limits how long one snapshot of the video list is used; see the
                // 30-minute check in the loop.
                Stopwatch sWatch = new Stopwatch();
                sWatch.Start();

                var videos = Material.ListMcVideo(auth.AccountId, DataOperation.Select);
                if (videos.Status != EStatus.成功)
                {
                    task.SetText("获取视频列表失败");
                    return ProgressState.Error;
                }

                // Null Datas ends the step as OK with nothing processed.
                McVideo[] uVideos = videos.Datas;
                if (uVideos == null)
                    return ProgressState.OK;

                // setValue counts processed videos. alreadyIds holds the ids that finished with a
                // known MD5, so that a reload can skip them.
                int setValue = 0;
                HashSet<int> alreadyIds = new();
                ProgressState state = ProgressState.OK;

                string videoFilePath = Config.GetUserMaterialPath(EPlatform.慧川, EForderType.Video);
                string videoTmpPath = Config.GetDownMaterialFilePath("PP_D");

                // The ids are built from HcVideoId and drive both the MD5 record deletion and the
                // lookup below.
                long[] ids = uVideos.Select(l => (long)l.HcVideoId.Value).ToArray();

                Material.DeleteVideoMd5(auth, ids, false);

                // videoMd5s is loaded once for the same ids and is not refreshed after a reload.
                // Records written during the loop are not added to it.
                var videoMd5s = Material.GetVideoMd5ByVideoId(auth, ids);

                // The outer loop exists only for reloads. A pass that reaches the end breaks out,
                // while a pass cut short by the timer loops again over the reloaded list.
                while (true)
                {
                    if(uVideos == null)
                    {
                        return ProgressState.OK;
                    }
                    bool reload = false;
                    for (int j= 0;j< uVideos.Length; j++)
                    {
                        //超过30分钟重新获取视频列表，只处理尚未完成的视频
                        if (sWatch.ElapsedMilliseconds > 30 * 60 * 1000)
                        {
                            // 30 * 60 * 1000 is 1,800,000 ms. The timer restarts and the list is
                            // fetched again. The new list keeps only ids not in alreadyIds, so
                            // failed or not-yet-visited videos are processed again from index 0.
                            sWatch.Restart();
                            videos = Material.ListMcVideo(auth.AccountId, DataOperation.Select);
                            if (videos.Status != EStatus.成功)
                            {
                                task.SetText("获取视频列表失败");
                                return ProgressState.Error;
                            }
                            if (videos.Datas != null)
                            {
                                uVideos = Array.FindAll(videos.Datas, v => !alreadyIds.Contains(v.HcVideoId.GetValueOrDefault()));
                            }
                            reload = true;
                            break;
                        }

                        try
                        {
                            // This looks up a stored MD5 for the video id. A download is needed
                            // when there is no record or when the file it names is missing from
                            // the video folder.
                            VideoMd5Info videoMd5 = videoMd5s.Find(m => m.Id == uVideos[j].HcVideoId);
                            if (videoMd5 == null || !File.Exists(Path.Combine(videoFilePath, videoMd5.Md5 + "." + videoMd5.Extension)))
                            {
                                // The video extension is taken from VideoUrl with the same rule as
                                // images, but matched against video formats.
                                Match m = Regex.Match(uVideos[j].VideoUrl, @"\.(mp4|avi|rmvb|rm|flv|mpg|mov|wmv|3gp|asf|mkv)(?=\?|$)");
                                string videoExtension = "";
                                if (m != null && m.Success)
                                {
                                    videoExtension = m.Groups[1].Value;
                                }
                                string md5Path = Path.Combine(videoTmpPath, Prilarix.Common.MyGuid.NewGuid() + "." + videoExtension);
                                // When PostDown does not return OK, videoMd5 keeps the value found
                                // above, and the branches below decide the outcome.
                                if (File.Exists(md5Path) || ProgressState.OK == Prilarix.Login.V3.Common.MyRequest.PostDown(task, uVideos[j].VideoUrl, Encoding.UTF8, null, null, md5Path, null))
                                {
                                    string md5 = Prilarix.Common.MyMD5.GetFileMD5(md5Path);
                                    string newVideoPath = Path.Combine(videoFilePath, md5 + "." + videoExtension);
                                    if (!File.Exists(newVideoPath))
                                    {
                                        File.Copy(md5Path, newVideoPath);
                                    }
                                    FileManager.AsynDeleteFile(md5Path);
                                    // The new record is saved at once through ListVideoMd5, one
                                    // video at a time, whereas logos and images save their records
                                    // in one batch.
                                    videoMd5 = new VideoMd5Info() { Extension = videoExtension, Id = uVideos[j].HcVideoId.Value, Md5 = md5 };
                                    Material.ListVideoMd5(auth, videoMd5);
                                }
                            }
                            if (videoMd5 != null)
                            {
                                Material.CheckSaveThumbnail(Path.Combine(videoFilePath, videoMd5.Md5 + "." + videoMd5.Extension));
                                // Size is stored in whole kilobytes by integer division; a
                                // 5,242,880-byte file gives 5120.
                                uVideos[j].VideoSize = new FileInfo(Path.Combine(videoFilePath, videoMd5.Md5 + "." + videoMd5.Extension)).Length / 1024;
                                // A video is marked done only here. Videos that reach the else
                                // branch or throw are left out of alreadyIds, so a reload picks
                                // them up again.
                                alreadyIds.Add(uVideos[j].HcVideoId.GetValueOrDefault());
                            }
                            else
                            {
                                Logger.Log.Error(string.Format("视频[id：{0}]数据异常", uVideos[j].HcVideoId));
                                // A missing MD5 marks the whole step as Error, but the loop
                                // carries on with the next video.
                                state = ProgressState.Error;
                            }
                             
                            // The video row is saved for every video that reaches this line,
                            // including those without an MD5, which keep the size they were listed
                            // with.
                            Material.ListMcVideo(auth, uVideos[j]);
                            Interlocked.Increment(ref setValue);
                            task.SetValue(setValue);
                        }
                        catch (System.Exception ex)
                        {
                            // An exception logs the video as JSON and marks Error; the loop
                            // continues with the next index.
                            Logger.Log.Error("获取视频列表执行错误1：" + Prilarix.Common.MyJson.SerializeObjectIgnoreNull(uVideos[j]), ex);
                            state = ProgressState.Error;
                        }
                    }
                    // reload is set only by the timer branch, which left the for loop early.
                    if (reload)
                        continue;
                    break;
                }
                if (state != ProgressState.OK)
                {
                    task.SetText("获取视频列表失败");
                }
                else
                {
                    task.SetText("获取视频列表成功");
                }
                sWatch.Stop();
                return state;
            };
            #endregion

            #region 下载功能设置异步回调
            // The group runs its single video step with Run.
            progressGroup.StartRunFunction = (parent) =>
            {
                downVideo.Run();
            };
            progressGroup.SetChild(downVideo);
            #endregion
        }

        /// <summary>
        /// 下载账户数据-账户
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Maps one CSV row to an AccountReport, looking each column up by its header text, so
            // the headers must match the report file exactly. Date goes through ParseDate.
            Func<CsvItems, QuaveNor.Feed.Lanmenia.Model.AccountReport> func = head => new QuaveNor.Feed.Lanmenia.Model.AccountReport()
            {
                Date = ParseDate((string)head["日期"]),
                AccountId = (long)head["账户ID"],
                Display = (int)head["展现数"],
                Click = (int)head["点击数"],
                Cost = (double)head["消费"],
                ConvType = (string)head["一转化类型"],
                Conv = (int)head["一转化数"],
                DeepConvType = (string)head["深度转化类型"],
                DeepConv = (int)head["深度转化数"],
                DownloadStarted = (int)head["下载开始数"],
                DownloadFinish = (int)head["下载完成数"],
                Active = (int)head["激活数"],
                Register = (int)head["有效激活数"],
                EventCreditGrantApp = (int)head["应用内推出数"],
                AppBuy = (int)head["新增付费数"],
                EventNextDayStay = (int)head["次留数"],
                View = (int)head["浏览"],
                Search = (int)head["搜索"],
                Form = (int)head["表单提交"],
                PhoneCallCount = (int)head["电话拨出数"],
                DownloadClick = (int)head["下载点击数"],
                WebAddToCartCount = (int)head["加购物车数"],
                AddToWishListCount = (int)head["加收藏数"],
                GoToCheckCount = (int)head["进入到支付页数"],
                WebBuy = (int)head["下单购买数"],
                WebRegisterCount = (int)head["注册数"],
                Consult = (int)head["咨询"],
                OtherConv = (int)head["其他转化数"],
                AppCallSuccess = (int)head["成功唤端数"],
                PhoneClick = (int)head["拨打电话按钮点击数"],
                FormClick = (int)head["表单按钮点击数"],

                TotalPlay = (int)head["视频播放数"],
                ValidPlay = (int)head["有效播放数"],
                Play25FeedBreak = (int)head["视频25%进度播放量"],
                Play50FeedBreak = (int)head["视频50%进度播放量"],
                Play75FeedBreak = (int)head["视频75%进度播放量"],
                Play90FeedBreak = (int)head["视频90%进度播放量"],
                Play100FeedBreak = (int)head["视频100%进度播放量"],
                AveragePlayTime = (int)head["视频平均播放时间"],
            };
            #region 当天
            ProgressGroup tCurrDayGroup = null;
            // now is read once, so the today request and the merged row's Date refer to the same
            // day.
            var now = DateTime.Now;
            // A range that ends today is split in two: today is fetched separately and folded into
            // one row, and the rest goes through the normal report. For example, with StartDate
            // yesterday and EndDate today, the today group is built, EndDate moves to yesterday,
            // and the range group covers yesterday only.
            if (down.EndDate.Date == now.Date)
            {
                tCurrDayGroup = new ProgressGroup("开始下载当天数据");

                // The today request uses reportType 2 with unitOfTime 0; the range request below
                // passes unitOfTime 1.
                GetReport(auth, 2, 0, new DownReport() { Device = down.Device, StartDate = now.Date, EndDate = now.Date }, tCurrDayGroup, func, Report.Account, (datas) =>
                {
                    if (datas == null || datas.Count() < 0)
                    {
                        return Array.Empty<QuaveNor.Feed.Lanmenia.Model.AccountReport>();
                    }

                    // All rows of the today file are folded through Add into one report. That
                    // report starts with only AccountId, Plat and today's Date, and the result is
                    // a one-element array.
                    QuaveNor.Feed.Lanmenia.Model.AccountReport head = new QuaveNor.Feed.Lanmenia.Model.AccountReport()
                    {

                        AccountId = auth.AccountId,
                        Plat = (int)auth.Plat,
                        Date = now.Date
                    };

                    foreach (var i in datas)
                    {
                        head.Add(i);
                    }
                    return new QuaveNor.Feed.Lanmenia.Model.AccountReport[] { head };
                });
                // Today is removed from the range so it is not downloaded twice.
                down.EndDate = down.EndDate.AddDays(-1);
            }
            #endregion
            // When nothing remains before today, only the today group is attached. If EndDate was
            // not today and StartDate is already after EndDate, the method returns without
            // attaching anything or setting a start function.
            if (down.StartDate.Date > down.EndDate.Date)
            {
                if (tCurrDayGroup != null)
                {
                    progressGroup.SetChild(tCurrDayGroup);
                    progressGroup.StartRunFunction = (parent) =>
                    {
                        tCurrDayGroup.RunAsync();
                    };
                }
                return;
            }
            // When both parts exist, both groups start with RunAsync, so the today part and the
            // range download at the same time.
            ProgressGroup tGroup = new ProgressGroup("开始下载报告数据");
            if (tCurrDayGroup != null)
            {
                progressGroup.SetChild(tCurrDayGroup, tGroup);
                progressGroup.StartRunFunction = (parent) =>
                {
                    tCurrDayGroup.RunAsync();
                    tGroup.RunAsync();
                };
            }
            else
            {
                progressGroup.SetChild(tGroup);
                progressGroup.StartRunFunction = (parent) =>
                {
                    tGroup.RunAsync();
                };
            }

            // Range rows are saved as parsed, with no merging.
            GetReport(auth, 2, 1, down, tGroup, func, Report.Account, datas => datas);
        }
        /// <summary>
        /// 下载账户数据-单位
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Same column mapping as the account report, plus the group id and group name, which
            // the today merge below keys on.
            Func<CsvItems, QuaveNor.Feed.Lanmenia.Model.GroupReport> func = head => new QuaveNor.Feed.Lanmenia.Model.GroupReport()
            {
                GroupId = (long)head["推广组ID"],
                GroupName = (string)head["推广组名称"],
                Date = ParseDate((string)head["日期"]),
                AccountId = (long)head["账户ID"],
                Display = (int)head["展现数"],
                Click = (int)head["点击数"],
                Cost = (double)head["消费"],
                ConvType = (string)head["一转化类型"],
                Conv = (int)head["一转化数"],
                DeepConvType = (string)head["深度转化类型"],
                DeepConv = (int)head["深度转化数"],
                DownloadStarted = (int)head["下载开始数"],
                DownloadFinish = (int)head["下载完成数"],
                Active = (int)head["激活数"],
                Register = (int)head["有效激活数"],
                EventCreditGrantApp = (int)head["应用内推出数"],
                AppBuy = (int)head["新增付费数"],
                EventNextDayStay = (int)head["次留数"],
                View = (int)head["浏览"],
                Search = (int)head["搜索"],
                Form = (int)head["表单提交"],
                PhoneCallCount = (int)head["电话拨出数"],
                DownloadClick = (int)head["下载点击数"],
                WebAddToCartCount = (int)head["加购物车数"],
                AddToWishListCount = (int)head["加收藏数"],
                GoToCheckCount = (int)head["进入到支付页数"],
                WebBuy = (int)head["下单购买数"],
                WebRegisterCount = (int)head["注册数"],
                Consult = (int)head["咨询"],
                OtherConv = (int)head["其他转化数"],
                AppCallSuccess = (int)head["成功唤端数"],
                PhoneClick = (int)head["拨打电话按钮点击数"],
                FormClick = (int)head["表单按钮点击数"],
                
                TotalPlay = (int)head["视频播放数"],
                ValidPlay = (int)head["有效播放数"],
                Play25FeedBreak = (int)head["视频25%进度播放量"],
                Play50FeedBreak = (int)head["视频50%进度播放量"],
                Play75FeedBreak = (int)head["视频75%进度播放量"],
                Play90FeedBreak = (int)head["视频90%进度播放量"],
                Play100FeedBreak = (int)head["视频100%进度播放量"],
                AveragePlayTime = (int)head["视频平均播放时间"],
            };
            #region 当天
            ProgressGroup tCurrDayGroup = null;
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                tCurrDayGroup = new ProgressGroup("开始下载当天数据");
                // This call requests today only. Rows are then merged per GroupId.
                GetReport(auth, 10, 0, new DownReport() { Device = down.Device, StartDate = DateTime.Now.Date, EndDate = DateTime.Now.Date }, tCurrDayGroup, func, Report.Group, datas =>
                {
                    // A null or empty today file produces no rows to save.
                    if (datas == null || datas.Count() <= 0)
                    {
                        return Array.Empty<QuaveNor.Feed.Lanmenia.Model.GroupReport>();
                    }

                    // Rows are merged by GroupId. The first row for an id is kept and given
                    // today's Date, and later rows with that id are added into it through Add, so
                    // two rows for one group become a single report.
                    Dictionary<long, QuaveNor.Feed.Lanmenia.Model.GroupReport> groupReports = new Dictionary<long, QuaveNor.Feed.Lanmenia.Model.GroupReport>();
                    foreach (var report in datas)
                    {
                        QuaveNor.Feed.Lanmenia.Model.GroupReport head;
                        if (groupReports.TryGetValue(report.GroupId, out head))
                        {
                            head.Add(report);
                        }
                        else
                        {
                            report.Date = DateTime.Now.Date;
                            groupReports[report.GroupId] = report;
                        }
                    }
                    return groupReports.Values.ToArray();
                });
                // Today is dropped from the range handled by the range group.
                down.EndDate = down.EndDate.AddDays(-1);
            }
            #endregion
            // Same early return as the account report: only the today group, or nothing at all
            // when the range is empty.
            if (down.StartDate.Date > down.EndDate.Date)
            {
                if (tCurrDayGroup != null)
                {
                    progressGroup.SetChild(tCurrDayGroup);
                    progressGroup.StartRunFunction = (parent) =>
                    {
                        tCurrDayGroup.RunAsync();
                    };
                }
                return;
            }

            // The range group for dates before today, started in parallel with the today group
            // when both exist.
            ProgressGroup tGroup = new ProgressGroup("开始下载报告数据");
            if (tCurrDayGroup != null)
            {
                progressGroup.SetChild(tCurrDayGroup, tGroup);
                progressGroup.SetStartRunFunction((parent) =>
                {
                    tCurrDayGroup.RunAsync();
                    tGroup.RunAsync();
                });
            }
            else
            {
                progressGroup.SetChild(tGroup);
                progressGroup.SetStartRunFunction((parent) =>
                {
                    tGroup.RunAsync();
                });
            }
            // Group range rows use reportType 10 and are saved unchanged.
            GetReport(auth, 10, 1, down, tGroup, func, Report.Group, datas=>datas);
        }
        /// <summary>
        /// 下载账户数据-计划
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Plan rows carry PlanId and GroupId. The today merge below keys on PlanId.
            Func<CsvItems, QuaveNor.Feed.Lanmenia.Model.PlanReport> func = head => new QuaveNor.Feed.Lanmenia.Model.PlanReport()
            {
                Date = ParseDate((string)head["日期"]),
                PlanId = (long)head["计划ID"],
                PlanName = (string)head["计划名称"],
                GroupId = (long)head["推广组ID"],
                Display = (int)head["展现数"],
                Click = (int)head["点击数"],
                Cost = (double)head["消费"],
                ConvType = (string)head["一转化类型"],
                Conv = (int)head["一转化数"],
                DeepConvType = (string)head["深度转化类型"],
                DeepConv = (int)head["深度转化数"],
                DownloadStarted = (int)head["下载开始数"],
                DownloadFinish = (int)head["下载完成数"],
                Active = (int)head["激活数"],
                Register = (int)head["有效激活数"],
                EventCreditGrantApp = (int)head["应用内推出数"],
                AppBuy = (int)head["新增付费数"],
                EventNextDayStay = (int)head["次留数"],
                View = (int)head["浏览"],
                Search = (int)head["搜索"],
                Form = (int)head["表单提交"],
                PhoneCallCount = (int)head["电话拨出数"],
                DownloadClick = (int)head["下载点击数"],
                WebAddToCartCount = (int)head["加购物车数"],
                AddToWishListCount = (int)head["加收藏数"],
                GoToCheckCount = (int)head["进入到支付页数"],
                WebBuy = (int)head["下单购买数"],
                WebRegisterCount = (int)head["注册数"],
                Consult = (int)head["咨询"],
                OtherConv = (int)head["其他转化数"],
                AppCallSuccess = (int)head["成功唤端数"],
                PhoneClick = (int)head["拨打电话按钮点击数"],
                FormClick = (int)head["表单按钮点击数"],
                
                TotalPlay = (int)head["视频播放数"],
                ValidPlay = (int)head["有效播放数"],
                Play25FeedBreak = (int)head["视频25%进度播放量"],
                Play50FeedBreak = (int)head["视频50%进度播放量"],
                Play75FeedBreak = (int)head["视频75%进度播放量"],
                Play90FeedBreak = (int)head["视频90%进度播放量"],
                Play100FeedBreak = (int)head["视频100%进度播放量"],
                AveragePlayTime = (int)head["视频平均播放时间"],
            };
            #region 当天
            ProgressGroup tCurrDayGroup = null;
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                tCurrDayGroup = new ProgressGroup("开始下载当天数据");
                GetReport(auth, 11, 0,  new DownReport() { Device = down.Device, StartDate = DateTime.Now.Date, EndDate = DateTime.Now.Date }, tCurrDayGroup, func, Report.Plan, datas =>
                {
                    if (datas == null || datas.Count() <= 0)
                    {
                        return Array.Empty<QuaveNor.Feed.Lanmenia.Model.PlanReport>();
                    }

                    // Rows are merged by PlanId in the same way as groups: the first row gets
                    // today's Date and later rows are added into it.
                    Dictionary<long, QuaveNor.Feed.Lanmenia.Model.PlanReport> planReports = new Dictionary<long, QuaveNor.Feed.Lanmenia.Model.PlanReport>();
                    foreach (var report in datas)
                    {
                        QuaveNor.Feed.Lanmenia.Model.PlanReport head;
                        if (planReports.TryGetValue(report.PlanId, out head))
                        {
                            head.Add(report);
                        }
                        else
                        {
                            report.Date = DateTime.Now.Date;
                            planReports[report.PlanId] = report;
                        }
                    }
                    return planReports.Values.ToArray();
                });
                // Today is removed from the range.
                down.EndDate = down.EndDate.AddDays(-1);
            }
            #endregion
            // When no earlier days remain, only the today group runs.
            if (down.StartDate.Date > down.EndDate.Date)
            {
                if (tCurrDayGroup != null)
                {
                    progressGroup.SetChild(tCurrDayGroup);
                    progressGroup.SetStartRunFunction((parent) =>
                    {
                        tCurrDayGroup.RunAsync();
                    });
                }
                return;
            }

            ProgressGroup tGroup = new ProgressGroup("开始下载报告数据");
            if (tCurrDayGroup != null)
            {
                progressGroup.SetChild(tCurrDayGroup, tGroup);
                progressGroup.SetStartRunFunction((parent) =>
                {
                    tCurrDayGroup.RunAsync();
                    tGroup.RunAsync();
                });
            }
            else
            {
                progressGroup.SetChild(tGroup);
                progressGroup.SetStartRunFunction((parent) =>
                {
                    tGroup.RunAsync();
                });
            }
            // Plan range rows use reportType 11 and are saved unchanged.
            GetReport(auth, 11, 1,  down, tGroup, func, Report.Plan,datas => datas);
        }
        /// <summary>
        /// 下载账户数据-创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Idea rows carry IdeaId, PlanId and GroupId. The today merge keys on IdeaId.
            Func<CsvItems, QuaveNor.Feed.Lanmenia.Model.IdeaReport> func = head => new QuaveNor.Feed.Lanmenia.Model.IdeaReport()
            {
                Date = ParseDate((string)head["日期"]),
                PlanId = (long)head["计划ID"],
                IdeaId = (long)head["创意ID"],
                IdeaTitle = (string)head["创意名称"],
                GroupId = (long)head["推广组ID"],
                Display = (int)head["展现数"],
                Click = (int)head["点击数"],
                Cost = (double)head["消费"],
                ConvType = (string)head["一转化类型"],
                Conv = (int)head["一转化数"],
                DeepConvType = (string)head["深度转化类型"],
                DeepConv = (int)head["深度转化数"],
                DownloadStarted = (int)head["下载开始数"],
                DownloadFinish = (int)head["下载完成数"],
                Active = (int)head["激活数"],
                Register = (int)head["有效激活数"],
                EventCreditGrantApp = (int)head["应用内推出数"],
                AppBuy = (int)head["新增付费数"],
                EventNextDayStay = (int)head["次留数"],
                View = (int)head["浏览"],
                Search = (int)head["搜索"],
                Form = (int)head["表单提交"],
                PhoneCallCount = (int)head["电话拨出数"],
                DownloadClick = (int)head["下载点击数"],
                WebAddToCartCount = (int)head["加购物车数"],
                AddToWishListCount = (int)head["加收藏数"],
                GoToCheckCount = (int)head["进入到支付页数"],
                WebBuy = (int)head["下单购买数"],
                WebRegisterCount = (int)head["注册数"],
                Consult = (int)head["咨询"],
                OtherConv = (int)head["其他转化数"],
                AppCallSuccess = (int)head["成功唤端数"],
                PhoneClick = (int)head["拨打电话按钮点击数"],
                FormClick = (int)head["表单按钮点击数"],
                
                TotalPlay = (int)head["视频播放数"],
                ValidPlay = (int)head["有效播放数"],
                Play25FeedBreak = (int)head["视频25%进度播放量"],
                Play50FeedBreak = (int)head["视频50%进度播放量"],
                Play75FeedBreak = (int)head["视频75%进度播放量"],
                Play90FeedBreak = (int)head["视频90%进度播放量"],
                Play100FeedBreak = (int)head["视频100%进度播放量"],
                AveragePlayTime = (int)head["视频平均播放时间"],
            };
            #region 当天
            ProgressGroup tCurrDayGroup = null;
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                tCurrDayGroup = new ProgressGroup("开始下载当天数据");
                GetReport(auth, 12, 0, new DownReport() { Device = down.Device, StartDate = DateTime.Now.Date, EndDate = DateTime.Now.Date }, tCurrDayGroup, func, Report.Idea, datas =>
                {
                    if (datas == null || datas.Count() <= 0)
                    {
                        return Array.Empty<QuaveNor.Feed.Lanmenia.Model.IdeaReport>();
                    }

                    // Rows are merged by IdeaId: the first row for an id gets today's Date and
                    // later rows are added into it.
                    Dictionary<long, QuaveNor.Feed.Lanmenia.Model.IdeaReport> ideaReports = new Dictionary<long, QuaveNor.Feed.Lanmenia.Model.IdeaReport>();
                    foreach (var report in datas)
                    {
                        QuaveNor.Feed.Lanmenia.Model.IdeaReport head;
                        if (ideaReports.TryGetValue(report.IdeaId, out head))
                        {
                            head.Add(report);
                        }
                        else
                        {
                            report.Date = DateTime.Now.Date;
                            ideaReports[report.IdeaId] = report;
                        }
                    }
                    return ideaReports.Values.ToArray();
                });
                // Today is removed from the range.
                down.EndDate = down.EndDate.AddDays(-1);
            }
            #endregion
            // The same split as the other reports, written with an explicit else around the range
            // part.
            if (down.StartDate.Date > down.EndDate.Date)
            {
                if (tCurrDayGroup != null)
                {
                    progressGroup.SetChild(tCurrDayGroup);
                    progressGroup.SetStartRunFunction((parent) =>
                    {
                        tCurrDayGroup.RunAsync();
                    });
                }
                return;
            }
            else
            {
                ProgressGroup tGroup = new ProgressGroup("开始下载报告数据");
                if (tCurrDayGroup != null)
                {
                    progressGroup.SetChild(tCurrDayGroup, tGroup);
                    progressGroup.SetStartRunFunction((parent) =>
                    {
                        tCurrDayGroup.RunAsync();
                        tGroup.RunAsync();
                    });
                }
                else
                {
                    progressGroup.SetChild(tGroup);
                    progressGroup.SetStartRunFunction((parent) =>
                    {
                        tGroup.RunAsync();
                    });
                }
                // Idea range rows use reportType 12 and are saved unchanged.
                GetReport(auth, 12, 1,  down, tGroup, func, Report.Idea,datas => datas);
            }

        }
        /// <summary>
        /// 下载账户数据-自定义直投
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadOcpcPaidReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // The percent columns are read as text, with the % stripped and the rest parsed with a
            // 0.0 fallback; "12.5%" becomes 12.5.
            Func<CsvItems, QuaveNor.Feed.Lanmenia.Model.OcpcPaidReport> func = head => new QuaveNor.Feed.Lanmenia.Model.OcpcPaidReport()
            {
                Date = ParseDate((string)head["日期"]),
                GroupId = (long)head["推广组ID"],
                GroupName = (string)head["推广组名称"],
                PlanId = (long)head["计划ID"],
                PlanName = (string)head["计划名称"],
                PaidDateRange = (string)head["付费期"],
                SevenDayConsume = (double)head["7天内支出"],
                SevenDayConversion = (int)head["7天内转化数"],
                SevenDayRatio = MyConvert.ToDouble(((string)head["7天内投产比"]).Trim('%'), 0.0),
                SevenDayCost = (double)head["7天内转化成本"],
                PaidType = (string)head["付费方式"],
                AcceptAmount = (double)head["验收转化数"],
                PaidState = (string)head["付费状态"],
                Amount = (double)head["公斤数"],
                PaidRate = MyConvert.ToDouble(((string)head["付费率"]).Trim('%'), 0.0),
                PaidReason = (string)head["未达阈值原因"],
            };

            // There is no today split here. The whole range goes to report type 15 with unitOfTime
            // 1, straight into the caller's group.
            GetReport<QuaveNor.Feed.Lanmenia.Model.OcpcPaidReport>(auth, 15, 1, down, progressGroup, func, Report.OcpcPaid, datas => datas);
        }
        /// <summary>
        /// 下载账户数据-自定义直投消耗
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadOcpcPayAccountReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // AccountId comes from auth rather than from the CSV, and only the date and the
            // consumption column are read.
            Func<CsvItems, QuaveNor.Feed.Lanmenia.Model.OcpcPayCostReport> func = head => new QuaveNor.Feed.Lanmenia.Model.OcpcPayCostReport()
            {
                Date = ParseDate((string)head["日期"]),
                AccountId = auth.AccountId,
                PaidConsume = (double)head["付费期1内总消费"]
            };

            // Report type 16 also skips the today split. It is the one type sent with adReport
            // false in the file requests.
            GetReport(auth, 16, 1, down, progressGroup, func, Report.OcpcPayCost, datas => datas);
        }

        #region 基本
        /// <summary>
        /// Wires four chained steps into group: request the report task, poll until the file is
        /// ready, download the CSV, then parse and save it. funcItem maps each row, convert
        /// reshapes the parsed rows, and funcIn is handed to DataManager.SaveData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetReport<T>(Auth auth, int reportType, int unitOfTime, DownReport downReport, ProgressGroup group, Func<CsvItems, T> funcItem, Func<Auth, T[], int> funcIn, Func<IEnumerable<T>, IEnumerable<T>> convert) where T : new()
        {
            #region 添加执行顺序
            AuthVelsalix authHuichuan;
            // The out value is used only for the user name in log entries, and every use tolerates
            // null.
            auth.TryAuthHuichuan(out authHuichuan);

            // The steps below read down when they run, not when they are built.
            DownReport down = downReport.Copy();
            string level = string.Empty;
            // level only labels the step titles. A reportType that is not listed leaves it empty,
            // so the titles read just "下载报告数据" and "保存报告数据".
            switch (reportType)
            {
                case 2:
                    level = "账户";
                    break;
                case 10:
                    level = "推广组";
                    break;
                case 11:
                    level = "计划";
                    break;
                case 12:
                    level = "创意";
                    break;
                case 14:
                    level = "自定义直投付费";
                    break;
                case 15:
                    level = "自定义直投";
                    break;
                case 16:
                    level = "自定义直投消耗";
                    break;
            }

            Progress getFile = new Progress("获取报告文件", null);
            getFile.StartRunFunction = (progress, state) =>
            {
                // Result<T> runs the request. Its second callback stores the returned taskId in
                // this step's Tag, and the polling step reads it from there.
                var tGetFile = Result<ReportFileType>(auth, () =>
                {
                    GetReportModel _report = new GetReportModel()
                    {
                        startDate = down.StartDate.ToString("yyyy-MM-dd"),
                        endDate = down.EndDate.ToString("yyyy-MM-dd"),
                        unitOfTime = unitOfTime,
                    };
                    // Each supported reportType maps to one report endpoint. Any other value
                    // returns a 参数错误 status without calling the API, which fails the step.
                    switch (reportType)
                    {
                        case 2:
                            return QuaveNor.Ali.Feed.Report.Account.Post(auth, _report);
                        case 10:
                            return QuaveNor.Ali.Feed.Report.AdGroup.Post(auth, _report);
                        case 11:
                            return QuaveNor.Ali.Feed.Report.Campaign.Post(auth, _report);
                        case 12:
                            return QuaveNor.Ali.Feed.Report.Creative.Post(auth, _report);
                        case 14:
                            return QuaveNor.Ali.Feed.Report.Ocpcpay.Post(auth, _report);
                        case 15:
                            return QuaveNor.Ali.Feed.Report.Ocpcpaid.Post(auth, _report);
                        case 16:
                            return QuaveNor.Ali.Feed.Report.OcpcpayAccount.Post(auth, _report);
                    }
                    return new Return<ReportFileType>() { Status = EStatus.参数错误 };
                }, data =>
                {
                    if (data != null)
                    {
                        progress.Tag = data.taskId;
                    }
                });
                if (tGetFile.Status != EStatus.成功)
                {
                    progress.SetText("获取报告文件列表失败");
                    progress.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, tGetFile.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, tGetFile.Code, tGetFile.Message));
                    return ProgressState.Error;
                }
                else
                {
                    progress.SetText("获取报告文件列表成功");
                    return ProgressState.OK;
                }
            };
            // Polls once a second until the file reports ready. The step fails at once if the
            // previous step did not end OK or left no task id.
            Progress toDown = new Progress("报告文件-判断是否生成完成", (progress, state) =>
            {
                if (state == null || state.State != ProgressState.OK)
                {
                    return ProgressState.Error;
                }
                long? fileId = ((long?)state.Tag);
                if (fileId == null)
                {
                    return ProgressState.Error;
                }
                // The task id is passed on in this step's Tag for the download step.
                progress.Tag = fileId;
                bool readay = false;
                int ptLen = 0;
                while (!readay)
                {
                    // The value is reset on each poll, because there is no count to show while the
                    // file is being generated.
                    progress.SetValue(0);
                    System.Threading.Thread.Sleep(1000);
                    var tGetFile = Result<QuaveNor.Ali.Feed.Report.GetFile.Data>(auth, () =>
                    {
                        // adReport is false only for report type 16; every other type sends true.
                        return QuaveNor.Ali.Feed.Report.GetFile.Post(auth, new FileRequest { taskId = fileId.Value, adReport = reportType == 16 ? false : true });
                    }, data =>
                    {
                        // readay stays false unless both reportFileType and its ready value are
                        // present and true.
                        readay = data?.reportFileType is { ready: { } ready } ? ready : false;
                    });
                    ptLen++;
                    // Any failed poll ends the step with Error, and no later poll is attempted.
                    if (tGetFile.Status != EStatus.成功)
                    {
                        progress.SetText("判断文件是否生成完成接口失败");
                        progress.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, tGetFile.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, tGetFile.Code, tGetFile.Message));
                        return ProgressState.Error;
                    }
                    else
                    {
                        string ptStr = "";
                        // The status text cycles through zero to three dots: poll 1 shows one dot,
                        // poll 3 shows three, poll 4 none, and poll 5 one again.
                        for (int j = 0; j < ptLen % 4; j++)
                        {
                            ptStr += ".";
                        }
                        progress.SetText("生成报告文件中" + ptStr);
                    }
                }
                progress.SetText("生成报告文件完成");
                return ProgressState.OK;
            });
            Progress toDownLoad = new Progress("下载" + level + "报告数据", (progress, state) =>
            {
                if (state == null || state.State != ProgressState.OK)
                {
                    return ProgressState.Error;
                }
                long? fileId = ((long?)state.Tag);
                if (fileId == null)
                {
                    return ProgressState.Error;
                }
                // The CSV path is the PP_D download folder, then the task id, then
                // report_<type>.csv, such as report_10.csv for groups. The path becomes the Tag
                // for the save step.
                string save = Path.Combine(Config.GetDownFilePath("PP_D"), fileId.ToString(), "report_" + reportType.ToString() + ".csv");
                progress.Tag = save;
                // The state returned by DownFile is this step's result. The step shows progress as
                // a percentage.
                return QuaveNor.Ali.Feed.Report.DownloadFile.DownFile(progress, auth, new FileRequest { taskId = fileId.Value, adReport = reportType == 16 ? false : true }, save);
            }) { ValueType = ProgressValueType.Percent };
            Progress saveData = new Progress("保存" + level + "报告数据", (progress, state) =>
            {
                if (state == null || state.State != ProgressState.OK)
                {
                    return ProgressState.Error;
                }
                // The previous step's Tag is the CSV path, and it is kept as this step's Tag as
                // well.
                string file = state.Tag.ToString();
                progress.Tag = file;
                // Reads the CSV through funcItem with a comma separator, applies convert (the
                // today merge, or rows unchanged), and saves with funcIn, passing 5000 to
                // SaveData.
                bool tB = DataManager.SaveData(auth, convert(CsvManager.Read(file, funcItem, ',')), progress, funcIn, 5000);
                // A failed save is logged with code -13 and this level's label.
                if (!tB)
                    progress.WriteLog("接口失败", auth.AccountId.ToString(), authHuichuan?.UserName, (-13).ToString(), "保存" + level + "数据失败");
                // The CSV is deleted whether or not saving succeeded.
                FileManager.AsynDeleteFile(file);
                if (!tB)
                    return ProgressState.Error;
                return ProgressState.OK;
            });
            // Each step reads the state and Tag of the step before it, so this order is required.
            getFile.SetNext(toDown);
            toDown.SetNext(toDownLoad);
            toDownLoad.SetNext(saveData);
            #endregion
            #region 添加功能到组中
            group.SetChild(getFile, toDown, toDownLoad, saveData);
            #endregion
            #region 功能设置异步回调
            // Starting the group runs getFile; the later steps follow through the SetNext links
            // above.
            group.SetStartRunFunction(parent =>
            {
                getFile.Run();
            });
            #endregion
        }
        #endregion

        #region 基础方法
        /// <summary>
        /// 解析时间串
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DateTime ParseDate(string t)
        {
            // Strings that are not 10 characters long yield default(DateTime) instead of being parsed.
            return t.Length == 10 ? DateTime.ParseExact(t, "yyyy-MM-dd", null) : default(DateTime);
        }

        #endregion

    }
}
