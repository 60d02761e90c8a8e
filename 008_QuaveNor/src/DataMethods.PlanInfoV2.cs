/*
 * Saves a batch of edited plans. It reads each plan's stored bid type, moves the bid into CpaBid
 * for bid types 2 and 3, and rebuilds the Audience object from the plan's flat targeting fields.
 * BuildPlanV2Parameters then turns each plan into update parameters for Plan and PlanList plus row
 * sets for targeting, geolocation and material tables. The auxiliary tables are written first, in
 * separate calls. The queued updates run as one final batch only while every earlier step reports
 * affected rows.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// 更新计划状态
        /// </summary>
        /// <param name="plans"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanInfo_V2_UpdateArrayEvent(Auth auth, PlanTtInfo[] plans)
        {
            // Row sets gathered from all plans, so each table gets one delete-and-insert pair
            // instead of one per plan.
            var targeting2Items = new List<Prilarix.Data.V3.Parameter[]>();
            var materialTargetingItems = new List<Prilarix.Data.V3.Parameter>();
            var geolocationItems = new List<Prilarix.Data.V3.Parameter[]>();
            var deleteDpaPlanIds = new List<long>();
            var deleteGeolocationMd5s = new List<string>();
            var commands = new List<Prilarix.Data.V3.Command>();

            var pb = new ParameterBuilder();
            // Builds one filter matching every PlanId in the batch, so a single query fetches all
            // bid types.
            pb.And(Prilarix.Data.FeedToutiao.Plan.PlanId == plans.Select(t => new Prilarix.Data.V3.Value(t.PlanId)).ToArray());

            var planList = Prilarix.Data.FeedToutiao.Plan.Select(GetOdbcProxy(auth), new Prilarix.Data.V3.Column[] { Prilarix.Data.FeedToutiao.Plan.PlanId, Prilarix.Data.FeedToutiao.Plan.BidType }, pb).ExecuteDataRows();
            // Maps plan id to a one-element bid-type array; if a plan id occurs twice, the later
            // row overwrites the earlier one.
            var planBidTypeDic = new Dictionary<long, int?[]>();
            foreach (var dr in planList)
                planBidTypeDic[MyConvert.ToLong(dr[Prilarix.Data.FeedToutiao.Plan.PlanId])] = new int?[] { MyConvert.ToInt(dr[Prilarix.Data.FeedToutiao.Plan.BidType]) };

            foreach (var plan in plans)
            {
                // PlanId must have a value here, since .Value is read directly. Plans missing from
                // the lookup keep their Bid unchanged.
                if (planBidTypeDic.TryGetValue(plan.PlanId.Value, out int?[] planBidType))
                {
                    if (planBidType[0].Value == 2 || planBidType[0].Value == 3)
                    {
                        // CpaBid
                        plan.CpaBid = plan.Bid;
                        // Example: bid type 3 with Bid 1.5 ends with CpaBid 1.5 and Bid null, so
                        // only the CPA column carries the price.
                        plan.Bid = null;
                    }
                }

                // Replaces any existing Audience, so it always reflects the flat fields as they
                // are at this point.
                plan.Audience = new AudienceItem
                {
                    Ac = plan.Ac,
                    District = plan.District,
                    City = plan.City,
                    BusinessIds = plan.BusinessIds,
                    LocationType = plan.LocationType,
                    Gender = plan.Gender,
                    Age = plan.Age,
                    RetargetingTagsInclude = plan.RetargetingTagsInclude,
                    RetargetingTagsExclude = plan.RetargetingTagsExclude,
                    InterestActionMode = plan.InterestActionMode,
                    Actions = plan.Actions,
                    InterestCategories = plan.InterestCategories,
                    InterestWords = plan.InterestWords,
                    AdTag = plan.AdTagS,
                    InterestTags = plan.InterestTags,
                    AppCategory = plan.AppCategory,
                    AppIds = plan.AppIds,
                    AwemeFanBehaviors = plan.AwemeFanBehaviors,
                    AwemeFanCategories = plan.AwemeFanCategories,
                    AwemeFanAccounts = plan.AwemeFanAccounts,
                    AwemeFansNumbers = plan.AwemeFansNumbers,
                    FilterAwemeAbnormalActive = plan.FilterAwemeAbnormalActive,
                    FilterAwemeFansCount = plan.FilterAwemeFansCount,
                    FilterOwnAwemeFans = plan.FilterOwnAwemeFans,
                    SuperiorPopularityType = plan.SuperiorPopularityType,
                    FlowPackage = plan.FlowPackage,
                    ExcludeFlowPackage = plan.ExcludeFlowPackage,
                    Platform = plan.Platform,
                    AndroidOsv = plan.AndroidOsv,
                    IosOsv = plan.IosOsv,
                    DeviceType = plan.DeviceType,
                    Carrier = plan.Carrier,
                    ActivateType = plan.ActivateType,
                    ArticleCategory = plan.ArticleCategory,
                    DeviceBrand = plan.DeviceBrand,
                    LaunchPrice = plan.LaunchPrice,
                    AutoExtendEnabled = plan.AutoExtendEnabled,
                    AutoExtendTargets = plan.AutoExtendTargets,
                    HideIfExists = plan.HideIfExists
                };

                // The final argument true is passed on to the builder; the out values are the
                // PlanList parameters (v02), targeting row sets (v06), material targeting
                // parameters (v07) and geolocation row sets (v09).
                var v01 = BuildPlanV2Parameters(auth, plan, out Prilarix.Data.V3.Parameter[] v02, out List<Prilarix.Data.V3.Parameter[]> v06, out Prilarix.Data.V3.Parameter[] v07, out List<Prilarix.Data.V3.Parameter[]> v09, true);
                // An update command is queued only when the builder returns more than one
                // parameter; shorter sets produce no Plan or PlanList update.
                if (v01.Length > 1)
                    commands.Add(Prilarix.Data.FeedToutiao.Plan.Update(GetOdbcProxy(auth), v01, Prilarix.Data.FeedToutiao.Plan.PlanId == plan.PlanId));
                if (v02.Length > 1)
                    commands.Add(Prilarix.Data.FeedToutiao.PlanList.Update(GetOdbcProxy(auth), v02, Prilarix.Data.FeedToutiao.PlanList.PlanId == plan.PlanId));
                if (v06.Count > 0)
                    targeting2Items.AddRange(v06);
                if (v07 != null)
                    materialTargetingItems.AddRange(v07);
                if (v09 != null)
                    geolocationItems.AddRange(v09);
            }

            var success = true;
            // Deletes the product-target rows matched by deleteDpaPlanIds, then inserts the
            // collected rows. Because && short-circuits, the insert runs only if the delete
            // affected at least one row, and success stays true only if both did.
            if (success && targeting2Items.Count > 0)
                success = Prilarix.Data.FeedToutiao.Plan_DpaProductTarget.Delete(GetOdbcProxy(auth), Prilarix.Data.FeedToutiao.Plan_DpaProductTarget.PlanId == deleteDpaPlanIds.Select(t => new Prilarix.Data.V3.Value(t)).ToArray()).ExecuteNonQuery() > 0 &&
                    Prilarix.Data.FeedToutiao.Plan_DpaProductTarget.Insert(GetOdbcProxy(auth), targeting2Items.ToArray()).ExecuteNonQuery() > 0;
            // Same delete-then-insert pattern for geolocation rows, keyed by TargetMd5 from
            // deleteGeolocationMd5s.
            if (success && geolocationItems.Count > 0)
                success = Prilarix.Data.FeedToutiao.Plan_Geolocation.Delete(GetOdbcProxy(auth), Prilarix.Data.FeedToutiao.Plan_Geolocation.TargetMd5 == deleteGeolocationMd5s.Select(t => new Prilarix.Data.V3.Value(t)).ToArray()).ExecuteNonQuery() > 0 &&
                          Prilarix.Data.FeedToutiao.Plan_Geolocation.Insert(GetOdbcProxy(auth), geolocationItems.ToArray()).ExecuteNonQuery() > 0;
            // Material targeting rows are only inserted, with no preceding delete.
            if (success && materialTargetingItems.Count > 0)
                success = Prilarix.Data.FeedToutiao.Material_Targeting.Insert(GetOdbcProxy(auth), materialTargetingItems.ToArray()).ExecuteNonQuery() > 0;
            // The queued Plan and PlanList updates run together, and their affected-row result is
            // returned. These tables change only after the auxiliary writes above have succeeded.
            if (success && commands.Count > 0)
                return Operation.ExecuteNonQuery(commands.ToArray());
            // -1 means either an auxiliary write affected no rows or no plan produced an update
            // command.
            return -1;
        }
    }
}
