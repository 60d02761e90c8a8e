/*
 * Persists plan snapshot data and plan report rows through the FeedHuiChuan table builders.
 * PlanInfo_UpdateArrayEvent turns each PlanHcInfo into parameter groups via CreateParameter and
 * pools them across the batch. It then runs the table writes one after another, stopping at the
 * first step that reports no affected rows. PlanReport_AddArrayEvent uses CreateParameterReport
 * the same way: it first inserts a PlanList row for each plan, ignoring ones that already exist,
 * and then inserts the report rows. Both methods return an affected-row count on success and -1
 * when a step fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Lanmenia;
using QuaveNor.Model;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        #region 计划历史快照
        /// <summary>
        /// 更新计划历史快照
        /// </summary>
        public int PlanInfo_UpdateArrayEvent(Auth auth, PlanHcInfo[] infoArray)
        {
            // Parameter sets from every plan are pooled in these lists so each table gets one
            // Insert, Delete or command-array call for the whole batch, rather than one call per
            // plan.
            var insertCommands = new List<Parameter[]>();
            var insertCommands_Obj = new List<Parameter[]>();
            var insertCommands_Targeting = new List<Parameter[]>();
            var insertCommands_Target = new List<Parameter[]>();
            var targetUpdateIds = new List<long>();
            var targetObjectUpdateIds = new List<long>();
            var targetDelObj_PlanIdArray = new List<long>();
            var values = new List<Value>();
            var updateCommands = new List<Command>();
            var updateCommands_Obj_List = new List<Command>();
            var updateCommands_Targeting = new List<Command>();
            ParameterBuilder parameterBuilder = new ParameterBuilder();
            foreach (var item in infoArray)
            {
                // One call yields all parameter groups for this plan; it also overwrites
                // ObjectiveType and OptTarget on each targeting of item that has no package id.
                Parameter[] plan1Parameters = CreateParameter(auth, item, out Parameter[] plan2Parameters, out List<Parameter[]> objectParamsList, out List<Parameter[]> objectParams_Array, out List<Value> pidArray, out List<Parameter[]> bidParamsList, out List<Parameter[]> targetingParamsList, true);

                // The Plan set starts with PlanId, which is also the WHERE filter, so a length of
                // one or less leaves no other column to update and the command is skipped.
                if (plan1Parameters.Length > 1)
                {
                    // PlanId has to be present whenever this plan contributes something, since its
                    // Value is read for the filter and the id lists.
                    updateCommands.Add(FeedHuiChuan.Plan.Update(GetDataAuth(auth), plan1Parameters, FeedHuiChuan.Plan.PlanId == item.PlanId.Value));
                }
                if (plan2Parameters.Length > 1)
                {
                    updateCommands_Obj_List.Add(FeedHuiChuan.PlanList.Update(GetDataAuth(auth), plan2Parameters.ToArray(), FeedHuiChuan.PlanList.PlanId == item.PlanId.Value));
                }
                if (objectParamsList.Count > 0)
                {
                    // Plans with objectives are recorded so that all their old Plan_Objective rows
                    // can be deleted before the new rows are inserted.
                    targetUpdateIds.Add(item.PlanId.Value);
                }
                if (objectParams_Array.Count > 0)
                {
                    targetObjectUpdateIds.Add(item.PlanId.Value);
                }

                if (bidParamsList.Count > 0)
                {
                    // Each bid parameter set becomes its own insert-ignore command; these run as
                    // the fourth write step, and that step is gated on the bid row count kept in
                    // insertCommands_Targeting.
                    updateCommands_Targeting.AddRange(bidParamsList.Select(x => FeedHuiChuan.Material_Targeting.InsertIgnore(GetDataAuth(auth), x)));
                }

                if (targetingParamsList.Count > 0)
                {
                    // Plans with targetings have their Plan_Targeting rows replaced as a whole in
                    // the fifth write step.
                    targetDelObj_PlanIdArray.Add(item.PlanId.Value);
                }

                values.AddRange(pidArray);
                insertCommands.AddRange(objectParamsList);
                insertCommands_Obj.AddRange(objectParams_Array);
                insertCommands_Targeting.AddRange(bidParamsList);
                insertCommands_Target.AddRange(targetingParamsList);
            }

            // The flag chains the write steps: each later step runs only while every earlier step
            // affected at least one row. The order is PlanList updates, objectives, targeting
            // material, bid commands, plan targetings, and finally the Plan updates.
            bool transaction = true;
            if (updateCommands_Obj_List.Count > 0)
            {
                // An update that matches no PlanList row returns 0, which stops every later step,
                // including the Plan update.
                transaction = updateCommands_Obj_List.ToArray().ExecuteNonQuery() > 0;
            }
            if (transaction && insertCommands.Count > 0)
            {
                // Delete and insert are joined by &&, so if none of the plans had existing
                // objectives the delete affects zero rows, the insert is skipped and the flag
                // turns false. The delete filter matches any of the collected plan ids.
                transaction = FeedHuiChuan.Plan_Objective.Delete(GetDataAuth(auth), FeedHuiChuan.Plan_Objective.PlanId == targetUpdateIds.Select(x => new Value(x)).ToArray()).ExecuteNonQuery() > 0 && FeedHuiChuan.Plan_Objective.Insert(GetDataAuth(auth), insertCommands.ToArray()).ExecuteNonQuery() > 0;
            }
            if (transaction && insertCommands_Obj.Count > 0)
            {
                // Only targetings without a package id produce rows here, each keyed by the MD5 of
                // the targeting's JSON.
                transaction = FeedHuiChuan.Material_Targeting.Insert(GetDataAuth(auth), insertCommands_Obj.ToArray()).ExecuteNonQuery() > 0;
            }
            if (transaction && insertCommands_Targeting.Count > 0)
            {
                // With insert-ignore, a batch in which every row already exists can report zero
                // affected rows and so end the chain.
                transaction = updateCommands_Targeting.ToArray().ExecuteNonQuery() > 0;
            }
            if (transaction && insertCommands_Target.Count > 0)
            {
                // The same delete-then-insert pattern as for objectives applies, so a zero-row
                // delete also prevents the insert.
                transaction = FeedHuiChuan.Plan_Targeting.Delete(GetDataAuth(auth), FeedHuiChuan.Plan_Targeting.PlanId == targetDelObj_PlanIdArray.Select(x => new Value(x)).ToArray()).ExecuteNonQuery() > 0 && FeedHuiChuan.Plan_Targeting.Insert(GetDataAuth(auth), insertCommands_Target.ToArray()).ExecuteNonQuery() > 0;
            }
            if (transaction)
            {
                if (updateCommands.Count > 0)
                {
                    // Plan updates run last, so a plan's main row changes only after all of its
                    // related rows were written; the return value is then the Plan update count.
                    return updateCommands.ToArray().ExecuteNonQuery();
                }
                // When there is nothing to update in Plan, success is reported as the number of
                // input plans, which is 0 for an empty array.
                return infoArray.Length;
            }
            // -1 signals that some step affected no rows; this method does not undo the steps that
            // ran before it.
            return -1;
        }

        /// <summary>
        /// Builds every parameter group for one plan. The return value holds the Plan columns, and
        /// the out values hold the PlanList columns, objective rows, targeting material rows, pid
        /// values, bid rows and plan targeting rows. Row groups store each item's position in its
        /// source list as ArrIndex, so the order of the input lists is persisted. exists is
        /// forwarded to most Add calls, but not to those for the targeting rows.
        /// </summary>
        private Parameter[] CreateParameter(Auth auth, PlanHcInfo plan, out Parameter[] plan2Parameters, out List<Parameter[]> objectParamsList, out List<Parameter[]> objectParams_Array, out List<Value> pidArray, out List<Parameter[]> bidParamsList, out List<Parameter[]> targetingParamsList, bool exists = false)
        {
            pidArray = new List<Value>();
            ParameterArray plan2List = new ParameterArray();
            plan2List.Add(FeedHuiChuan.PlanList.GroupId, plan.GroupId,exists);
            plan2List.Add(FeedHuiChuan.PlanList.PlanId, plan.PlanId,exists);
            plan2List.Add(FeedHuiChuan.PlanList.PlanName, plan.PlanName,exists);
            plan2Parameters = plan2List.ToArray();
            objectParamsList = new List<Parameter[]>();
            // A null Objectives list yields an empty objectParamsList, which the caller reads as
            // "no objective rewrite" for this plan.
            if (plan.Objectives != null)
            {
                for (int i = 0; i < plan.Objectives.Count; i++)
                {
                    var OPara = new ParameterArray();
                    OPara.Add(FeedHuiChuan.Plan_Objective.PlanId, plan.PlanId,exists);
                    // ArrIndex records the objective's position; for example, the third objective
                    // is stored with ArrIndex 2.
                    OPara.Add(FeedHuiChuan.Plan_Objective.ArrIndex, i,exists);
                    OPara.Add(FeedHuiChuan.Plan_Objective.TargetUrl, plan.Objectives[i].TargetUrl,exists);
                    OPara.Add(FeedHuiChuan.Plan_Objective.SchemeUrl, plan.Objectives[i].SchemeUrl,exists);
                    OPara.Add(FeedHuiChuan.Plan_Objective.SiteId, plan.Objectives[i].SiteId,exists);
                    OPara.Add(FeedHuiChuan.Plan_Objective.AppKey, plan.Objectives[i].AppKey,exists);
                    OPara.Add(FeedHuiChuan.Plan_Objective.PackageKey, plan.Objectives[i].PackageKey,exists);
                    OPara.Add(FeedHuiChuan.Plan_Objective.AppName, plan.Objectives[i].AppName,exists);
                    OPara.Add(FeedHuiChuan.Plan_Objective.ConvertType, plan.Objectives[i].ConvertType,exists);
                    OPara.Add(FeedHuiChuan.Plan_Objective.AdConvertId, plan.Objectives[i].AdConvertId,exists);
                    OPara.Add(FeedHuiChuan.Plan_Objective.DeepConvertType, plan.Objectives[i].DeepConvertType,exists);
                    OPara.Add(FeedHuiChuan.Plan_Objective.DownloadUrl, plan.Objectives[i].DownloadUrl,exists);
                    OPara.Add(FeedHuiChuan.Plan_Objective.PackageName, plan.Objectives[i].PackageName,exists);
                    OPara.Add(FeedHuiChuan.Plan_Objective.AppLogo, plan.Objectives[i].AppLogo,exists);
                    OPara.Add(FeedHuiChuan.Plan_Objective.Developer, plan.Objectives[i].Developer,exists);
                    OPara.Add(FeedHuiChuan.Plan_Objective.Permission, plan.Objectives[i].Permission,exists);
                    OPara.Add(FeedHuiChuan.Plan_Objective.Privacy, plan.Objectives[i].Privacy,exists);
                    OPara.Add(FeedHuiChuan.Plan_Objective.AppUpdateTime, plan.Objectives[i].UpdateTime,exists);
                    OPara.Add(FeedHuiChuan.Plan_Objective.VersionName, plan.Objectives[i].VersionName,exists);
                    objectParamsList.Add(OPara.ToArray());
                }
            }
            objectParams_Array = new List<Parameter[]>();
            targetingParamsList = new List<Parameter[]>();
            if (plan.Targetings != null)
            {
                for (int i = 0; i < plan.Targetings.Count; i++)
                {
                    // tParaArray collects the Material_Targeting row and stays empty for
                    // package-based targetings, while tPara is the Plan_Targeting link row that
                    // every targeting gets.
                    ParameterArray tParaArray = new ParameterArray();

                    ParameterArray tPara = new ParameterArray();
                    tPara.Add(FeedHuiChuan.Plan_Targeting.PlanId, plan.PlanId);
                    tPara.Add(FeedHuiChuan.Plan_Targeting.ArrIndex, i);

                    tPara.Add(FeedHuiChuan.Plan_Targeting.PackageId, plan.Targetings[i].TargetingPackageId);

                    //有人群包-将ID放进去
                    if (plan.Targetings[i].TargetingPackageId > 0)
                    {
                        // A positive TargetingPackageId takes its TargetMd5 from
                        // Target_PackageNameEvent; a null id compares false in the test above and
                        // falls through to the hash branch.
                        tPara.Add(FeedHuiChuan.Plan_Targeting.TargetMd5, Target_PackageNameEvent(auth, plan.Targetings[i].TargetingPackageId.Value));
                    }
                    else
                    {

                        // The hash covers the targeting serialized with nulls left out and is
                        // taken before ObjectiveType and OptTarget are overwritten below. It
                        // therefore reflects whatever those two fields held on input, not the
                        // plan's values. Moving the assignments above this line would change every
                        // computed TargetMd5.
                        string md5 = MyMD5.Encrypt(MyJson.SerializeObjectIgnoreNull(plan.Targetings[i], string.Empty));
                        //插入计划关联人群
                        tPara.Add(FeedHuiChuan.Plan_Targeting.TargetMd5, md5);
                        if (!string.IsNullOrEmpty(plan.Targetings[i].GetPid()))
                        {
                            pidArray.Add(new Value(plan.Targetings[i].GetPid()));
                        }

                        // These assignments change the caller's targeting objects, so the copied
                        // values are still visible on them after the method returns.
                        plan.Targetings[i].ObjectiveType = plan.Type;
                        plan.Targetings[i].OptTarget = plan.OptTarget;
                        //插入人群物料库
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.TargetMd5, md5);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.Audiences, plan.Targetings[i].Audiences);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.AudiencesCount, plan.Targetings[i].AudiencesCount);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.AudiencesExceptCount, plan.Targetings[i].AudiencesExceptCount);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.AudienceTargeting, plan.Targetings[i].AudienceTargeting);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.ObjectiveType, plan.Targetings[i].ObjectiveType);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.OptTarget, plan.Targetings[i].OptTarget);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.AllRegion, plan.Targetings[i].AllRegion);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.RegionPeople, plan.Targetings[i].RegionPeople);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.Region, plan.Targetings[i].Region);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.Gender, plan.Targetings[i].Gender);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.Age, plan.Targetings[i].Age);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.Interest, plan.Targetings[i].Interest);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.Word, plan.Targetings[i].Word);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.Url, plan.Targetings[i].Url);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.App, plan.Targetings[i].App);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.Appcategory, plan.Targetings[i].Appcategory);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.NetworkEnv, plan.Targetings[i].NetworkEnv);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.IntelliTargeting, plan.Targetings[i].IntelliTargeting);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.Platform, plan.Targetings[i].Platform);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.ConvertFilter, plan.Targetings[i].ConvertFilter);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.AutoExpand, plan.Targetings[i].AutoExpand);
                        tParaArray.Add(FeedHuiChuan.Material_Targeting.AutoTargeting, plan.Targetings[i].AutoTargeting);

                    }

                    // Skips package-based targetings, for which no material fields were added.
                    if (tParaArray.Count >0)
                    {
                        objectParams_Array.Add(tParaArray.ToArray());
                    }

                    if (tPara.Count > 0)
                    {
                        targetingParamsList.Add(tPara.ToArray());
                    }
                }
            }

            //出价方式
            bidParamsList = new List<Parameter[]>();
            if (plan.Bids != null)
            {
                for (int i = 0; i < plan.Bids.Count; i++)
                {
                    double? bidStagePrice = null;
                    // BidStage is cast to the nullable enum. A null stage, or any value other than
                    // the three handled stages, leaves bidStagePrice null. For example, BidStage2
                    // with Bid 1.5 and OptBid 3.0 stores 3.0 as BidStagePrice.
                    EBidStage? bidStage = (EBidStage?)plan.Bids[i].BidStage;
                    if (bidStage == EBidStage.BidStage1)
                    {
                        bidStagePrice = plan.Bids[i].Bid;
                    }
                    else if (bidStage == EBidStage.BidStage2)
                    {
                        bidStagePrice = plan.Bids[i].OptBid;
                    }
                    else if (bidStage == EBidStage.BidDeep)
                    {
                        bidStagePrice = plan.Bids[i].DeepBid;
                    }
                    ParameterArray bidPara = new ParameterArray();
                    bidPara.Add(FeedHuiChuan.Plan_BidType.PlanId, plan.PlanId, exists);
                    bidPara.Add(FeedHuiChuan.Plan_BidType.ArrIndex, i, exists);
                    bidPara.Add(FeedHuiChuan.Plan_BidType.BidStagePrice, bidStagePrice, exists);
                    bidPara.Add(FeedHuiChuan.Plan_BidType.Bid, plan.Bids[i].Bid, exists);
                    bidPara.Add(FeedHuiChuan.Plan_BidType.OptBid, plan.Bids[i].OptBid, exists);
                    bidPara.Add(FeedHuiChuan.Plan_BidType.BidStage, plan.Bids[i].BidStage, exists);
                    bidPara.Add(FeedHuiChuan.Plan_BidType.OperateNum, plan.Bids[i].OperateNum, exists);
                    bidPara.Add(FeedHuiChuan.Plan_BidType.Percentage, plan.Bids[i].Percentage, exists);
                    bidPara.Add(FeedHuiChuan.Plan_BidType.SlotBidding, plan.Bids[i].SlotBidding, exists);
                    bidPara.Add(FeedHuiChuan.Plan_BidType.DeepBid, plan.Bids[i].DeepBid, exists);
                    bidPara.Add(FeedHuiChuan.Plan_BidType.DeepConvertStrategy, plan.Bids[i].DeepConvertStrategy, exists);
                    bidPara.Add(FeedHuiChuan.Plan_BidType.SkipFirstStage, plan.Bids[i].SkipFirstStage, exists);
                    bidParamsList.Add(bidPara.ToArray());
                }
            }

            // The Plan row is built last and returned; its first parameter is PlanId, which the
            // caller relies on when it checks for more than one parameter.
            ParameterArray plan1List = new ParameterArray();
            plan1List.Add(FeedHuiChuan.Plan.PlanId, plan.PlanId,exists);
            plan1List.Add(FeedHuiChuan.Plan.Type, plan.Type,exists);
            plan1List.Add(FeedHuiChuan.Plan.Pause, plan.Paused,exists);
            plan1List.Add(FeedHuiChuan.Plan.State, plan.State,exists);
            plan1List.Add(FeedHuiChuan.Plan.OptTarget, plan.OptTarget,exists);
            plan1List.Add(FeedHuiChuan.Plan.Delivery, plan.Delivery,exists);
            plan1List.Add(FeedHuiChuan.Plan.TrackArgs, plan.TrackArgs,exists);
            plan1List.Add(FeedHuiChuan.Plan.Budget, plan.Budget,exists);
            // The null-conditional access yields null for all three schedule columns when the plan
            // has no Schedule.
            plan1List.Add(FeedHuiChuan.Plan.Schedule, plan.Schedule?.Schedule,exists);
            plan1List.Add(FeedHuiChuan.Plan.StartDate, plan.Schedule?.StartDate,exists);
            plan1List.Add(FeedHuiChuan.Plan.EndDate, plan.Schedule?.EndDate,exists);
            plan1List.Add(FeedHuiChuan.Plan.ChargeType, plan.ChargeType,exists);
            plan1List.Add(FeedHuiChuan.Plan.EnableAnxt, plan.EnableAnxt,exists);
            return plan1List.ToArray();
        }

        #endregion

        #region 计划报表校正
        /// <summary>
        /// 添加计划报表
        /// </summary>
        public int PlanReport_AddArrayEvent(Auth auth, PlanHcReport[] infoArray)
        {
            // Every report produces one PlanList row and one PlanReport row; the PlanList rows are
            // written first with insert-ignore, so a plan that already has its list entry is kept
            // as it is.
            var insertCommands = new List<Parameter[]>();
            var insertCommands_Plan = new List<Parameter[]>();
            foreach (var item in infoArray)
            {

                Parameter[] plan1Parameters = CreateParameterReport(item, out Parameter[] plan2Parameters);

                insertCommands.Add(plan1Parameters);

                insertCommands_Plan.Add(plan2Parameters);

            }

            // Success here is >= 0, unlike the > 0 checks in PlanInfo_UpdateArrayEvent, so a batch
            // whose PlanList rows all exist still goes on to the report insert.
            bool transaction = FeedHuiChuan.PlanList.InsertIgnore(GetDataAuth(auth), insertCommands_Plan).ExecuteNonQuery() >= 0;

            if (transaction)
            {
                // Returns the PlanReport insert count; -1 arises only when the PlanList call
                // returned a negative count.
                return FeedHuiChuan.PlanReport.Insert(GetDataAuth(auth), insertCommands.ToArray()).ExecuteNonQuery();
            }
            return -1;
        }

        /// <summary>
        /// Returns the PlanReport columns and passes the PlanList columns out. Unlike
        /// CreateParameter it always passes true for the flag, except for PlanReport.PlanId, which
        /// uses Add's default.
        /// </summary>
        private Parameter[] CreateParameterReport(PlanHcReport plan, out Parameter[] planParameters)
        {

            ParameterArray plan2List = new ParameterArray();
            plan2List.Add(FeedHuiChuan.PlanList.GroupId, plan.GroupId, true);
            plan2List.Add(FeedHuiChuan.PlanList.PlanId, plan.PlanId, true);
            plan2List.Add(FeedHuiChuan.PlanList.PlanName, plan.PlanName, true);
            planParameters = plan2List.ToArray();

            ParameterArray plan1List = new ParameterArray();
            plan1List.Add(FeedHuiChuan.PlanReport.PlanId, plan.PlanId);
            plan1List.Add(FeedHuiChuan.PlanReport.State, plan.State, true);
            plan1List.Add(FeedHuiChuan.PlanReport.Budget, plan.Budget, true);
            plan1List.Add(FeedHuiChuan.PlanReport.Impressions, plan.Impressions, true);
            plan1List.Add(FeedHuiChuan.PlanReport.HisImpressions, plan.HisImpressions, true);
            plan1List.Add(FeedHuiChuan.PlanReport.Click, plan.Click, true);
            plan1List.Add(FeedHuiChuan.PlanReport.HisClick, plan.HisClick, true);
            plan1List.Add(FeedHuiChuan.PlanReport.Cost, plan.Cost, true);
            plan1List.Add(FeedHuiChuan.PlanReport.HisCost, plan.HisCost, true);
            plan1List.Add(FeedHuiChuan.PlanReport.FormOrder, plan.FormOrder, true);
            plan1List.Add(FeedHuiChuan.PlanReport.HisFormOrder, plan.HisFormOrder, true);
            plan1List.Add(FeedHuiChuan.PlanReport.DeeplinkOrder, plan.DeeplinkOrder, true);
            plan1List.Add(FeedHuiChuan.PlanReport.HisDeeplinkOrder, plan.HisDeeplinkOrder, true);
            return plan1List.ToArray();
        }

        #endregion
    }
}
