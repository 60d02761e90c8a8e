/*
 * Turns datalink report records into sets of column-to-value parameters and writes hourly plan and
 * account data to the report tables. Each Build method takes one MDate from the record's Date. It
 * copies that date's year, month, day and week, along with device and identifiers, into new
 * ParameterArray sets keyed by table columns, and sets metric columns that it does not take from
 * the input to zero. For each record, the public event methods build a pair: a base row returned
 * through an out parameter and a conversion row returned as the result. They insert all base rows
 * first, insert the conversion rows only if that first statement yields a non-negative count, and
 * otherwise return -1.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using QuaveNor;
using QuaveNor.Model;

using static Prilarix.Data.V3.Tools;
using static Prilarix.Data.V3.ReportTables;

namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {

        /// <summary>
        /// 落地页报表
        /// </summary>
        /// 落地页基础数据推送
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildLandingPageParameters(LandingPagePlanCityReport o, out ParameterArray r, out ParameterArray @as, out ParameterArray by)
        {
            // The record is passed as a DatalinkPlanCityBaseReport, so the account, plan-list and
            // plan city-region sets come out the same as from the city-region builder, and only
            // the returned set is specific to landing pages.
            BuildCityRegionParameters(o, out r, out @as, out by);

            // All four date parts come from one GetDate call, so year, month, day and week in the
            // returned set agree with those already written into the out sets.
            MDate date = GetDate(o.Date);
            // The returned set is keyed by date, device, province, city and plan, and carries the
            // landing-page interaction counts copied one to one from the record.
            ParameterArray ap = new ParameterArray();
            ap.Add(LandingPageReportPlanCityBase.Year, date.Year);
            ap.Add(LandingPageReportPlanCityBase.Month, date.Month);
            ap.Add(LandingPageReportPlanCityBase.Day, date.Day);
            ap.Add(LandingPageReportPlanCityBase.Week, date.Week);
            ap.Add(LandingPageReportPlanCityBase.Device, o.Device);
            ap.Add(LandingPageReportPlanCityBase.Prov, o.Prov);
            ap.Add(LandingPageReportPlanCityBase.City, o.City);
            ap.Add(LandingPageReportPlanCityBase.PlanId, o.PlanId);
            ap.Add(LandingPageReportPlanCityBase.ClickWx, o.ClickWx);
            ap.Add(LandingPageReportPlanCityBase.ClickBtnWx, o.ClickBtnWx);
            ap.Add(LandingPageReportPlanCityBase.CopyWx, o.CopyWx);
            ap.Add(LandingPageReportPlanCityBase.OpenWx, o.OpenWx);
            ap.Add(LandingPageReportPlanCityBase.ScanWx, o.ScanWx);
            ap.Add(LandingPageReportPlanCityBase.Submit, o.Submit);
            ap.Add(LandingPageReportPlanCityBase.Phone, o.Phone);
            ap.Add(LandingPageReportPlanCityBase.Download, o.Download);
            ap.Add(LandingPageReportPlanCityBase.Register, o.Register);
            ap.Add(LandingPageReportPlanCityBase.Login, o.Login);
            ap.Add(LandingPageReportPlanCityBase.DialogueZx, o.DialogueZx);
            ap.Add(LandingPageReportPlanCityBase.Cart, o.Cart);
            ap.Add(LandingPageReportPlanCityBase.Order, o.Order);
            ap.Add(LandingPageReportPlanCityBase.Payment, o.Payment);
            ap.Add(LandingPageReportPlanCityBase.Signup, o.Signup);
            ap.Add(LandingPageReportPlanCityBase.Activity, o.Activity);
            ap.Add(LandingPageReportPlanCityBase.TConv1, o.TConv1);
            ap.Add(LandingPageReportPlanCityBase.TConv2, o.TConv2);
            ap.Add(LandingPageReportPlanCityBase.TConv3, o.TConv3);



            // The returned set is not added to r, @as or by, so the caller receives four separate
            // sets and decides where each one goes.
            return ap;
        }




        /// <summary>
        /// 小时报表
        /// </summary>
        /// 推账户小时报表
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildPlanHourParameters(DatalinkPlanHourBaseReport o, out ParameterArray r, out ParameterArray @as, out ParameterArray by)
        {
            // One MDate feeds the date columns of both the account set and the plan set, so the
            // two rows built for a record share the same day, week, month and year.
            MDate date = GetDate(o.Date);

            // The account-hour set is keyed by platform, account, date, device and hour, and the
            // platform enum is written as its int value.
            r = new ParameterArray();
            r.Add(AccountReportHour.PlatId, (int)o.Plat);
            r.Add(AccountReportHour.AccountId, o.AccountId);
            r.Add(AccountReportHour.Day, date.Day);
            r.Add(AccountReportHour.Week, date.Week);
            r.Add(AccountReportHour.Month, date.Month);
            r.Add(AccountReportHour.Year, date.Year);
            r.Add(AccountReportHour.Device, o.Device);
            r.Add(AccountReportHour.AccountId, o.AccountId);
            r.Add(AccountReportHour.Hour, o.Hour);
            // Display, click, cost and the rate columns are fixed zeros rather than values from
            // the record, so the row carries only its key and zeroed metrics.
            r.Add(AccountReportHour.Display, 0);
            r.Add(AccountReportHour.Click, 0);
            r.Add(AccountReportHour.Cost, 0);
            r.Add(AccountReportHour.CPC, 0);
            r.Add(AccountReportHour.CTR, 0);
            r.Add(AccountReportHour.CPM, 0);

            // This set pairs the account with the plan and carries just those two identifiers.
            @as = new ParameterArray();
            @as.Add(ReportTables.PlanList.AccountId, o.AccountId);
            @as.Add(ReportTables.PlanList.PlanId, o.PlanId);

            by = new ParameterArray();
            by.Add(PlanReportHour.Day, date.Day);
            by.Add(PlanReportHour.Week, date.Week);
            by.Add(PlanReportHour.Month, date.Month);
            by.Add(PlanReportHour.Year, date.Year);
            by.Add(PlanReportHour.Device, o.Device);
            by.Add(PlanReportHour.PlanId, o.PlanId);
            by.Add(PlanReportHour.Hour, o.Hour);
            by.Add(PlanReportHour.Display, 0);
            by.Add(PlanReportHour.Click, 0);
            by.Add(PlanReportHour.Cost, 0);
            by.Add(PlanReportHour.CPC, 0);
            by.Add(PlanReportHour.CTR, 0);
            by.Add(PlanReportHour.CPM, 0);
        }

        /// <summary>
        /// 账户推送
        /// </summary>
        /// 账户和计划中，区域报表基础数据推送
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildCityRegionParameters(DatalinkPlanCityBaseReport o, out ParameterArray r, out ParameterArray @as, out ParameterArray by)
        {
            // Both the account and plan region sets take their date columns from this single
            // MDate.
            MDate date = GetDate(o.Date);

            // The account region row is keyed by date, device, account, province and city, and
            // every metric column in it is zeroed.
            r = new ParameterArray();
            r.Add(AccountReportCityRegion.Day, date.Day);
            r.Add(AccountReportCityRegion.Week, date.Week);
            r.Add(AccountReportCityRegion.Month, date.Month);
            r.Add(AccountReportCityRegion.Year, date.Year);
            r.Add(AccountReportCityRegion.Device, o.Device);
            r.Add(AccountReportCityRegion.AccountId, o.AccountId);
            r.Add(AccountReportCityRegion.Prov, o.Prov);
            r.Add(AccountReportCityRegion.City, o.City);
            r.Add(AccountReportCityRegion.Display, 0);
            r.Add(AccountReportCityRegion.Click, 0);
            r.Add(AccountReportCityRegion.Cost, 0);
            r.Add(AccountReportCityRegion.CPC, 0);
            r.Add(AccountReportCityRegion.CTR, 0);
            r.Add(AccountReportCityRegion.CPM, 0);

            // This is the same account-to-plan pair that the hour builder produces, taken from the
            // city record's identifiers.
            @as = new ParameterArray();
            @as.Add(ReportTables.PlanList.AccountId, o.AccountId);
            @as.Add(ReportTables.PlanList.PlanId, o.PlanId);

            by = new ParameterArray();
            by.Add(PlanReportCityRegion.Day, date.Day);
            by.Add(PlanReportCityRegion.Week, date.Week);
            by.Add(PlanReportCityRegion.Month, date.Month);
            by.Add(PlanReportCityRegion.Year, date.Year);
            by.Add(PlanReportCityRegion.Device, o.Device);
            by.Add(PlanReportCityRegion.PlanId, o.PlanId);
            by.Add(PlanReportCityRegion.Prov, o.Prov);
            by.Add(PlanReportCityRegion.City, o.City);
            by.Add(PlanReportCityRegion.Display, 0);
            by.Add(PlanReportCityRegion.Click, 0);
            by.Add(PlanReportCityRegion.Cost, 0);
            by.Add(PlanReportCityRegion.CPC, 0);
            by.Add(PlanReportCityRegion.CTR, 0);
            by.Add(PlanReportCityRegion.CPM, 0);

        }
        /// <summary>
        /// 小时报表
        /// </summary>
        /// 推小时和转化小时
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DatalinkPlanHourReportEvent(Auth auth, params DatalinkPlanHourReport[] datas)
        {
            // rList and cList are filled in the same loop with one entry each per record, so index
            // i in both lists comes from the same input record.
            var rList = new List<Parameters>();

            var cList = new List<Parameters>();
            foreach (var model in datas)
            {
                // The conversion set is the return value and the plan-hour base set is the out
                // value, and both are queued before any database call runs.
                cList.Add(BuildPlanHourRecord(model, out var op));
                rList.Add(op);
            }
            // Plan-hour base rows are written first, and conversion rows are inserted only if that
            // statement returns zero or more, so a negative result skips the second insert
            // entirely. Both statements use the database index resolved from auth.
            if (PlanReportHour.InsertOrIgnore(rList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
                return ConvertReportPlanHour.Insert(cList.ToArray()).ExecuteNonQuery(GetDbIndex(auth));

            // A return of -1 means the base insert returned a negative count and no conversion
            // rows were written.
            return -1;
        }

        /// <summary>
        /// Builds the two sets for one plan-hour record, returning the base set through r and the
        /// conversion set as the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildPlanHourRecord(DatalinkPlanHourReport o, out ParameterArray r)
        {
            MDate date = GetDate(o.Date);

            // The base set uses date, hour, device and plan as its key and zeroes only display,
            // click and cost, unlike the builders above, which also zero CPC, CTR and CPM.
            r = new ParameterArray();
            r.Add(PlanReportHour.Year, date.Year);
            r.Add(PlanReportHour.Month, date.Month);
            r.Add(PlanReportHour.Day, date.Day);
            r.Add(PlanReportHour.Week, date.Week);
            r.Add(PlanReportHour.Hour, o.Hour);
            r.Add(PlanReportHour.Device, o.Device);
            r.Add(PlanReportHour.PlanId, o.PlanId);

            r.Add(PlanReportHour.Display, 0);
            r.Add(PlanReportHour.Click, 0);
            r.Add(PlanReportHour.Cost, 0);


            // The conversion set repeats the same key columns, so it matches its base row, and
            // copies every conversion counter from the record unchanged.
            ParameterArray ap = new ParameterArray();
            ap.Add(ConvertReportPlanHour.Year, date.Year);
            ap.Add(ConvertReportPlanHour.Month, date.Month);
            ap.Add(ConvertReportPlanHour.Day, date.Day);
            ap.Add(ConvertReportPlanHour.Week, date.Week);
            ap.Add(ConvertReportPlanHour.Hour, o.Hour);
            ap.Add(ConvertReportPlanHour.Device, o.Device);
            ap.Add(ConvertReportPlanHour.PlanId, o.PlanId);
            ap.Add(ConvertReportPlanHour.Conv, o.Conv);
            ap.Add(ConvertReportPlanHour.Dialogue, o.Dialogue);
            ap.Add(ConvertReportPlanHour.Guest, o.Guest);
            ap.Add(ConvertReportPlanHour.Fleave, o.Fleave);
            ap.Add(ConvertReportPlanHour.DeepConv, o.DeepConv);
            ap.Add(ConvertReportPlanHour.InvalidConv, o.InvalidConv);
            ap.Add(ConvertReportPlanHour.KfConv1, o.KfConv1);
            ap.Add(ConvertReportPlanHour.KfConv2, o.KfConv2);
            ap.Add(ConvertReportPlanHour.KfConv3, o.KfConv3);
            ap.Add(ConvertReportPlanHour.KfConv4, o.KfConv4);
            ap.Add(ConvertReportPlanHour.KfConv5, o.KfConv5);
            ap.Add(ConvertReportPlanHour.KfConv6, o.KfConv6);
            ap.Add(ConvertReportPlanHour.ClickWx, o.ClickWx);
            ap.Add(ConvertReportPlanHour.ClickBtnWx, o.ClickBtnWx);
            ap.Add(ConvertReportPlanHour.CopyWx, o.CopyWx);
            ap.Add(ConvertReportPlanHour.OpenWx, o.OpenWx);
            ap.Add(ConvertReportPlanHour.ScanWx, o.ScanWx);
            ap.Add(ConvertReportPlanHour.Submit, o.Submit);
            ap.Add(ConvertReportPlanHour.Phone, o.Phone);
            ap.Add(ConvertReportPlanHour.Download, o.Download);
            ap.Add(ConvertReportPlanHour.Register, o.Register);
            ap.Add(ConvertReportPlanHour.Login, o.Login);
            ap.Add(ConvertReportPlanHour.DialogueZx, o.DialogueZx);
            ap.Add(ConvertReportPlanHour.Cart, o.Cart);
            ap.Add(ConvertReportPlanHour.Order, o.Order);
            ap.Add(ConvertReportPlanHour.Payment, o.Payment);
            ap.Add(ConvertReportPlanHour.Signup, o.Signup);
            ap.Add(ConvertReportPlanHour.Activity, o.Activity);
            ap.Add(ConvertReportPlanHour.TConv1, o.TConv1);
            ap.Add(ConvertReportPlanHour.TConv2, o.TConv2);
            ap.Add(ConvertReportPlanHour.TConv3, o.TConv3);

            return ap;
        }


        /// <summary>
        /// 账户小时报表
        /// </summary>
        /// 推小时报表
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DatalinkAccountHourReportEvent(Auth auth, params DatalinkAccountHourReport[] datas)
        {

            // This follows the same two-list pattern as the plan-hour event, with one base set and
            // one conversion set per record kept in step by the shared loop.
            var rList = new List<Parameters>();
            var cList = new List<Parameters>();
            foreach (var model in datas)
            {
                // The account builder returns the conversion set and hands back the base set
                // through op.
                cList.Add(BuildAccountHourParameters(model, out var op));
                rList.Add(op);
            }
            // Account base rows go in first, and account conversion rows follow only when that
            // statement returns a non-negative result; otherwise the method returns -1.
            if (AccountReportHour.InsertOrIgnore(rList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
                return ConvertReportAccountHour.Insert(cList.ToArray()).ExecuteNonQuery(GetDbIndex(auth));

            return -1;
        }


    }
}
