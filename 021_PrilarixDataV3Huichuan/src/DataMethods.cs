/*
 * Writes ad account and plan data into the HuiChuan tables, running every statement under the
 * connection that ConvertAuth derives from the Auth argument. Account calls map each AccountInfo
 * through GetAccountParameter, either into one insert or into one update per account. Plan writes
 * go through _CreatPlan_SQLParameter, which splits a PlanInfo into a plan row, a plan list row and
 * child rows for objectives, material targeting, bid types, targeting and idea pub. Child tables
 * are written first and the Plan table last, with a shared success flag stopping the chain. Other
 * calls copy live plan rows into the editor tables, or delete plans together with their child
 * rows.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using QuaveNor; 
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using System.Runtime.CompilerServices;
using HuiChuan = Prilarix.Data.V3.HuiChuan;
namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        private ColumnPair[] PlanInfoColumnPair = null;
        private ColumnPair[] MaterialInfoColumnPair = null;
        private ColumnPair[] IdeaInfoColumnPair = null;
        private Dictionary<long, long> IdeaInfoColumnPairDic = null;

        #region InfoEvent
        /// <summary>
        /// 插入账户信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InfoEvent(Auth auth, params AccountInfo[] datas)
        {
            // Each account becomes one parameter set, and all of them go into a single multi-row
            // insert. The affected row count is returned as is.
            return HuiChuan.Account.Insert(datas.Select(GetAccountParameter).ToArray()).ExecuteNonQuery(ConvertAuth(auth));
        }
        /// <summary>
        /// 更新账户信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params AccountInfo[] datas)
        {
            // Builds one update command per account, matched on both AccountId and UserId. A
            // record whose pair matches no row changes nothing. All commands run in one Operation
            // call, and its count is returned.
            return Operation.ExecuteNonQuery(ConvertAuth(auth), datas.Select(s => HuiChuan.Account.Update(GetAccountParameter(s), (HuiChuan.Account.AccountId == s.AccountId) & (HuiChuan.Account.UserId == s.UserId))).ToArray());
        }

        /// <summary>
        /// Stores the whole account array as one JSON string in a single AccountEditor row, under
        /// the CcidUser column. The records are not split into separate rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetCcidUserEvent(Auth auth, AccountInfo[] datas)
        {
            // The array is serialized in one piece, so n accounts still produce a single string
            // and a single inserted row.
            string json = MyJson.SerializeObject(datas, "");          

            return HuiChuan.AccountEditor.Insert(
                HuiChuan.AccountEditor.CcidUser == json
                ).ExecuteNonQuery(ConvertAuth(auth));
        }
        /// <summary>
        /// 账户信息表参数化
        /// </summary> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters GetAccountParameter(AccountInfo c)
        {
            // Column order here does not depend on the data. Every account gets the same fourteen
            // entries, which lets InfoEvent insert them as uniform rows.
            var parameterArray = new ParameterArray();
            parameterArray.Add(HuiChuan.Account.PlatId, 8, false);
            parameterArray.Add(HuiChuan.Account.AccountId, c.AccountId, false);
            parameterArray.Add(HuiChuan.Account.UserId, c.UserId, false);
            // The AccountName column is filled from UserName, not from a name field of its own.
            parameterArray.Add(HuiChuan.Account.AccountName, c.UserName, false);
            parameterArray.Add(HuiChuan.Account.Balance, c.Balance, false);
            parameterArray.Add(HuiChuan.Account.CompanyName, c.CompanyName, false);
            parameterArray.Add(HuiChuan.Account.SiteName, c.SiteName, false);
            parameterArray.Add(HuiChuan.Account.Industry1, c.Industry1, false);
            parameterArray.Add(HuiChuan.Account.Industry2, c.Industry2, false);
            parameterArray.Add(HuiChuan.Account.Industry3, c.Industry3, false);
            parameterArray.Add(HuiChuan.Account.FinanceState, c.FinanceState, false);
            // The Status column takes AuditState. FinanceState has its own column above.
            parameterArray.Add(HuiChuan.Account.Status, c.AuditState, false);
            parameterArray.Add(HuiChuan.Account.DeliveryMode, c.deliveryMode, false);
            // Any budget above 1000000 is stored as -1. The value is written back into c, so the
            // caller's object also changes. For example, 2000000 becomes -1, while exactly 1000000
            // is kept.
            if (c.Budget > 1000000) c.Budget = -1;
            parameterArray.Add(HuiChuan.Account.Budget, c.Budget, false);
            parameterArray.Add(HuiChuan.Account.SiteUrl, c.SiteUrl, false);
            return parameterArray;
        }
        #endregion

        #region ListEvent
        /// <summary>
        /// 计划写入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params PlanInfo[] datas)
        {
            // Each list gathers one kind of row across all plans, so each table receives a single
            // batched insert instead of one insert per plan.
            List<Parameters> planParameters = new List<Parameters>();
            List<Parameters> planListParameters = new List<Parameters>();
            List<Parameters> planObjectives = new List<Parameters>();
            List<Parameters> materialTargetings = new List<Parameters>();
            List<Parameters> planBidTypes = new List<Parameters>();
            List<Parameters> planTargetings = new List<Parameters>();
            List<Parameters> ideaPubs = new List<Parameters>();
            foreach (var item in datas)
            {
                // The out values below are filled by _CreatPlan_SQLParameter on each pass and are
                // then moved into the batch lists.
                ParameterArray planListParameter;

                List<ParameterArray> planObjectiveParameters;
                List<ParameterArray> materialTargetingParameters;
                List<ParameterArray> planBidTypeParameters;
                List<ParameterArray> planTargetingParameters;
                List<Value> planTargetingIds;

                ParameterArray ideaPubParameter;

                // The final false makes _CreatPlan_SQLParameter build parameters for inserts; EditEvent
                // passes true for updates.
                planParameters.Add(_CreatPlan_SQLParameter(auth, item, out planListParameter, out planObjectiveParameters, out materialTargetingParameters, out planTargetingIds, out planBidTypeParameters, out planTargetingParameters, out ideaPubParameter, false));

                // Child parameter arrays are cast to Parameters so they can share the batch lists
                // with the other rows.
                planObjectives.AddRange(planObjectiveParameters.Select(s => (Parameters)s));
                materialTargetings.AddRange(materialTargetingParameters.Select(s => (Parameters)s));
                planBidTypes.AddRange(planBidTypeParameters.Select(s => (Parameters)s));
                planTargetings.AddRange(planTargetingParameters.Select(s => (Parameters)s));
                // Plans without idea pub data come back with a null parameter and add no row.
                if (ideaPubParameter != null)
                {
                    ideaPubs.Add(ideaPubParameter);
                }
                planListParameters.Add((Parameters)planListParameter);
            }


            // Each child insert below runs only while every earlier one has affected at least one
            // row. The first insert that affects zero rows halts the rest, and the method returns
            // -1.
            var success = true;

            // The plan list rows are written first. An empty batch skips the insert and leaves
            // success true.
            if (planListParameters.Count > 0)
                success = HuiChuan.PlanList.Insert(planListParameters.ToArray()).ExecuteNonQuery(ConvertAuth(auth)) > 0;

            if (success && planObjectives.Count > 0)
                success = HuiChuan.PlanObjective.Insert(planObjectives.ToArray()).ExecuteNonQuery(ConvertAuth(auth)) > 0;

            if (success && materialTargetings.Count > 0)
                success = HuiChuan.MaterialTargeting.Insert(materialTargetings.ToArray()).ExecuteNonQuery(ConvertAuth(auth)) > 0;


            if (success && planBidTypes.Count > 0)
                success = HuiChuan.PlanBidType.Insert(planBidTypes.ToArray()).ExecuteNonQuery(ConvertAuth(auth)) > 0;


            if (success && planTargetings.Count > 0)
                success = HuiChuan.PlanTargeting.Insert(planTargetings.ToArray()).ExecuteNonQuery(ConvertAuth(auth)) > 0;
            // The idea pub insert does not check success and does not change it. It runs whenever
            // rows exist, and its count is not used.
            if (ideaPubs.Count > 0)
                HuiChuan.IdeaPub.Insert(ideaPubs.ToArray()).ExecuteNonQuery(ConvertAuth(auth));

            // The Plan table is written last, and only if all guarded child inserts succeeded. Its
            // row count becomes the result.
            if (success)
            {

                return HuiChuan.Plan.Insert(planParameters.ToArray()).ExecuteNonQuery(ConvertAuth(auth));
            }
            else
                return -1;
        }
        #endregion

        /// <summary>
        /// Copies live plan data into the editor tables with INSERT-SELECT statements. Row counts
        /// are summed for the plan, bid type, objective and targeting copies; the idea pub copy is
        /// not counted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InsertSelectPlanEditEvent(Auth auth, params long[] datas)
        {
            int count = 0;
            // Selected columns line up by position with the PlanEditor columns below. The last
            // one, Column.ToValue(0), feeds EditorTag, so every copied plan row gets tag 0. Adding
            // or moving a column on one side only shifts every later value.
            Command planSelect = HuiChuan.PlanList.Select(
        HuiChuan.PlanList.PlanId,
        HuiChuan.PlanList.PlanName, HuiChuan.Plan.Type, HuiChuan.Plan.Pause, HuiChuan.Plan.State, HuiChuan.Plan.OptTarget, HuiChuan.Plan.Delivery, HuiChuan.Plan.Objectives, HuiChuan.Plan.TrackArgs, HuiChuan.Plan.Targetings, HuiChuan.Plan.Budget, HuiChuan.Plan.Schedule, HuiChuan.Plan.StartDate, HuiChuan.Plan.EndDate, HuiChuan.Plan.ChargeType, HuiChuan.Plan.Bids, HuiChuan.Plan.AnxtStatus, HuiChuan.Plan.EnableAnxt, HuiChuan.Plan.DeliveryMode, HuiChuan.Plan.ExactRatio, HuiChuan.Plan.PhraseRatio, HuiChuan.Plan.AbroadRatio, HuiChuan.Plan.ComponentFlag, HuiChuan.Plan.NegativeWords, HuiChuan.Plan.ExactNegativeWords, HuiChuan.Plan.EnableChengxt, HuiChuan.Plan.NegativeReason, HuiChuan.Plan.ShowMode, HuiChuan.Plan.MatchFactor, HuiChuan.Plan.ExactNegativeWordsCount, HuiChuan.Plan.NegativeWordsCount, HuiChuan.Plan.Repeat, HuiChuan.Plan.CpcBid, HuiChuan.Plan.ConvertInfoType, HuiChuan.Plan.FirstConvertBid, HuiChuan.Plan.FirstConvertType, HuiChuan.Plan.SecondConvertBid, HuiChuan.Plan.SecondConvertType, Column.ToValue(0)
        );
            // Plan name comes from PlanList and the remaining fields come from Plan. The inner
            // join keeps only plan ids that exist in both tables.
            planSelect.InnerJoin(HuiChuan.PlanList, HuiChuan.Plan, new ColumnPair[] { new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.Plan.PlanId) });
            count += HuiChuan.PlanEditor.InsertSelect(
    new SqlColumn[]
    {
                    HuiChuan.PlanEditor.PlanId,
                    HuiChuan.PlanEditor.PlanName,
                    HuiChuan.PlanEditor.Type,
                    HuiChuan.PlanEditor.Pause,
                    HuiChuan.PlanEditor.State,
                    HuiChuan.PlanEditor.OptTarget,
                    HuiChuan.PlanEditor.Delivery,
                    HuiChuan.PlanEditor.Objectives,
                    HuiChuan.PlanEditor.TrackArgs,
                    HuiChuan.PlanEditor.Targetings,
                    HuiChuan.PlanEditor.Budget,
                    HuiChuan.PlanEditor.Schedule,
                    HuiChuan.PlanEditor.StartDate,
                    HuiChuan.PlanEditor.EndDate,
                    HuiChuan.PlanEditor.ChargeType,
                    HuiChuan.PlanEditor.Bids,
                    HuiChuan.PlanEditor.AnxtStatus,
                    HuiChuan.PlanEditor.EnableAnxt,
                    HuiChuan.PlanEditor.DeliveryMode,
                    HuiChuan.PlanEditor.ExactRatio,
                    HuiChuan.PlanEditor.PhraseRatio,
                    HuiChuan.PlanEditor.AbroadRatio,
                    HuiChuan.PlanEditor.ComponentFlag,
                    HuiChuan.PlanEditor.NegativeWords,
                    HuiChuan.PlanEditor.ExactNegativeWords,
                    HuiChuan.PlanEditor.EnableChengxt,
                    HuiChuan.PlanEditor.NegativeReason,
                    HuiChuan.PlanEditor.ShowMode,
                    HuiChuan.PlanEditor.MatchFactor,
                    HuiChuan.PlanEditor.ExactNegativeWordsCount,
                    HuiChuan.PlanEditor.NegativeWordsCount,
                    HuiChuan.PlanEditor.Repeat,
                    HuiChuan.PlanEditor.CpcBid,
                    HuiChuan.PlanEditor.ConvertInfoType,
                    HuiChuan.PlanEditor.FirstConvertBid,
                    HuiChuan.PlanEditor.FirstConvertType,
                    HuiChuan.PlanEditor.SecondConvertBid,
                    HuiChuan.PlanEditor.SecondConvertType,
                    HuiChuan.PlanEditor.EditorTag
    },
    planSelect

    ).ExecuteNonQuery(ConvertAuth(auth));
            // The ArrIndex of each bid type is copied into TargetIndex. The rest of the columns
            // map one to one, in order.
            count += HuiChuan.PlanEditorBidType.InsertSelect(
    new SqlColumn[]
    {
                    HuiChuan.PlanEditorBidType.PlanId,
                    HuiChuan.PlanEditorBidType.TargetIndex,
                    HuiChuan.PlanEditorBidType.Bid,
                    HuiChuan.PlanEditorBidType.OptBid,
                    HuiChuan.PlanEditorBidType.BidStage,
                    HuiChuan.PlanEditorBidType.BidStagePrice,
                    HuiChuan.PlanEditorBidType.OperateNum,
                    HuiChuan.PlanEditorBidType.Percentage,
                    HuiChuan.PlanEditorBidType.SlotBidding,
                    HuiChuan.PlanEditorBidType.DeepBid,
                    HuiChuan.PlanEditorBidType.DeepConvertStrategy,
                    HuiChuan.PlanEditorBidType.SkipFirstStage,
                    HuiChuan.PlanEditorBidType.RoiTarget
    },
    HuiChuan.PlanBidType.Select(
        HuiChuan.PlanBidType.PlanId,
        HuiChuan.PlanBidType.ArrIndex,
        HuiChuan.PlanBidType.Bid, HuiChuan.PlanBidType.OptBid, HuiChuan.PlanBidType.BidStage, HuiChuan.PlanBidType.BidStagePrice, HuiChuan.PlanBidType.OperateNum, HuiChuan.PlanBidType.Percentage, HuiChuan.PlanBidType.SlotBidding, HuiChuan.PlanBidType.DeepBid, HuiChuan.PlanBidType.DeepConvertStrategy, HuiChuan.PlanBidType.SkipFirstStage, HuiChuan.PlanBidType.RoiTarget
    )).ExecuteNonQuery(ConvertAuth(auth));


            // Objectives are copied the same way, with ArrIndex mapped to TargetIndex and then the
            // columns in their listed order.
            count += HuiChuan.PlanEditorObjective.InsertSelect(
    new SqlColumn[]
    {
                    HuiChuan.PlanEditorObjective.PlanId,
                    HuiChuan.PlanEditorObjective.TargetIndex,
                    HuiChuan.PlanEditorObjective.TargetUrl,
                    HuiChuan.PlanEditorObjective.SchemeUrl,
                    HuiChuan.PlanEditorObjective.SiteId,
                    HuiChuan.PlanEditorObjective.AppKey,
                    HuiChuan.PlanEditorObjective.PackageKey,
                    HuiChuan.PlanEditorObjective.AppName,
                    HuiChuan.PlanEditorObjective.ConvertType,
                    HuiChuan.PlanEditorObjective.AdConvertId,
                    HuiChuan.PlanEditorObjective.DeepConvertType,
                    HuiChuan.PlanEditorObjective.DownloadUrl,
                    HuiChuan.PlanEditorObjective.PackageName,
                    HuiChuan.PlanEditorObjective.VersionName,
                    HuiChuan.PlanEditorObjective.Developer,
                    HuiChuan.PlanEditorObjective.Permission,
                    HuiChuan.PlanEditorObjective.Privacy,
                    HuiChuan.PlanEditorObjective.AppUpdateTime,
                    HuiChuan.PlanEditorObjective.AppLogo,
                    HuiChuan.PlanEditorObjective.AppLogoMd5,
                    HuiChuan.PlanEditorObjective.TrackingparamsH1,
                    HuiChuan.PlanEditorObjective.SeriesId,
                    HuiChuan.PlanEditorObjective.GoodsUrl,
                    HuiChuan.PlanEditorObjective.GoodsId,
                    HuiChuan.PlanEditorObjective.ShopId,
                    HuiChuan.PlanEditorObjective.GroupTargetUrl
    },
    HuiChuan.PlanObjective.Select(
        HuiChuan.PlanObjective.PlanId,
        HuiChuan.PlanObjective.ArrIndex,
        HuiChuan.PlanObjective.TargetUrl, HuiChuan.PlanObjective.SchemeUrl, HuiChuan.PlanObjective.SiteId, HuiChuan.PlanObjective.AppKey, HuiChuan.PlanObjective.PackageKey, HuiChuan.PlanObjective.AppName, HuiChuan.PlanObjective.ConvertType, HuiChuan.PlanObjective.AdConvertId, HuiChuan.PlanObjective.DeepConvertType, HuiChuan.PlanObjective.DownloadUrl, HuiChuan.PlanObjective.PackageName, HuiChuan.PlanObjective.VersionName, HuiChuan.PlanObjective.Developer, HuiChuan.PlanObjective.Permission, HuiChuan.PlanObjective.Privacy, HuiChuan.PlanObjective.AppUpdateTime, HuiChuan.PlanObjective.AppLogo, HuiChuan.PlanObjective.AppLogoMd5, HuiChuan.PlanObjective.TrackingparamsH1, HuiChuan.PlanObjective.SeriesId, HuiChuan.PlanObjective.GoodsUrl, HuiChuan.PlanObjective.GoodsId, HuiChuan.PlanObjective.ShopId, HuiChuan.PlanObjective.GroupTargetUrl
    )).ExecuteNonQuery(ConvertAuth(auth));




            // PackageId and TargetMd5 map to TargetingPackageId and TargetingMd5, after the id and
            // index pair.
            count += HuiChuan.PlanEditorTargeting.InsertSelect(
    new SqlColumn[]
    {
                    HuiChuan.PlanEditorTargeting.PlanId,
                    HuiChuan.PlanEditorTargeting.TargetIndex,

                    HuiChuan.PlanEditorTargeting.TargetingPackageId,
                    HuiChuan.PlanEditorTargeting.TargetingMd5
    },
    HuiChuan.PlanTargeting.Select(
        HuiChuan.PlanTargeting.PlanId,
        HuiChuan.PlanTargeting.ArrIndex,
        HuiChuan.PlanTargeting.PackageId, HuiChuan.PlanTargeting.TargetMd5
    )).ExecuteNonQuery(ConvertAuth(auth));




            // Idea pub rows are copied with EditorTag set to 0. This statement's row count is left
            // out of the returned total.
            HuiChuan.IdeaPubEdit.InsertSelect(
    new SqlColumn[]
    {
                    HuiChuan.IdeaPubEdit.PlanId,
                    HuiChuan.IdeaPubEdit.ShowMode,
                    HuiChuan.IdeaPubEdit.ClickMonitorUrl,
                    HuiChuan.IdeaPubEdit.ExposureMonitorUrl,
                    HuiChuan.IdeaPubEdit.Label,
                    HuiChuan.IdeaPubEdit.Industry,
                    HuiChuan.IdeaPubEdit.LogoId,
                    HuiChuan.IdeaPubEdit.CommonSource,
                    HuiChuan.IdeaPubEdit.EditorTag

    },
    HuiChuan.IdeaPub.Select(
        HuiChuan.IdeaPub.PlanId,
        HuiChuan.IdeaPub.ShowMode, HuiChuan.IdeaPub.ClickMonitorUrl, HuiChuan.IdeaPub.ExposureMonitorUrl, HuiChuan.IdeaPub.Label, HuiChuan.IdeaPub.Industry, HuiChuan.IdeaPub.LogoId, HuiChuan.IdeaPub.CommonSource, Column.ToValue(0)
    )).ExecuteNonQuery(ConvertAuth(auth));


            return count;
        }
        /// <summary>
        /// 计划写入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params PlanInfo[] datas)
        {
            // Unlike ListEvent, plan and plan list changes here are kept as update commands
            // instead of insert rows. Bid types are also updated in place, one command per entry.
            List<Parameters> planObjectives = new List<Parameters>();
            List<Parameters> materialTargetings = new List<Parameters>();
            List<Parameters> planBidTypes = new List<Parameters>();
            List<Parameters> planTargetings = new List<Parameters>();
            // Plan ids whose objective or targeting rows must be replaced. These lists drive the
            // deletes that run before the reinserts.
            List<long> isPlanObjectives = new List<long>();
            List<long> isMaterialTargetings = new List<long>();
            List<long> isPlanTargetings = new List<long>();
            List<Value> planTargetingIds = new List<Value>();
            List<Command> planPrams = new List<Command>();
            List<Command> planLists = new List<Command>();
            List<Command> ideaPubs = new List<Command>();
            foreach (var item in datas)
            {
                Parameters planParameter;
                ParameterArray planListParameter;

                List<ParameterArray> planObjectiveParameters;
                List<ParameterArray> materialTargetingParameters;
                List<ParameterArray> planBidTypeParameters;
                List<ParameterArray> planTargetingParameters;
                List<Value> targetingIds;

                ParameterArray ideaPubParameter;

                // With true as the final argument, the builder prepares parameters for updates
                // rather than inserts.
                planParameter = _CreatPlan_SQLParameter(auth, item, out planListParameter, out planObjectiveParameters, out materialTargetingParameters, out targetingIds, out planBidTypeParameters, out planTargetingParameters, out ideaPubParameter, true);

                // No Plan update is queued unless the parameter set holds more than one entry.
                if (planParameter.Length > 1)
                    planPrams.Add(
                        HuiChuan.Plan.UpdateIgnoreNull(planParameter, HuiChuan.Plan.PlanId == item.PlanId.Value)
                        );


                if (planListParameter.Count > 1)//计划id不参与更新
                    planLists.Add(
                        HuiChuan.PlanList.UpdateIgnoreNull(planListParameter.ToArray(), HuiChuan.PlanList.PlanId == item.PlanId.Value)
                        );

                // A plan is listed for objective replacement only if it supplied at least one
                // objective row. Plans without objectives keep their existing ones.
                if (planObjectiveParameters.Count > 0)
                    isPlanObjectives.Add(item.PlanId.Value);
                if (materialTargetingParameters.Count > 0)
                    isMaterialTargetings.Add(item.PlanId.Value);
                if (planBidTypeParameters.Count > 0)
                {
                    // Each bid type entry becomes its own update, matched on plan id and on
                    // ArrIndex. The index value is taken from the first entry of that entry's
                    // parameter array.
                    ideaPubs.AddRange(planBidTypeParameters.Select(c => HuiChuan.PlanBidType.UpdateIgnoreNull((Parameters)c,
                        (HuiChuan.PlanBidType.PlanId == item.PlanId.Value) &
                        (HuiChuan.PlanBidType.ArrIndex == c.First().Values))));
                }
                // Only plans that supplied new targeting rows have their old targeting deleted.
                if (planTargetingParameters.Count > 0)
                    isPlanTargetings.Add(item.PlanId.Value);

                planTargetingIds.AddRange(targetingIds);

                // Batch lists are filled the same way as in ListEvent. The bid type list serves
                // only as a count check for the bid type update step.
                planObjectives.AddRange(planObjectiveParameters.Select(s => (Parameters)s));
                materialTargetings.AddRange(materialTargetingParameters.Select(s => (Parameters)s));
                planBidTypes.AddRange(planBidTypeParameters.Select(s => (Parameters)s));
                planTargetings.AddRange(planTargetingParameters.Select(s => (Parameters)s));
            }

            var success = true;

            //修改PlanListParameter
            if (planLists.Count > 0)
                success = Operation.ExecuteNonQuery(ConvertAuth(auth), planLists.ToArray()) > 0;

            // Existing objectives are deleted before the reinsert. A delete that affects zero rows
            // does not stop the new rows from being inserted.
            if (success && planObjectives.Count > 0)
            {
                // The delete covers every listed plan id at once, clearing those plans' existing
                // objectives before the new batch is inserted.
                HuiChuan.PlanObjective.Delete(HuiChuan.PlanObjective.PlanId == isPlanObjectives.Select(s => (Value)s).ToArray()).ExecuteNonQuery(ConvertAuth(auth));
                success = HuiChuan.PlanObjective.Insert(planObjectives.ToArray()).ExecuteNonQuery(ConvertAuth(auth)) > 0;
            }

            // Material targeting rows are inserted without deleting any rows first.
            if (success && materialTargetings.Count > 0)
                success = HuiChuan.MaterialTargeting.Insert(materialTargetings.ToArray()).ExecuteNonQuery(ConvertAuth(auth)) > 0;

            if (success && planBidTypes.Count > 0)
            {
                // Runs the per-entry bid type updates gathered in ideaPubs.
                success = Operation.ExecuteNonQuery(ConvertAuth(auth), ideaPubs.ToArray()) > 0;
            }

            // The targeting replacement follows the same rule as objectives: a delete that affects
            // zero rows does not stop the reinsert.
            if (success && planTargetings.Count > 0)
            {
                // Targeting rows are deleted for every listed plan id in one statement, then the
                // whole new batch is inserted.
                HuiChuan.PlanTargeting.Delete(HuiChuan.PlanTargeting.PlanId == isPlanTargetings.Select(s => (Value)s).ToArray()).ExecuteNonQuery(ConvertAuth(auth));
                success = HuiChuan.PlanTargeting.Insert(planTargetings.ToArray()).ExecuteNonQuery(ConvertAuth(auth)) > 0;
            }

            if (success)
            {
                // If no Plan update was queued, the method returns the number of input records
                // instead of a row count. For example, three plans that only changed bid types
                // return 3.
                if (planPrams.Count <= 0)
                    return datas.Length;
                // Otherwise the result is the combined row count of the Plan update commands.
                return Operation.ExecuteNonQuery(ConvertAuth(auth), planPrams.ToArray());
            }
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeletePlanEvent(Auth auth, params long[] datas)
        {
            // This stays -1 only if the delete call throws before assigning it. After the delete,
            // it holds the affected row count.
            int successCount = -1;
            WhereBuilder where = null;
            // With no ids passed, where stays null and is passed to Delete unfiltered.
            if (datas.Length > 0)
                where = HuiChuan.Plan.PlanId == datas;
            // Plan rows are deleted first. Their row count decides whether the child tables are
            // cleared.
            successCount = HuiChuan.Plan.Delete(where).ExecuteNonQuery(ConvertAuth(auth));
            if (successCount > 0)
                HuiChuan.ProceduralIdea.Delete(datas.Length > 0 ? HuiChuan.ProceduralIdea.PlanId == datas : null).ExecuteNonQuery(ConvertAuth(auth));
            if (successCount > 0)
            {
                // Bid type, objective and targeting rows are removed with the same where that was
                // built on the Plan.PlanId column. These deletes run only when at least one plan
                // row was deleted.
                HuiChuan.PlanBidType.Delete(where).ExecuteNonQuery(ConvertAuth(auth));
                HuiChuan.PlanObjective.Delete(where).ExecuteNonQuery(ConvertAuth(auth));
                HuiChuan.PlanTargeting.Delete(where).ExecuteNonQuery(ConvertAuth(auth));
            }

            // Returns only the Plan delete count. Child deletes do not change the result.
            return successCount;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeletePlanEditEvent(Auth auth, params long[] datas)
        {
            int successCount = -1;
            WhereBuilder where = null;
            if (datas.Length > 0)
                where = HuiChuan.PlanEditor.PlanId == datas;
            // Editor plan rows go first. At least one deleted row is needed before the editor
            // child tables are cleared.
            successCount = HuiChuan.PlanEditor.Delete(where).ExecuteNonQuery(ConvertAuth(auth));
            if (successCount > 0)
                HuiChuan.ProceduralIdeaEditor.Delete(datas.Length > 0 ? HuiChuan.ProceduralIdeaEditor.PlanId == datas : null).ExecuteNonQuery(ConvertAuth(auth));
            if (successCount > 0)
            {
                // The editor bid type, objective and targeting deletes reuse the where built on
                // PlanEditor.PlanId.
                HuiChuan.PlanEditorBidType.Delete(where).ExecuteNonQuery(ConvertAuth(auth));
                HuiChuan.PlanEditorObjective.Delete(where).ExecuteNonQuery(ConvertAuth(auth));
                HuiChuan.PlanEditorTargeting.Delete(where).ExecuteNonQuery(ConvertAuth(auth));
            }

            // The result is the PlanEditor delete count alone.
            return successCount;
        }


    }
}
