/*
 * Writes SEM account, plan and group records through a SQL builder, always against the database
 * that GetDbIndex picks for the caller's Auth. Plans and groups live in two tables each: a list
 * table holding id, account and name, and a detail table. Inserts write the list table first and
 * the detail table only if that succeeded, while edits send paired ignore-null updates keyed by
 * id. Plan region targets come from a per-platform cache of account regions or from the platform's
 * top-level regions. Editor tables are filled by INSERT ... SELECT copies whose last value is a
 * constant 0 for Tag.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Model;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Data.V3.SEM
{
    using static Sem;

    public partial class DataMethods
    {
        private ColumnPair[] accountJoinColumns;
        private ColumnPair[] planJoinColumns;
        private ColumnPair[] groupJoinColumns;
        private Regex noiseRegex;

        #region 账户
        
        /// <summary>
        /// Maps each AccountInfo through ToParameters into one batched insert into Account and
        /// returns the affected-row count reported by ExecuteNonQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InfoEvent(Auth auth, params AccountInfo[] datas)
        {
            return Account.Insert(datas.Select(ToParameters).ToArray())
                .ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Copies Account rows into AccountEditor with a single INSERT ... SELECT; no Where is set
        /// on the select, so every Account row in the chosen database is copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InsertSelectAccountEditEvent(Auth auth)
        {
            var selectCommand =
                Account.Select(Account.PlatId, Account.AccountId, Account.Status, Account.AccountName, Account.Balance,
                    Account.TotalCost, Account.Payment, Account.BudgetType, Account.Budget, Account.WeeklyBudget,
                    Account.RegionType, Account.RegionTarget, Account.ExcludeIp, Account.OpenDomains,
                    Account.RegDomain, Account.BudgetOfflineTime, Account.IsDynamicCreative, Account.DynamicCreativeParam,
                    Account.IsDynamicTagSublink, Account.IsDynamicTitle, Account.IsDynamicHotRedirect, Account.PcBalance,
                    Account.MobileBalance, Account.UserLevel, Account.UpdateTime, Account.Email, Account.Category,
                    Account.CompanyName, Account.Industry1, Account.Industry2, Account.MvBudget, Account.AppBudget,
                    Account.Resources, Account.AllowMobileDomain, Account.AllowDevice, Account.IsMedical,
                    Account.StarLevel, Account.Agency, Account.PlatType, Account.Type, Account.AccountLevel,
                    Account.Opt, Column.ToValue((Value) 0));
            // The target columns pair with the select list purely by position, so adding or moving
            // a column on one side needs the same change on the other; the trailing constant 0 in
            // the select lands in AccountEditor.Tag.
            return AccountEditor.InsertSelect(new SqlColumn[]
                    {
                        AccountEditor.PlatId, AccountEditor.AccountId, AccountEditor.Status, AccountEditor.AccountName,
                        AccountEditor.Balance, AccountEditor.TotalCost, AccountEditor.Payment, AccountEditor.BudgetType,
                        AccountEditor.Budget, AccountEditor.WeeklyBudget, AccountEditor.RegionType,
                        AccountEditor.RegionTarget, AccountEditor.ExcludeIp, AccountEditor.OpenDomains,
                        AccountEditor.RegDomain, AccountEditor.BudgetOfflineTime, AccountEditor.IsDynamicCreative,
                        AccountEditor.DynamicCreativeParam, AccountEditor.IsDynamicTagSublink,
                        AccountEditor.IsDynamicTitle, AccountEditor.IsDynamicHotRedirect, AccountEditor.PcBalance,
                        AccountEditor.MobileBalance, AccountEditor.UserLevel, AccountEditor.UpdateTime,
                        AccountEditor.Email, AccountEditor.Category, AccountEditor.CompanyName, AccountEditor.Industry1,
                        AccountEditor.Industry2, AccountEditor.MvBudget, AccountEditor.AppBudget,
                        AccountEditor.Resources, AccountEditor.AllowMobileDomain, AccountEditor.AllowDevice,
                        AccountEditor.IsMedical, AccountEditor.StarLevel, AccountEditor.Agency, AccountEditor.PlatType,
                        AccountEditor.Type, AccountEditor.AccountLevel, AccountEditor.Opt, AccountEditor.Tag
                    }, selectCommand)
                .ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Builds one update command per AccountInfo via BuildAccountUpdate and hands them all to
        /// one Operation.ExecuteNonQuery call on the caller's database.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params AccountInfo[] datas)
        {
            return Operation.ExecuteNonQuery(GetDbIndex(auth), datas.Select(BuildAccountUpdate).ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters ToAccountParameters(AccountInfo o)
        {
            // Cost is stored as TotalCost, numeric region targets become a string array (null
            // stays null), and UpdateTime is stamped with local DateTime.Now when the parameters
            // are built, never taken from the input.
            var r = new ParameterArray
            {
                {Account.PlatId, o.PlatId},
                {Account.AccountId, o.AccountId},
                {Account.Balance, o.Balance},
                {Account.Budget, o.Budget},
                {Account.OpenDomains, o.OpenDomains},
                {Account.TotalCost, o.Cost},
                {Account.Payment, o.Payment},
                {Account.RegionTarget, o.RegionTarget?.Select(p => Convert.ToString(p)).ToArray()},
                {Account.ExcludeIp, o.ExcludeIp},
                {Account.Status, o.Status},
                {Account.BudgetType, o.BudgetType},
                {Account.RegDomain, o.RegDomain},
                {Account.BudgetOfflineTime, o.BudgetOfflineTime},
                {Account.WeeklyBudget, o.WeeklyBudget},
                {Account.AccountName, o.AccountName},
                {Account.PcBalance, o.PcBalance},
                {Account.MobileBalance, o.MobileBalance},
                {Account.IsDynamicCreative, o.IsDynamicCreative},
                {Account.IsDynamicTagSublink, o.IsDynamicTagSublink},
                {Account.IsDynamicTitle, o.IsDynamicTitle},
                {Account.IsDynamicHotRedirect, o.IsDynamicHotRedirect},
                {Account.DynamicCreativeParam, o.DynamicCreativeParam},
                {Account.UserLevel, o.UserLevel},
                {Account.Type, o.Type},
                {Account.AccountLevel, o.AccountLevel},
                {Account.Opt, o.Opt},
                {Account.Email, o.Email},
                {Account.Category, o.Category},
                {Account.CompanyName, o.CompanyName},
                {Account.Industry1, o.Industry1},
                {Account.Industry2, o.Industry2},
                {Account.MvBudget, o.MvBudget},
                {Account.AppBudget, o.AppBudget},
                {Account.Resources, o.Resources},
                {Account.AllowMobileDomain, o.AllowMobileDomain},
                {Account.IsMedical, o.IsMedical},
                {Account.StarLevel, o.StarLevel},
                {Account.Agency, o.Agency},
                {Account.AllowDevice, o.AllowDevice},
                {Account.PlatType, o.PlatType},

                {Account.UpdateTime, DateTime.Now}
            };
            return r;
        }
        #endregion

        #region 计划
        /// <summary>
        /// Caches each account's region-target string per platform; GetAccountRegionTarget fills it
        /// lazily and ResetAccountRegion drops one account's entry so the next read goes back to
        /// the database.
        /// </summary>
        private ConcurrentDictionary<EPlatform, ConcurrentDictionary<long, string>>
            AccountRegionCache = new ConcurrentDictionary<EPlatform, ConcurrentDictionary<long, string>>();

        /// <summary>
        /// 账户投放地域
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetAccountRegionTarget(Auth o)
        {
            // The inner dictionary for a platform is created on the first lookup for that
            // platform.
            if (!AccountRegionCache.TryGetValue((EPlatform)o.Plat, out var list))
            {
                AccountRegionCache.TryAdd((EPlatform)o.Plat, list = new ConcurrentDictionary<long, string>());
            }

            if (list.TryGetValue(o.AccountId, out var targetIds))
            {
                return targetIds;
            }
            // On a cache miss the RegionTarget column is read for the account id as a scalar.
            var target = Account.Select(Account.RegionTarget).Where(Account.AccountId == o.AccountId).ExecuteScalar(GetDbIndex(o));
            // A null result is returned without caching, so a later call for the same account
            // queries again.
            if (target == null)
            {
                return null;
            }

            // A found value is stored and served from memory on every later call until
            // ResetAccountRegion removes it.
            targetIds = Convert.ToString(target);
            list.TryAdd(o.AccountId, targetIds);
            return targetIds;
        }

        /// <summary>
        /// 清除投放地域
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetAccountRegion(Auth auth)
        {
            if (!AccountRegionCache.TryGetValue((EPlatform)auth.Plat, out var list))
            {
                return;
            }
            list.TryRemove(auth.AccountId, out _);
        }

        /// <summary>
        /// Holds the serialized top-level region list per platform, built once by
        /// GetPlatformRegions.
        /// </summary>
        private ConcurrentDictionary<EPlatform, string>
            PlatformRegionCache = new ConcurrentDictionary<EPlatform, string>();

        /// <summary>
        /// 平台所有地域
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetPlatformRegions(EPlatform plat)
        {
            if (PlatformRegionCache.TryGetValue(plat, out var s))
            {
                return s;
            }
            // Only top-level regions (no Parent) are taken, converted to platform codes, and
            // serialized as an array of strings. The result is cached per platform for the life of
            // this object, with no way to reset it here.
            s = MyJson.SerializeObject(RegionManager.ToCodeArray((QuaveNor.EPlatform)plat,
                    RegionManager.GetAllRegion((QuaveNor.EPlatform)plat)?.FindAll(o=>o.Parent==null).Select
                        (o => o.Code).ToArray(), false)
                .Select(p => Convert.ToString(p)).ToArray(), "");
            // TryAdd keeps whichever value was stored first if two calls build the string at the
            // same time; both strings come from the same inputs.
            PlatformRegionCache.TryAdd(plat, s);

            return s;
        }

        /// <summary>
        /// Builds detail and list parameters per plan, inserts all PlanList rows first, and returns
        /// -1 without touching Plan when that insert reports zero or fewer rows. Example: three
        /// plans whose PlanList insert reports 3 go on to the Plan insert, and its count is
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params PlanInfo[] datas)

        {
            var commands1 = new List<Parameters>();
            var commands2 = new List<Parameters>();
            foreach (var data in datas)
            {
                commands1.Add(ToPlanParameters(auth, data, out var args));
                commands2.Add(args);
            }

            return PlanList.Insert(commands2.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) <= 0
                ? -1
                : Plan.Insert(commands1.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Emits two commands per plan, a Plan update then a PlanList update, both matched on
        /// PlanId, and runs them in one Operation call. Building with create=false passes null
        /// instead of 0 for Repeat and the word counts when they are not known.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params PlanInfo[] datas)
        {
            var commands = new List<Command>();
            foreach (var data in datas)
            {
                commands.Add(
                    Plan.UpdateIgnoreNull(ToPlanParameters(auth, data, out var args, false), Plan.PlanId == data.PlanId));
                commands.Add(PlanList.UpdateIgnoreNull(args, PlanList.PlanId == data.PlanId));
            }

            return Operation.ExecuteNonQuery(GetDbIndex(auth), commands.ToArray());
        }

        /// <summary>
        /// Only the given ids narrow the delete; an empty list leaves the filter null when
        /// Plan.Delete is called. PlanList rows are not deleted here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeletePlanEvent(Auth auth, params long[] datas)
        {
            WhereBuilder where = null;

            if (datas.Length > 0)
            {
                where = Plan.PlanId == datas;
            }

            return Plan.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Returns the Plan column values and, through index, the PlanList id, account and name.
        /// Repeat, the resolved region target and the negative-word counts are derived here, and
        /// the create flag picks defaults for values that are missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters ToPlanParameters(Auth a, PlanInfo o, out ParameterArray index, bool create = true)
        {
            index = new ParameterArray {{PlanList.PlanId, o.PlanId}, {PlanList.AccountId, o.AccountId}, {PlanList.PlanName, o.PlanName}};

            // Repeat is a tag computed from the plan name by MyMD5.GetRepeatTag; on create it is
            // always written, on edit only when it is nonzero.
            var repeat = MyMD5.GetRepeatTag(o.PlanName);

            // The plan's own targets are serialized as a JSON string array; this value is kept
            // only when RegionType is neither 0 nor 1.
            var regionTarget = o.RegionTarget == null
                ? null
                : MyJson.SerializeObject(o.RegionTarget.Select(p => Convert.ToString(p)).ToArray());
            // RegionType 0 takes the account's region target (cached per account); RegionType 1
            // takes all top-level regions of the platform.
            if (o.RegionType == 0)
            {
                regionTarget = GetAccountRegionTarget(a);
            }
            else if (o.RegionType == 1)
            {
                regionTarget = GetPlatformRegions((EPlatform)a.Plat);
            }

            // Word counts follow the arrays: a 4-element NegativeWords gives 4, while a null array
            // gives 0 on create and null on edit, so an edit without the list sends no count.
            var r = new ParameterArray
            {
                {Plan.PlanId, o.PlanId},
                {Plan.Repeat, create || repeat != 0 ? (long?) repeat : null},
                {Plan.Pause, o.Pause},
                {Plan.Status, o.Status},
                {Plan.Budget, o.Budget},
                {Plan.RegionType, o.RegionType},
                {Plan.RegionTarget, regionTarget},
                {Plan.NegativeWords, o.NegativeWords},
                {Plan.Schedule, o.Schedule},
                {Plan.PriceRatio, o.PriceRatio},
                {Plan.ExactNegativeWords, o.ExactNegativeWords},
                {Plan.ExcludeIp, o.ExcludeIp},
                {Plan.BudgetOfflineTime, o.BudgetOfflineTime},
                {Plan.ShowProb, o.ShowProb},
                {Plan.Device, o.Device},
                {Plan.PcPriceRatio, o.PcPriceRatio},
                {Plan.PlanType, o.CampaignType},
                {Plan.IsDynamicCreative, o.IsDynamicCreative},
                {Plan.IsDynamicTagSublink, o.IsDynamicTagSublink},
                {Plan.IsDynamicTitle, o.IsDynamicTitle},
                {Plan.IsDynamicHotRedirect , o.IsDynamicHotRedirect },
                {Plan.DynCreativeExclusion , o.DynCreativeExclusion },
                {Plan.BidPrefer , o.BidPrefer },
                {Plan.JoinUnion , o.JoinUnion },
                {Plan.UnionPrice , o.UnionPrice },
                {Plan.Opt , o.Opt },
                {Plan.SearchIntention , o.SearchIntention },
                {Plan.StartDate , o.StartDate },
                {Plan.EndDate , o.EndDate },
                {Plan.IsPrecise , o.IsPrecise },
                {Plan.ExtendAdType , o.ExtendAdType },
                {Plan.NegativeWordsCount, o.NegativeWords == null ? create?(int?) 0:null : o.NegativeWords.Length},
                {
                    Plan.ExactNegativeWordsCount, o.ExactNegativeWords == null ? create?(int?)0:null : o.ExactNegativeWords.Length
                },
                {Plan.AdType, o.AdType}
            };
            return r;
        }

        #endregion

        #region 计划编辑与单元
        
        /// <summary>
        /// Copies the plan snapshot into PlanEditor: the name comes from PlanList and the other
        /// values from Plan, and a constant 0 fills Tag. Columns pair by position with the
        /// PlanEditor list, so both lists must change together.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InsertSelectPlanEditEvent(Auth auth, params long[] datas)
        {
            var selectCommand =
                PlanList.Select(PlanList.PlanId, PlanList.PlanName, Plan.Budget, Plan.RegionType, Plan.RegionTarget,
                    Plan.ExcludeIp, Plan.NegativeWords, Plan.ExactNegativeWords, Plan.Schedule, Plan.BudgetOfflineTime,
                    Plan.ShowProb, Plan.Device, Plan.PriceRatio, Plan.Pause, Plan.Status, Plan.Repeat,
                    Plan.NegativeWordsCount, Plan.ExactNegativeWordsCount, Plan.DynCreativeExclusion,Plan.IsDynamicCreative,
                    Plan.IsDynamicTagSublink,Plan.IsDynamicTitle,Plan.IsDynamicHotRedirect,Plan.BidPrefer,Plan.PcPriceRatio,
                    Plan.PlanType,Plan.UpdateTime,Plan.SearchIntention,Plan.StartDate,Plan.EndDate,Plan.IsPrecise,
                    Plan.ExtendAdType,Plan.JoinUnion,Plan.UnionPrice,Plan.Opt,Plan.AdType,Column.ToValue((Value) 0));

            // The inner join on PlanId means a plan appears only when both its PlanList and Plan
            // rows exist.
            selectCommand.InnerJoin(PlanList, Plan, new[] {new ColumnPair(PlanList.PlanId, Plan.PlanId)});

            if (datas.Length > 0)
            {
                // Given ids restrict the copy to those plans; with no ids the Where stays unset
                // and every joined row is copied.
                selectCommand.WhereBuilder = Plan.PlanId == datas.Select(p => (Value) p).ToArray();
            }
            return PlanEditor.InsertSelect(new SqlColumn[]
                    {
                        PlanEditor.PlanId, PlanEditor.PlanName, PlanEditor.Budget,
                        PlanEditor.RegionType, PlanEditor.RegionTarget,
                        PlanEditor.ExcludeIp, PlanEditor.NegativeWords, PlanEditor.ExactNegativeWords, PlanEditor.Schedule,
                        PlanEditor.BudgetOfflineTime,
                        PlanEditor.ShowProb, PlanEditor.Device, PlanEditor.PriceRatio, PlanEditor.Pause, PlanEditor.Status,
                        PlanEditor.Repeat,
                        PlanEditor.NegativeWordsCount, PlanEditor.ExactNegativeWordsCount,  PlanEditor.DynCreativeExclusion,PlanEditor.IsDynamicCreative,
                        PlanEditor.IsDynamicTagSublink, PlanEditor.IsDynamicTitle, PlanEditor.IsDynamicHotRedirect,PlanEditor.BidPrefer,PlanEditor.PcPriceRatio,
                        PlanEditor.PlanType,PlanEditor.UpdateTime,PlanEditor.SearchIntention,PlanEditor.StartDate,PlanEditor.EndDate,PlanEditor.IsPrecise,
                        PlanEditor.ExtendAdType,PlanEditor.JoinUnion,PlanEditor.UnionPrice,PlanEditor.Opt,PlanEditor.AdType,PlanEditor.Tag
                    }, selectCommand)
                .ExecuteNonQuery(GetDbIndex(auth));
        }


        /// <summary>
        /// Same id-filter pattern as DeletePlanEvent, applied to PlanEditor; with no ids the filter
        /// passed to Delete is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeletePlanEditEvent(Auth auth, params long[] datas)
        {
            WhereBuilder where = null;

            if (datas.Length > 0)
            {
                where = PlanEditor.PlanId == datas;
            }

            return PlanEditor.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Mirrors the plan ListEvent for groups: GroupList rows are inserted first, -1 is returned
        /// if that insert reports zero or fewer rows, otherwise the Group insert count is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params GroupInfo[] datas)

        {
            var commands1 = new List<Parameters>();
            var commands2 = new List<Parameters>();
            foreach (var data in datas)
            {
                // BuildGroupParameters with create=true returns the Group values and fills args
                // with the GroupList values for the same group.
                commands1.Add(BuildGroupParameters(data, out var args, true));
                commands2.Add(args);
            }

            return GroupList.Insert(commands2.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) <= 0
                ? -1
                : Group.Insert(commands1.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Emits a Group update and a GroupList update per group, both matched on GroupId, with
        /// parameters built for editing (create=false), and runs all of them in one Operation call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params GroupInfo[] datas)
        {
            var commands = new List<Command>();
            foreach (var data in datas)
            {
                commands.Add(Group.UpdateIgnoreNull(BuildGroupParameters(data, out var args, false), Group.GroupId == data.GroupId));
                commands.Add(GroupList.UpdateIgnoreNull(args, GroupList.GroupId == data.GroupId));
            }

            return Operation.ExecuteNonQuery(GetDbIndex(auth), commands.ToArray());
        }

        /// <summary>
        /// Deletes only Group rows, filtered by the given ids; an empty list leaves the filter null
        /// when Group.Delete is called, and GroupList rows are not touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteGroupEvent(Auth auth, params long[] datas)
        {
            WhereBuilder where = null;

            if (datas.Length > 0)
            {
                where = Group.GroupId == datas;
            }

            return Group.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }
        #endregion

    }
}
