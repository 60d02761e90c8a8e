/*
 * Writes account and plan data into the report tables and works out the region-targeting text that
 * plans store. Account rows are inserted or updated in bulk, and InsertSelectAccountEditEvent
 * copies every Account row into AccountEditor with the tag set to 0. For plan writes,
 * BuildPlanParameters splits each PlanInfo into a PlanList row (id, account, name) and a Plan row
 * (all other settings). Plans with RegionType 0 take the account's targeting from
 * accountRegionCache, which is filled lazily from the Account table. Plans with RegionType 1 take
 * the platform's China region list, cached in RegionTargetJson; ResetAccountRegion drops one
 * account's cached entry so the next lookup reads the table again.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {
        /// <summary>账户-定向列表</summary>
        ConcurrentDictionary<EPlatform, ConcurrentDictionary<long, string>> accountRegionCache = new ConcurrentDictionary<EPlatform, ConcurrentDictionary<long, string>>();
        /// <summary>通用-定向列表</summary>
        ConcurrentDictionary<EPlatform, string> RegionTargetJson = new ConcurrentDictionary<EPlatform, string>();

        ColumnPair[] accountColumnPairs;

        ColumnPair[] convertCustomReportColumns;

        /// <summary>
        /// Column mappings of the search-word rows to the landing-page report rows (set in the
        /// constructor, read by the search-word statistics).
        /// </summary>
        ColumnPair[] landingPageColumnPairs;

        Regex stripPattern;

        /// <summary>账户信息常规</summary>
        public int InfoEvent(Auth auth, params AccountInfo[] datas)
        {
            // Each AccountInfo goes through CreateAccountParameters into a single multi-row insert
            // on the database chosen by GetDbIndex(auth); the result is the affected-row count
            // reported by ExecuteNonQuery.
            return ReportTables.Account.Insert(datas.Select(CreateAccountParameters).ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>账户信息修改</summary>
        public int EditEvent(Auth auth, params AccountInfo[] datas)
        {
            // Builds one update command per account and runs them all in one
            // Operation.ExecuteNonQuery call on the auth's database, returning whatever count that
            // call reports.
            return Operation.ExecuteNonQuery(GetDbIndex(auth), datas.Select(CreateAccountUpdateCommand).ToArray());
        }

        /// <summary>
        /// Maps an AccountInfo onto the Account table's columns one to one, except for two columns:
        /// TotalCost is fed from o.Cost, and UpdateTime comes from the clock rather than from the
        /// input.
        /// </summary>
        Parameters BuildAccountParameters(AccountInfo o)
        {
            var r = new ParameterArray();
            r.Add(ReportTables.Account.PlatId, o.PlatId);
            r.Add(ReportTables.Account.AccountId, o.AccountId);
            r.Add(ReportTables.Account.Balance, o.Balance);
            r.Add(ReportTables.Account.Budget, o.Budget);
            r.Add(ReportTables.Account.OpenDomains, o.OpenDomains);
            r.Add(ReportTables.Account.TotalCost, o.Cost);
            r.Add(ReportTables.Account.Payment, o.Payment);
            // Region codes are turned into strings element by element, so codes 1 and 2 become "1"
            // and "2"; a null RegionTarget stays null rather than becoming an empty array.
            r.Add(ReportTables.Account.RegionTarget, o.RegionTarget?.Select(p => $"{p}").ToArray());
            r.Add(ReportTables.Account.ExcludeIp, o.ExcludeIp);
            r.Add(ReportTables.Account.Status, o.Status);
            r.Add(ReportTables.Account.BudgetType, o.BudgetType);
            r.Add(ReportTables.Account.RegDomain, o.RegDomain);
            r.Add(ReportTables.Account.BudgetOfflineTime, o.BudgetOfflineTime);
            r.Add(ReportTables.Account.WeeklyBudget, o.WeeklyBudget);
            r.Add(ReportTables.Account.AccountName, o.AccountName);
            r.Add(ReportTables.Account.PcBalance, o.PcBalance);
            r.Add(ReportTables.Account.MobileBalance, o.MobileBalance);
            r.Add(ReportTables.Account.IsDynamicCreative, o.IsDynamicCreative);
            r.Add(ReportTables.Account.IsDynamicTagSublink, o.IsDynamicTagSublink);
            r.Add(ReportTables.Account.IsDynamicTitle, o.IsDynamicTitle);
            r.Add(ReportTables.Account.IsDynamicHotRedirect, o.IsDynamicHotRedirect);
            r.Add(ReportTables.Account.DynamicCreativeParam, o.DynamicCreativeParam);
            r.Add(ReportTables.Account.UserLevel, o.UserLevel);
            r.Add(ReportTables.Account.Type, o.Type);
            r.Add(ReportTables.Account.AccountLevel, o.AccountLevel);
            r.Add(ReportTables.Account.Opt, o.Opt);
            r.Add(ReportTables.Account.Email, o.Email);
            r.Add(ReportTables.Account.Category, o.Category);
            r.Add(ReportTables.Account.CompanyName, o.CompanyName);
            r.Add(ReportTables.Account.Industry1, o.Industry1);
            r.Add(ReportTables.Account.Industry2, o.Industry2);
            r.Add(ReportTables.Account.MvBudget, o.MvBudget);
            r.Add(ReportTables.Account.AppBudget, o.AppBudget);
            r.Add(ReportTables.Account.Resources, o.Resources);
            r.Add(ReportTables.Account.AllowMobileDomain, o.AllowMobileDomain);

            r.Add(ReportTables.Account.IsMedical, o.IsMedical);
            r.Add(ReportTables.Account.StarLevel, o.StarLevel);
            r.Add(ReportTables.Account.Agency, o.Agency);
            r.Add(ReportTables.Account.AllowDevice, o.AllowDevice);
            r.Add(ReportTables.Account.PlatType, o.PlatType);

            // Stamped with local time when the parameters are built, so every row written from
            // this set records when it was built.
            r.Add(ReportTables.Account.UpdateTime, DateTime.Now);
            return r;
        }

        /// <summary>账户信息设定</summary>
        public int InsertSelectAccountEditEvent(Auth auth)
        {
            // The columns selected here must line up position by position with the AccountEditor
            // column list below; the final constant 0 fills AccountEditor.Tag. A column added to
            // one list must be added at the same position in the other, or values land in the
            // wrong columns. There is no Where clause, so all Account rows are copied.
            var c = ReportTables.Account.Select(ReportTables.Account.PlatId,
            ReportTables.Account.AccountId,
            ReportTables.Account.Status,
            ReportTables.Account.AccountName,
            ReportTables.Account.Balance,
            ReportTables.Account.TotalCost,
            ReportTables.Account.Payment,
            ReportTables.Account.BudgetType,
            ReportTables.Account.Budget,
            ReportTables.Account.WeeklyBudget,
            ReportTables.Account.RegionType,
            ReportTables.Account.RegionTarget,
            ReportTables.Account.ExcludeIp,
            ReportTables.Account.OpenDomains,
            ReportTables.Account.RegDomain,
            ReportTables.Account.BudgetOfflineTime,
            ReportTables.Account.IsDynamicCreative,
            ReportTables.Account.DynamicCreativeParam,
            ReportTables.Account.IsDynamicTagSublink,
            ReportTables.Account.IsDynamicTitle,
            ReportTables.Account.IsDynamicHotRedirect,
            ReportTables.Account.PcBalance,
            ReportTables.Account.MobileBalance,
            ReportTables.Account.UserLevel,
            ReportTables.Account.UpdateTime,
            ReportTables.Account.Email,
            ReportTables.Account.Category,
            ReportTables.Account.CompanyName,
            ReportTables.Account.Industry1,
            ReportTables.Account.Industry2,
            ReportTables.Account.MvBudget,
            ReportTables.Account.AppBudget,
            ReportTables.Account.Resources,
            ReportTables.Account.AllowMobileDomain,
            ReportTables.Account.AllowDevice,
            ReportTables.Account.IsMedical,
            ReportTables.Account.StarLevel,
            ReportTables.Account.Agency,
            ReportTables.Account.PlatType,
            ReportTables.Account.Type,
            ReportTables.Account.AccountLevel,
            ReportTables.Account.Opt,
            Column.ToValue(0)
             );

            // Returns the number of rows the insert-select wrote, as reported by ExecuteNonQuery.
            return ReportTables.AccountEditor.InsertSelect(new SqlColumn[] {
            ReportTables.AccountEditor.PlatId,
            ReportTables.AccountEditor.AccountId,
            ReportTables.AccountEditor.Status,
            ReportTables.AccountEditor.AccountName,
            ReportTables.AccountEditor.Balance,
            ReportTables.AccountEditor.TotalCost,
            ReportTables.AccountEditor.Payment,
            ReportTables.AccountEditor.BudgetType,
            ReportTables.AccountEditor.Budget,
            ReportTables.AccountEditor.WeeklyBudget,
            ReportTables.AccountEditor.RegionType,
            ReportTables.AccountEditor.RegionTarget,
            ReportTables.AccountEditor.ExcludeIp,
            ReportTables.AccountEditor.OpenDomains,
            ReportTables.AccountEditor.RegDomain,
            ReportTables.AccountEditor.BudgetOfflineTime,
            ReportTables.AccountEditor.IsDynamicCreative,
            ReportTables.AccountEditor.DynamicCreativeParam,
            ReportTables.AccountEditor.IsDynamicTagSublink,
            ReportTables.AccountEditor.IsDynamicTitle,
            ReportTables.AccountEditor.IsDynamicHotRedirect,
            ReportTables.AccountEditor.PcBalance,
            ReportTables.AccountEditor.MobileBalance,
            ReportTables.AccountEditor.UserLevel,
            ReportTables.AccountEditor.UpdateTime,
            ReportTables.AccountEditor.Email,
            ReportTables.AccountEditor.Category,
            ReportTables.AccountEditor.CompanyName,
            ReportTables.AccountEditor.Industry1,
            ReportTables.AccountEditor.Industry2,
            ReportTables.AccountEditor.MvBudget,
            ReportTables.AccountEditor.AppBudget,
            ReportTables.AccountEditor.Resources,
            ReportTables.AccountEditor.AllowMobileDomain,
            ReportTables.AccountEditor.AllowDevice,
            ReportTables.AccountEditor.IsMedical,
            ReportTables.AccountEditor.StarLevel,
            ReportTables.AccountEditor.Agency,
            ReportTables.AccountEditor.PlatType,
            ReportTables.AccountEditor.Type,
            ReportTables.AccountEditor.AccountLevel,
            ReportTables.AccountEditor.Opt,
            ReportTables.AccountEditor.Tag
            }, c).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>账户-定向</summary>
        string GetAccountRegion(Auth o)
        {
            // The inner per-platform dictionary is created the first time a platform is seen;
            // accounts are then cached by AccountId within their platform.
            if (!accountRegionCache.TryGetValue((Prilarix.Common.EPlatform)o.Plat, out var b))
            {
                accountRegionCache.TryAdd((Prilarix.Common.EPlatform)o.Plat, b = new ConcurrentDictionary<long, string>());
            }

            // A cache hit returns without touching the database, and the value stays cached until
            // ResetAccountRegion removes it.
            if (b.TryGetValue(o.AccountId, out var c))
            {
                return c;
            }

            // The query filters on AccountId only and takes the RegionTarget of the first matching
            // row via ExecuteScalar.
            var e = ReportTables.Account.Select(ReportTables.Account.RegionTarget).Where(ReportTables.Account.AccountId == o.AccountId).ExecuteScalar(GetDbIndex(o));
            // When no row is found, null is returned and nothing is cached, so the next call for
            // this account queries again.
            if (e == null)
            {
                return null;
            }

            c = e.ToString();
            b.TryAdd(o.AccountId, c);
            return c;
        }

        /// <summary>
        /// Forgets one account's cached region targeting so the next GetAccountRegion call reloads
        /// it; if the platform has no cache yet, there is nothing to remove.
        /// </summary>
        public void ResetAccountRegion(Auth auth)
        {
            if (!accountRegionCache.TryGetValue((Prilarix.Common.EPlatform)auth.Plat, out var b))
            {
                return;
            }

            b.TryRemove(auth.AccountId, out var _);
        }

        /// <summary>通用-定向</summary>
        private string GetPlatformRegion(EPlatform o)
        {
            // Once built, a platform's region JSON is reused for every later call; nothing in this
            // code removes it.
            if (RegionTargetJson.TryGetValue(o, out var c))
            {
                return c;
            }

            // Takes all regions of the platform and keeps those named "中国" (China). It passes
            // their codes to RegionManager.ToCodeArray, turns each resulting code into a string
            // and serializes the array as JSON.
            var b = RegionManager.GetAllRegion((QuaveNor.EPlatform)o);
            c = MyJson.SerializeObject(RegionManager.ToCodeArray((QuaveNor.EPlatform)o, b?.FindAll(p => p.Name == "中国").Select(q => q.Code).ToArray()).Select(r => r.ToString()).ToArray(), "");
            RegionTargetJson.TryAdd(o, c);
            return c;
        }

        public int ListEvent(Auth auth, params PlanInfo[] datas)
        {
            // m1 collects Plan rows and m2 the matching PlanList rows, built in pairs so both
            // lists keep the order of datas.
            var m1 = new List<Parameters>();
            var m2 = new List<Parameters>();
            foreach (var item in datas)
            {
                m1.Add(BuildPlanParameters(auth, item, out var p, true));
                m2.Add(p);
            }
            // PlanList is inserted first, and Plan only if that insert reports more than zero
            // rows. The result is the Plan insert's count, or -1 when the PlanList insert wrote
            // nothing.
            if (ReportTables.PlanList.Insert(m2.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {
                return ReportTables.Plan.Insert(m1.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            return -1;
        }

        /// <summary>
        /// isInsert is false here, so values the caller left out become null and UpdateIgnoreNull
        /// keeps those columns unchanged. Each plan produces two commands, one for Plan and one for
        /// PlanList, both matched on PlanId and run together in one call.
        /// </summary>
        public int EditEvent(Auth auth, params PlanInfo[] datas)
        {
            var m = new List<Command>();
            foreach (var item in datas)
            {
                m.Add(ReportTables.Plan.UpdateIgnoreNull(BuildPlanParameters(auth, item, out var b, false), ReportTables.Plan.PlanId == item.PlanId));
                m.Add(ReportTables.PlanList.UpdateIgnoreNull(b, ReportTables.PlanList.PlanId == item.PlanId));
            }
            return Operation.ExecuteNonQuery(GetDbIndex(auth), m.ToArray());
        }

        /// <summary>
        /// With ids given, the delete is limited to plans whose PlanId is among them; with an empty
        /// array no condition is built and Delete receives null.
        /// </summary>
        public int DeletePlanEvent(Auth auth, params long[] datas)
        {
            WhereBuilder wb = null;
            if (datas.Length > 0)
            {
                wb = ReportTables.Plan.PlanId == datas;
            }
            return ReportTables.Plan.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>推广</summary>
        Parameters BuildPlanParameters(Auth o, PlanInfo r, out ParameterArray fields, bool isInsert = true)
        {
            // fields receives the PlanList columns for the caller, while the return value holds
            // the Plan columns; both carry the same PlanId so the two rows can be joined.
            fields = new ParameterArray();
            fields.Add(ReportTables.PlanList.PlanId, r.PlanId);
            fields.Add(ReportTables.PlanList.AccountId, r.AccountId);
            fields.Add(ReportTables.PlanList.PlanName, r.PlanName);

            var result = new ParameterArray();
            result.Add(ReportTables.Plan.PlanId, r.PlanId);

            result.Add(ReportTables.Plan.DeliveryMode, r.DeliveryMode);

            // On insert the repeat tag derived from the plan name is always stored, even when it
            // is 0. On update a tag of 0 becomes null, so UpdateIgnoreNull leaves the stored
            // Repeat value as it is.
            var tag = MyMD5.GetRepeatTag(r.PlanName);
            result.Add(ReportTables.Plan.Repeat, isInsert || tag != 0 ? (long?)tag : null);

            result.Add(ReportTables.Plan.Pause, r.Pause);
            result.Add(ReportTables.Plan.Status, r.Status);
            result.Add(ReportTables.Plan.Budget, r.Budget);
            result.Add(ReportTables.Plan.RegionType, r.RegionType);

            // The plan's own region list is serialized as a JSON array of strings and kept only
            // when RegionType is neither 0 nor 1. RegionType 0 replaces it with the account's
            // targeting, which may be null when the account row is missing. RegionType 1 replaces
            // it with the platform's China list.
            var regionTarget = r.RegionTarget != null ? MyJson.SerializeObject(r.RegionTarget?.Select(p => $"{p}")?.ToArray(), null) : null;
            if (r.RegionType == 0)
            {
                regionTarget = GetAccountRegion(o);
            }
            else if (r.RegionType == 1)
            {
                regionTarget = GetPlatformRegion((Prilarix.Common.EPlatform)o.Plat);
            }
            result.Add(ReportTables.Plan.RegionTarget, regionTarget);

            result.Add(ReportTables.Plan.NegativeWords, r.NegativeWords);
            result.Add(ReportTables.Plan.Schedule, r.Schedule);
            result.Add(ReportTables.Plan.PriceRatio, r.PriceRatio);
            result.Add(ReportTables.Plan.ExactNegativeWords, r.ExactNegativeWords);
            result.Add(ReportTables.Plan.ExcludeIp, r.ExcludeIp);
            result.Add(ReportTables.Plan.BudgetOfflineTime, r.BudgetOfflineTime);
            result.Add(ReportTables.Plan.ShowProb, r.ShowProb);
            result.Add(ReportTables.Plan.Device, r.Device);
            result.Add(ReportTables.Plan.PcPriceRatio, r.PcPriceRatio);
            // The PlanType column is filled from CampaignType.
            result.Add(ReportTables.Plan.PlanType, r.CampaignType);

            result.Add(ReportTables.Plan.IsDynamicCreative, r.IsDynamicCreative);
            result.Add(ReportTables.Plan.IsDynamicTagSublink, r.IsDynamicTagSublink);
            result.Add(ReportTables.Plan.IsDynamicTitle, r.IsDynamicTitle);
            result.Add(ReportTables.Plan.IsDynamicHotRedirect, r.IsDynamicHotRedirect);
            result.Add(ReportTables.Plan.DynCreativeExclusion, r.DynCreativeExclusion);
            result.Add(ReportTables.Plan.BidPrefer, r.BidPrefer);
            result.Add(ReportTables.Plan.JoinUnion, r.JoinUnion);
            result.Add(ReportTables.Plan.UnionPrice, r.UnionPrice);
            result.Add(ReportTables.Plan.Opt, r.Opt);

            result.Add(ReportTables.Plan.SearchIntention, r.SearchIntention);
            result.Add(ReportTables.Plan.StartDate, r.StartDate);
            result.Add(ReportTables.Plan.EndDate, r.EndDate);
            result.Add(ReportTables.Plan.ExtendAdType, r.ExtendAdType);

            // Counts are the array lengths. When an array is absent, an insert stores 0 but an
            // update passes null so the existing count is kept. For example, an update with
            // NegativeWords null leaves the count untouched, while an update with an empty array
            // sets it to 0.
            var NegativeWordsCount = r.NegativeWords?.Length ?? (isInsert ? 0 : null);
            var ExactNegativeWordsCount = r.ExactNegativeWords?.Length ?? (isInsert ? 0 : null);
            result.Add(ReportTables.Plan.NegativeWordsCount, NegativeWordsCount);
            result.Add(ReportTables.Plan.ExactNegativeWordsCount, ExactNegativeWordsCount);

            result.Add(ReportTables.Plan.AdType, r.AdType);

            return result;
        }
    }
}
