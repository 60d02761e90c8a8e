/*
 * Writes advertising plan reports, OCPC reports and promotion groups to the database chosen by
 * dbindex(auth). Each item is turned into parameter arrays that the SEM, Feed and Feed* table
 * helpers run as batched insert, update or delete commands. The public methods loop over the input
 * and call a private builder once per item. Plan-report and group inserts write the list table
 * first and the detail table only when that first write returns zero or more. Ratio columns such
 * as CTR, CPC and CPM are computed here from the raw counts before storing. Group deletes pick
 * their table set from the auth platform.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace QuaveNor
{
    /// <summary>
    /// 针对数据库app的常用方法封装
    /// </summary>
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// 批量增加计划(计划推广+计划快照数据)
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanReport_AddArrayEvent(Auth auth, PlanReport[] infoArray)
        {
            // msg_add1 collects PlanReport rows and msg_add2 the matching PlanList rows; each loop
            // pass adds one entry to each list, so both lists keep the same order and length.
            var msg_add1 = new List<Parameter[]>();
            var msg_add2 = new List<Parameter[]>();
            foreach (var info in infoArray)
            {
                Parameter[] wheresP;
                // The builder returns the report row and hands back the plan-list row through
                // wheresP.
                msg_add1.Add(BuildPlanReportParameters(info, out wheresP));
                msg_add2.Add(wheresP);
            }
            // Plan-list rows are written before report rows; a negative result here skips the
            // report insert and the method returns -1.
            var iRet = SEM.PlanList.InsertIgnore(dbindex(auth), msg_add2.ToArray()).ExecuteNonQuery();
            if (iRet >= 0)
            {
                // The returned count is only the report insert's result; the plan-list count in
                // iRet is not added to it.
                return SEM.PlanReport.Insert(dbindex(auth), msg_add1.ToArray()).ExecuteNonQuery();
            }
            return -1;
        }
        /// <summary>
        /// 当日新增的计划快照
        /// </summary>
        /// <param name="plid"></param>
        /// <param name="info"></param>
        /// <param name="wheresP"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] BuildPlanParameters(long plid, PlanInfo info, out Parameter[] wheresP, bool isForUpdate = false)
        {
            // pAdd1 is the plan-list row: plan id, plid stored as AccountId, and plan name; every
            // Add in this method passes the same isForUpdate flag.
            var pAdd1 = new ParameterArray();
            pAdd1.Add(SEM.PlanList.PlanId, info.PlanId, isForUpdate);
            pAdd1.Add(SEM.PlanList.AccountId, plid, isForUpdate);
            pAdd1.Add(SEM.PlanList.PlanName, info.PlanName, isForUpdate);

            // wheresP is taken before pAdd2 is built, so it holds only these three list columns.
            wheresP = pAdd1.ToArray();

            var pAdd2 = new ParameterArray();

            pAdd2.Add(SEM.Plan.PlanId, info.PlanId, isForUpdate);
            // RepeatTag is always written as 0, whatever the input holds.
            pAdd2.Add(SEM.Plan.RepeatTag, 0, isForUpdate);
            pAdd2.Add(SEM.Plan.Pause, info.Pause, isForUpdate);
            pAdd2.Add(SEM.Plan.Status, info.Status, isForUpdate);
            // A null Budget becomes 0 only when inserting; with isForUpdate true the null
            // info.Budget is passed to Add as it is. For example, Budget null with isForUpdate
            // false stores 0.
            if (info.Budget == null && !isForUpdate)
                pAdd2.Add(SEM.Plan.Budget, 0, isForUpdate);
            else
                pAdd2.Add(SEM.Plan.Budget, info.Budget, isForUpdate);
            pAdd2.Add(SEM.Plan.RegionType, info.RegionType, isForUpdate);
            // Region targets are stored as strings; a null RegionTarget stays null through the ?.
            // operator rather than becoming an empty array.
            pAdd2.Add(SEM.Plan.RegionTarget, info.RegionTarget?.Select(a => a.ToString()).ToArray(), isForUpdate);
            pAdd2.Add(SEM.Plan.NegativeWords, info.NegativeWords, isForUpdate);
            // The count comes from the array length, and 0 is stored when NegativeWords is null,
            // so the count column is never null.
            pAdd2.Add(SEM.Plan.NegativeWordsCount, info.NegativeWords == null ? 0 : info.NegativeWords.Length, isForUpdate);
            pAdd2.Add(SEM.Plan.Schedule, info.Schedule, isForUpdate);
            pAdd2.Add(SEM.Plan.PriceRatio, info.PriceRatio, isForUpdate);
            pAdd2.Add(SEM.Plan.ExactNegativeWords, info.ExactNegativeWords, isForUpdate);
            pAdd2.Add(SEM.Plan.ExactNegativeWordsCount, info.ExactNegativeWords == null ? 0 : info.ExactNegativeWords.Length, isForUpdate);
            pAdd2.Add(SEM.Plan.ExcludeIp, info.ExcludeIp, isForUpdate);
            pAdd2.Add(SEM.Plan.BudgetOfflineTime, info.BudgetOfflineTime, isForUpdate);
            pAdd2.Add(SEM.Plan.ShowProb, info.ShowProb, isForUpdate);
            pAdd2.Add(SEM.Plan.Device, info.Device, isForUpdate);
            pAdd2.Add(SEM.Plan.PcPriceRatio, info.PcPriceRatio, isForUpdate);
            // The PlanType column is filled from CampaignType.
            pAdd2.Add(SEM.Plan.PlanType, info.CampaignType, isForUpdate);
            pAdd2.Add(SEM.Plan.IsDynamicCreative, info.IsDynamicCreative, isForUpdate);
            pAdd2.Add(SEM.Plan.IsDynamicTagSublink, info.IsDynamicTagSublink, isForUpdate);
            pAdd2.Add(SEM.Plan.IsDynamicTitle, info.IsDynamicTitle, isForUpdate);
            pAdd2.Add(SEM.Plan.IsDynamicHotRedirect, info.IsDynamicHotRedirect, isForUpdate);
            pAdd2.Add(SEM.Plan.DynCreativeExclusion, info.DynCreativeExclusion, isForUpdate);
            pAdd2.Add(SEM.Plan.BidPrefer, info.BidPrefer, isForUpdate);
            pAdd2.Add(SEM.Plan.JoinUnion, info.JoinUnion, isForUpdate);
            pAdd2.Add(SEM.Plan.UnionPrice, info.UnionPrice, isForUpdate);
            pAdd2.Add(SEM.Plan.Opt, info.Opt, isForUpdate);
            pAdd2.Add(SEM.Plan.SearchIntention, info.SearchIntention, isForUpdate);
            pAdd2.Add(SEM.Plan.StartDate, info.StartDate, isForUpdate);
            pAdd2.Add(SEM.Plan.EndDate, info.EndDate, isForUpdate);
            pAdd2.Add(SEM.Plan.IsPrecise, info.IsPrecise, isForUpdate);
            pAdd2.Add(SEM.Plan.ExtendAdType, info.ExtendAdType, isForUpdate);



            //重复多加一些值，保证值的准确性
            int NegativeWordsCount = info.NegativeWords != null ? info.NegativeWords.Length : 0;
            int ExactNegativeWordsCount = info.ExactNegativeWords != null ? info.ExactNegativeWords.Length : 0;
            pAdd2.Add(SEM.Plan.NegativeWordsCount, NegativeWordsCount, isForUpdate);
            pAdd2.Add(SEM.Plan.ExactNegativeWordsCount, ExactNegativeWordsCount, isForUpdate);

            // Only the plan-detail row is returned; the list row reaches the caller through
            // wheresP.
            return pAdd2.ToArray();
        }

        /// <summary>
        /// 数据入库
        /// </summary>
        /// <param name="info"></param>
        /// <param name="wheresP"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] BuildPlanReportParameters(PlanReport info, out Parameter[] wheresP)
        {
            // The plan-list row is built from == expressions on PlanList columns.
            // PlanReport_AddArrayEvent uses it as an insert row, keyed by account, plan id and
            // plan name.
            wheresP = new Parameter[] {
                SEM.PlanList.AccountId== info.AccountId,
                SEM.PlanList.PlanId== info.PlanId,
                SEM.PlanList.PlanName== info.PlanName
            };
            // Tools.GetDate splits the report date into year, month, day and week parts, and each
            // part is stored in its own column.
            var date = Tools.GetDate(info.Date);
            ParameterArray p1 = new ParameterArray();
            p1.Add(SEM.PlanReport.PlanId, info.PlanId);
            p1.Add(SEM.PlanReport.Year, date.Year);
            p1.Add(SEM.PlanReport.Month, date.Month);
            p1.Add(SEM.PlanReport.Day, date.Day);
            p1.Add(SEM.PlanReport.Week, date.Week);
            p1.Add(SEM.PlanReport.Device, info.Device);
            p1.Add(SEM.PlanReport.Display, info.Display);
            p1.Add(SEM.PlanReport.Click, info.Click);
            p1.Add(SEM.PlanReport.Cost, info.Cost);
            //重新计算
            p1.Add(SEM.PlanReport.CTR, MyConvert.Division(info.Click * 100, info.Display, 4));
            // CPC is cost per click. For example, cost 50 over 25 clicks gives 2.
            p1.Add(SEM.PlanReport.CPC, MyConvert.Division(info.Cost, info.Click, 4));
            // CPM is cost per thousand displays. For example, cost 50 over 1000 displays gives 50.
            p1.Add(SEM.PlanReport.CPM, MyConvert.Division(1000 * info.Cost, info.Display, 4));


            // Each conversion-detail column is copied from the field of the same name without
            // change; the numeric suffixes are not in sorted order.
            p1.Add(SEM.PlanReport.OcpcConversionsDetail1, info.OcpcConversionsDetail1);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail19, info.OcpcConversionsDetail19);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail17, info.OcpcConversionsDetail17);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail18, info.OcpcConversionsDetail18);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail43, info.OcpcConversionsDetail43);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail51, info.OcpcConversionsDetail51);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail5, info.OcpcConversionsDetail5);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail16, info.OcpcConversionsDetail16);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail3, info.OcpcConversionsDetail3);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail2, info.OcpcConversionsDetail2);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail30, info.OcpcConversionsDetail30);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail35, info.OcpcConversionsDetail35);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail32, info.OcpcConversionsDetail32);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail7, info.OcpcConversionsDetail7);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail10, info.OcpcConversionsDetail10);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail20, info.OcpcConversionsDetail20);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail6, info.OcpcConversionsDetail6);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail50, info.OcpcConversionsDetail50);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail41, info.OcpcConversionsDetail41);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail42, info.OcpcConversionsDetail42);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail8, info.OcpcConversionsDetail8);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail31, info.OcpcConversionsDetail31);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail33, info.OcpcConversionsDetail33);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail12, info.OcpcConversionsDetail12);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail34, info.OcpcConversionsDetail34);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail36, info.OcpcConversionsDetail36);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail40, info.OcpcConversionsDetail40);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail15, info.OcpcConversionsDetail15);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail9, info.OcpcConversionsDetail9);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail14, info.OcpcConversionsDetail14);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail27, info.OcpcConversionsDetail27);
            p1.Add(SEM.PlanReport.OcpcLandingPageConversionsDetail99, info.OcpcLandingPageConversionsDetail99);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail4, info.OcpcConversionsDetail4);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail25, info.OcpcConversionsDetail25);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail26, info.OcpcConversionsDetail26);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail52, info.OcpcConversionsDetail52);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail28, info.OcpcConversionsDetail28);
            p1.Add(SEM.PlanReport.OcpcConversionsDetail49, info.OcpcConversionsDetail49);
            p1.Add(SEM.PlanReport.OcpcAppConversionsDetail99, info.OcpcAppConversionsDetail99);
            // The Bz and Zx counters are stored as received; no ratios are derived from them.
            p1.Add(SEM.PlanReport.BzTelClicks, info.BzTelClicks);
            p1.Add(SEM.PlanReport.BzMsgClicks, info.BzMsgClicks);
            p1.Add(SEM.PlanReport.BzFormSubmits, info.BzFormSubmits);
            p1.Add(SEM.PlanReport.BzValidConsultNum, info.BzValidConsultNum);
            p1.Add(SEM.PlanReport.BzHighqualityNum, info.BzHighqualityNum);
            p1.Add(SEM.PlanReport.ZxServiceOnlineNum, info.ZxServiceOnlineNum);
            p1.Add(SEM.PlanReport.ZxValidConsultNum, info.ZxValidConsultNum);
            p1.Add(SEM.PlanReport.ZxHighqualityNum, info.ZxHighqualityNum);
            p1.Add(SEM.PlanReport.ZxPhoneNum, info.ZxPhoneNum);
            p1.Add(SEM.PlanReport.ZxSiteClicks, info.ZxSiteClicks);
            p1.Add(SEM.PlanReport.ZxArticleClicks, info.ZxArticleClicks);
            return p1.ToArray();
        }

        /// <summary>
        /// 批量增加计划
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int OcpcReport_AddArrayEvent(Auth auth, OcpcReport[] infoArray)
        {
            // OCPC reports have no list table, so each item yields exactly one row.
            var msg_add = new List<Parameter[]>();
            foreach (var info in infoArray)
            {
                msg_add.Add(BuildOcpcReportParameters(info));
            }
            // All rows go into one batched insert, and its result is returned as it is.
            return SEM.OcpcReport.Insert(dbindex(auth), msg_add.ToArray()).ExecuteNonQuery();
        }
        /// <summary>
        /// 数据入库
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] BuildOcpcReportParameters(OcpcReport info)
        {
            // The date is split the same way as for plan reports, so both report tables share the
            // Year, Month, Day and Week layout.
            var date = Tools.GetDate(info.Date);
            ParameterArray p1 = new ParameterArray();
            // The target package id column is filled from ocpcPackPlanid.
            p1.Add(SEM.OcpcReport.TargetPackageId, info.ocpcPackPlanid);
            p1.Add(SEM.OcpcReport.Year, date.Year);
            p1.Add(SEM.OcpcReport.Month, date.Month);
            p1.Add(SEM.OcpcReport.Day, date.Day);
            p1.Add(SEM.OcpcReport.Week, date.Week);
            p1.Add(SEM.OcpcReport.Device, info.Device);
            p1.Add(SEM.OcpcReport.Display, info.Display);
            p1.Add(SEM.OcpcReport.Click, info.Click);
            p1.Add(SEM.OcpcReport.Cost, info.Cost);
            //重新计算
            p1.Add(SEM.OcpcReport.CTR, MyConvert.Division(info.Click * 100, info.Display, 4));
            p1.Add(SEM.OcpcReport.CPC, MyConvert.Division(info.Cost, info.Click, 4));
            p1.Add(SEM.OcpcReport.CPM, MyConvert.Division(1000 * info.Cost, info.Display, 4));
            // ConvCost is cost per conversion. For example, cost 50 over 5 conversions gives 10. A
            // zero Conv goes to MyConvert.Division like the other divisors.
            p1.Add(SEM.OcpcReport.ConvCost, MyConvert.Division(info.Cost, info.Conv, 4));
            // ConvRatio is conversions per click as a percentage. For example, 5 conversions over
            // 25 clicks gives 20.
            p1.Add(SEM.OcpcReport.ConvRatio, MyConvert.Division(info.Conv * 100, info.Click, 4));
            return p1.ToArray();
        }

        /// <summary>
        /// 批量增加推广组
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_AddArrayEvent(Auth auth, GroupInfo[] infoArray)
        {
            // This uses the same paired lists as the plan-report path: msg_add1 holds Group rows
            // and msg_add2 holds GroupList rows, in the same order.
            var msg_add1 = new List<Parameter[]>();
            var msg_add2 = new List<Parameter[]>();
            foreach (var info in infoArray)
            {
                // GroupInfo_getParameter is called with false here, while the update path passes
                // true.
                msg_add1.Add(GroupInfo_getParameter(info, out Parameter[] wheresP, false));
                msg_add2.Add(wheresP);
            }
            // GroupList uses a plain Insert, unlike the InsertIgnore used for PlanList. The Group
            // rows are inserted only when this returns zero or more.
            var iRet = SEM.GroupList.Insert(dbindex(auth), msg_add2.ToArray()).ExecuteNonQuery();
            if (iRet >= 0)
            {
                return SEM.Group.Insert(dbindex(auth), msg_add1.ToArray()).ExecuteNonQuery();
            }
            return -1;
        }

        /// <summary>
        /// For each group this builds two update commands, one for Group and one for GroupList,
        /// both matched on GroupId. All commands run in a single Operation.ExecuteNonQuery call,
        /// and its result is returned. GroupId must have a value, because .Value is read for both
        /// commands.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_UpdateArrayEvent(Auth auth, GroupInfo[] infoArray)
        {
            var msg_add = new List<Command>();
            foreach (var info in infoArray)
            {
                // A PlanId of 0 is cleared to null before the parameters are built. This changes
                // the caller's object, not a copy.
                if(info.PlanId!=null && info.PlanId == 0)
                {
                    info.PlanId = null;
                }
                // The Group update must be built first, because its call declares and fills the
                // wheresP that the GroupList update on the next line uses.
                msg_add.Add(SEM.Group.Update(dbindex(auth), GroupInfo_getParameter(info, out Parameter[] wheresP, true), SEM.Group.GroupId == info.GroupId.Value));
                msg_add.Add(SEM.GroupList.Update(dbindex(auth), wheresP, SEM.GroupList.GroupId == info.GroupId.Value));
            }

            return Operation.ExecuteNonQuery(msg_add.ToArray());
        }

        /// <summary>
        /// 要删除的推广组
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_DeleteEvent(Auth auth, GroupDelete data)
        {
            // A null request returns -1 without touching the database.
            if (data == null)
            {
                return -1;
            }
            else
            {
                // Search platforms are checked first, then HuiChuan, BaiduFeed, KuaiShou and
                // Toutiao in turn; any other platform uses Feed.Group.
                if (IsSearchPlatform((int)auth.Plat))
                {
                    ParameterBuilder pos = new ParameterBuilder();
                    // The id filter is added only when GroupIds holds at least one id. The ids are
                    // cast to Value so that one == compares GroupId against the whole array.
                    if (data.GroupIds != null && data.GroupIds.Length > 0)
                    {
                        pos.And(SEM.Group.GroupId == data.GroupIds.Select(a => (Value)a).ToArray());
                    }
                    return SEM.Group.Delete(dbindex(auth), pos).ExecuteNonQuery();
                }
                else if (auth.Plat == EPlatform.HuiChuan)
                {
                    // HuiChuan uses the same filter pattern against its own Group table.
                    ParameterBuilder pos = new ParameterBuilder();
                    if (data.GroupIds != null && data.GroupIds.Length > 0)
                    {
                        pos.And(FeedHuiChuan.Group.GroupId == data.GroupIds.Select(a => (Value)a).ToArray());
                    }
                    return FeedHuiChuan.Group.Delete(dbindex(auth), pos).ExecuteNonQuery();
                }
                else if (auth.Plat == EPlatform.BaiduFeed)
                {
                    // BaiduFeed uses the same pattern against the FeedBaiduFeed tables.
                    ParameterBuilder pos = new ParameterBuilder();
                    if (data.GroupIds != null && data.GroupIds.Length > 0)
                    {
                        pos.And(FeedBaiduFeed.Group.GroupId == data.GroupIds.Select(a => (Value)a).ToArray());
                    }
                    return FeedBaiduFeed.Group.Delete(dbindex(auth), pos).ExecuteNonQuery();
                }
                else if (auth.Plat == EPlatform.KuaiShou)
                {
                    // KuaiShou uses the same pattern against the FeedKuaiShou tables.
                    ParameterBuilder pos = new ParameterBuilder();
                    if (data.GroupIds != null && data.GroupIds.Length > 0)
                    {
                        pos.And(FeedKuaiShou.Group.GroupId == data.GroupIds.Select(a => (Value)a).ToArray());
                    }
                    return FeedKuaiShou.Group.Delete(dbindex(auth), pos).ExecuteNonQuery();
                }
                else if (auth.Plat == EPlatform.Toutiao)
                {
                    // Toutiao uses the same pattern against the FeedToutiao tables.
                    ParameterBuilder pos = new ParameterBuilder();
                    if (data.GroupIds != null && data.GroupIds.Length > 0)
                    {
                        pos.And(FeedToutiao.Group.GroupId == data.GroupIds.Select(a => (Value)a).ToArray());
                    }
                    return FeedToutiao.Group.Delete(dbindex(auth), pos).ExecuteNonQuery();
                }
                else
                {
                    // In this branch the id filter is added without first checking GroupIds for
                    // null or empty.
                    ParameterBuilder pos = new ParameterBuilder();
                    pos.And(Feed.Group.GroupId == data.GroupIds.Select(a => (Value)a).ToArray());
                    return Feed.Group.Delete(dbindex(auth), pos).ExecuteNonQuery();
                }
            }
        }
    }
}
