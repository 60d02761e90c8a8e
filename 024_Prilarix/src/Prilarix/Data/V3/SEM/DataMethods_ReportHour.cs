/*
 * Turns incoming SEM report records into parameter rows and writes them in batches. For each
 * record, a builder derives the date parts once and fills a conversion row plus one or two
 * dimension rows. The dimension rows carry the same key fields but zero Display, Click and Cost.
 * The public event methods collect these rows across all records and send the dimension rows
 * through InsertOrIgnore first, returning -1 as soon as one of those statements gives a negative
 * result. Only then do they Insert the conversion rows and return that statement's result, with
 * every statement choosing its database through GetDbIndex(auth).
 */
using QuaveNor;
using QuaveNor.Model;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.SEM;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// Fills the hourly account row as an out argument and returns the matching conversion row.
        /// Both share the key of year, month, day, week, hour, device and account id, so writing
        /// both gives a base row and a conversion row for the same slot. Like every method here it
        /// is marked NoInlining, which keeps it as its own frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildAccountHourParameters(DatalinkAccountHourReport report, out ParameterArray hourParameters)
        {
            // Tools.GetDate splits report.Date into the Year, Month, Day and Week parts reused by
            // every row below, so all rows built from one report share identical date keys.
            var date = Tools.GetDate(report.Date);
            // The out row is assigned before the conversion row is built, so it is always set when
            // the method returns normally.
            hourParameters = new ParameterArray();
            hourParameters.Add(Sem.AccountReportHour.Year, date.Year);
            hourParameters.Add(Sem.AccountReportHour.Month, date.Month);
            hourParameters.Add(Sem.AccountReportHour.Day, date.Day);
            hourParameters.Add(Sem.AccountReportHour.Week, date.Week);
            hourParameters.Add(Sem.AccountReportHour.Hour, report.Hour);
            hourParameters.Add(Sem.AccountReportHour.Device, report.Device);
            hourParameters.Add(Sem.AccountReportHour.AccountId, report.AccountId);
            // The base row carries no traffic figures: Display, Click and Cost are written as
            // zero, and only the key columns come from the report.
            hourParameters.Add(Sem.AccountReportHour.Display, 0);
            hourParameters.Add(Sem.AccountReportHour.Click, 0);
            hourParameters.Add(Sem.AccountReportHour.Cost, 0);
            // The conversion row repeats the key columns, then copies each conversion metric from
            // the report one-to-one. It uses the same metric list and order as the two city
            // builders below, so adding a metric means changing all three builders.
            var convParameters = new ParameterArray();
            convParameters.Add(Sem.ConvertReportAccountHour.Year, date.Year);
            convParameters.Add(Sem.ConvertReportAccountHour.Month, date.Month);
            convParameters.Add(Sem.ConvertReportAccountHour.Day, date.Day);
            convParameters.Add(Sem.ConvertReportAccountHour.Week, date.Week);
            convParameters.Add(Sem.ConvertReportAccountHour.Hour, report.Hour);
            convParameters.Add(Sem.ConvertReportAccountHour.Device, report.Device);
            convParameters.Add(Sem.ConvertReportAccountHour.AccountId, report.AccountId);
            convParameters.Add(Sem.ConvertReportAccountHour.Conv, report.Conv);
            convParameters.Add(Sem.ConvertReportAccountHour.Dialogue, report.Dialogue);
            convParameters.Add(Sem.ConvertReportAccountHour.Guest, report.Guest);
            convParameters.Add(Sem.ConvertReportAccountHour.Fleave, report.Fleave);
            convParameters.Add(Sem.ConvertReportAccountHour.DeepConv, report.DeepConv);
            convParameters.Add(Sem.ConvertReportAccountHour.InvalidConv, report.InvalidConv);
            convParameters.Add(Sem.ConvertReportAccountHour.KfConv1, report.KfConv1);
            convParameters.Add(Sem.ConvertReportAccountHour.KfConv2, report.KfConv2);
            convParameters.Add(Sem.ConvertReportAccountHour.KfConv3, report.KfConv3);
            convParameters.Add(Sem.ConvertReportAccountHour.KfConv4, report.KfConv4);
            convParameters.Add(Sem.ConvertReportAccountHour.KfConv5, report.KfConv5);
            convParameters.Add(Sem.ConvertReportAccountHour.KfConv6, report.KfConv6);
            convParameters.Add(Sem.ConvertReportAccountHour.ClickWx, report.ClickWx);
            convParameters.Add(Sem.ConvertReportAccountHour.ClickBtnWx, report.ClickBtnWx);
            convParameters.Add(Sem.ConvertReportAccountHour.CopyWx, report.CopyWx);
            convParameters.Add(Sem.ConvertReportAccountHour.OpenWx, report.OpenWx);
            convParameters.Add(Sem.ConvertReportAccountHour.ScanWx, report.ScanWx);
            convParameters.Add(Sem.ConvertReportAccountHour.Submit, report.Submit);
            convParameters.Add(Sem.ConvertReportAccountHour.Phone, report.Phone);
            convParameters.Add(Sem.ConvertReportAccountHour.Download, report.Download);
            convParameters.Add(Sem.ConvertReportAccountHour.Register, report.Register);
            convParameters.Add(Sem.ConvertReportAccountHour.Login, report.Login);
            convParameters.Add(Sem.ConvertReportAccountHour.DialogueZx, report.DialogueZx);
            convParameters.Add(Sem.ConvertReportAccountHour.Cart, report.Cart);
            convParameters.Add(Sem.ConvertReportAccountHour.Order, report.Order);
            convParameters.Add(Sem.ConvertReportAccountHour.Payment, report.Payment);
            convParameters.Add(Sem.ConvertReportAccountHour.Signup, report.Signup);
            convParameters.Add(Sem.ConvertReportAccountHour.Activity, report.Activity);
            convParameters.Add(Sem.ConvertReportAccountHour.TConv1, report.TConv1);
            convParameters.Add(Sem.ConvertReportAccountHour.TConv2, report.TConv2);
            convParameters.Add(Sem.ConvertReportAccountHour.TConv3, report.TConv3);
            // The ParameterArray is returned as Parameters, the element type the event methods
            // collect into their lists.
            return convParameters;
        }

        /// <summary>
        /// Writes plan-by-city reports in three batched statements. For example, two reports for
        /// plan 7 from two cities of one province give two city rows, two identical province rows
        /// and two conversion rows. With an empty datas array, the loop does nothing but the
        /// statements are still called with empty arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DatalinkPlanCityReportEvent(Auth auth, params DatalinkPlanCityReport[] datas)
        {
            // These three lists stay index-aligned: entry i of each comes from datas[i].
            var convSources = new List<Parameters>();
            var regionSources = new List<Parameters>();
            var provSources = new List<Parameters>();
            foreach (var data in datas)
            {
                // The builder returns the conversion row and hands the city and province rows back
                // through s1 and s2.
                convSources.Add(BuildPlanCityParameters(data, out var s1, out var s2));
                regionSources.Add(s1);
                provSources.Add(s2);
            }
            // The dimension rows go first and through InsertOrIgnore. Because || short-circuits,
            // the province statement runs only when the city statement returned zero or more. A
            // negative result from either stops the method before any conversion row is written.
            if (
                Sem.PlanReportCityRegion.InsertOrIgnore(regionSources.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) < 0
                ||
                Sem.PlanReportProvRegion.InsertOrIgnore(provSources.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) < 0
                )
                return -1;
            // The conversion rows use plain Insert, and this statement's result is returned
            // unchanged. Callers therefore see its count, or its own negative value, rather than
            // anything from the dimension statements.
            return Sem.ConvertReportPlanCityRegion.Insert(convSources.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }
        /// <summary>
        /// Builds three rows from one plan-by-city report: a city row, a province row, and the
        /// returned conversion row. The city and province rows both have zero Display, Click and
        /// Cost, while the conversion row keeps City along with all conversion metrics.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildPlanCityParameters(DatalinkPlanCityReport report, out ParameterArray cityParameters, out ParameterArray provParameters)
        {
            // The date parts are computed once and shared by all three rows, so their Year, Month,
            // Day and Week always agree.
            var date = Tools.GetDate(report.Date);
            cityParameters = new ParameterArray();
            cityParameters.Add(Sem.PlanReportCityRegion.Year, date.Year);
            cityParameters.Add(Sem.PlanReportCityRegion.Month, date.Month);
            cityParameters.Add(Sem.PlanReportCityRegion.Day, date.Day);
            cityParameters.Add(Sem.PlanReportCityRegion.Week, date.Week);
            cityParameters.Add(Sem.PlanReportCityRegion.Prov, report.Prov);
            cityParameters.Add(Sem.PlanReportCityRegion.City, report.City);
            cityParameters.Add(Sem.PlanReportCityRegion.Device, report.Device);
            cityParameters.Add(Sem.PlanReportCityRegion.PlanId, report.PlanId);
            // Only the keys come from the report; the three traffic figures are fixed at zero for
            // this dimension row.
            cityParameters.Add(Sem.PlanReportCityRegion.Display, 0);
            cityParameters.Add(Sem.PlanReportCityRegion.Click, 0);
            cityParameters.Add(Sem.PlanReportCityRegion.Cost, 0);
            // The province row is the city row without City, so reports for different cities in
            // one province produce identical province rows within one batch.
            provParameters = new ParameterArray();
            provParameters.Add(Sem.PlanReportProvRegion.Year, date.Year);
            provParameters.Add(Sem.PlanReportProvRegion.Month, date.Month);
            provParameters.Add(Sem.PlanReportProvRegion.Day, date.Day);
            provParameters.Add(Sem.PlanReportProvRegion.Week, date.Week);
            provParameters.Add(Sem.PlanReportProvRegion.Prov, report.Prov);
            provParameters.Add(Sem.PlanReportProvRegion.Device, report.Device);
            provParameters.Add(Sem.PlanReportProvRegion.PlanId, report.PlanId);
            provParameters.Add(Sem.PlanReportProvRegion.Display, 0);
            provParameters.Add(Sem.PlanReportProvRegion.Click, 0);
            provParameters.Add(Sem.PlanReportProvRegion.Cost, 0);
            // The conversion row keys on province, city, device and plan, so it lines up with the
            // city row rather than the province row.
            var convParameters = new ParameterArray();
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Year, date.Year);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Month, date.Month);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Day, date.Day);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Week, date.Week);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Prov, report.Prov);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.City, report.City);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Device, report.Device);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.PlanId, report.PlanId);
            // From here the metric copy matches the other builders field for field.
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Conv, report.Conv);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Dialogue, report.Dialogue);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Guest, report.Guest);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Fleave, report.Fleave);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.DeepConv, report.DeepConv);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.InvalidConv, report.InvalidConv);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.KfConv1, report.KfConv1);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.KfConv2, report.KfConv2);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.KfConv3, report.KfConv3);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.KfConv4, report.KfConv4);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.KfConv5, report.KfConv5);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.KfConv6, report.KfConv6);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.ClickWx, report.ClickWx);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.ClickBtnWx, report.ClickBtnWx);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.CopyWx, report.CopyWx);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.OpenWx, report.OpenWx);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.ScanWx, report.ScanWx);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Submit, report.Submit);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Phone, report.Phone);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Download, report.Download);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Register, report.Register);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Login, report.Login);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.DialogueZx, report.DialogueZx);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Cart, report.Cart);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Order, report.Order);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Payment, report.Payment);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Signup, report.Signup);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.Activity, report.Activity);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.TConv1, report.TConv1);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.TConv2, report.TConv2);
            convParameters.Add(Sem.ConvertReportPlanCityRegion.TConv3, report.TConv3);
            return convParameters;
        }

        /// <summary>
        /// Performs the same three-step write as DatalinkPlanCityReportEvent, keyed by AccountId
        /// instead of PlanId and aimed at the account city, province and conversion tables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DatalinkAccountCityReportEvent(Auth auth, params DatalinkAccountCityReport[] datas)
        {
            // These lists are index-aligned as in the plan variant: conversion, city and province
            // rows for datas[i] sit at position i.
            var convSources = new List<Parameters>();
            var regionSources = new List<Parameters>();
            var provSources = new List<Parameters>();
            foreach (var data in datas)
            {
                convSources.Add(BuildAccountCityParameters(data, out var s1, out var s2));
                regionSources.Add(s1);
                provSources.Add(s2);
            }
            // As in the plan variant, the province statement is skipped if the city statement
            // returned a negative value. In that case -1 is returned before the conversion insert.
            if (
                Sem.AccountReportCityRegion.InsertOrIgnore(regionSources.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) < 0
                ||
                Sem.AccountReportProvRegion.InsertOrIgnore(provSources.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) < 0
                )
                return -1;
            // The result of the conversion insert is passed straight through, negative values
            // included.
            return Sem.ConvertReportAccountCityRegion.Insert(convSources.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }
        /// <summary>
        /// Account counterpart of BuildPlanCityParameters, with the same three-row layout and
        /// AccountId as the owner key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildAccountCityParameters(DatalinkAccountCityReport report, out ParameterArray cityParameters, out ParameterArray provParameters)
        {
            // As in the other builders, every row from this report reuses one set of date parts.
            var date = Tools.GetDate(report.Date);
            cityParameters = new ParameterArray();
            cityParameters.Add(Sem.AccountReportCityRegion.Year, date.Year);
            cityParameters.Add(Sem.AccountReportCityRegion.Month, date.Month);
            cityParameters.Add(Sem.AccountReportCityRegion.Day, date.Day);
            cityParameters.Add(Sem.AccountReportCityRegion.Week, date.Week);
            cityParameters.Add(Sem.AccountReportCityRegion.Prov, report.Prov);
            cityParameters.Add(Sem.AccountReportCityRegion.City, report.City);
            cityParameters.Add(Sem.AccountReportCityRegion.Device, report.Device);
            cityParameters.Add(Sem.AccountReportCityRegion.AccountId, report.AccountId);
            // The city dimension row takes only key fields from the report; its Display, Click and
            // Cost start at zero.
            cityParameters.Add(Sem.AccountReportCityRegion.Display, 0);
            cityParameters.Add(Sem.AccountReportCityRegion.Click, 0);
            cityParameters.Add(Sem.AccountReportCityRegion.Cost, 0);
            // The province row drops City, so several cities of one province yield duplicate
            // province rows in a batch.
            provParameters = new ParameterArray();
            provParameters.Add(Sem.AccountReportProvRegion.Year, date.Year);
            provParameters.Add(Sem.AccountReportProvRegion.Month, date.Month);
            provParameters.Add(Sem.AccountReportProvRegion.Day, date.Day);
            provParameters.Add(Sem.AccountReportProvRegion.Week, date.Week);
            provParameters.Add(Sem.AccountReportProvRegion.Prov, report.Prov);
            provParameters.Add(Sem.AccountReportProvRegion.Device, report.Device);
            provParameters.Add(Sem.AccountReportProvRegion.AccountId, report.AccountId);
            provParameters.Add(Sem.AccountReportProvRegion.Display, 0);
            provParameters.Add(Sem.AccountReportProvRegion.Click, 0);
            provParameters.Add(Sem.AccountReportProvRegion.Cost, 0);
            // The conversion row keeps both Prov and City, pairing it with the city row built
            // above.
            var convParameters = new ParameterArray();
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Year, date.Year);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Month, date.Month);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Day, date.Day);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Week, date.Week);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Prov, report.Prov);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.City, report.City);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Device, report.Device);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.AccountId, report.AccountId);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Conv, report.Conv);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Dialogue, report.Dialogue);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Guest, report.Guest);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Fleave, report.Fleave);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.DeepConv, report.DeepConv);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.InvalidConv, report.InvalidConv);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.KfConv1, report.KfConv1);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.KfConv2, report.KfConv2);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.KfConv3, report.KfConv3);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.KfConv4, report.KfConv4);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.KfConv5, report.KfConv5);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.KfConv6, report.KfConv6);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.ClickWx, report.ClickWx);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.ClickBtnWx, report.ClickBtnWx);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.CopyWx, report.CopyWx);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.OpenWx, report.OpenWx);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.ScanWx, report.ScanWx);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Submit, report.Submit);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Phone, report.Phone);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Download, report.Download);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Register, report.Register);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Login, report.Login);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.DialogueZx, report.DialogueZx);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Cart, report.Cart);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Order, report.Order);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Payment, report.Payment);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Signup, report.Signup);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.Activity, report.Activity);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.TConv1, report.TConv1);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.TConv2, report.TConv2);
            convParameters.Add(Sem.ConvertReportAccountCityRegion.TConv3, report.TConv3);
            return convParameters;
        }

        /// <summary>
        /// Writes OCPC reports. List rows go through InsertOrIgnore first, and -1 is returned if
        /// that statement gives a negative result; otherwise the report rows are inserted and that
        /// statement's result is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int OcpcReportEvent(Auth auth, params OcpcReport[] datas)
        {
            // One conversion row and one list row are collected per report, at matching positions.
            var convSources = new List<Parameters>();
            var ocpcSources = new List<Parameters>();
            foreach (var data in datas)
            {
                // The rows are those the BllSEM data methods build (ReportTables.OcpcReport/OcpcList are Sem's tables).
                convSources.Add(Prilarix.BllSEM.DataMethods.BuildOcpcParameters(data, out var s1));
                ocpcSources.Add(s1);
            }
            // GetDbIndex(auth) is evaluated separately for each statement, here and in the other
            // event methods.
            if (Sem.OcpcList.InsertOrIgnore(ocpcSources.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) < 0)
                return -1;
            // The report rows are written only after the list statement succeeded, and their
            // insert result is the method's return value.
            return Sem.OcpcReport.Insert(convSources.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }
    }
}
