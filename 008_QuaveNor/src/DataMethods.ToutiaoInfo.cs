/*
 * Writes feed account, group and plan records into the database chosen by GetDatabase(auth),
 * turning model objects into column parameter arrays. The public add and update methods call
 * private builders that split one model into parameter sets for several tables. The add methods
 * run a chain of batch inserts: each table is written only if the insert before it affected rows,
 * the main Group or Plan table goes last, and a failed stage makes the method return -1. The
 * update methods gather Command objects and run them together through Operation.ExecuteNonQuery;
 * plan updates first read each plan's stored BidType.
 */
namespace QuaveNor
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Prilarix.Common;
    using Prilarix.Data;
    using Prilarix.Data.V3;
    using QuaveNor.Model;

    public partial class DataMethods : IDataMethods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountInfo_AddEvent(Auth auth, AccountTtInfo account)
        {
            // Inserts a single account row and returns the affected-row count reported by
            // ExecuteNonQuery.
            return FeedToutiao.Account.Insert(GetDatabase(auth), BuildAccountParameters(account)).ExecuteNonQuery();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountInfo_UpdateEvent(Auth auth, AccountTtInfo account)
        {
            // Uses the same builder with forUpdate set to true, and limits the update to the row
            // whose AccountId matches the incoming account.
            return FeedToutiao.Account.Update(GetDatabase(auth), BuildAccountParameters(account, true), FeedToutiao.Account.AccountId == account.AccountId).ExecuteNonQuery();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] BuildAccountParameters(AccountTtInfo account, bool forUpdate = false)
        {
            // The forUpdate flag is passed unchanged as the third argument of every Add call, so
            // insert and update share one column list.
            ParameterArray parameters = new ParameterArray();
            // PlatId is always written as the constant 6, whatever the account holds.
            parameters.Add(FeedToutiao.Account.PlatId, 6, false);
            parameters.Add(FeedToutiao.Account.AccountId, account.AccountId, forUpdate);
            parameters.Add(FeedToutiao.Account.AccountName, account.AccountName, forUpdate);
            // Budgets above 9999999.99 are replaced by -1 on the caller's own object before being
            // stored. For example, a Budget of 12000000 is saved as -1, and the account passed in
            // also ends up with Budget -1. A null Budget is left as it is.
            if (account.Budget != null && account.Budget > 9999999.99)
            {
                account.Budget = -1;
            }
            parameters.Add(FeedToutiao.Account.Budget, account.Budget, forUpdate);
            parameters.Add(FeedToutiao.Account.BudgetMode, account.BudgetMode, forUpdate);
            return parameters.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_AddArrayEvent(Auth auth, GroupTtInfo[] infoArray)
        {
            // pa collects one Group row per item, and groupListPa collects the matching GroupList
            // row, in the same order.
            List<Parameter[]> pa = new List<Parameter[]>();
            List<Parameter[]> groupListPa = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                pa.Add(BuildGroupParameters(item, out Parameter[] listParameters));
                groupListPa.Add(listParameters);
            }
            bool result = true;
            // GroupList is inserted first. The Group insert runs only if that batch insert
            // affected at least one row; otherwise the method returns -1 and no Group rows are
            // written.
            if (groupListPa.Count > 0)
            {
                result = FeedToutiao.GroupList.Insert(GetDatabase(auth), groupListPa.ToArray()).ExecuteNonQuery() > 0;
            }
            if (result)
            {
                return FeedToutiao.Group.Insert(GetDatabase(auth), pa.ToArray()).ExecuteNonQuery();
            }
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_UpdateArrayEvent(Auth auth, GroupTtInfo[] account)
        {
            // Each item adds two commands, a Group update and then a GroupList update, both keyed
            // on the item's GroupId. They run together at the end, and the method returns their
            // combined result.
            var commands = new List<Command>();
            foreach (var item in account)
            {
                // BuildGroupParameters fills listParameters through its out parameter, so the
                // GroupList command on the next line relies on this call running first.
                commands.Add(FeedToutiao.Group.Update(GetDatabase(auth), BuildGroupParameters(item, out var listParameters, true), FeedToutiao.Group.GroupId == item.GroupId));
                commands.Add(FeedToutiao.GroupList.Update(GetDatabase(auth), listParameters, FeedToutiao.GroupList.GroupId == item.GroupId));
            }
            return Operation.ExecuteNonQuery(commands.ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] BuildGroupParameters(GroupTtInfo group, out Parameter[] listParameters, bool forUpdate = false)
        {
            // p2 holds the GroupList columns (account, group id, name) and is handed back through
            // listParameters. p1 holds the Group detail columns and is the return value. Both sets
            // carry GroupId, so the two tables can be matched on it.
            ParameterArray p2 = new ParameterArray();
            p2.Add(FeedToutiao.GroupList.AccountId, group.AccountId, forUpdate);
            p2.Add(FeedToutiao.GroupList.GroupId, group.GroupId, forUpdate);
            p2.Add(FeedToutiao.GroupList.GroupName, group.GroupName, forUpdate);
            listParameters = p2.ToArray();
            ParameterArray p1 = new ParameterArray();
            p1.Add(FeedToutiao.Group.GroupId, group.GroupId, forUpdate);
            p1.Add(FeedToutiao.Group.Budget, group.Budget, forUpdate);
            p1.Add(FeedToutiao.Group.Pause, group.Pause, forUpdate);
            p1.Add(FeedToutiao.Group.Status, group.Status, forUpdate);
            p1.Add(FeedToutiao.Group.GroupAddTime, group.GroupAddTime, forUpdate);
            // The model's GroupModifyTime is stored in the UpdateTime column.
            p1.Add(FeedToutiao.Group.UpdateTime, group.GroupModifyTime, forUpdate);
            p1.Add(FeedToutiao.Group.BudgetMode, group.BudgetMode, forUpdate);
            p1.Add(FeedToutiao.Group.DeliveryMode, group.DeliveryMode, forUpdate);
            p1.Add(FeedToutiao.Group.LandingType, group.LandingType, forUpdate);
            p1.Add(FeedToutiao.Group.DeliveryRelatedNum, group.DeliveryRelatedNum, forUpdate);
            p1.Add(FeedToutiao.Group.MarketingPurpose, group.MarketingPurpose, forUpdate);
            return p1.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanInfo_AddArrayEvent(Auth auth, PlanTtInfo[] infoArray)
        {
            List<Parameter[]> pa = new List<Parameter[]>();
            List<Parameter[]> planDpaProductTargetPa = new List<Parameter[]>();
            List<Parameter[]> materialTargetingPa = new List<Parameter[]>();
            List<Parameter[]> planGeolocationPa = new List<Parameter[]>();
            List<Parameter[]> planListPa = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                // Each plan yields a Plan row, a PlanList row, zero or more product-target and
                // geolocation rows, and at most one targeting row. A null target is skipped.
                pa.Add(BuildPlanParameters(auth, item, out var planListParameters, out var productTargets, out var target, out var geolocations, false));
                planDpaProductTargetPa.AddRange(productTargets);
                if (target != null)
                {
                    materialTargetingPa.Add(target);
                }
                planGeolocationPa.AddRange(geolocations);
                planListPa.Add(planListParameters);
            }
            bool result = true;
            // Order of inserts: PlanList, then Plan_DpaProductTarget, then Material_Targeting,
            // then Plan_Geolocation, and Plan last. A stage with no collected rows is skipped and
            // leaves result unchanged. A stage that affects zero rows stops the chain, and the
            // method returns -1.
            if (planListPa.Count > 0)
            {
                result = FeedToutiao.PlanList.Insert(GetDatabase(auth), planListPa.ToArray()).ExecuteNonQuery() > 0;
            }
            if (result && planDpaProductTargetPa.Count > 0)
            {
                result = FeedToutiao.Plan_DpaProductTarget.Insert(GetDatabase(auth), planDpaProductTargetPa.ToArray()).ExecuteNonQuery() > 0;
            }
            if (result && materialTargetingPa.Count > 0)
            {
                result = FeedToutiao.Material_Targeting.Insert(GetDatabase(auth), materialTargetingPa.ToArray()).ExecuteNonQuery() > 0;
            }
            if (result && planGeolocationPa.Count > 0)
            {
                result = FeedToutiao.Plan_Geolocation.Insert(GetDatabase(auth), planGeolocationPa.ToArray()).ExecuteNonQuery() > 0;
            }
            if (result)
            {
                return FeedToutiao.Plan.Insert(GetDatabase(auth), pa.ToArray()).ExecuteNonQuery();
            }
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanInfo_UpdateArrayEvent(Auth auth, PlanTtInfo[] plans)
        {
            var pa = new List<Parameter[]>();
            var targetings = new List<Parameter[]>();
            var targetGeolocations = new List<Parameter[]>();
            // Holds the PlanId of every plan that has product targets. It is used below to delete
            // those plans' existing Plan_DpaProductTarget rows before the new ones are inserted.
            var targetGeolocationsMd5List = new List<long>();
            var targetGeolocationsTargetMd5List = new List<string>();
            var cmds = new List<Command>();
            var bidTypeWhere = new ParameterBuilder();
            // A single select over all incoming plan ids fetches each plan's stored BidType, so
            // there is no query per plan.
            bidTypeWhere.And(FeedToutiao.Plan.PlanId == plans.Select(o => (Value)o.PlanId).ToArray());
            var bidTypeRows = FeedToutiao.Plan.Select(GetDatabase(auth), new Column[] { FeedToutiao.Plan.PlanId, FeedToutiao.Plan.BidType }, bidTypeWhere, null, null).ExecuteDataRows();
            var dict = new Dictionary<long, int?[]>();
            foreach (var item in bidTypeRows)
            {
                // A missing or unconvertible BidType becomes 0 through MyConvert. If the same
                // PlanId appears in several rows, the later row overwrites the earlier one.
                dict[MyConvert.ToLong(item[FeedToutiao.Plan.PlanId], 0L)] = new int?[] { MyConvert.ToInt(item[FeedToutiao.Plan.BidType], 0) };
            }
            foreach (var item in plans)
            {
                // PlanId.Value throws for a plan without an id. Plans that are not found in the
                // database keep their Bid untouched.
                if (dict.TryGetValue(item.PlanId.Value, out var arr))
                {
                    // For stored bid types 2 and 3, the incoming Bid is moved to CpaBid and Bid is
                    // cleared. For example, with BidType 3 and Bid 1.5, the result is CpaBid 1.5
                    // and Bid null.
                    if (arr[0].Value == 2 || arr[0].Value == 3)
                    {
                        item.CpaBid = item.Bid;
                        item.Bid = null;
                    }
                }
                // Audience is rebuilt from the plan's flat targeting fields before the parameters
                // are built, replacing any Audience the caller set. Note that AdTag takes its
                // value from AdTagS.
                item.Audience = new AudienceItem
                {
                    Ac = item.Ac,
                    District = item.District,
                    City = item.City,
                    BusinessIds = item.BusinessIds,
                    LocationType = item.LocationType,
                    Gender = item.Gender,
                    Age = item.Age,
                    RetargetingTagsInclude = item.RetargetingTagsInclude,
                    RetargetingTagsExclude = item.RetargetingTagsExclude,
                    InterestActionMode = item.InterestActionMode,
                    Actions = item.Actions,
                    InterestCategories = item.InterestCategories,
                    InterestWords = item.InterestWords,
                    AdTag = item.AdTagS,
                    InterestTags = item.InterestTags,
                    AppCategory = item.AppCategory,
                    AppIds = item.AppIds,
                    AwemeFanBehaviors = item.AwemeFanBehaviors,
                    AwemeFanCategories = item.AwemeFanCategories,
                    AwemeFanAccounts = item.AwemeFanAccounts,
                    AwemeFansNumbers = item.AwemeFansNumbers,
                    FilterAwemeAbnormalActive = item.FilterAwemeAbnormalActive,
                    FilterAwemeFansCount = item.FilterAwemeFansCount,
                    FilterOwnAwemeFans = item.FilterOwnAwemeFans,
                    SuperiorPopularityType = item.SuperiorPopularityType,
                    FlowPackage = item.FlowPackage,
                    ExcludeFlowPackage = item.ExcludeFlowPackage,
                    Platform = item.Platform,
                    AndroidOsv = item.AndroidOsv,
                    IosOsv = item.IosOsv,
                    DeviceType = item.DeviceType,
                    Carrier = item.Carrier,
                    ActivateType = item.ActivateType,
                    ArticleCategory = item.ArticleCategory,
                    DeviceBrand = item.DeviceBrand,
                    LaunchPrice = item.LaunchPrice,
                    AutoExtendEnabled = item.AutoExtendEnabled,
                    AutoExtendTargets = item.AutoExtendTargets,
                    HideIfExists = item.HideIfExists
                };
                // The Plan and PlanList updates are added only when their parameter arrays hold
                // more than one entry.
                var p = BuildPlanParameters(auth, item, out var planListParameters, out var productTargets, out var target, out var geolocations, true);
                if (p.Length > 1)
                {
                    cmds.Add(FeedToutiao.Plan.Update(GetDatabase(auth), p, FeedToutiao.Plan.PlanId == item.PlanId));
                }
                if (planListParameters.Length > 1)
                {
                    cmds.Add(FeedToutiao.PlanList.Update(GetDatabase(auth), planListParameters, FeedToutiao.PlanList.PlanId == item.PlanId));
                }
                if (productTargets.Count > 0)
                {
                    pa.AddRange(productTargets);
                    targetGeolocationsMd5List.Add(item.PlanId.Value);
                }
                if (target != null)
                {
                    // Targeting parameters from each plan are collected as one row per plan.
                    targetings.Add(target);
                }
                if (geolocations != null)
                {
                    targetGeolocations.AddRange(geolocations);
                }
            }

            var result = true;
            // Product targets are handled by deleting by PlanId and then inserting. Because of the
            // &&, the insert runs only after the delete reports affected rows.
            if (result && pa.Count > 0)
            {
                result = FeedToutiao.Plan_DpaProductTarget.Delete(GetDatabase(auth), FeedToutiao.Plan_DpaProductTarget.PlanId == targetGeolocationsMd5List.Select(o => (Value)o).ToArray()).ExecuteNonQuery() > 0
                 && FeedToutiao.Plan_DpaProductTarget.Insert(GetDatabase(auth), pa.ToArray()).ExecuteNonQuery() > 0;
            }
            if (result && targetGeolocations.Count > 0)
            {
                // Geolocations follow the same delete-then-insert pattern, with the delete
                // filtered on TargetMd5 against targetGeolocationsTargetMd5List.
                result = FeedToutiao.Plan_Geolocation.Delete(GetDatabase(auth), FeedToutiao.Plan_Geolocation.TargetMd5 == targetGeolocationsTargetMd5List.Select(o => (Value)o).ToArray()).ExecuteNonQuery() > 0
                    && FeedToutiao.Plan_Geolocation.Insert(GetDatabase(auth), targetGeolocations.ToArray()).ExecuteNonQuery() > 0;
            }
            if (result && targetings.Count > 0)
            {
                result = FeedToutiao.Material_Targeting.Insert(GetDatabase(auth), targetings.ToArray()).ExecuteNonQuery() > 0;
            }
            // The queued Plan and PlanList commands run last, and only when every earlier stage
            // succeeded and at least one command was queued. Otherwise the method returns -1.
            if (result && cmds.Count > 0)
            {
                return Operation.ExecuteNonQuery(cmds.ToArray());
            }
            return -1;
        }
    }
}
