/*
 * Copies ad groups, plans and creatives on the ad platform by loading stored edit models,
 * submitting them again through the Group, Plan and Idea APIs, and then reading the new entities
 * back with List calls in Append mode. GroupCopy walks one group down through its plans and their
 * creatives. PlanCopy places copies of one plan into one or more target groups. IdeaCopy and
 * IdeaProCopy copy custom and procedural creatives, either back into the source plan or into
 * target plans, where they are added or merged. In each method a failed API call writes one entry
 * through the Progress object and sets a local stop flag that keeps later copy rounds from
 * starting, and exceptions from the body are caught and written to the shared log4net logger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using QuaveNor;
using QuaveNor.Toutiao;
using Group = QuaveNor.Toutiao.Group;
using Plan = QuaveNor.Toutiao.Plan;
using Idea = QuaveNor.Toutiao.Idea;
using EPlatform = QuaveNor.EPlatform;
using EOptStatus = QuaveNor.Toutiao.EOptStatus;
using EIdeaOperateStatus = QuaveNor.Toutiao.EIdeaOperateStatus;
using GroupEdit = global::QuaveNor.Model.GroupTtEdit;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using IdeaEdit = global::QuaveNor.Model.IdeaTtEdit;
using GroupList = global::QuaveNor.Model.GroupList;
using PlanList = global::QuaveNor.Model.PlanTtList;
using IdeaList = global::QuaveNor.Model.IdeaTtList;
using PlanIdeaInfo = global::QuaveNor.Model.IdeaTtInfo;
using CustomCreativeList = global::QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList;

namespace Prilarix.TouTiao.Client.Common
{
    /// <summary>
    /// Stateless static helper: every method keeps its state in locals, so calls do not share
    /// anything through this class.
    /// </summary>
    public class EasyCopyHelper
    {
        #region 广告组复制

        /// <summary>
        /// Makes copyNum copies of one group, and under each copy recreates the group's plans and
        /// their creatives. After each successful create it waits one second, then reads the new
        /// entity back from the platform.
        /// </summary>
        public static void GroupCopy(long accId, long groupId, int copyNum, Prilarix.Common.Progress sp)
        {
            try
            {
                // The flag is tested only at the start of each copy round, so after a failure the
                // plan and creative loops already running go on, and only the next round is
                // skipped.
                bool bstop = false;
                // The group id is wrapped in a one-item list; if nothing is found the outer loop
                // does not run and no log entry is written.
                var groups = feedGroup.SelectWithNoCondition(accId, new List<long> {groupId});
                foreach (var groupinfo in groups)
                {
                    // The source name is saved once so every copy is named from it, not from the
                    // previous copy's changed name. With copyNum 3, each copy gets the same name
                    // plus "复制于" plus the same eight-digit day stamp, and the suffix does not
                    // grow.
                    string GroupName = groupinfo.GroupName;

                    for (int i = 1; i <= copyNum; i++)
                    {
                        if (bstop == true) break;
                        // The yyyyMMdd stamp has no time part, so copies made on the same day get
                        // identical names.
                        groupinfo.GroupName = GroupName + "复制于" + DateTime.Now.ToString("yyyyMMdd");
                        // One group is sent per call, so only the first entry of Datas or Fails is
                        // read afterwards.
                        var rtn_Add = Group.Add(accId, new GroupEdit[] {groupinfo});
                        if (rtn_Add.Status != EStatus.Success)
                        {
                            bstop = true;
                            // Only the first failure of the call is logged, with its code and
                            // message taken from Fails[0].
                            sp.WriteLog(EPlatform.TouTiao.ToDesc(), accId.ToString(), "广告组:" + groupinfo.GroupId + "复制", groupinfo.GroupName,
                                "广告组:" + groupinfo.GroupId + "复制", "", rtn_Add.Fails[0].Code.ToString(),
                                rtn_Add.Fails[0].Message);
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(1000);

                            // Reads the newly created group back using the id the platform
                            // returned.
                            var resultInfos = Group.List(accId, new GroupList {Ids = new long[] {rtn_Add.Datas[0].GroupId.Value}});
                            //当前广告组 id
                            feedPlan.UpdateGroupId(accId, groupId, accId, rtn_Add.Datas[0].GroupId, true);
                            // The new group id becomes the parent of every plan and creative
                            // created in this round.
                            long curGroupId = rtn_Add.Datas[0].GroupId.Value;
                            //复制计划
                            foreach (var planinfo in feedPlan.SelectWithNoConditionGroups(accId, groupId))
                            {
                                // The source plan id is saved before the add, because it is needed
                                // afterwards to update the stored rows and to load the source
                                // plan's creatives.
                                long? OldId = planinfo.PlanId;
                                // Only the parent is changed. The rest of the source plan's
                                // fields, such as its name, go to the platform unchanged.
                                planinfo.GroupId = curGroupId;
                                var rtn_AddPlan = Plan.Add(accId, new PlanEdit[] {planinfo});
                                if (rtn_AddPlan.Status != EStatus.Success)
                                {
                                    // A failed plan stops later rounds but not the remaining plans
                                    // of this round.
                                    bstop = true;
                                    sp.WriteLog(EPlatform.TouTiao.ToDesc(), accId.ToString(),
                                        "广告组:" + planinfo.PlanId + "复制", planinfo.PlanName, "广告组:" + groupinfo.GroupId + "复制",
                                        "广告组:" + planinfo.PlanId + "复制", rtn_AddPlan.Fails[0].Code.ToString(), rtn_AddPlan.Fails[0].Message);


                                }
                                else
                                {
                                    System.Threading.Thread.Sleep(1000);

                                    // Reads the new plan back by the id the platform returned.
                                    var rslib = Plan.List(accId, new PlanList {Ids = new long[] {rtn_AddPlan.Datas[0].PlanId.Value}});
                                    //更新数据库ID
                                    feedPlan.UpdateGroupId(accId, OldId, accId, rtn_AddPlan.Datas[0].PlanId, false);
                                    // Records the new plan id under the new group id, keyed by the
                                    // old plan id.
                                    feedPlan.UpdateParentId(accId, OldId, accId, rtn_AddPlan.Datas[0].PlanId, curGroupId);

                                    long curPlanId = rtn_AddPlan.Datas[0].PlanId.Value;
                                    // The result is passed as the third argument of SelectByPlanId
                                    // and affects which creatives of the old plan are loaded.
                                    bool isNotPro = Bll.BIdea.GetPlanIdByIdea(accId, OldId.GetValueOrDefault());
                                    foreach (IdeaEdit ideainfo in feedIdea.SelectByPlanId(accId,
                                        OldId.GetValueOrDefault(), isNotPro, 0))
                                    {
                                        // The initial empty value is always replaced by one of the
                                        // two add calls below.
                                        ReturnArray<PlanIdeaInfo> rtnIdea = new ReturnArray<PlanIdeaInfo>();
                                        ideainfo.GroupId = curGroupId;
                                        ideainfo.PlanId = curPlanId;

                                        // A creative with no material mode is added as a custom
                                        // creative, and any other as a procedural one. PlanCopy
                                        // chooses between the two with a different test.
                                        if (ideainfo.CreativeMaterialMode == null)
                                            rtnIdea = Idea.AddCustom(accId, new IdeaEdit[] {ideainfo});
                                        else
                                            rtnIdea = Idea.AddProcedural(accId, new IdeaEdit[] {ideainfo});

                                        // As with plans, a failed creative stops later rounds but
                                        // not the creatives that are still left in this loop.
                                        if (rtnIdea.Status != EStatus.Success)
                                        {
                                            bstop = true;
                                            // The entry names the source creative and its source
                                            // group and plan ids, not the new ones.
                                            sp.WriteLog(EPlatform.TouTiao.ToDesc(), accId.ToString(),
                                                "广告组:" + ideainfo.IdeaId + "复制", "", "广告组:" + groupinfo.GroupId + "复制",
                                                "广告组:" + planinfo.PlanId + "复制", rtnIdea.Fails[0].Code.ToString(),
                                                rtnIdea.Fails[0].Message);

                                        }
                                        else
                                        {
                                            // Gives the platform time to register the new creative
                                            // before its status is changed or it is read back.
                                            System.Threading.Thread.Sleep(1000);
                                            //允许推送
                                            ReturnArray<PlanIdeaInfo> rtnIdea2 = new ReturnArray<PlanIdeaInfo>();

                                            // A source creative that was open is switched on under
                                            // its new id and read back only if that status call
                                            // succeeds. Any other creative is read back by listing
                                            // the whole new plan and then its returned creative
                                            // ids.
                                            if (ideainfo.OptStatus == EIdeaOperateStatus.Open)
                                            {
                                                rtnIdea2 = Idea.UpdateStatus(accId, new long[] {rtnIdea.Datas[0].IdeaId.Value},
                                                    EOptStatus.OPEN);
                                                if (rtnIdea2.Status == EStatus.Success)
                                                    Idea.List(accId, new IdeaList
                                                    {
                                                        Ids = new long[] {rtnIdea2.Datas[0].IdeaId.Value}
                                                    }, DataOperation.Append);
                                            }
                                            else
                                            {
                                                Idea.ListReadV2(accId, new IdeaList {PlanId = curPlanId},
                                                    DataOperation.Append);
                                                Idea.List(accId, new IdeaList {Ids = rtnIdea.Datas[0].CreativeIds},
                                                    DataOperation.Append);
                                            }
                                        } //创意
                                    } //创意
                                } //创建计划成功
                            } //计划
                        }//创建广告组成功
                    }//复制广告组
                }//遍历广告组

            }
            catch (Exception e)
            {
                // Any exception ends the whole copy. Entities already created stay on the
                // platform, and the full exception text goes to the log.
                log4net.ILog ilog = Common.Log.Instance;
                ilog.Error("广告组复制：" + e);
            }
        }

        #endregion

        #region 计划复制

        /// <summary>
        /// Copies one plan copyNum times into each target group, together with its creatives. A
        /// null destGroupIds means the plan's own group. With copyNum 2 and three target groups, up
        /// to six plans are added. An empty, non-null list makes no copies.
        /// </summary>
        public static void PlanCopy(long accId, long planId, List<long> destGroupIds, int copyNum, Prilarix.Common.Progress sp)
        {
            try
            {
                bool bstop = false;
                var plans = feedPlan.SelectById(accId, planId);
                foreach (var planinfo in plans)
                {
                    // The default target is set from the first loaded plan and then stays set, so
                    // any later plan in the loop reuses it.
                    if (destGroupIds == null)
                        destGroupIds = new List<long> {MyConvert.ToLong(planinfo.GroupId, 0)};
                    string text = planinfo.PlanName;
                    // The source plan id, taken as 0 when missing, is used to look up the source
                    // creatives for every copy.
                    long cpID = MyConvert.ToLong(planinfo.PlanId, 0);
                    for (int i = 1; i <= copyNum; i++)
                    {
                        if (bstop == true) break;
                        foreach (long newGroupId in destGroupIds)
                        {
                            // The name is rebuilt from the saved source name for each copy, so the
                            // suffix never stacks.
                            planinfo.PlanName = text + "复制于" + DateTime.Now.ToString("yyyyMMdd");
                            planinfo.GroupId = newGroupId;
                            //智能出价不允许传
                            if (planinfo.SmartBidType == EAutoBidType.AutoCPC)
                                planinfo.AdjustCpa = "1";

                            // One plan per call, so Datas[0] or Fails[0] is its result.
                            var rslib = Plan.Add(accId, new PlanEdit[] {planinfo});
                            if (rslib.Status != EStatus.Success)
                            {
                                // A failure stops later rounds, while the remaining target groups
                                // of the current round are still tried.
                                bstop = true;
                                sp.WriteLog(EPlatform.TouTiao.ToDesc(), accId.ToString(),
                                    string.Format("广告组{0}下计划复制", planinfo.GroupId), rslib.Fails[0].Code.ToString(),
                                    rslib.Fails[0].Message);

                            }
                            else
                            {
                                // Two-second wait before the new plan is read back and its
                                // creatives are added.
                                System.Threading.Thread.Sleep(2000);

                                var resultInfos = Plan.List(accId, new PlanList {Ids = new long[] {rslib.Datas[0].PlanId.Value}});
                                //更新数据库ID
                                feedPlan.UpdateGroupId(accId, planId, accId, rslib.Datas[0].PlanId, false);
                                // The stored row for the source plan is tied to the new plan id
                                // under the target group.
                                feedPlan.UpdateParentId(accId, planId, accId, rslib.Datas[0].PlanId, newGroupId);
                                long curPlanId = rslib.Datas[0].PlanId.Value;
                                bool isNotPro = Bll.BIdea.GetPlanIdByIdea(accId, cpID);
                                // Source creatives are loaded again for each new plan, so each
                                // copy starts from the stored versions rather than from objects
                                // changed by the previous copy.
                                foreach (IdeaEdit ideainfo in feedIdea.SelectByPlanId(accId, cpID, isNotPro, 0))
                                {
                                    ReturnArray<PlanIdeaInfo> rtnIdea = new ReturnArray<PlanIdeaInfo>();

                                    ideainfo.PlanId = curPlanId;
                                    ideainfo.GroupId = newGroupId;
                                    // Only CUSTOMIZED_CREATIVE_NORMAL goes to AddProcedural. Every
                                    // other mode, and a null one, goes to AddCustom.
                                    if (ideainfo.CreativeMaterialMode !=
                                        ECreativeMaterialMode.CUSTOMIZED_CREATIVE_NORMAL)
                                        rtnIdea = Idea.AddCustom(accId, new IdeaEdit[] {ideainfo});
                                    else
                                        rtnIdea = Idea.AddProcedural(accId, new IdeaEdit[] {ideainfo});

                                    if (rtnIdea.Status != EStatus.Success)
                                    {
                                        bstop = true;
                                        sp.WriteLog(EPlatform.TouTiao.ToDesc(), accId.ToString(),
                                            string.Format("广告组{0}下计划复制", ideainfo.IdeaId),
                                            rtnIdea.Fails[0].Code.ToString(), rtnIdea.Fails[0].Message);

                                    }
                                    else
                                    {
                                        System.Threading.Thread.Sleep(2000);
                                        ReturnArray<PlanIdeaInfo> rtnIdea2 =
                                            new ReturnArray<PlanIdeaInfo>(); //保存获取信息
                                        // Open creatives are switched on by the creative ids
                                        // returned from the add. The listing below runs whatever
                                        // that status call returns.
                                        if (ideainfo.OptStatus == EIdeaOperateStatus.Open)
                                        {
                                            rtnIdea2 = Idea.UpdateStatus(accId, rtnIdea.Datas[0].CreativeIds,
                                                EOptStatus.OPEN);
                                        }

                                        // Reads the whole new plan's creatives, then the added
                                        // creative ids when the add returned them.
                                        Idea.ListReadV2(accId, new IdeaList {PlanId = curPlanId}, DataOperation.Append);

                                        if (rtnIdea.Datas != null && rtnIdea.Datas[0].CreativeIds != null)
                                            Idea.List(accId, new IdeaList {Ids = rtnIdea.Datas[0].CreativeIds},
                                                DataOperation.Append);

                                    } //创意
                                } //创意
                            } //复制计划成功
                        }
                    } //复制次数
                } //计划
            }
            catch (Exception e)
            {
                // Exceptions end the copy, and the plans and creatives already created stay in
                // place.
                log4net.ILog ilog = Common.Log.Instance;
                ilog.Error("计划复制：" + e);
            }
        }

        #endregion

        #region 创意复制

        /// <summary>
        /// 创意复制
        /// </summary>
        public static void IdeaCopy(long accId, long ideaId, List<long> destPlanIds, int copyNum, Prilarix.Common.Progress sp)
        {
            // ideaId names one creative inside a custom creative group. That group is copied
            // copyNum times, either back into its own plan or into each target plan, where it is
            // added when the plan has no creatives and merged into the existing group when it has.
            try
            {
                bool bstop = false;
                bool isOne = false;
                // The row found for ideaId supplies the source plan id. If no row comes back,
                // First throws and the catch below logs it.
                var ideas = Bll.BIdea.SelectByPlanId(accId, ideaId);
                var first = ideas.Read().First();
                // Loads every custom creative group of the source plan, and each one is copied in
                // turn.
                foreach (IdeaEdit ideainfo in feedIdea.SelectByPlanId(accId,
                    MyConvert.ToLong((string)first[Prilarix.Data.V3.TouTiao.IdeaList.PlanId], 0), false, 0))
                {
                    // With no targets, the copy goes back into the source plan, and isOne switches
                    // to the delete-and-re-add path below.
                    if (destPlanIds == null || destPlanIds.Count == 0)
                    {
                        destPlanIds = new List<long>
                        {
                            MyConvert.ToLong((string)ideas.Read().First()[Prilarix.Data.V3.TouTiao.IdeaList.PlanId], 0)
                        };
                        isOne = true;
                    }

                    for (int i = 1; i <= copyNum; i++)
                    {
                        if (bstop == true) break;
                        int n = 0;
                        foreach (long planPos in destPlanIds)
                        {
                            ReturnArray<PlanIdeaInfo> rtnIdeaHanle = new ReturnArray<PlanIdeaInfo>();

                            if (isOne)
                            {
                                ideainfo.PlanId = planPos;
                                // Only the copied creative of the group is deleted and its id
                                // cleared. The edit that follows then re-adds it as new.
                                foreach (var c in ideainfo.CreativeList)
                                {
                                    // Only the entry whose id equals ideaId is deleted on the
                                    // platform with edit authority. Its id is then cleared
                                    // locally.
                                    if (c.CreativeId == ideaId)
                                    {
                                        Auth authParam =
                                            Auth.GetAuth(EPlatform.TouTiao, accId, DataOperation.Edit);
                                        var rtn = Idea.DeleteIdea(authParam, new[] {c.CreativeId.Value});
                                        c.CreativeId = null;
                                    }
                                }

                                // The whole group, other entries with their ids included, is sent
                                // as an edit of the existing group.
                                rtnIdeaHanle = Idea.EditCustom(accId, new IdeaEdit[] {ideainfo});
                            }
                            else
                            {
                                //判断复制目标计划是否有创意，有则更新没有则创建
                                var data = Bll.BIdea.SelectByGroup(accId, planPos);
                                // When the target plan has no creatives, the creative is added
                                // there as a new group.
                                if (data == null || data.Count == 0)
                                {
                                    ideainfo.PlanId = planPos;
                                    // The list is trimmed to the copied creative and any entries
                                    // with no id. For [ideaId, other], only [ideaId] is kept.
                                    ideainfo.CreativeList = ideainfo.CreativeList.FindAll(delegate(CustomCreativeList a)
                                    {
                                        if (a.CreativeId == ideaId || a.CreativeId == null) return true;
                                        else return false;
                                    }).ToArray();
                                    // This throws if no creative matched ideaId and none had a null id.
                                    ideainfo.CreativeList[0].CreativeId = null;
                                    rtnIdeaHanle = Idea.AddCustom(accId, new IdeaEdit[] {ideainfo});
                                }
                                else
                                {
                                    // Loads the target plan's existing custom groups. Only the
                                    // first one receives the copied entries.
                                    var uuuu = feedIdea.SelectByPlanId(accId, planPos, false);
                                    List<CustomCreativeList> arr = new List<CustomCreativeList>();
                                    // The existing creative in the target plan gets the copied
                                    // creative appended to its list. Ids of the copied entries are
                                    // cleared first, so the appended entries go out as new.
                                    if (uuuu != null && uuuu.Count > 0)
                                    {
                                        arr = uuuu[0].CreativeList.ToList();
                                        // When the source list is empty, the target's first group
                                        // is sent back unchanged.
                                        if (ideainfo.CreativeList.Length > 0)
                                        {
                                            var listnew = ideainfo.CreativeList.FindAll(delegate(CustomCreativeList a)
                                            {
                                                if (a.CreativeId == ideaId || a.CreativeId == null) return true;
                                                else return false;
                                            }).ToList();
                                            foreach (var creativeInfo in listnew)
                                            {
                                                creativeInfo.CreativeId = null;
                                            }

                                            // Target entries keep their ids, so they are edited in
                                            // place, and the appended entries with cleared ids are
                                            // created.
                                            arr.AddRange(listnew);
                                        }

                                        uuuu[0].CreativeList = arr.ToArray();
                                    }

                                    // Setting the source's plan id means the read-back after the
                                    // edit lists the target plan.
                                    ideainfo.PlanId = planPos;
                                    // Every loaded target group is sent, and only the first has
                                    // been changed.
                                    rtnIdeaHanle = Idea.EditCustom(accId, uuuu.ToArray());
                                }
                            }

                            // A failure stops later rounds, while the remaining target plans of
                            // this round are still tried.
                            if (rtnIdeaHanle.Status != EStatus.Success)
                            {
                                bstop = true;
                                sp.WriteLog(EPlatform.TouTiao.ToDesc(), accId.ToString(), "广告组:" + ideaId + "复制",
                                    rtnIdeaHanle.Fails[0].Code.ToString(), rtnIdeaHanle.Fails[0].Message);
                            }
                            else
                            {
                                ReturnArray<PlanIdeaInfo> rtnIdea2 = new ReturnArray<PlanIdeaInfo>(); //保存获取信息
                                // A source that was open has the creative ids returned from the
                                // add or edit switched on.
                                if (ideainfo.OptStatus == EIdeaOperateStatus.Open)
                                {
                                    rtnIdea2 = Idea.UpdateStatus(accId, rtnIdeaHanle.Datas[0].CreativeIds,
                                        EOptStatus.OPEN);
                                }

                                // Reads back the target plan's creatives, then the creative ids
                                // that came back from the add or edit.
                                Idea.ListReadV2(accId, new IdeaList {PlanId = ideainfo.PlanId}, DataOperation.Append);
                                Idea.List(accId, new IdeaList {Ids = rtnIdeaHanle.Datas[0].CreativeIds},
                                    DataOperation.Append);
                            }

                            n++;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                log4net.ILog ilog = Common.Log.Instance;
                ilog.Error("创意复制：" + exception);
            }
        }

        #endregion

        #region 创意
        /// <summary>
        /// Copies the procedural creatives of planId copyNum times. With no targets they go back
        /// into the source plan. In each target plan they are added when the plan has none, or
        /// their materials are merged into its existing creative.
        /// </summary>
        public static void IdeaProCopy(long accId, long planId, List<long> destPlanIds, int copyNum,
             Prilarix.Common.Progress sp)
        {
            try
            {
                bool bstop = false;
                bool isOne = false;
                // The flag value true loads the procedural creatives of the source plan.
                foreach (IdeaEdit ideainfo in feedIdea.SelectByPlanId(accId, planId, true, 0))
                {
                    if (destPlanIds == null || destPlanIds.Count == 0)
                    {
                        // With no targets the source plan is the only target, and isOne selects
                        // the edit path below.
                        destPlanIds = new List<long> {planId};
                        isOne = true;
                    }

                    for (int i = 1; i <= copyNum; i++)
                    {
                        if (bstop == true) break;
                        int n = 0;
                        foreach (long planPos in destPlanIds)
                        {
                            ReturnArray<PlanIdeaInfo> rtnIdeaHanle = new ReturnArray<PlanIdeaInfo>();

                            if (isOne)
                            {
                                ideainfo.PlanId = planPos;
                                //重置ID
                                CreativePro cp = ideainfo.Creative;
                                cp.CreativeId = null;
                                ideainfo.Creative = cp;

                                // With no creative id, the procedural edit sends the creative as a
                                // new one for the same plan.
                                rtnIdeaHanle = Idea.EditProcedural(accId, new IdeaEdit[] {ideainfo});
                            }
                            else
                            {
                                //判断复制目标计划是否有创意，有则更新没有则创建
                                var data = Bll.BIdea.SelectByGroup(accId, planPos);

                                if (data == null || data.Count == 0)
                                {
                                    ideainfo.PlanId = planPos;
                                    //处理公共创意复制
                                    ideainfo.Creative = ideainfo.Creative;
                                    // Clearing the id makes AddProcedural create a new creative in
                                    // the target plan instead of pointing at the source one.
                                    ideainfo.Creative.CreativeId = null;
                                    rtnIdeaHanle = Idea.AddProcedural(accId, new IdeaEdit[] {ideainfo});
                                }
                                else
                                {
                                    var uuuu = feedIdea.SelectByPlanId(accId, planPos, true);

                                    // The target's first procedural creative is the one that
                                    // receives the source materials.
                                    IdeaEdit listnew = uuuu?.First();

                                    listnew.PlanId = planPos;
                                    // Source image, video and title materials are appended to the
                                    // target's own lists, so the target keeps its materials and
                                    // gains the copied ones.
                                    listnew.Creative.ImageMaterials.AddRange(ideainfo.Creative.ImageMaterials);
                                    listnew.Creative.VideoMaterials.AddRange(ideainfo.Creative.VideoMaterials);
                                    listnew.Creative.TitleMaterials.AddRange(ideainfo.Creative.TitleMaterials);

                                    rtnIdeaHanle = Idea.EditProcedural(accId, new IdeaEdit[] {listnew});
                                }
                            }

                            // A failure stops later rounds, while the remaining targets of this
                            // round are still tried.
                            if (rtnIdeaHanle.Status != EStatus.Success)
                            {
                                bstop = true;
                                sp.WriteLog(EPlatform.TouTiao.ToDesc(), accId.ToString(),
                                    "广告组:" + ideainfo.IdeaId + "复制", rtnIdeaHanle.Fails[0].Code.ToString(),
                                    rtnIdeaHanle.Fails[0].Message);
                            }
                            else
                            {
                                // Two-second wait, then the target plan's creatives are read back.
                                // No status change is made on this path.
                                System.Threading.Thread.Sleep(2000);

                                Idea.ListReadV2(accId, new IdeaList {PlanId = planPos}, DataOperation.Append);
                            }

                            n++;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions end the copy, and whatever was created before the throw stays on the
                // platform.
                log4net.ILog ilog = Common.Log.Instance;
                ilog.Error("创意复制：" + exception);
            }
        }

        #endregion
    }
}
