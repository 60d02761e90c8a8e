/*
 * Builds trees of progress steps that download an account's data: logo, image and video listing
 * files, the full account with its plans, trains, city targeting and daily reports, and separate
 * account and group reports. Calling these methods fetches nothing. Each one creates Progress and
 * ProgressGroup nodes, orders them with SetNext, nests them with AddChild or SetChild, and
 * installs StartRunFunction closures that do the work when the progress framework runs the tree.
 * The static entry points loop over account ids, get a write Auth for each, and delegate to the
 * shared instance. The closures share one Auth object, which gathers queued plan details, plan
 * areas and report rows, so the order in which steps are linked decides what data exists when a
 * later step reads it.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.BelnoDex;
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Download : BasicApi, QuaveNor.Interface.IDownload, QuaveNor.Interface.ISyncDownload
    {
        /// <summary>
        /// Shared object that every static entry point calls into. It must be non-null before any
        /// of them runs, because each one dereferences it directly.
        /// </summary>
        private static Download instance;

        #region 图片下载

        /// <summary>
        /// 下载hc账户图片
        /// </summary>
        /// <param name="accountIds"></param>
        /// <param name="progressGroup"></param>
        public static void DownloadImage(long[] accountIds, ProgressGroup progressGroup)
        {
            // Collects one child group per account so they can all be attached to the caller's
            // group in a single AddChild call after the loop.
            var tProgress = new List<IProgress>();
            foreach (var item in accountIds)
            {
                // Each account gets its own empty group, titled with the account id, which
                // DownloadImageFiles then fills with its logo and image steps.
                ProgressGroup tg = new ProgressGroup(
            $"账户{item}下cr下所有图片", new ProgressGroup[0]);

                // A write Auth is requested for each account id. The ids are passed to
                // Auth.GetAuth as given, and repeated ids are not merged, so a repeated id
                // produces a second group for the same account.
                instance.DownloadImageFiles(
                    Auth.GetAuth(EPlatform.HuiChuang, item, DataOperation.Write),
                    tg
                    );
                tProgress.Add(tg);

            }

            // With an empty id array an empty array is attached and the parent group has no
            // children; its start function below still reports Successful.
            progressGroup.AddChild(tProgress.ToArray());

            // The parent does no work of its own. Its start function reports success right away,
            // and the per-account child groups carry the real downloads.
            progressGroup.SetStartRunFunction(
                (m, s) =>
                {
                    return FinishState.Successful;
                }
             );

        }

        /// <summary>
        /// Single-account form. Unlike the array form, it builds the steps directly into the
        /// caller's group instead of creating and attaching a child group.
        /// </summary>
        public static void DownloadImage(long accountId, ProgressGroup progressGroup)
        {
            instance.DownloadImageFiles(
                 Auth.GetAuth(EPlatform.HuiChuang, accountId, DataOperation.Write),
                 progressGroup
                );
        }

        #endregion

        #region 视频

        /// <summary>
        /// 下载账户下所有视频
        /// </summary>
        /// <param name="accountIds"></param>
        /// <param name="progressGroup"></param>
        public static void DownloadVideo(long[] accountIds, ProgressGroup progressGroup)
        {
            // Same shape as the array image download: one child group per account, attached
            // together, with a parent start function that only reports success.
            var tProgress = new List<IProgress>();
            foreach (var item in accountIds)
            {
                ProgressGroup tg = new ProgressGroup(
            $"账户{item}下cr下所有视频", new ProgressGroup[0]);

                // DownloadVideoFiles installs the single video-listing step into the per-account
                // group tg.
                instance.DownloadVideoFiles(
                    Auth.GetAuth(EPlatform.HuiChuang, item, DataOperation.Write),
                    tg
                    );
                tProgress.Add(tg);

            }

            // All per-account video groups are attached after the loop, in the order the ids were
            // given.
            progressGroup.AddChild(tProgress.ToArray());

            // The parent's own step always reports Successful; the per-account groups do the
            // downloading.
            progressGroup.SetStartRunFunction(
                (m, s) =>
                {
                    return FinishState.Successful;
                }
             );

        }

        /// <summary>
        /// Array form for video source files. It passes the same savePath to every account's
        /// DownloadVideoSourceFiles call, so all accounts share one target path.
        /// </summary>
        public static void DownloadVideoSourceFile(
            long[] accountIds, ProgressGroup progressGroup, string savePath)
        {
            var tProgress = new List<IProgress>();
            foreach (var item in accountIds)
            {
                ProgressGroup tg = new ProgressGroup(
            $"账户{item}下cr下所有视频", new ProgressGroup[0]);

                // Each account's steps are built inside DownloadVideoSourceFiles, which catches
                // and logs exceptions raised while building them rather than passing them back up
                // to this loop.
                instance.DownloadVideoSourceFiles(
                    Auth.GetAuth(EPlatform.HuiChuang, item, DataOperation.Write),
                    tg, savePath
                    );
                tProgress.Add(tg);

            }

            progressGroup.AddChild(tProgress.ToArray());

            progressGroup.SetStartRunFunction(
                (m, s) =>
                {
                    return FinishState.Successful;
                }
             );

        }

        /// <summary>
        /// 账户单个视频
        /// </summary>
        public static void DownloadVideo(long accountId, ProgressGroup progressGroup)
        {
            // Single-account video download, built straight into the caller's group without a
            // per-account child group.
            instance.DownloadVideoFiles(
                 Auth.GetAuth(EPlatform.HuiChuang, accountId, DataOperation.Write),
                 progressGroup
                );
        }
        #endregion

        #region 账户所有数据
        /// <summary>
        /// Builds the whole download graph for one account and returns once it is built; the
        /// closures run later. The account-info step fetches the account and stops the chain for
        /// blocked account states. Plan ids feed per-plan detail, info and area steps, and train
        /// ids feed per-train steps. The saved plan data then leads to the report steps and the
        /// city-targeting steps. When downInfo asks for local deletion or editor mode, a delete
        /// step runs before the account fetch. Otherwise the group's own start function checks for
        /// existing local data.
        /// </summary>
        public void DownloadAccountFull(Auth auth, AccountDown downInfo, ProgressGroup progressGroup)
        {
            // The typed client is derived once from auth, and every closure below captures it. All
            // remote calls in this graph therefore go through the same client object.
            var authHuichuan = auth.TryAuthBelnoDex();
            // The titles name each stage in Chinese: authorization, get account info, account
            // basics, promotion links, recharge records, income records, client feedback, and the
            // final data import.
            var tAuth = new Progress("账户下载授权");
            var tGet = new Progress("获取账户信息");
            var gAccount = new Progress("获取账户基础信息");
            var gLinks = new Progress("获取推广链接");
            var gRecharge = new Progress("获取充值记录");
            var gTender = new Progress("获取进账记录");
            var gClients = new Progress("获取客户反馈信息");
            var addData = new Progress("开始导入数据");
            // gAccount gets several followers through repeated SetNext calls: addData here, and
            // later tPlanFull, tTrain, rAccount and pGetArea.
            gAccount.SetNext(addData);
            tAuth.SetNext(tGet);
            // Every fetch step is linked on to the import step, so the import comes after the
            // fetching. tAuth reaches it through tGet: SetNext replaces a step's followers.
            gRecharge.SetNext(addData);
            gTender.SetNext(addData);
            tGet.SetNext(addData);
            gLinks.SetNext(addData);
            gClients.SetNext(addData);


            #region 计划
            // Plan steps: tPlanFull loads plan information, tPlan fetches per-plan details and
            // areas, dPlan covers plan-related data, and tPlanFullData holds the database save of
            // plan information.
            var tPlan = new Progress("获取计划明细");
            var dPlan = new Progress("获取计划相关");
            var tPlanFull = new Progress("获取计划信息");
            var tPlanFullData = new Progress("保存计划信息");
            // The plan chain runs gAccount → tPlanFull → tPlan → dPlan, and dPlan then leads to
            // tPlanFullData below.
            gAccount.SetNext(tPlanFull);
            tPlanFull.SetNext(tPlan);
            tPlan.SetNext(dPlan);

            #region 车次

            // Train steps hang off gAccount directly and also follow tPlan, so the train listing
            // can start from either predecessor.
            var tTrain = new Progress("获取车次");
            var dTrain = new Progress("获取车次相关");
            gAccount.SetNext(tTrain);
            tTrain.SetNext(dTrain);
            tPlan.SetNext(tTrain);

            // dPlan leading to tPlanFullData joins the plan and train branches: the save step
            // comes after plan-related data, and its own SetNext below fans out to dTrain and the
            // reports.
            dPlan.SetNext(tPlanFullData);
            #endregion

            #endregion

            #region 报表
            // rAreaMaster leads into tGet, so the account-area step sits in front of the plan-id
            // fetch.
            var rAreaMaster = new Progress("获取账户区域");
            rAreaMaster.SetNext(tGet);


            // The daily reports form one chain started by gAccount: account → region → community →
            // plan → unit and keyword → creative → show → platform → traffic type. tPlanFullData
            // is also linked to every one of them further down.
            var rAccount = new Progress("获取账户日报");
            gAccount.SetNext(rAccount);

            var rRegion = new Progress("获取地域日报");
            rAccount.SetNext(rRegion);

            var rCommunity = new Progress("获取社区日报");
            rRegion.SetNext(rCommunity);



            var rPlan = new Progress("获取计划日报");
            rCommunity.SetNext(rPlan);


            var rUnitKeyword = new Progress("获取单元和关键词日报");
            rPlan.SetNext(rUnitKeyword);


            var rCreative = new Progress("获取创意日报");
            rUnitKeyword.SetNext(rCreative);


            var rShow = new Progress("获取表现日报");
            rCreative.SetNext(rShow);


            var rPlatform = new Progress("获取平台日报");
            rShow.SetNext(rPlatform);

            var rBroderType = new Progress("获取流量类型日报");
            rPlatform.SetNext(rBroderType);
            #endregion

            #region 其他数据
            // City targeting runs as a two-step chain after gAccount: first the account-level
            // targeting, then the targeting of every plan.
            var pGetArea = new Progress("获取账户城市定向");
            gAccount.SetNext(pGetArea);

            var pGetArea1 = new Progress("获取计划城市定向");
            pGetArea.SetNext(pGetArea1);
            #endregion

            //删除文件
            if (downInfo.DelLocalData || downInfo.IsEditor)
            {
                // Optional first step. It deletes the account's local files by UnionId, and
                // because it is linked in front of gAccount, the fetch works on a cleared local
                // store.
                var delLocal = new Progress("删除账户文件(编辑器)");
                delLocal.StartRunFunction = (m, s) =>
                {
                    this.DeleteLocalData(downInfo.UnionId);
                    return FinishState.Successful;
                };
                // Only in this branch is a step added ahead of gAccount. In the other branch
                // gAccount has no added predecessor here.
                delLocal.SetNext(gAccount);
                progressGroup.AddChild(delLocal);

                // When deletion is requested, the group's own gate always passes, because the
                // local data is about to be removed anyway.
                progressGroup.StartRunFunction = (m, s) =>
                {
                    return FinishState.Successful;
                };
            }
            else
            {
                // Without deletion, the group's start function becomes a gate. It returns Failured
                // when CheckLocalData rejects the account's local data, which is looked up by
                // UnionId with the label "账户" (account).
                progressGroup.StartRunFunction = (m, s) =>
                {
                    if (this.CheckLocalData(
                        downInfo.UnionId,
                        "账户"
                        ))
                    {
                        return FinishState.Successful;
                    }
                    else
                    {
                        return FinishState.Failured;
                    }
                };
            }


            // Registers all top-level steps with the group. gAccount appears twice in this list.
            // The per-plan, per-train and per-region steps are not listed here, because they are
            // added as children of these steps when those steps run.
            progressGroup.AddChild(
                gAccount, tAuth, tGet,
                gAccount, gRecharge, gTender, tPlanFull, gLinks, gClients,
                tPlan, rAccount, rAreaMaster, rRegion, rCommunity,
                rCreative, rPlan, rShow, rUnitKeyword, rPlatform, pGetArea, pGetArea1, rBroderType, tPlanFullData,
                tTrain,dTrain
                );

            // Account-info step. It refreshes auth.SmartInfo and auth.AccountState from the remote
            // account, and everything else in the graph relies on the account it loads.
            gAccount.SetStartRunFunction((m, s) =>
            {
                auth.SmartInfo = authHuichuan.GetAccountInfo();
                // The raw accountState number is cast straight to the enum, so a value with no
                // matching member keeps its number and fails every comparison below.
                auth.AccountState = (QuaveNor.Entity.TwoPlatformsAccountEntity.EnumAccountState)auth.SmartInfo.accountState;
                // Five states block the download: frozen, waiting for prepayment information,
                // prepayment balance too low, waiting for on-site inspection documents, and
                // information review not passed. Any other state continues to the full fetch.
                if (
                auth.AccountState == QuaveNor.Entity.TwoPlatformsAccountEntity.EnumAccountState.CH冻结 ||
                auth.AccountState == QuaveNor.Entity.TwoPlatformsAccountEntity.EnumAccountState.CH等待客户提交预付款信息 ||
                auth.AccountState == QuaveNor.Entity.TwoPlatformsAccountEntity.EnumAccountState.CH预付款余额不足 ||
                auth.AccountState == QuaveNor.Entity.TwoPlatformsAccountEntity.EnumAccountState.CH等待客户提交客户实地考察资料 ||
                auth.AccountState == QuaveNor.Entity.TwoPlatformsAccountEntity.EnumAccountState.CH信息审核未通过) {

                    // Records the blocked login with a message picked by the nested conditional,
                    // the numeric state and true. For example, the frozen state gives "账户被冻结"
                    // (account frozen). The final "其他" (other) branch cannot be reached here,
                    // because the enclosing if admits only the five listed states.
                    DataBaseProcess.RunFinish_UserLogin(
                    auth,
                    auth.AccountState == QuaveNor.Entity.TwoPlatformsAccountEntity.EnumAccountState.CH冻结 ? "账户被冻结" :
                    (auth.AccountState == QuaveNor.Entity.TwoPlatformsAccountEntity.EnumAccountState.CH等待客户提交预付款信息 ? "等待客户提交预付款信息"
                    : (auth.AccountState == QuaveNor.Entity.TwoPlatformsAccountEntity.EnumAccountState.CH预付款余额不足 ? "预付款余额不足"
                    : (auth.AccountState == QuaveNor.Entity.TwoPlatformsAccountEntity.EnumAccountState.CH等待客户提交客户实地考察资料 ? "等待客户提交客户实地考察资料"
                    : (auth.AccountState == QuaveNor.Entity.TwoPlatformsAccountEntity.EnumAccountState.CH信息审核未通过 ? "信息审核未通过" : "其他")))),
                   (int)auth.AccountState, true);

                    // Failing this step ends the account download here; GetAccountFull and the
                    // platform update below are not called for a blocked account.
                    return FinishState.Failured;
                }
                // Fills auth with the complete account data according to downInfo, before the
                // platform record is updated.
                authHuichuan.GetAccountFull(downInfo, auth);
                // The platform-business code is built as Plat × 10 + Bus. For example, Plat 2 and
                // Bus 3 give 23. This only stays unambiguous while Bus is below 10.
                DataBaseProcess.UpdateDataToPlatform(
                    (EPlatformBusType)((int)auth.Plat * 10 + (int)auth.Bus),
                    auth.PlatformAccountId,
                    auth.PlatformAccountName);
                return FinishState.Successful;
            });

            // Shared set captured by the report closures. Each of them replaces it with a new
            // empty set when it starts.
            HashSet<long> _planId = new HashSet<long>();

            // tPlanFull's value type is set again to Count further down, and that later assignment
            // is the one that remains.
            tPlanFull.ValueType = ProgressValueType.Bool;
            tGet.ValueType = ProgressValueType.Count;
            #region 转化日期
            // Plan-id step. At run time it lists the account's plans and adds to tPlan one info
            // step and one area step per plan, so tPlan's children are only known after this step
            // has run.
            tGet.StartRunFunction = (m, s) =>
            {
                tGet.Title = $"获取{auth.PlatformAccountName}所有推广计划ID";
                //计划
                var plans = authHuichuan.GetPlanId();

                // Clearing first means a second run of this step replaces tPlan's children instead
                // of adding a second set for the same plans.
                tPlan.ChildProgress.Clear();

                //计划中所有info
                foreach (var item in plans)
                {
                    // The foreach variable item is a fresh variable on each pass, so each closure
                    // keeps its own plan id rather than the last one in the list.
                    Progress tPlanNew = new Progress($"CRID为{item}计划", (m, s) =>
                      {
                          authHuichuan.DownloadPlanInfo(item, auth);
                          return FinishState.Successful;
                      });
                    tPlan.AddChild(tPlanNew);

                    #region 移动到计划相关
                    // Nested under the plan's info step. It fetches the plan detail and queues it
                    // on auth.PlanFull, so anything that consumes that queue must run after these
                    // steps.
                    Progress tPlanGet = new Progress($"CRID为{item}计划下载计划明细", (s, m) =>
                    {
                        PlanDetail planFull = authHuichuan.PlanDetail(item, auth.PlatformAccountId);
                        // Plan details are queued in the order these child steps finish, not
                        // necessarily in plan-id order.
                        auth.PlanFull.Enqueue(planFull);
                        return FinishState.Successful;
                    });
                    tPlanNew.AddChild(
                        tPlanGet

                        );

                    #endregion

                    #region 地域
                    // Per-plan area targeting. Each raw area becomes a Core.PlanArea stamped with
                    // the account id, the account name and this plan id. The return code and
                    // message are wrapped together with the rows and queued on auth.PlanArea.
                    Progress tPlanArea = new Progress($"CRID为{item}计划地域定向", (m, s) =>
                      {
                          var areas = authHuichuan.getPlanRegion(item);
                          // The rows are built with ToArray, so the queued entry holds a finished
                          // array rather than a query that would run later. areas.Data is
                          // dereferenced without a check.
                          auth.PlanArea.Enqueue(
                                 new QueueEnqueueEntity<Core.PlanArea>()
                                 {
                                     RetCode = areas.RetCode,
                                     RetMsg = areas.RetMsg,
                                     Data = areas.Data.Select(n => new Core.PlanArea()
                                     {
                                         AccountId = auth.SmartId,
                                         AccountName = auth.PlatformAccountName,
                                         AreaLocationType = n.type,
                                         AreaLocationValue = n.value,
                                         IsExclude = n.isExclude,
                                         PlanId = item
                                     }).ToArray()
                                 });
                          return FinishState.Successful;

                      });
                    // The area step is a direct child of tPlan, a sibling of the plan's info step
                    // rather than nested under it.
                    tPlan.AddChild(tPlanArea);
                    #endregion
                }
                // The step itself succeeds as soon as the child steps are built, whatever the
                // outcome of the per-plan work.
                return FinishState.Successful;
            };
            #endregion

            #region 车次
            // Train-listing step. Like the plan-id step, it builds one child subtree per train id
            // at run time.
            tTrain.ValueType = ProgressValueType.Count;
            //车次
            tTrain.StartRunFunction = (m, s) =>
            {
                tTrain.Title = $"获取{auth.PlatformAccountName}所有车次";

                //车次
                var trains = authHuichuan.GetTrain();

                // Clearing first keeps a second run of this step from adding duplicate train
                // children.
                tTrain.ChildProgress.Clear();

                //计划中所有info
                foreach (var item in trains)
                {
                    // Per-train info download. Its two children are a database save for this train
                    // and a detail fetch for this train.
                    Progress tTrainNew = new Progress($"CRID为{item}车次", (m, s) =>
                    {
                        authHuichuan.DownloadTrainInfo(item, auth);
                        return FinishState.Successful;
                    });
                    tTrain.AddChild(tTrainNew);


                    // Saves this train's data to the database table, keyed by the train id
                    // captured for this pass.
                    Progress dTrainUpdate = new Progress($"将所有计划CRID为{item}数据保存到数据库表", (m, s) =>
                    {
                        DataBaseProcess.UpdateTrain(auth, item);
                        return FinishState.Successful;
                    });


                    // Fetches the train's detail for the account's SmartId; the step reports
                    // success once the call returns.
                    Progress dTrainGet = new Progress($"CRID为{item}车次下载", (s, m) =>
                    {
                        Train train = authHuichuan.GetTrain(item, auth.SmartId);
                        return FinishState.Successful;
                    });
                    // The two children are added in this order: the database save first, then the
                    // fetch.
                    tTrainNew.AddChild(dTrainUpdate, dTrainGet);
                }
                return FinishState.Successful;
            };
            #endregion

            #region 计划
            // After the plan save, the graph fans out to dTrain, the area step and every report
            // and city-targeting step. Those steps therefore also follow saved plan data, besides
            // their earlier chain links.
            tPlanFullData.SetNext(
                dTrain,
                rAreaMaster, rRegion, rCommunity,
                rCreative, rPlan, rShow, rUnitKeyword, rPlatform, pGetArea, pGetArea1, rBroderType
                );
            tPlanFullData.ValueType = ProgressValueType.Count;
            //计划中所有planinfo
            tPlan.StartRunFunction = (m, s) =>
            {
                // tPlan's own work is only to retitle itself with the account name; the per-plan
                // children built by tGet do the fetching.
                tPlan.Title = $"获取{auth.PlatformAccountName}所有推广计划info";
                return FinishState.Successful;
            };

            // Three groups for plan information: fetching each plan's info, loading plan
            // information record by record, and saving plan information to the database server.
            ProgressGroup tPlanGetDetialFrom = new ProgressGroup("获取计划信息");
            ProgressGroup tPlanGetDetial = new ProgressGroup("逐条保存计划信息");
            ProgressGroup tPlanSaveDataBase = new ProgressGroup("保存计划信息到数据库服务器");

            //计划信息
            tPlanFull.ValueType = ProgressValueType.Count;
            // Plan-information step. It lists plan ids again and builds, for each plan, a
            // fetch-and-normalise step, a per-plan save step and a load step. All three groups are
            // filled here at run time.
            tPlanFull.StartRunFunction = (m, s) =>
            {
                tPlanFull.Title = $"获取{auth.PlatformAccountName}所有推广计划信息";
                //计划
                var plans = authHuichuan.GetPlanId();

                // Only the fetch group is cleared here. The load group and the save group are not
                // cleared by this closure.
                tPlanGetDetialFrom.ChildProgress.Clear();

                tPlanSaveDataBase.ValueType = ProgressValueType.Count;
                // The save group's own work writes all plans of the account at once; the per-plan
                // children added below each write one plan id.
                tPlanSaveDataBase.StartRunFunction = (m, s) =>
                {
                    DataBaseProcess.UpdatePlan(auth);
                    return FinishState.Successful;
                };
                // The save group is put under tPlanFullData here and also under tPlanGetDetial
                // further down, so it is reachable from both places.
                tPlanFullData.AddChild(tPlanSaveDataBase);

                //计划中所有plandetail
                foreach (var item in plans)
                {
                    // Fetches one plan's detail, maps its status onto the local status codes and
                    // stores it in auth with AddOrUpdatePlan.
                    Progress tPlanNew = new Progress($"CRID为{item}计划信息", (m, s) =>
                    {
                        PlanDetail planFull = authHuichuan.PlanDetail(item, auth.PlatformAccountId);
                        // The operation status text takes precedence over the numeric status:
                        // "已删除" (deleted) becomes 7, and "已下架" (taken down) or "已暂停" (paused)
                        // becomes 8, whatever planStatus held before.
                        if (planFull.opStatus == "已删除")
                        {
                            planFull.planStatus = 7;
                        }
                        else if ((planFull.opStatus == "已下架") || (planFull.opStatus == "已暂停"))
                        {
                            planFull.planStatus = 8;
                        }
                        else
                        {
                            // Numeric mapping when the operation status gives no answer: 2→8, 5→5,
                            // 0/1/3→6, 4→4. For example, a plan with planStatus 1 is stored with
                            // 6. Values outside 0–5 keep their number.
                            switch (planFull.planStatus)
                            {
                                case 2:
                                    planFull.planStatus = 8;
                                    break;
                                case 5:
                                    planFull.planStatus = 5;
                                    break;
                                case 0:
                                case 1:
                                case 3:
                                    planFull.planStatus = 6;
                                    break;
                                case 4:
                                    planFull.planStatus = 4;
                                    break;

                                default:
                                    break;
                            }


                        }
                        // Add-or-update means a plan id fetched twice replaces its earlier entry
                        // instead of being stored a second time.
                        auth.AddOrUpdatePlan(planFull);
                        return FinishState.Successful;
                    });
                    // The fetch step goes under the fetch group, which tPlanGetDetial holds as a
                    // child.
                    tPlanGetDetialFrom.AddChild(tPlanNew);
                    // Per-plan database write, registered under the save group alongside that
                    // group's all-plans write.
                    tPlanSaveDataBase.AddChild(new Progress($"CRID为{item}计划信息保存到数据库服务器", (m, s) =>
                    {
                        DataBaseProcess.UpdatePlan(auth, item);
                        return FinishState.Successful;
                    }));

                    // Load step for one plan. It fetches the detail again and returns success; the
                    // result is not stored.
                    Progress tPlanTime = new Progress($"CRID为{item}计划信息加载", (m, s) =>
                      {
                          PlanDetail planFull = authHuichuan.PlanDetail(item, auth.PlatformAccountId);

                          return FinishState.Successful;
                      });
                    tPlanGetDetial.AddChild(tPlanTime);
                }

                // The step's result comes from finishState(auth) instead of a fixed Successful, so
                // its outcome depends on the state of auth after the children have been built.
                return finishState(auth);
            };
            #endregion

            // Puts the fetch group and the save group under the load group, in that order.
            tPlanGetDetial.AddChild(tPlanGetDetialFrom, tPlanSaveDataBase);
            // The load group follows tPlanFull, so the groups filled during tPlanFull's run are
            // only reached after it has finished.
            tPlanFull.SetNext(tPlanGetDetial);


            #region 报表
            //账户
            rAccount.ValueType = ProgressValueType.ByteAndSpeed;
            // Account daily report for the current month. When today is the month's last day,
            // today's data is fetched by its own request, and the history range is shortened by
            // one day so that no day is requested twice.
            rAccount.StartRunFunction = (m, s) =>
            {
                _planId = new HashSet<long>();
                // d is the group this step returns. Its leftProgress is a separate step titled as
                // the remaining basic account data.
                ProgressGroup d = new ProgressGroup("账户账户数据", leftProgress: new Progress("账户账户基本剩余数据(cr)"));


                // getReportFilePath("account") picks this report's local file; the other report
                // steps use their own keys, such as "region" and "plan".
                string reportFile_account = auth.getReportFilePath("account");

                // Prepares the CSV file for the account report. The field titles it returns are
                // not used again in this closure.
                CsvEdit.CsvReportTypeFile_Account(reportFile_account, out QuaveNor.Core.AccountReport_Account[] fieldTitles_Account);
                DownReport down_account = new DownReport();
                down_account.Path = reportFile_account;
                // The range covers the whole calendar month: StartDate is day 1, and EndDate is
                // day 1 plus one month minus one day. In a 30-day month that is the 1st to the
                // 30th, which can include days that have not happened yet.
                down_account.StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                down_account.EndDate = down_account.StartDate.AddMonths(1).AddDays(-1);
                // One filter restricts the rows to those whose cardValue equals the account's
                // platform id.
                down_account.Filters = new System.Collections.ObjectModel.ObservableCollection<Prilarix.Entity.SearchFilter>() {
                            new Prilarix.Entity.SearchFilter()
                            {
                                fields=new []{"cardValue" },
                                operatorType=OperatorType.Equal,
                                type= Prilarix.Entity.EDataType.Int64,
                                value= new  Prilarix.Entity.ValueCount(auth.PlatformAccountId)
                            }
                };
                down_account.Device = 3;

                DateTime now = DateTime.Now;

                ProgressGroup tCurrDayGroup = null;
                // EndDate is the month's last day, so this branch runs only on that day. For
                // example, on the 31st of a 31-day month it fetches the 31st alone and then trims
                // the history range to the 1st–30th.
                if (down_account.EndDate.Date == now.Date)
                {
                    tCurrDayGroup = new ProgressGroup("账户账户数据");

                    // Before today's fetch, today's account rows are set up through
                    // PlanAccountSetNoZero. The filters are total cost = 0, pay sum = 0 and
                    // datetime = today, and the extra text is "datetime=getDate()".
                    auth.PlanAccountSetNoZero(new PlanAccount(), new System.Collections.ObjectModel.ObservableCollection<Prilarix.Entity.SearchFilter>() {
                            new Prilarix.Entity.SearchFilter()
                            {
                                fields=new []{"accountCostTotal" },
                                operatorType=OperatorType.Equal,
                                type= Prilarix.Entity.EDataType.Decimal,
                                value= new  Prilarix.Entity.ValueCount(0)
                            },
                            new Prilarix.Entity.SearchFilter()
                            {
                                fields=new []{"accountPaySum" },
                                operatorType=OperatorType.Equal,
                                type= Prilarix.Entity.EDataType.Decimal,
                                value= new  Prilarix.Entity.ValueCount(0)
                            },
                            new Prilarix.Entity.SearchFilter()
                            {
                                fields=new []{"datetime" },
                                operatorType=OperatorType.Equal,
                                type= Prilarix.Entity.EDataType.DateTime,
                                value= new  Prilarix.Entity.ValueCount(DateTime.Now.Date)
                            }
                }, "datetime=getDate()");



                    // Today-only request. It copies Device from the month request, starts and ends
                    // today, and sets no Path or Filters.
                    DownReport down_account_curDay = new DownReport();
                    down_account_curDay.Device = down_account.Device;
                    down_account_curDay.StartDate = now.Date;
                    down_account_curDay.EndDate = now.Date;

                    // The numeric arguments are 2 and 0 here; the history call below uses 2 and 1.
                    // The third lambda forwards each parser call to Account, and the last one
                    // passes the result through unchanged.
                    DoAndSaveReport<QuaveNor.Feed.Lanmenia.Model.AccountReport>(
                    auth,
                    2,
                    0,
                    down_account_curDay,
                    tCurrDayGroup,
                    (l, m, n, o) => { return o.Account(l, m, out n); },
                    n => n
                    );

                    // Shortening the history range by a day keeps today out of the month request,
                    // which the today-only request above has already covered.
                    down_account.EndDate = down_account.EndDate.AddDays(-1);
                }

                // This early return needs the range to end before it starts. The month range is at
                // least 28 days long and is shortened by at most one day, so StartDate stays on or
                // before EndDate here.
                if (down_account.StartDate.Date > down_account.EndDate.Date)
                {
                    if (tCurrDayGroup != null)
                    {
                        d.SetChild(tCurrDayGroup);
                        // If that branch is taken, the step's start function is swapped for one
                        // that only succeeds, so a later run of rAccount does not build the groups
                        // again.
                        rAccount.StartRunFunction = (m, s) =>
                        {
                            return FinishState.Successful;
                        };
                    }

                    return d;
                }

                // History group for the month range without today; d lists it alone or after
                // today's group.
                ProgressGroup tGroup = new ProgressGroup("账户账户历史数据");
                if (tCurrDayGroup != null)
                {
                    d.SetChild(tCurrDayGroup, tGroup);
                    // d's start function returns the groups to run, with today's group first when
                    // it exists.
                    d.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tCurrDayGroup, tGroup };
                    };
                }
                else
                {
                    d.SetChild(tGroup);
                    d.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tGroup };
                    };
                }
                // History download for the shortened month range into tGroup. It uses the same
                // report code 2 and parser as today's call, with 1 in place of 0.
                DoAndSaveReport<QuaveNor.Feed.Lanmenia.Model.AccountReport>(
                    auth,
                    2,
                    1,
                    down_account,
                    tGroup,
                    (l, m, n, o) => { return o.Account(l, m, out n); },
                    n => n
                    );
                // Unlike the fetch steps above, this start function returns the group d rather
                // than a FinishState.
                return d;
            };


            //地域
            rRegion.ValueType = ProgressValueType.ByteAndSpeed;
            // Region daily report. Same flow as the account report: a month range with a cardValue
            // filter, a separate today fetch on the month's last day, and then the history; it
            // uses report code 3 and the Region parser.
            rRegion.StartRunFunction = (m, s) =>
            {
                _planId = new HashSet<long>();
                ProgressGroup d = new ProgressGroup("账户地域数据", leftProgress: new Progress("账户地域基本剩余数据(cr)"));

                string reportFile_Region = auth.getReportFilePath("region");
                CsvEdit.CsvReportTypeFile_Region(reportFile_Region,
            out QuaveNor.Core.AccountReport_Region[] fieldTitles_Region);

                DownReport down_account = new DownReport();
                down_account.Path = reportFile_Region;
                down_account.StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                down_account.EndDate = down_account.StartDate.AddMonths(1).AddDays(-1);
                down_account.Filters = new System.Collections.ObjectModel.ObservableCollection<Prilarix.Entity.SearchFilter>() {
                            new Prilarix.Entity.SearchFilter()
                            {
                                fields=new []{"cardValue" },
                                operatorType=OperatorType.Equal,
                                type= Prilarix.Entity.EDataType.Int64,
                                value= new  Prilarix.Entity.ValueCount(auth.PlatformAccountId)
                            }
                };
                down_account.Device = 3;

                DateTime now = DateTime.Now;

                ProgressGroup tCurrDayGroup = null;
                if (down_account.EndDate.Date == now.Date)
                {
                    tCurrDayGroup = new ProgressGroup("账户地域数据");

                    // For the region report, today's rows are set up with only the datetime =
                    // today filter, without the cost and pay-sum filters the account report uses.
                    auth.PlanAccountSetNoZero(new PlanAccount(), new System.Collections.ObjectModel.ObservableCollection<Prilarix.Entity.SearchFilter>() {
                            new Prilarix.Entity.SearchFilter()
                            {
                                fields=new []{"datetime" },
                                operatorType=OperatorType.Equal,
                                type= Prilarix.Entity.EDataType.DateTime,
                                value= new  Prilarix.Entity.ValueCount(DateTime.Now.Date)
                            }
                }, "datetime=getDate()");

                    DownReport dp = new DownReport();
                    dp.Device = down_account.Device;
                    dp.StartDate = now.Date;
                    dp.EndDate = now.Date;

                    // Today's region data goes into tCurrDayGroup with codes 3 and 0; the history
                    // call uses 3 and 1.
                    DoAndSaveReport<QuaveNor.Feed.Lanmenia.Model.AccountReport>(
                    auth,
                    3,
                    0,
                    dp,
                    tCurrDayGroup,
                    (l, m, n, o) => { return o.Region(l, m, out n); },
                    (n) => n

                    );

                    down_account.EndDate = down_account.EndDate.AddDays(-1);
                }

                if (down_account.StartDate.Date > down_account.EndDate.Date)
                {
                    if (tCurrDayGroup != null)
                    {
                        d.SetChild(tCurrDayGroup);
                        rRegion.StartRunFunction = (m, s) =>
                        {
                            return FinishState.Successful;
                        };
                    }
                    return d;
                }

                ProgressGroup tGroup = new ProgressGroup("账户地域历史数据");
                if (tCurrDayGroup != null)
                {
                    d.SetChild(tCurrDayGroup, tGroup);
                    d.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tCurrDayGroup, tGroup };
                    };
                }
                else
                {
                    d.SetChild(tGroup);
                    d.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tGroup };
                    };
                }
                DoAndSaveReport<QuaveNor.Feed.Lanmenia.Model.AccountReport>(
                    auth,
                    3,
                    1,
                    down_account,
                    tGroup,
                    (l, m, n, o) => { return o.Region(l, m, out n); },
                    n => n
                    );
                return d;
            };


            //社区
            rCommunity.ValueType = ProgressValueType.ByteAndSpeed;
            // Community daily report, using code 5 and the Community parser. It follows the same
            // month, today and history split as the other reports.
            rCommunity.StartRunFunction = (m, s) =>
            {
                _planId = new HashSet<long>();
                ProgressGroup d = new ProgressGroup("账户社区数据", leftProgress: new Progress("账户社区基本剩余数据(cr)"));

                string reportFile_Community = auth.getReportFilePath("community");
                CsvEdit.CsvReportTypeFile_Community(reportFile_Community,
            out QuaveNor.Core.AccountReport_Community[] fieldTitles_Community);

                DownReport down_account = new DownReport();
                down_account.Path = reportFile_Community;
                down_account.StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                down_account.EndDate = down_account.StartDate.AddMonths(1).AddDays(-1);
                down_account.Filters = new System.Collections.ObjectModel.ObservableCollection<Prilarix.Entity.SearchFilter>() {
                            new Prilarix.Entity.SearchFilter()
                            {
                                fields=new []{"cardValue" },
                                operatorType=OperatorType.Equal,
                                type= Prilarix.Entity.EDataType.Int64,
                                value= new  Prilarix.Entity.ValueCount(auth.PlatformAccountId)
                            }
                };
                down_account.Device = 3;

                DateTime now = DateTime.Now;

                ProgressGroup tCurrDayGroup = null;
                // Unlike most report steps, the community branch does not call any SetNoZero
                // method before today's fetch.
                if (down_account.EndDate.Date == now.Date)
                {
                    tCurrDayGroup = new ProgressGroup("账户社区数据");

                    DownReport dp = new DownReport();
                    dp.Device = down_account.Device;
                    dp.StartDate = now.Date;
                    dp.EndDate = now.Date;

                    DoAndSaveReport<QuaveNor.Feed.Lanmenia.Model.AccountReport>(
                    auth,
                    5,
                    0,
                    dp,
                    tCurrDayGroup,
                    (l, m, n, o) => { return o.Community(l, m, out n); },
                    (n) => n

                    );

                    down_account.EndDate = down_account.EndDate.AddDays(-1);
                }

                if (down_account.StartDate.Date > down_account.EndDate.Date)
                {
                    if (tCurrDayGroup != null)
                    {
                        d.SetChild(tCurrDayGroup);
                        rCommunity.StartRunFunction = (m, s) =>
                        {
                            return FinishState.Successful;
                        };
                    }
                    return d;
                }

                ProgressGroup tGroup = new ProgressGroup("账户社区历史数据");

                if (tCurrDayGroup != null)
                {
                    d.SetChild(tCurrDayGroup, tGroup);
                    d.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tCurrDayGroup, tGroup };
                    };
                }
                else
                {
                    d.SetChild(tGroup);
                    d.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tGroup };
                    };
                }
                DoAndSaveReport<QuaveNor.Feed.Lanmenia.Model.AccountReport>(
                    auth,
                    5,
                    1,
                    down_account,
                    tGroup,
                    (l, m, n, o) => { return o.Community(l, m, out n); },
                    n => n
                    );
                return d;
            };



            //计划
            rPlan.ValueType = ProgressValueType.ByteAndSpeed;
            // Plan daily report, using code 6 and the Plan parser, with the same month, today and
            // history split.
            rPlan.StartRunFunction = (m, s) =>
            {
                _planId = new HashSet<long>();
                ProgressGroup d = new ProgressGroup("账户推广数据", leftProgress: new Progress("账户推广基本剩余数据(cr)"));

                string reportFile_plan = auth.getReportFilePath("plan");

                CsvEdit.CsvReportTypeFile_plan(reportFile_plan,
                out QuaveNor.Core.AccountReport_Plan[] fieldTitles_plan);

                DownReport down_account = new DownReport();
                down_account.Path = reportFile_plan;
                down_account.StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                down_account.EndDate = down_account.StartDate.AddMonths(1).AddDays(-1);
                down_account.Filters = new System.Collections.ObjectModel.ObservableCollection<Prilarix.Entity.SearchFilter>() {
                            new Prilarix.Entity.SearchFilter()
                            {
                                fields=new []{"cardValue" },
                                operatorType=OperatorType.Equal,
                                type= Prilarix.Entity.EDataType.Int64,
                                value= new  Prilarix.Entity.ValueCount(auth.PlatformAccountId)
                            }
                };
                down_account.Device = 3;
                DateTime now = DateTime.Now;



                ProgressGroup tCurrDayGroup = null;
                if (down_account.EndDate.Date == now.Date)
                {
                    tCurrDayGroup = new ProgressGroup("账户推广数据");

                    // Today's plan rows are set up with plan cost, total plan cost and plan pay
                    // sum = 0, together with datetime = today, through PlanPlanSetNoZero.
                    auth.PlanPlanSetNoZero(new PlanPlan(), new System.Collections.ObjectModel.ObservableCollection<Prilarix.Entity.SearchFilter>() {
                        new Prilarix.Entity.SearchFilter()
                        {
                            fields=new []{ "planCost","planCostTotal","planPaySum"},
                            operatorType=OperatorType.Equal,
                            type= Prilarix.Entity.EDataType.Decimal,
                            value= new  Prilarix.Entity.ValueCount(0)
                        },
                        new Prilarix.Entity.SearchFilter()
                            {
                                fields=new []{"datetime" },
                                operatorType=OperatorType.Equal,
                                type= Prilarix.Entity.EDataType.DateTime,
                                value= new  Prilarix.Entity.ValueCount(DateTime.Now.Date)
                            }
                }, "datetime=getDate()");

                    DownReport dp = new DownReport();
                    dp.Device = down_account.Device;
                    dp.StartDate = now.Date;
                    dp.EndDate = now.Date;

                    DoAndSaveReport<QuaveNor.Feed.Lanmenia.Model.AccountReport>(
                    auth,
                    6,
                    0,
                    dp,
                    tCurrDayGroup,
                    (l, m, n, o) => { return o.Plan(l, m, out n); },
                    (n) => n

                    );
                    down_account.EndDate = down_account.EndDate.AddDays(-1);
                }

                if (down_account.StartDate.Date > down_account.EndDate.Date)
                {
                    if (tCurrDayGroup != null)
                    {
                        d.SetChild(tCurrDayGroup);
                        rPlan.StartRunFunction = (m, s) =>
                        {
                            return FinishState.Successful;
                        };
                    }
                    return d;

                }

                ProgressGroup tGroup = new ProgressGroup("账户推广历史数据");

                if (tCurrDayGroup != null)
                {
                    d.SetChild(tCurrDayGroup, tGroup);
                    d.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tCurrDayGroup, tGroup };
                    };
                }
                else
                {
                    d.SetChild(tGroup);
                    d.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tGroup };
                    };
                }
                DoAndSaveReport<QuaveNor.Feed.Lanmenia.Model.AccountReport>(
                   auth,
                   6,
                   1,
                   down_account,
                   tGroup,
                   (l, m, n, o) => { return o.Plan(l, m, out n); },
                   n => n

                   );
                return d;
            };



            //创意
            rCreative.ValueType = ProgressValueType.ByteAndSpeed;
            // Creative daily report, using code 6 with the Creative_FromReport parser and the same
            // month, today and history split.
            rCreative.StartRunFunction = (m, s) =>
            {
                _planId = new HashSet<long>();
                ProgressGroup d = new ProgressGroup("账户创意数据", leftProgress: new Progress("账户创意基本剩余数据(cr)"));


                string reportFile_creative = auth.getReportFilePath("creative");
                CsvEdit.CsvReportTypeFile_creative(reportFile_creative,
                out QuaveNor.Core.AccountReport_Creative[] fieldTitles_creative);

                DownReport down_account = new DownReport();
                down_account.Path = reportFile_creative;
                down_account.StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                down_account.EndDate = down_account.StartDate.AddMonths(1).AddDays(-1);
                down_account.Filters = new System.Collections.ObjectModel.ObservableCollection<Prilarix.Entity.SearchFilter>() {
                            new Prilarix.Entity.SearchFilter()
                            {
                                fields=new []{"cardValue" },
                                operatorType=OperatorType.Equal,
                                type= Prilarix.Entity.EDataType.Int64,
                                value= new  Prilarix.Entity.ValueCount(auth.PlatformAccountId)
                            }
                };
                down_account.Device = 3;
                DateTime now = DateTime.Now;



                ProgressGroup tCurrDayGroup = null;
                if (down_account.EndDate.Date == now.Date)
                {
                    tCurrDayGroup = new ProgressGroup("账户创意数据");

                    // Today's creative rows are set up with creative cost and total creative cost
                    // = 0, together with datetime = today.
                    auth.PlanCreativeSetNoZero(new PlanCreative(), new System.Collections.ObjectModel.ObservableCollection<Prilarix.Entity.SearchFilter>() {
                    new Prilarix.Entity.SearchFilter()
                    {
                        fields=new []{ "creativeCost","creativeCostTotal" },
                        operatorType=OperatorType.Equal,
                        type= Prilarix.Entity.EDataType.Decimal,
                        value= new  Prilarix.Entity.ValueCount(0)
                    },
                    new Prilarix.Entity.SearchFilter()
                            {
                                fields=new []{"datetime" },
                                operatorType=OperatorType.Equal,
                                type= Prilarix.Entity.EDataType.DateTime,
                                value= new  Prilarix.Entity.ValueCount(DateTime.Now.Date)
                            }
                }, "datetime=getDate()");
                    DownReport dp = new DownReport();
                    dp.Device = down_account.Device;
                    dp.StartDate = now.Date;
                    dp.EndDate = now.Date;

                    // For today's creative data, the last lambda casts each row to the Lanmenia
                    // AccountReport and appends an empty array, so the rows are the same ones the
                    // parser produced. The history call passes its rows through unchanged.
                    DoAndSaveReport<QuaveNor.Feed.Lanmenia.Model.AccountReport>(
                    auth,
                    6,
                    0,
                    dp,
                    tCurrDayGroup,
                    (l, m, n, o) => { return o.Creative_FromReport(l, m, out n); },
                    n => n.Cast<QuaveNor.Feed.Lanmenia.Model.AccountReport>()
                    .Concat(new Feed.Huichuan.Model.AccountReport[] {
                    })

                    );
                    down_account.EndDate = down_account.EndDate.AddDays(-1);

                }

                if (down_account.StartDate.Date > down_account.EndDate.Date)
                {
                    if (tCurrDayGroup != null)
                    {
                        d.SetChild(tCurrDayGroup);
                        rCreative.StartRunFunction = (m, s) =>
                        {
                            return FinishState.Successful;
                        };
                    }
                    return d;

                }

                ProgressGroup tGroup = new ProgressGroup("账户创意历史数据");
                if (tCurrDayGroup != null)
                {
                    d.SetChild(tCurrDayGroup, tGroup);
                    d.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tCurrDayGroup, tGroup };
                    };
                }
                else
                {
                    d.SetChild(tGroup);
                    d.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tGroup };
                    };
                }
                DoAndSaveReport<QuaveNor.Feed.Lanmenia.Model.AccountReport>(
                    auth,
                    6,
                    1,
                    down_account,
                    tGroup,
                    (l, m, n, o) => { return o.Creative_FromReport(l, m, out n); },
                    n => n

                    );
                return d;
            };


            //表现
            rShow.ValueType = ProgressValueType.ByteAndSpeed;
            // Show report, read from the "traffic" report file with the Traffic_FromReport parser
            // and code 6. It follows the same month, today and history split.
            rShow.StartRunFunction = (m, s) =>
            {
                _planId = new HashSet<long>();
                ProgressGroup d = new ProgressGroup("账户表现数据", leftProgress: new Progress("账户表现基本剩余数据(cr)"));

                string reportFile_traffic = auth.getReportFilePath("traffic");
                CsvEdit.CsvReportTypeFile_traffic(reportFile_traffic,
                out QuaveNor.Core.AccountReport_Traffic[] fieldTitles_traffic);

                DownReport down_account = new DownReport();
                down_account.Path = reportFile_traffic;
                down_account.StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                down_account.EndDate = down_account.StartDate.AddMonths(1).AddDays(-1);
                down_account.Filters = new System.Collections.ObjectModel.ObservableCollection<Prilarix.Entity.SearchFilter>()
                {
                            new Prilarix.Entity.SearchFilter()
                            {
                                fields=new []{"cardValue" },
                                operatorType=OperatorType.Equal,
                                type= Prilarix.Entity.EDataType.Int64,
                                value= new  Prilarix.Entity.ValueCount(auth.PlatformAccountId)
                            }
                };

                down_account.Device = 3;
                DateTime now = DateTime.Now;




                ProgressGroup tCurrDayGroup = null;
                if (down_account.EndDate.Date == now.Date)
                {
                    tCurrDayGroup = new ProgressGroup("账户表现数据");


                    // Today's show rows are set up with visit cost, pay total and visit total = 0,
                    // together with datetime = today.
                    auth.PlanShowSetNoZero(new PlanShow(),
                        new System.Collections.ObjectModel.ObservableCollection<Prilarix.Entity.SearchFilter>() {
                    new Prilarix.Entity.SearchFilter()
                    {
                        fields=new []{ "visitCost","pay_total","visitTotal"},
                        operatorType=OperatorType.Equal,
                        type= Prilarix.Entity.EDataType.Decimal,
                        value= new  Prilarix.Entity.ValueCount(0)
                    },
                    new Prilarix.Entity.SearchFilter()
                            {
                                fields=new []{"datetime" },
                                operatorType=OperatorType.Equal,
                                type= Prilarix.Entity.EDataType.DateTime,
                                value= new  Prilarix.Entity.ValueCount(DateTime.Now.Date)
                            }
                }, "datetime=getDate()");

                    DownReport dp = new DownReport();
                    dp.Device = down_account.Device;
                    dp.StartDate = now.Date;
                    dp.EndDate = now.Date;

                    DoAndSaveReport<QuaveNor.Feed.Lanmenia.Model.AccountReport>(
                    auth,
                    6,
                    0,
                    dp,
                    tCurrDayGroup,
                    (l, m, n, o) => { return o.Traffic_FromReport(l, m, out n); },
                    (n) => n

                    );
                    down_account.EndDate = down_account.EndDate.AddDays(-1);
                }

                if (down_account.StartDate.Date > down_account.EndDate.Date)
                {
                    if (tCurrDayGroup != null)
                    {
                        d.SetChild(tCurrDayGroup);
                        rShow.StartRunFunction = (m, s) =>
                        {
                            return FinishState.Successful;
                        };
                    }
                    return d;
                }

                ProgressGroup tGroup = new ProgressGroup("账户表现历史数据");

                if (tCurrDayGroup != null)
                {
                    d.SetChild(tCurrDayGroup, tGroup);
                    d.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tCurrDayGroup, tGroup };
                    };
                }
                else
                {
                    d.SetChild(tGroup);
                    d.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tGroup };
                    };
                }
                DoAndSaveReport<QuaveNor.Feed.Lanmenia.Model.AccountReport>(
                   auth,
                   6,
                   1,
                   down_account,
                   tGroup,
                   (l, m, n, o) => { return o.Traffic_FromReport(l, m, out n); },
                    n => n

                   );
                return d;
            };


            //平台
            rPlatform.ValueType = ProgressValueType.ByteAndSpeed;
            // Platform report, read from the "device" report file with the Device parser and code
            // 4, using the same split.
            rPlatform.StartRunFunction = (m, s) =>
            {
                _planId = new HashSet<long>();
                ProgressGroup d = new ProgressGroup("账户平台数据", leftProgress: new Progress("账户平台基本剩余数据(cr)"));

                string reportFile_device = auth.getReportFilePath("device");
                CsvEdit.CsvReportTypeFile_device(reportFile_device,
                out QuaveNor.Core.AccountReport_Device[] fieldTitles_device);

                DownReport down_account = new DownReport();
                down_account.Path = reportFile_device;
                down_account.StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                down_account.EndDate = down_account.StartDate.AddMonths(1).AddDays(-1);
                down_account.Filters = new System.Collections.ObjectModel.ObservableCollection<Prilarix.Entity.SearchFilter>() {
                            new Prilarix.Entity.SearchFilter()
                            {
                                fields=new []{"cardValue" },
                                operatorType=OperatorType.Equal,
                                type= Prilarix.Entity.EDataType.Int64,
                                value= new  Prilarix.Entity.ValueCount(auth.PlatformAccountId)
                            }
                };

                down_account.Device = 3;
                DateTime now = DateTime.Now;

                ProgressGroup tCurrDayGroup = null;
                if (down_account.EndDate.Date == now.Date)
                {
                    tCurrDayGroup = new ProgressGroup("账户平台数据");


                    // Today's platform rows combine two decimal filters, platform cost and
                    // platform pay sum = 0, with an Int32 filter, platform clicks = 0, and
                    // datetime = today.
                    auth.PlanPlatformSetNoZero(new PlanPlatform(),
                        new System.Collections.ObjectModel.ObservableCollection<Prilarix.Entity.SearchFilter>() {
                    new Prilarix.Entity.SearchFilter()
                    {
                        fields=new []{ "costPlatform","platformPaySum" },
                        operatorType=OperatorType.Equal,
                        type= Prilarix.Entity.EDataType.Decimal,
                        value= new  Prilarix.Entity.ValueCount(0)
                    },
                    new Prilarix.Entity.SearchFilter()
                    {
                        fields=new []{"clicksPlatform" },
                        operatorType=OperatorType.Equal,
                        type= Prilarix.Entity.EDataType.Int32,
                        value= new  Prilarix.Entity.ValueCount(0)
                    },
                    new Prilarix.Entity.SearchFilter()
                            {
                                fields=new []{"datetime" },
                                operatorType=OperatorType.Equal,
                                type= Prilarix.Entity.EDataType.DateTime,
                                value= new  Prilarix.Entity.ValueCount(DateTime.Now.Date)
                            }
                }, "datetime=getDate()");


                    DownReport dp = new DownReport();
                    dp.Device = down_account.Device;
                    dp.StartDate = now.Date;
                    dp.EndDate = now.Date;

                    DoAndSaveReport<QuaveNor.Feed.Lanmenia.Model.AccountReport>(
                    auth,
                    4,
                    0,
                    dp,
                    tCurrDayGroup,
                    (l, m, n, o) => { return o.Device(l, m, out n); },
                    (n) => n

                    );
                    down_account.EndDate = down_account.EndDate.AddDays(-1);
                }

                if (down_account.StartDate.Date > down_account.EndDate.Date)
                {
                    if (tCurrDayGroup != null)
                    {
                        d.SetChild(tCurrDayGroup);
                        rPlatform.StartRunFunction = (m, s) =>
                        {
                            return FinishState.Successful;
                        };
                    }
                    return d;
                }

                ProgressGroup tGroup = new ProgressGroup("账户平台历史数据");

                if (tCurrDayGroup != null)
                {
                    d.SetChild(tCurrDayGroup, tGroup);
                    d.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tCurrDayGroup, tGroup };
                    };
                }
                else
                {
                    d.SetChild(tGroup);
                    d.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tGroup };
                    };
                }
                DoAndSaveReport<QuaveNor.Feed.Lanmenia.Model.AccountReport>(
                   auth,
                   4,
                   1,
                   down_account,
                   tGroup,
                   (l, m, n, o) => { return o.Device(l, m, out n); },
                   n => n
                   );
                return d;
            };


            //流量
            rBroderType.ValueType = ProgressValueType.ByteAndSpeed;
            // Traffic-type report, using the TrafficType parser and code 6, with the same month,
            // today and history split.
            rBroderType.StartRunFunction = (m, s) =>
            {
                _planId = new HashSet<long>();
                ProgressGroup d = new ProgressGroup("账户流量数据", leftProgress: new Progress("账户流量基本剩余数据(cr)"));


                string reportFile_trafficType = auth.getReportFilePath("traffictype");
                CsvEdit.CsvReportTypeFile_trafficType(reportFile_trafficType,
                out QuaveNor.Core.AccountReport_TrafficType[] fieldTitles_trafficType);

                DownReport down_account = new DownReport();
                down_account.Path = reportFile_trafficType;
                down_account.StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                down_account.EndDate = down_account.StartDate.AddMonths(1).AddDays(-1);
                down_account.Filters = new System.Collections.ObjectModel.ObservableCollection<Prilarix.Entity.SearchFilter>()
                {
                            new Prilarix.Entity.SearchFilter()
                            {
                                fields=new []{"cardValue" },
                                operatorType=OperatorType.Equal,
                                type= Prilarix.Entity.EDataType.Int64,
                                value= new  Prilarix.Entity.ValueCount(auth.PlatformAccountId)
                            }
                };



                down_account.Device = 3;
                DateTime now = DateTime.Now;


                ProgressGroup tCurrDayGroup = null;
                if (down_account.EndDate.Date == now.Date)
                {
                    tCurrDayGroup = new ProgressGroup("账户流量数据");


                    // Today's traffic-type rows are set up with search cost, external cost, visit
                    // total and visitor cost totals = 0, together with datetime = today.
                    auth.PlanTrafficTypeSetNoZero(new PlanTrafficType(),
                        new System.Collections.ObjectModel.ObservableCollection<Prilarix.Entity.SearchFilter>() {
                    new Prilarix.Entity.SearchFilter()
                    {
                        fields=new []{ "searchCostTotal","extCostTotal","visitTotal","visitorCostTotal" },
                        operatorType=OperatorType.Equal,
                        type= Prilarix.Entity.EDataType.Decimal,
                        value= new  Prilarix.Entity.ValueCount(0)
                    },
                    new Prilarix.Entity.SearchFilter()
                            {
                                fields=new []{"datetime" },
                                operatorType=OperatorType.Equal,
                                type= Prilarix.Entity.EDataType.DateTime,
                                value= new  Prilarix.Entity.ValueCount(DateTime.Now.Date)
                            }
                }, "datetime=getDate()");

                    DownReport dp = new DownReport();
                    dp.Device = down_account.Device;
                    dp.StartDate = now.Date;
                    dp.EndDate = now.Date;

                    DoAndSaveReport<QuaveNor.Feed.Lanmenia.Model.AccountReport>(
                    auth,
                    6,
                    0,
                    dp,
                    tCurrDayGroup,
                    (l, m, n, o) => { return o.TrafficType(l, m, out n); },
                    (n) => n
                    );
                    down_account.EndDate = down_account.EndDate.AddDays(-1);
                }

                if (down_account.StartDate.Date > down_account.EndDate.Date)
                {
                    if (tCurrDayGroup != null)
                    {
                        d.SetChild(tCurrDayGroup);
                        rBroderType.StartRunFunction = (m, s) =>
                        {
                            return FinishState.Successful;
                        };
                    }
                    return d;

                }

                ProgressGroup tGroup = new ProgressGroup("账户流量历史数据");
                if (tCurrDayGroup != null)
                {
                    d.SetChild(tCurrDayGroup, tGroup);
                    d.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tCurrDayGroup, tGroup };
                    };
                }
                else
                {
                    d.SetChild(tGroup);
                    d.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tGroup };
                    };
                }
                DoAndSaveReport<QuaveNor.Feed.Lanmenia.Model.AccountReport>(
                   auth,
                   6,
                   1,
                   down_account,
                   tGroup,
                   (l, m, n, o) => { return o.TrafficType(l, m, out n); },
                   n => n
                   );
                return d;
            };
            //下载单元
            rUnitKeyword.ValueType = ProgressValueType.ByteAndSpeed;
            // Unit and keyword report, read from the "kwgroup" report file with the KwGroup parser
            // and code 7. Like the community report, it calls no SetNoZero before today's fetch.
            rUnitKeyword.StartRunFunction = (m, s) =>
            {
                _planId = new HashSet<long>();
                ProgressGroup d = new ProgressGroup("账户单元和关键词数据", leftProgress: new Progress("账户单元和关键词基本剩余数据(cr)"));

                string reportFile_kwGroup = auth.getReportFilePath("kwgroup");
                CsvEdit.CsvReportTypeFile_kwGroup(reportFile_kwGroup,
                out QuaveNor.Core.AccountReport_KwGroup[] fieldTitles_kwGroup);

                DownReport down_account = new DownReport();
                down_account.Path = reportFile_kwGroup;
                down_account.StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                down_account.EndDate = down_account.StartDate.AddMonths(1).AddDays(-1);
                down_account.Filters = new System.Collections.ObjectModel.ObservableCollection<Prilarix.Entity.SearchFilter>()
                {   new Prilarix.Entity.SearchFilter()
                            {
                                fields=new []{"cardValue" },
                                operatorType=OperatorType.Equal,
                                type= Prilarix.Entity.EDataType.Int64,
                                value= new  Prilarix.Entity.ValueCount(auth.PlatformAccountId)
                            }
                };
                down_account.Device = 3;
                DateTime now = DateTime.Now;
                ProgressGroup tCurrDayGroup = null;
                // Same last-day-of-month test as the other reports: only then is today fetched
                // separately and the history range shortened by one day.
                if (down_account.EndDate.Date == now.Date)
                {
                    tCurrDayGroup = new ProgressGroup("账户单元和关键词数据");

                    DownReport dp = new DownReport();
                    dp.Device = down_account.Device;
                    dp.StartDate = now.Date;
                    dp.EndDate = now.Date;

                    DoAndSaveReport<QuaveNor.Feed.Lanmenia.Model.AccountReport>(
                    auth,
                    7,
                    0,
                    dp,
                    tCurrDayGroup,
                    (l, m, n, o) => { return o.KwGroup(l, m, out n); },
                    (n) => n
                    );

                    down_account.EndDate = down_account.EndDate.AddDays(-1);

                }

                if (down_account.StartDate.Date > down_account.EndDate.Date)
                {
                    if (tCurrDayGroup != null)
                    {
                        d.SetChild(tCurrDayGroup);
                        rUnitKeyword.StartRunFunction = (m, s) =>
                        {
                            return FinishState.Successful;
                        };
                    }
                    return d;
                }

                ProgressGroup tGroup = new ProgressGroup("账户单元和关键词历史数据");

                if (tCurrDayGroup != null)
                {
                    d.SetChild(tCurrDayGroup, tGroup);
                    d.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tCurrDayGroup, tGroup };
                    };
                }
                else
                {
                    d.SetChild(tGroup);
                    d.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tGroup };
                    };
                }
                DoAndSaveReport<QuaveNor.Feed.Lanmenia.Model.AccountReport>(
                   auth,
                   7,
                   1,
                   down_account,
                   tGroup,
                   (l, m, n, o) => { return o.KwGroup(l, m, out n); },
                   (n) => n
                   );
                return d;
            };

            ////账户城市定向
            pGetArea.ValueType = ProgressValueType.Count;
            // Account city targeting. The region data is fetched when this step starts, and a
            // child step then writes its exclusion flag and value to the database.
            pGetArea.StartRunFunction = (m, s) =>
            {
                // areas.Data is read later by the child without a null check, so the child relies
                // on this call returning data.
                var areas = authHuichuan.getAccountRegion();

                // The child captures areas from this run, so the database write stores exactly
                // what this step fetched.
                Progress tGetArea = new Progress($"获取账户{auth.PlatformAccountId}城市定向", (m, s) =>
                 {
                     DataBaseProcess.UpdateAccountCityType(
                       areas.Data.IsExclude,
                       areas.Data.Value,
                       auth
                       );

                     return FinishState.Successful;
                 });

                pGetArea.AddChild(tGetArea);

                return FinishState.Successful;
            };
            ////计划城市定向
            pGetArea1.ValueType = ProgressValueType.Count;
            // Plan city targeting for all plans at once. It fetches every plan's areas, groups
            // them by plan, splits each plan's rows into included and excluded dictionaries, and
            // adds one database-save child per plan.
            pGetArea1.StartRunFunction = (m, s) =>
            {
                // The no-argument getPlanRegion returns the rows for every plan; the per-plan
                // overload used earlier takes a plan id.
                var areas = authHuichuan.getPlanRegion();

                pGetArea1.Title = $"账户{auth.PlatformAccountId}所有计划的城市定向";


                // Clearing first stops a second run from keeping the previous run's per-plan save
                // steps.
                pGetArea1.ChildProgress.Clear();

                // Each row is stamped with the account id and name before grouping, so the saved
                // rows carry the account.
                foreach (var item in areas)
                {
                    item.AccountId = auth.SmartId;
                    item.AccountName = auth.PlatformAccountName;

                }

                // One group per plan id. The two dictionaries are declared inside the loop, so
                // each plan's save closure gets its own pair.
                foreach (var itemPlan in areas.GroupBy(n => n.PlanId))
                {
                    // Both dictionaries are keyed by location type, and each maps to an array of
                    // (city id, location value) pairs. For example, a plan with rows (type "c", id
                    // 1, exclude 0), (type "c", id 2, exclude 0) and (type "c", id 3, exclude 1)
                    // gives cityType {"c": [(1,…), (2,…)]} and cityTypeEx {"c": [(3,…)]}.
                    Dictionary<string, KeyValuePair<long, string>[]> cityType =
                        new Dictionary<string, KeyValuePair<long, string>[]>();

                    Dictionary<string, KeyValuePair<long, string>[]> cityTypeEx =
                        new Dictionary<string, KeyValuePair<long, string>[]>();
                    foreach (var itemT in itemPlan)
                    {
                        // Only an IsExclude of exactly 1 counts as excluded; every other value is
                        // added to the included dictionary.
                        if (itemT.IsExclude == 1)
                        {
                            if (!cityTypeEx.ContainsKey(itemT.AreaLocationType))
                            {
                                cityTypeEx.Add(itemT.AreaLocationType, new KeyValuePair<long, string>[] { new KeyValuePair<long, string>(itemT.CityId, itemT.AreaLocationValue) });
                            }
                            else
                            {
                                // The arrays cannot grow in place, so each extra row copies the
                                // existing pairs into a list, appends the new one and stores a new
                                // array. Row order within a type is kept.
                                List<KeyValuePair<long, string>> _new = new List<KeyValuePair<long, string>>();
                                _new.AddRange(cityTypeEx[itemT.AreaLocationType]);
                                _new.Add(new KeyValuePair<long, string>(itemT.CityId, itemT.AreaLocationValue));

                                cityTypeEx[itemT.AreaLocationType] = _new.ToArray();
                            }
                        }
                        else
                        {
                            if (!cityType.ContainsKey(itemT.AreaLocationType))
                            {
                                cityType.Add(itemT.AreaLocationType, new KeyValuePair<long, string>[] { new KeyValuePair<long, string>(itemT.CityId, itemT.AreaLocationValue) });
                            }
                            else
                            {
                                List<KeyValuePair<long, string>> _new = new List<KeyValuePair<long, string>>();
                                _new.AddRange(cityType[itemT.AreaLocationType]);
                                _new.Add(new KeyValuePair<long, string>(itemT.CityId, itemT.AreaLocationValue));

                                cityType[itemT.AreaLocationType] = _new.ToArray();
                            }
                        }
                    }


                    // Saves the plan's included targeting and then its excluded targeting, keyed
                    // by the plan id.
                    Progress tGetArea2 = new Progress($"获取计划{itemPlan.Key}城市定向(保存到数据库)", (m, s) =>
                     {
                         DataBaseProcess.UpdatePlanCityType(
                            itemPlan.Key,
                            cityType,
                            auth
                            );
                         DataBaseProcess.UpdatePlanCityTypeEx(
                        itemPlan.Key,
                        cityTypeEx,
                        auth
                        );
                         return FinishState.Successful;
                     });

                    // One save child per plan id, added in the order GroupBy first meets each
                    // plan.
                    pGetArea1.AddChild(tGetArea2);




                }


                return FinishState.Successful;
            };

            #endregion


        }
        #endregion

        /// <summary>
        /// Builds a three-step chain for the account's files: read the account file → get account
        /// info → get account basics. The Auth comes from the task's platform and UnionId with
        /// write access. The value types are Count, Count and Bool.
        /// </summary>
        public void DownloadAccountFullFile(DataTaskBaseInfo taskInfo, ProgressGroup progressGroup)
        {
            var auth = Auth.GetAuth(taskInfo.Plat, taskInfo.UnionId, DataOperation.Write);
            var getFile = new Progress("读取账户文件");
            getFile.ValueType = ProgressValueType.Count;
            var tGet = new Progress("获取账户信息");
            tGet.ValueType = ProgressValueType.Count;
            var gAccount = new Progress("获取账户基础信息");
            gAccount.ValueType = ProgressValueType.Bool;
            getFile.SetNext(tGet);
            tGet.SetNext(gAccount);
            progressGroup.SetChild(getFile, tGet, gAccount);
        }

        /// <summary>
        /// Turns a text count of milliseconds since the Unix epoch into local time, formatted as
        /// "yyyy-MM-dd HH:mm:ss". Null or empty text is returned as it is.
        /// </summary>
        private string ToLocalTimeText(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            else
            {
                // The epoch is marked UTC, so the ToLocalTime call below shifts it by the
                // machine's time-zone offset. For example, "3600000" is 01:00:00 UTC on the epoch
                // day before that shift.
                DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                // MyConvert.ToLong is given 0L as its fallback argument; a result of 0 gives the
                // epoch itself.
                DateTime time = start.AddMilliseconds(MyConvert.ToLong(value, 0L));
                time = time.ToLocalTime();
                return time.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// 下载账户下所有图片
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DownloadImageFiles(Auth auth, ProgressGroup progressGroup)
        {
            // Image download for one account. It creates two steps, one for logo.json and one for
            // image.json. Each reads its file through auth.GetFile and writes the text into a
            // result file of the same name. The group's own start function combines the two
            // states.
            var downLogo = new Progress("账户logo");
            var downImage = new Progress("账户图片");
            // Reads the cached logo.json text and writes it into the result file unchanged, marked
            // as original coding (原文).
            downLogo.StartRunFunction = (m, s) =>
            {
                //下载缓存
                auth.GetFile("logo.json",
                    out string logo, EFileFan.账户);
                //结果文件
                FileEntity logoJson = FileEntity.CreateFileName(auth, "logo.json");
                // The two boolean arguments to AddContent are false and true; the image and video
                // steps pass the same values.
                logoJson.AddContent(Model.FileDescription.Create(logo, FileDescription.CodingState.原文), false, true);


                return FinishState.Successful;
            };
            downImage.StartRunFunction = (m, s) =>
            {
                //下载缓存
                auth.GetFile("image.json",
                    out string image, EFileFan.账户);

                //结果文件
                FileEntity imageJson = FileEntity.CreateFileName(auth, "image.json");
                imageJson.AddContent(Model.FileDescription.Create(image, FileDescription.CodingState.原文), false, true);

                return FinishState.Successful;
            };

            // The group's state comes from its two children: Successful when both succeeded, and
            // Doing while either is still in progress.
            progressGroup.StartRunFunction = (m, s) =>
            {
                if (downLogo.State == FinishState.Successful
                && downImage.State == FinishState.Successful)
                {
                    return FinishState.Successful;
                }
                else
                {
                    // Once IsFinishState holds for both children but they did not both succeed,
                    // the group reports Failured. For example, a successful logo with a failed
                    // image gives Failured, while a successful logo with the image still running
                    // gives Doing.
                    return downLogo.State.IsFinishState() && downImage.State.IsFinishState() ? FinishState.Failured : FinishState.Doing;
                }
            };

            // The children are set after the start function is installed; both are registered
            // before the tree runs.
            progressGroup.SetChild(downLogo, downImage);


        }

        /// <summary>
        /// 下载账户下所有视频
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DownloadVideoFiles(Auth auth, ProgressGroup progressGroup)
        {
            // Single step that copies the cached video.json text into a result file of the same
            // name, using the same call pattern as the logo and image steps.
            var downVideo = new Progress("账户视频");
            downVideo.StartRunFunction = (m, s) =>
            {
                //下载缓存
                auth.GetFile("video.json",
                    out string logo, EFileFan.账户);

                //结果文件
                FileEntity imageJson = FileEntity.CreateFileName(auth, "video.json");
                imageJson.AddContent(Model.FileDescription.Create(logo, FileDescription.CodingState.原文), false, true);

                return FinishState.Successful;
            };

            // The group reports whatever state the video step has at the moment, including Doing
            // while it runs.
            progressGroup.StartRunFunction = (m, s) =>
            {
                return downVideo.State;
            };

            progressGroup.SetChild(downVideo);


        }

        /// <summary>
        /// 下载账户下所有视频（文件）
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="progressGroup"></param>
        /// <param name="savePath"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DownloadVideoSourceFiles(Auth auth, ProgressGroup progressGroup, string savePath)
        {
            // The try covers only building the steps. The StartRunFunction closure runs later, so
            // exceptions thrown while it runs are not caught by this catch.
            try
            {
                var downVideo = new Progress("账户视频");
                downVideo.StartRunFunction = (m, s) =>
                {
                    {
                        //下载缓存
                        auth.GetFile("video.json",
                            out string logo, EFileFan.账户);

                        //结果文件
                        FileEntity imageJson = FileEntity.CreateFileName(auth, "video.json");


                        imageJson.AddContent(Model.FileDescription.Create(logo, FileDescription.CodingState.原文), false, true);

                        var videos = JsonHelperV2.Deserialize<BelnoDex.Model.ImageData>(logo);
                    }
                    return FinishState.Successful;
                };

                progressGroup.StartRunFunction = (m, s) =>
                {
                    return downVideo.State;
                };

                progressGroup.SetChild(downVideo);
            }
            catch (Exception er)
            {
                // A failure while building the steps is logged, and the method returns normally
                // without setting the group's children.
                LogHelper.Error("Download.cs DownloadVideoSourceFiles", er);
            }



        }

        /// <summary>
        /// Downloads the account report for the caller's date range. If that range ends today,
        /// today is fetched separately and the caller's down.EndDate is moved back by one day. This
        /// mutates the passed object.
        /// </summary>
        public void DownloadAccountReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Maps each CSV row to an AccountReport by Chinese column names: unit ID and name,
            // date, cost, clicks, impressions, click rate, cost per click, conversions, conversion
            // cost, platform ID and platform account name. Missing values default to 0, an empty
            // name or the current time.
            var account_func = new Func<CsvItems, AccountReport>(
                n => new AccountReport(SHDatetimeType.day, n.Get("单元ID", 0L), n.Get("单元名称"),
                    n.Get("日期", DateTime.Now),
                    n.Get("花费（元）", 0d),
                    n.Get("点击量", 0), n.Get("展现量", 0),
                    n.Get("点击率（%）", 0d), n.Get("单次点击费用（元）", 0d),
                    n.Get("转化量", 0), n.Get("转化成本（元）", 0d), n.Get("平台ID"), n.Get("平台账户名", "")));
            ProgressGroup tCurrDayGroup = null;
            DateTime now = DateTime.Now;
            // For example, for a range from three days ago to today, today goes into the today
            // group, and the history covers three days ago to yesterday.
            if (down.EndDate.Date == now.Date)
            {
                tCurrDayGroup = new ProgressGroup("获取账户推广数据");


                // The today-only request copies just Device. Path and Filters from the caller's
                // request are not carried over.
                DownReport down_account_curDay = new DownReport
                {
                    Device = down.Device,
                    StartDate = now.Date,
                    EndDate = now.Date
                };

                // This overload takes the row mapper and Report.Account in place of a parser
                // lambda; the codes are 2 and 0.
                DoAndSaveReport(
                auth,
                2,
                0,
                down_account_curDay,
                tCurrDayGroup,
                account_func,
                Report.Account,
                n => n
                );

                // This changes the caller's DownReport, so a caller reusing down will see an end
                // date that is one day earlier.
                down.EndDate = down.EndDate.AddDays(-1);

            }

            // A range covering only today ends up here once EndDate has moved to yesterday, so
            // only today's group runs. If the range was already inverted and does not end today,
            // the method returns without touching progressGroup.
            if (down.StartDate.Date > down.EndDate.Date)
            {
                if (tCurrDayGroup != null)
                {
                    progressGroup.SetChild(tCurrDayGroup);
                    progressGroup.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tCurrDayGroup };
                    };
                }
                return;
            }

            // History group for the remaining range. It is listed after today's group when that
            // group exists.
            ProgressGroup tGroup = new ProgressGroup("获取账户推广所有数据");

            if (tCurrDayGroup != null)
            {
                progressGroup.SetChild(tCurrDayGroup, tGroup);
                progressGroup.StartRunFunction = (m, s) =>
                {
                    return new ProgressGroup[] { tCurrDayGroup, tGroup };
                };
            }
            else
            {
                progressGroup.SetChild(tGroup);
                progressGroup.StartRunFunction = (m, s) =>
                {
                    return new ProgressGroup[] { tGroup };
                };
            }
            // History fetch for the caller's range, which no longer includes today. It uses codes
            // 2 and 1 with the same mapper.
            DoAndSaveReport(
                auth,
                2,
                1,
                down,
                tGroup,
                account_func,
                Report.Account,
                n => n
                );


        }

        /// <summary>
        /// Group report for the caller's range, split into today and history the same way as
        /// DownloadAccountReport, with code 10 and Report.Group. Its mapper adds the mobile counts
        /// to the main counts. For example, 120 clicks plus 30 mobile clicks are stored as 150, and
        /// impressions are added the same way.
        /// </summary>
        public void DownloadGroupReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //转化日期
            var group_func = new Func<CsvItems, GroupReport>(n =>
            new GroupReport(
                SHDatetimeType.day,
                n.Get("单元ID", 0L),
                n.Get("单元名称"),
                n.Get("日期", DateTime.Now),
                n.Get("点击量", 0) + (n.Get("移动端点击量", 0)),
                n.Get("展现量", 0) + (n.Get("移动端展现量", 0)),
                n.Get("点击率（%）", 0d),
                n.Get("单次点击费用（元）", 0d),
                n.Get("花费（元）", 0d),
                n.Get("转化量", 0),
                n.Get("转化成本（元）", 0d),
                n.Get("平台ID"),
                n.Get("平台账户名", "")));

            ProgressGroup tCurrDayGroup = null;
            DateTime now = DateTime.Now;
            // This comparison reads the clock again instead of using now, and today's request
            // below uses now.Date.
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                tCurrDayGroup = new ProgressGroup("获取账户推广数据");


                DownReport down_account_curDay = new DownReport();
                down_account_curDay.Device = down.Device;
                down_account_curDay.StartDate = now.Date;
                down_account_curDay.EndDate = now.Date;

                // Today's group-report fetch uses codes 10 and 0; the history call uses 10 and 1.
                DoAndSaveReport(
                auth,
                10,
                0,
                down_account_curDay,
                tCurrDayGroup,
                group_func,
                Report.Group,
                (n) => n
                );

                // As in the account report, the caller's EndDate is moved back by one day so that
                // the history request leaves out today.
                down.EndDate = down.EndDate.AddDays(-1);

            }

            // An inverted or today-only range returns here. Today's group is attached only when it
            // exists.
            if (down.StartDate.Date > down.EndDate.Date)
            {
                if (tCurrDayGroup != null)
                {
                    progressGroup.SetChild(tCurrDayGroup);
                    progressGroup.StartRunFunction = (m, s) =>
                    {
                        return new ProgressGroup[] { tCurrDayGroup };
                    };
                }
                return;
            }

            ProgressGroup tGroup = new ProgressGroup("获取账户推广所有数据");

            if (tCurrDayGroup != null)
            {
                progressGroup.SetChild(tCurrDayGroup, tGroup);
                // Here the start functions are installed with SetStartRunFunction, and each
                // returns the child groups to run in order: today first, then the history.
                progressGroup.SetStartRunFunction((m, s) =>
                {
                    return new ProgressGroup[] { tCurrDayGroup, tGroup };
                });
            }
            else
            {
                progressGroup.SetChild(tGroup);
                progressGroup.SetStartRunFunction((m, s) =>
                {
                    return new ProgressGroup[] { tGroup };
                });
            }
            // History fetch for the rest of the range with the group mapper and Report.Group.
            DoAndSaveReport(
                auth,
                10,
                1,
                down,
                tGroup,
                group_func,
                Report.Group,
                n => n
                );
        }

    }
}
