/*
 * Writes account, ad group and ad plan records to MySQL tables under TouTiao, using the connection
 * that each Auth gives through ToMySql. Each kind of record has an insert path and an update path.
 * SetAccountInfoValue, SetGroupValue and insertOne turn one model object into column-value sets,
 * and the public methods collect these sets into batched Insert calls or UpdateIgnoreNull
 * commands. Multi-table inserts run in a fixed order, with the main table written last: each step
 * runs only if every earlier step affected at least one row, and otherwise the method returns -1.
 */
#pragma warning disable 8618
#pragma warning disable 8632

using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using QuaveNor.Model;
using PlanInfo = QuaveNor.Model.PlanTtInfo;
using GroupInfo = QuaveNor.Model.GroupTtInfo;
using AccountInfo = QuaveNor.Model.AccountTtInfo;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using QuaveNor;
using Prilarix.Data.V3;
using Prilarix.Common;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InfoEvent(Auth auth, params AccountInfo[] datas)
        {
            // Each account becomes one parameter set, and all of them go into a single Insert
            // statement whose affected-row count is returned.
            var list = datas.Select(SetAccountInfoValue).ToArray();
            return TouTiao.Account.Insert(list).ExecuteNonQuery(auth.ToMySql());
        }
        /// <summary>
        /// 更新账户信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params AccountInfo[] datas)
        {
            var cmds = datas.Select(c =>
            {
                // Builds one update command per account, matched on AccountId, and the whole batch
                // then runs through Operation.ExecuteNonQuery in one call.
                return TouTiao.Account.UpdateIgnoreNull(SetAccountInfoValue(c), TouTiao.Account.AccountId == c.AccountId);
            }).ToArray();
            return Operation.ExecuteNonQuery(auth.ToMySql(), cmds);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters SetAccountInfoValue(AccountInfo c)
        {
            // The same builder serves both InfoEvent and EditEvent, so inserted and updated
            // accounts carry the same columns.
            ParameterArray pars = new ParameterArray();
            // Every account row gets the fixed PlatId value 6, whatever the input holds.
            pars.Add(TouTiao.Account.PlatId, 6);
            pars.Add(TouTiao.Account.AccountId, c.AccountId);
            pars.Add(TouTiao.Account.AccountName, c.AccountName);
            // Budgets above 9999999.99 are written back onto the input object as -1 before they
            // are stored. For example, 12000000 becomes -1, while null and 500 pass through
            // unchanged.
            if (c.Budget != null && c.Budget > 9999999.99)
            {
                c.Budget = -1;
            }
            pars.Add(TouTiao.Account.Budget, c.Budget);
            pars.Add(TouTiao.Account.BudgetMode, c.BudgetMode);
            pars.Add(TouTiao.Account.Balance, c.Balance);
            pars.Add(TouTiao.Account.CompanyName, c.Company);
            return pars;
        }
        #region 广告组方法
        /// <summary>
        /// 广告组初始化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, GroupInfo[] infoArray)
        {
            // list holds the Group column sets and list2List holds the matching GroupList sets, so
            // index i in both refers to the same group.
            List<Parameters> list = new List<Parameters>();
            List<Parameters> list2List = new List<Parameters>();
            foreach (var c in infoArray)
            {
                list.Add(SetGroupValue(c, out ParameterArray list2));
                list2List.Add(list2);
            }
            bool bool0 = true;
            // GroupList rows are inserted first. If that insert affects no rows, the Group rows
            // are not written and the method returns -1. If the array is empty, this step is
            // skipped and the Group insert still runs with an empty array.
            if (list2List.Count > 0)
            {
                bool0 = TouTiao.GroupList.Insert([.. list2List]).ExecuteNonQuery(auth.ToMySql()) > 0;
            }
            if (bool0)
            {
                return TouTiao.Group.Insert([.. list]).ExecuteNonQuery(auth.ToMySql());
            }
            return -1;
        }
        /// <summary>
        /// 广告组信息更新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, GroupInfo[] account)
        {
            List<Command> cmds = new List<Command>();
            foreach (var c in account)
            {
                // Groups whose Errors is non-null are skipped, so they produce no commands at all.
                if (c.Errors == null)
                {
                    // Each accepted group adds two commands, one Group update and then one
                    // GroupList update, both matched on GroupId. All of them run in a single
                    // ExecuteNonQuery batch.
                    cmds.Add(TouTiao.Group.UpdateIgnoreNull((Parameters)SetGroupValue(c, out ParameterArray list2), TouTiao.Group.GroupId == c.GroupId));
                    cmds.Add(TouTiao.GroupList.UpdateIgnoreNull((Parameters)list2, TouTiao.GroupList.GroupId == c.GroupId));
                }
            }
            return Operation.ExecuteNonQuery(auth.ToMySql(), [.. cmds]);
        }
        /// <summary>
        /// 设置广告组属性
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray SetGroupValue(GroupInfo c, out ParameterArray list)
        {
            // The out set holds the GroupList columns (account, id and name), and the returned set
            // holds the Group columns. Both sets carry GroupId.
            list = new ParameterArray();
            list.Add(TouTiao.GroupList.AccountId, c.AccountId);
            list.Add(TouTiao.GroupList.GroupId, c.GroupId);
            list.Add(TouTiao.GroupList.GroupName, c.GroupName);
            ParameterArray pars = new ParameterArray();
            pars.Add(TouTiao.Group.GroupId, c.GroupId);
            pars.Add(TouTiao.Group.Budget, c.Budget);
            pars.Add(TouTiao.Group.Pause, c.Pause);
            pars.Add(TouTiao.Group.Status, c.Status);
            pars.Add(TouTiao.Group.GroupAddTime, c.GroupAddTime);
            // The UpdateTime column takes GroupModifyTime, while the separate ModifyTime column
            // below takes ModifyTime.
            pars.Add(TouTiao.Group.UpdateTime, c.GroupModifyTime);
            pars.Add(TouTiao.Group.BudgetMode, c.BudgetMode);
            pars.Add(TouTiao.Group.ModifyTime, c.ModifyTime);
            pars.Add(TouTiao.Group.DeliveryMode, c.DeliveryMode);
            pars.Add(TouTiao.Group.LandingType, c.LandingType);
            pars.Add(TouTiao.Group.DeliveryRelatedNum, c.DeliveryRelatedNum);
            pars.Add(TouTiao.Group.MarketingPurpose, c.MarketingPurpose);
            pars.Add(TouTiao.Group.CampaignType, c.CampaignType);
            return pars;
        }
        /// <summary>
        /// 广告组删除
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteGroupEvent(Auth auth, long[] datas)
        {
            // An empty id array passes a null condition to Delete instead of an id-list match.
            // Otherwise the condition matches GroupId against every id given.
            return TouTiao.Group.Delete(datas.Length == 0 ? null : TouTiao.Group.GroupId == datas.Select(d => (Value)d).ToArray())
                .ExecuteNonQuery(auth.ToMySql());
        }
        #endregion
        #region 广告计划方法
        /// <summary>
        /// 计划初始化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, PlanInfo[] infoArray)
        {
            // These lists collect, across all plans, the rows for Plan, PlanDpaProductTarget,
            // MaterialTargeting, PlanGeolocation and PlanList, which are then inserted as one
            // batch per table.
            List<Parameters> addPlans = new List<Parameters>();
            List<Parameters> pageLinkUrl = new List<Parameters>();
            List<Parameters> dpa = new List<Parameters>();
            List<Parameters> list4List = new List<Parameters>();
            List<Parameters> list5List = new List<Parameters>();
            foreach (var c in infoArray)
            {
                // insertOne gives the Plan columns as its result, and gives the PlanList set, the
                // product-target sets, the material-targeting set and the geolocation sets through
                // its out parameters.
                addPlans.Add(insertOne(auth, c, out ParameterArray list, out List<ParameterArray> list2List, out ParameterArray list3, out List<ParameterArray> list4));
                pageLinkUrl.AddRange(list2List.Select(l => (Parameters)l));
                // insertOne may return null for the material-targeting set; only non-null sets
                // are queued.
                if (list3 != null)
                    dpa.Add(list3);
                list4List.AddRange(list4.Select(l => (Parameters)l));
                list5List.Add(list);
            }
            bool bool0 = true;
            // Order of inserts: PlanList, then product targets, then material targeting, then
            // geolocation, and Plan last. An empty child list is skipped without changing bool0.
            // For example, if no plan has a material-targeting set, that step is skipped and the
            // rest still run.
            if (list5List.Count > 0)
            {
                bool0 = TouTiao.PlanList.Insert([.. list5List]).ExecuteNonQuery(auth.ToMySql()) > 0;
            }
            if (bool0 && pageLinkUrl.Count > 0)
            {
                bool0 = TouTiao.PlanDpaProductTarget.Insert([.. pageLinkUrl]).ExecuteNonQuery(auth.ToMySql()) > 0;
            }
            if (bool0 && dpa.Count > 0)
            {
                bool0 = TouTiao.MaterialTargeting.Insert([.. dpa]).ExecuteNonQuery(auth.ToMySql()) > 0;
            }
            if (bool0 && list4List.Count > 0)
            {
                bool0 = TouTiao.PlanGeolocation.Insert([.. list4List]).ExecuteNonQuery(auth.ToMySql()) > 0;
            }
            // Plan rows are inserted only if every non-empty child insert affected rows. Otherwise
            // the method returns -1 and Plan is never written.
            if (bool0)
            {
                return TouTiao.Plan.Insert([.. addPlans]).ExecuteNonQuery(auth.ToMySql());
            }
            return -1;
        }
        /// <summary>
        /// 计划信息修改
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, PlanInfo[] plans)
        {
            List<Parameters> deleteAudienceDpaProductTarget = new List<Parameters>();
            List<Parameters> dpaProductTarget = new List<Parameters>();
            List<Parameters> planGeolocationList = new List<Parameters>();
            List<long> deletePlanGeolocationIds = new List<long>();
            List<string> deletePlanGeolocationMd5s = new List<string>();
            List<Command> cmds = new List<Command>();
            //查询指定广告计划的出价方式
            var bidTypeCol = TouTiao.Plan.Select(TouTiao.Plan.PlanId, TouTiao.Plan.BidType).Copy(TouTiao.PlanList.PlanId == plans.Select(p => (Value)p.PlanId).ToArray());
            var bidTypeReader = bidTypeCol.ExecuteDataReader(auth.ToMySql());
            Dictionary<long, int?[]> bidTypes = new Dictionary<long, int?[]>();
            foreach (var item in bidTypeReader.Read())
            {
                // Each row maps its plan id to a one-element array holding the bid type. If a plan
                // id appears in more than one row, the last row read wins.
                bidTypes[item[TouTiao.Plan.PlanId].ToLong()] = [item[TouTiao.Plan.BidType].ToInt()];
            }
            foreach (var c in plans)
            {
                // The targeting fields are copied into an AudienceItem and set on the plan before
                // insertOne runs, so the stored plan values are built from this audience.
                AudienceItem audience = new AudienceItem();
                audience.Ac = c.Ac;
                audience.District = c.District;
                audience.City = c.City;
                audience.BusinessIds = c.BusinessIds;
                audience.LocationType = c.LocationType;
                audience.Gender = c.Gender;
                audience.Age = c.Age;
                audience.RetargetingTagsInclude = c.RetargetingTagsInclude;
                audience.RetargetingTagsExclude = c.RetargetingTagsExclude;
                audience.InterestActionMode = c.InterestActionMode;
                audience.Actions = c.Actions;
                audience.InterestCategories = c.InterestCategories;
                audience.InterestWords = c.InterestWords;
                audience.AwemeFanBehaviors = c.AwemeFanBehaviors;
                audience.AwemeFanCategories = c.AwemeFanCategories;
                audience.AwemeFanAccounts = c.AwemeFanAccounts;
                audience.FilterAwemeAbnormalActive = c.FilterAwemeAbnormalActive;
                audience.FilterAwemeFansCount = c.FilterAwemeFansCount;
                audience.FilterOwnAwemeFans = c.FilterOwnAwemeFans;
                audience.SuperiorPopularityType = c.SuperiorPopularityType;
                audience.FlowPackage = c.FlowPackage;
                audience.ExcludeFlowPackage = c.ExcludeFlowPackage;
                audience.Platform = c.Platform;
                audience.AndroidOsv = c.AndroidOsv;
                audience.IosOsv = c.IosOsv;
                audience.DeviceType = c.DeviceType;
                audience.Carrier = c.Carrier;
                audience.Career = c.Career;
                audience.ActivateType = c.ActivateType;
                audience.ArticleCategory = c.ArticleCategory;
                audience.DeviceBrand = c.DeviceBrand;
                audience.LaunchPrice = c.LaunchPrice;
                audience.AutoExtendEnabled = c.AutoExtendEnabled;
                audience.AutoExtendTargets = c.AutoExtendTargets;
                audience.HideIfExists = c.HideIfExists;
                c.Audience = audience;

                ParameterArray pars = insertOne(auth, c, out ParameterArray list, out List<ParameterArray> pageLinkUrl, out ParameterArray dpa, out List<ParameterArray> geoLocation);
                // An update is queued only when the set has more than one entry. A set with one
                // entry or none adds no Plan command, and the same rule applies to PlanList below.
                if (pars.Count > 1)
                {
                    cmds.Add(TouTiao.Plan.UpdateIgnoreNull((Parameters)pars, TouTiao.Plan.PlanId == c.PlanId));
                }
                if (list.Count > 1)
                {
                    cmds.Add(TouTiao.PlanList.UpdateIgnoreNull((Parameters)list, TouTiao.PlanList.PlanId == c.PlanId));
                }
                // When a plan yields product-target rows, its id is recorded, so its existing
                // PlanDpaProductTarget rows are deleted before the new rows are inserted.
                if (pageLinkUrl.Count > 0)
                {
                    deleteAudienceDpaProductTarget.AddRange(pageLinkUrl.Select(l => (Parameters)l));
                    deletePlanGeolocationIds.Add((long)c.PlanId);

                }
                if (dpa != null)
                {
                    dpaProductTarget.Add(dpa);
                }
                if (geoLocation != null)
                {
                    planGeolocationList.AddRange(geoLocation.Select(l => (Parameters)l));
                }
            }
            // The steps run in a fixed order: product targets are replaced, then geolocations,
            // then material targeting is inserted, and the queued updates run last. Each step runs
            // only if bool0 is still true.
            var bool0 = true;
            if (bool0 && deleteAudienceDpaProductTarget.Count > 0)
            {
                // The short-circuiting && means that if the delete affects no rows, the insert is
                // skipped and bool0 becomes false. The later steps and the update batch then do
                // not run.
                bool0 = TouTiao.PlanDpaProductTarget.Delete(TouTiao.PlanDpaProductTarget.PlanId == deletePlanGeolocationIds.Select(d => (Value)d).ToArray()).ExecuteNonQuery(auth.ToMySql()) > 0 &&
                    TouTiao.PlanDpaProductTarget.Insert(deleteAudienceDpaProductTarget.ToArray()).ExecuteNonQuery(auth.ToMySql()) > 0;
            }
            if (bool0 && planGeolocationList.Count > 0)
            {
                // Existing geolocation rows are deleted by the TargetMd5 values collected in
                // deletePlanGeolocationMd5s. The new rows are inserted only if that delete
                // affected rows.
                bool0 = TouTiao.PlanGeolocation.Delete(TouTiao.PlanGeolocation.TargetMd5 == deletePlanGeolocationMd5s.Select(d => (Value)d).ToArray()).ExecuteNonQuery(auth.ToMySql()) > 0 &&
                    TouTiao.PlanGeolocation.Insert([.. planGeolocationList]).ExecuteNonQuery(auth.ToMySql()) > 0;
            }
            if (bool0 && dpaProductTarget.Count > 0)
            {
                bool0 = TouTiao.MaterialTargeting.Insert(dpaProductTarget.ToArray()).ExecuteNonQuery(auth.ToMySql()) > 0;
            }
            // Returns the affected-row count of the update batch. It returns -1 when an earlier
            // step failed, and also when no plan produced an update command, even if the child
            // tables were changed.
            if (bool0 && cmds.Count > 0)
            {
                return Operation.ExecuteNonQuery(auth.ToMySql(), [.. cmds]);
            }
            return -1;
        }
        /// <summary>
        /// 计划删除
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeletePlanEvent(Auth auth, long[] plans)
        {
            // Like DeleteGroupEvent, an empty array passes a null condition, and otherwise the
            // condition matches PlanId against all the given ids.
            return TouTiao.Plan.Delete(plans.Length == 0 ? null : TouTiao.Plan.PlanId == plans.Select(p => (Value)p).ToArray())
                .ExecuteNonQuery(auth.ToMySql());
        }
        #endregion

    }
}
