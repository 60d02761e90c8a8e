/*
 * Adds edited plans to the local database, account by account. For each account entry it resolves
 * that account's database. For each plan in the entry it builds six insert commands: objective,
 * bid type, targeting, the plan row, a list row and an add tag. The targeting insert needs the
 * package's MD5, which is read straight away from the same database. The inserts for all of the
 * account's plans then run together through BCommandHelper.ExCommand, and after that
 * BPlanEditor.UpdateTagRepeat is called with the plans' group ids.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BPlan
    {
        /// <summary>
        /// Returns true when every account was processed and also when cancelled, and false after
        /// any exception. Each account's batch runs before the next account starts, so batches
        /// already run for earlier accounts stay written after a cancel or an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Boolean Add(List<SelectedIndex<QuaveNor.Feed.Lanmenia.Model.PlanEdit>> _SelectedIndexs, Progress _Progress)
        {
            try
            {
                foreach (SelectedIndex<QuaveNor.Feed.Lanmenia.Model.PlanEdit> selected in _SelectedIndexs)
                {
                    // Cancellation is checked once per account and again per plan. A cancel inside
                    // an account returns before ExCommand, so none of that account's queued
                    // commands run.
                    if (_Progress != null && _Progress.IsCancel)
                        return true;
                    String tagValue = null;
                    // Both the targeting MD5 lookup and the batched inserts for this account use
                    // this database index.
                    DBIndex dbIndex = DBKeyHelper.GetDBIndex(selected.accId);
                    var groupIds = new List<Int64>();
                    var commands = new List<Command>();
                    foreach (QuaveNor.Feed.Lanmenia.Model.PlanEdit plan in selected.keys)
                    {
                        if (_Progress != null && _Progress.IsCancel)
                            return true;
                        // A fresh local id is drawn for each plan and shared by all six of its
                        // rows, so they all refer to the same plan.
                        Int64 planId = AddMaterialID.GetAddID(selected.accId, ELocalMateriayType.Plan);
                        QuaveNor.Feed.Lanmenia.Model.Objective objective = null;
                        // Only the first objective gets a row in the objective table, at
                        // TargetIndex 0. The whole Objectives array is still serialized into the
                        // plan row further down.
                        if (plan.Objectives != null && plan.Objectives.Length > 0)
                        {
                            objective = plan.Objectives[0];
                        }
                        if (objective == null)
                        {
                            // A plan with no objective is logged and skipped before any of its
                            // commands are queued, so it adds no rows and no group id.
                            AppLogger.Logger.Error("添加方案出错：计划：" + plan.PlanName + "，没投放目标！");
                            continue;
                        }
                        //ro_plan_editor_objective
                        Command objectiveCommand = PlanEditorObjective.Insert(PlanEditorObjective.PlanId == planId,
                        PlanEditorObjective.TargetIndex == 0,
                        PlanEditorObjective.TargetUrl == BTag.AddHttp(objective.TargetUrl),
                        PlanEditorObjective.SchemeUrl == objective.SchemeUrl,
                        PlanEditorObjective.SiteId == objective.SiteId,
                        PlanEditorObjective.AppKey == objective.AppKey,
                        PlanEditorObjective.PackageKey == objective.PackageKey,
                        PlanEditorObjective.AppName == objective.AppName,
                        PlanEditorObjective.ConvertType == objective.ConvertType,
                        PlanEditorObjective.AdConvertId == objective.AdConvertId,
                        PlanEditorObjective.DeepConvertType == objective.DeepConvertType,
                        PlanEditorObjective.DownloadUrl == objective.DownloadUrl,
                        PlanEditorObjective.PackageName == objective.PackageName,
                        PlanEditorObjective.VersionName == objective.VersionName,
                        PlanEditorObjective.Developer == objective.Developer,
                        PlanEditorObjective.Permission == objective.Permission,
                        PlanEditorObjective.Privacy == objective.Privacy,
                        PlanEditorObjective.AppUpdateTime == objective.UpdateTime,
                        PlanEditorObjective.AppLogo == objective.AppLogo,
                        PlanEditorObjective.TrackingparamsH1 == objective.TrackingparamsH1,
                        PlanEditorObjective.SeriesId == objective.SeriesId,
                        PlanEditorObjective.GoodsUrl == objective.GoodsUrl,
                        PlanEditorObjective.GoodsId == objective.GoodsId,
                        PlanEditorObjective.ShopId == objective.ShopId,
                        PlanEditorObjective.GroupTargetUrl == MyJson.SerializeObject(objective.GroupTargetUrl));
                        commands.Add(objectiveCommand);
                        //ro_plan_editor_bid_type
                        System.Double? bidStagePrice = plan.Bids?[0].Bid;
                        if (plan.Bids == null)
                            bidStagePrice = MyConvert.ToNullableDouble(plan.CpcBid);
                        else if (plan.Bids[0].BidStage == 1 && plan.Bids[0].SkipFirstStage == 1 || plan.Bids[0].BidStage == 2)
                            bidStagePrice = plan.Bids[0].OptBid;
                        Command bidTypeCommand = null;
                        // With no Bids, the bid-type row holds only the plan id and target index,
                        // and the CpcBid-derived stage price is not written to this table.
                        if (plan.Bids == null)
                        {
                            bidTypeCommand = PlanEditorBidType.Insert(PlanEditorBidType.PlanId == planId,
                            PlanEditorBidType.TargetIndex == 0);
                        }
                        else
                        {
                            bidTypeCommand = PlanEditorBidType.Insert(PlanEditorBidType.PlanId == planId,
                            PlanEditorBidType.TargetIndex == 0,
                            PlanEditorBidType.Bid == plan.Bids[0].Bid,
                            PlanEditorBidType.OptBid == plan.Bids[0].OptBid,
                            PlanEditorBidType.BidStage == plan.Bids[0].BidStage,
                            PlanEditorBidType.BidStagePrice == bidStagePrice,
                            PlanEditorBidType.OperateNum == plan.Bids[0].OperateNum,
                            PlanEditorBidType.Percentage == plan.Bids[0].Percentage,
                            PlanEditorBidType.SlotBidding == plan.Bids[0].SlotBidding,
                            PlanEditorBidType.DeepBid == MyConvert.ToNullableDouble(plan.Bids[0].DeepBid),
                            PlanEditorBidType.DeepConvertStrategy == plan.Bids[0].DeepConvertStrategy,
                            PlanEditorBidType.SkipFirstStage == plan.Bids[0].SkipFirstStage,
                            PlanEditorBidType.RoiTarget == plan.Bids[0].RoiTarget);
                        }
                        commands.Add(bidTypeCommand);
                        //MaterialTargetingPackage
                        String targetMd5 = null;
                        // Only the first targeting's package is looked up. The query runs at once
                        // against the account database, separately from the batched inserts.
                        Command md5Command = MaterialTargetingPackage.Select(MaterialTargetingPackage.TargetMd5);
                        md5Command.WhereBuilder = (MaterialTargetingPackage.PackageId == plan.Targetings[0].TargetingPackageId);
                        DataReader reader = md5Command.ExecuteDataReader(dbIndex);
                        // If no package row matches, targetMd5 stays null and the targeting row is
                        // inserted with a null MD5. Otherwise the first returned row supplies the
                        // value.
                        if (reader.Count > 0)
                            targetMd5 = MyConvert.ToString(reader.Read().ToList().First()[MaterialTargetingPackage.TargetMd5]);
                        //ro_plan_editor_targeting
                        Command targetingCommand = PlanEditorTargeting.Insert(PlanEditorTargeting.PlanId == planId,
                        PlanEditorTargeting.TargetIndex == 0,
                        PlanEditorTargeting.TargetingPackageId == plan.Targetings[0].TargetingPackageId,
                        PlanEditorTargeting.TargetingMd5 == targetMd5);
                        commands.Add(targetingCommand);

                        //ro_plan_editor
                        DateTime startDate = plan.Schedule.StartDate.Value;
                        DateTime endDate = plan.Schedule.EndDate.Value;
                        // These four strings stay empty unless the convert chain fills them. They
                        // feed the FirstConvert and SecondConvert columns of the plan row.
                        String firstConvertBid = "";//第一优化目标 出价
                        String firstConvertType = "";
                        String secondConvertBid = "";//第二优化目标1
                        String secondConvertType = "";
                        if (plan.ConvertInfoType != null)
                        {
                            // Only entries 0 and 1 of ConvertChainTypes set values, and null
                            // entries are skipped. Entries from index 2 on are iterated but never
                            // change anything.
                            for (Int32 index = 0; index < plan.ConvertInfoType.ConvertChainTypes.Length; index++)
                            {
                                if (plan.ConvertInfoType.ConvertChainTypes[index] == null)
                                    continue;
                                if (index == 0)
                                {
                                    // The first target's bid is picked by priority: RoiTarget when
                                    // RoiDeliveryType is set and nonzero and RoiTarget is not "0";
                                    // otherwise CvrRatio when it is non-empty and not "0";
                                    // otherwise TCpa. For example, RoiDeliveryType 1 with
                                    // RoiTarget "0" and CvrRatio "" falls through to TCpa. The
                                    // type always comes from the entry's ConvertType.
                                    if (plan.ConvertInfoType.ConvertChainTypes[index].RoiDeliveryType != null && plan.ConvertInfoType.ConvertChainTypes[index].RoiDeliveryType != 0 && !plan.ConvertInfoType.ConvertChainTypes[index].RoiTarget.Equals("0"))
                                    {
                                        firstConvertBid = plan.ConvertInfoType.ConvertChainTypes[index].RoiTarget;
                                        firstConvertType = MyConvert.ToString(plan.ConvertInfoType.ConvertChainTypes[index].ConvertType);
                                        continue;
                                    }
                                    else if (!String.IsNullOrEmpty(plan.ConvertInfoType.ConvertChainTypes[index].CvrRatio) && !plan.ConvertInfoType.ConvertChainTypes[index].CvrRatio.Equals("0"))
                                    {
                                        firstConvertBid = plan.ConvertInfoType.ConvertChainTypes[index].CvrRatio;
                                        firstConvertType = MyConvert.ToString(plan.ConvertInfoType.ConvertChainTypes[index].ConvertType);
                                        continue;
                                    }
                                    else
                                    {
                                        firstConvertBid = plan.ConvertInfoType.ConvertChainTypes[index].TCpa;
                                        firstConvertType = MyConvert.ToString(plan.ConvertInfoType.ConvertChainTypes[index].ConvertType);
                                    }
                                }
                                if (index == 1)
                                {
                                    // The second entry follows the same RoiTarget, then CvrRatio,
                                    // then TCpa priority to fill the second bid and type.
                                    if (plan.ConvertInfoType.ConvertChainTypes[index].RoiDeliveryType != null && plan.ConvertInfoType.ConvertChainTypes[index].RoiDeliveryType != 0 && !plan.ConvertInfoType.ConvertChainTypes[index].RoiTarget.Equals("0"))
                                    {
                                        secondConvertBid = plan.ConvertInfoType.ConvertChainTypes[index].RoiTarget;
                                        secondConvertType = MyConvert.ToString(plan.ConvertInfoType.ConvertChainTypes[index].ConvertType);
                                        continue;
                                    }
                                    else if (!String.IsNullOrEmpty(plan.ConvertInfoType.ConvertChainTypes[index].CvrRatio) && !plan.ConvertInfoType.ConvertChainTypes[index].CvrRatio.Equals("0"))
                                    {
                                        secondConvertBid = plan.ConvertInfoType.ConvertChainTypes[index].CvrRatio;
                                        secondConvertType = MyConvert.ToString(plan.ConvertInfoType.ConvertChainTypes[index].ConvertType);
                                    }
                                    else
                                    {
                                        secondConvertBid = plan.ConvertInfoType.ConvertChainTypes[index].TCpa;
                                        secondConvertType = MyConvert.ToString(plan.ConvertInfoType.ConvertChainTypes[index].ConvertType);
                                    }
                                }
                            }
                        }

                        // In the plan row, start and end dates keep only their year, month and
                        // day, so the time of day is dropped. Nested values such as objectives,
                        // targetings, schedule, bids, negative words and the convert info are
                        // stored as JSON strings.
                        Command planCommand = PlanEditor.Insert(PlanEditor.PlanId == planId,
                        PlanEditor.PlanName == plan.PlanName,
                        PlanEditor.EditorTag == 1,
                        PlanEditor.RepeatTag == 0,
                        PlanEditor.Repeat == MyMD5.GetRepeatTag(plan.PlanName),
                        PlanEditor.Type == (Int32)plan.Type,
                        PlanEditor.Pause == plan.Paused,
                        PlanEditor.State == 4, // the state a new plan starts in, as BPlan.AddAuto writes it
                        PlanEditor.OptTarget == (Int32)plan.OptTarget,
                        PlanEditor.Delivery == (Int32)plan.Delivery,
                        PlanEditor.Objectives == MyJson.SerializeObject(plan.Objectives),
                        PlanEditor.TrackArgs == plan.TrackArgs,
                        PlanEditor.Targetings == MyJson.SerializeObject(plan.Targetings),
                        PlanEditor.Budget == plan.Budget,
                        PlanEditor.Schedule == MyJson.SerializeObject(plan.Schedule.Schedule),
                        PlanEditor.StartDate == new DateTime(startDate.Year, startDate.Month, startDate.Day),
                        PlanEditor.EndDate == new DateTime(endDate.Year, endDate.Month, endDate.Day),
                        PlanEditor.ChargeType == (Int32)plan.ChargeType,
                        PlanEditor.Bids == MyJson.SerializeObject(plan.Bids),
                        PlanEditor.EnableAnxt == plan.EnableAnxt,
                        PlanEditor.ExactRatio == plan.ExactRotio,
                        PlanEditor.PhraseRatio == plan.PhraseRotio,
                        PlanEditor.AbroadRatio == plan.AbroadRotio,
                        PlanEditor.ComponentFlag == plan.ComponentFlag,
                        PlanEditor.NegativeWords == MyJson.SerializeObject(plan.NegativeWords),
                        PlanEditor.ExactNegativeWords == MyJson.SerializeObject(plan.ExactNegativeWords),
                        PlanEditor.EnableChengxt == plan.EnableChengxt,
                        PlanEditor.CpcBid == plan.CpcBid,
                        PlanEditor.ConvertInfoType == MyJson.SerializeObject(plan.ConvertInfoType),
                        PlanEditor.FirstConvertBid == firstConvertBid,
                        PlanEditor.FirstConvertType == firstConvertType,
                        PlanEditor.SecondConvertBid == secondConvertBid,
                        PlanEditor.SecondConvertType == secondConvertType);
                        commands.Add(planCommand);

                        // The list row and the tag row both link the new plan id to the plan's
                        // group. The tag row is marked with ETagType.Add.
                        Command listCommand = BPlanList.InsertCommand(planId, plan.GroupId, plan.PlanName);
                        commands.Add(listCommand);
                        Command tagCommand = BPlanEditor.InsertTagCommand(planId,
                        plan.GroupId, ETagType.Add, tagValue);
                        commands.Add(tagCommand);
                        // One group id is added per queued plan, so it repeats when several plans
                        // share a group. The list is handed to UpdateTagRepeat after this
                        // account's batch.
                        groupIds.Add(plan.GroupId);
                    }
                    // Each queued plan adds exactly six commands, so commands.Count / 6 is the
                    // number of plans queued for this account. For example, three plans with one
                    // skipped for lacking an objective give 12 commands and a value of 2. This
                    // call still runs, with an empty list, when every plan was skipped.
                    BCommandHelper.ExCommand(dbIndex, commands, _Progress, CommandTagPrimary, commands.Count / 6);
                    // This is called only after ExCommand has run this account's inserts, and it
                    // receives the group ids of the plans just queued.
                    BPlanEditor.UpdateTagRepeat(dbIndex, groupIds);
                }
                return true;
            }
            catch (Exception ex)
            {
                // An exception from any account stops the remaining accounts. It is logged with
                // this message and the method returns false.
                AppLogger.Logger.Error("添加方案出错", ex);
                return false;
            }
        }
    }
}
