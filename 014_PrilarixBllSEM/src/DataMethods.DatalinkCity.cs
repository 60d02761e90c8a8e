/*
 * Turns incoming hourly and regional report records into column parameter sets for the report
 * tables, and writes the regional ones. Each record yields placeholder rows with zero display,
 * click and cost for the base report tables, plus a row that carries its conversion counters. The
 * event methods first write the city and province placeholders with InsertOrIgnore, then insert
 * the conversion rows. Each database write runs only after the previous one returned a
 * non-negative count, and the event methods return -1 when a step is skipped. The database for
 * each statement comes from the caller's auth.
 */
namespace Prilarix.BllSEM
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Prilarix.Data.V3;
    using Prilarix.Data.V3.SEM;

    using QuaveNor;
    using QuaveNor.Model;

    public partial class DataMethods
    {
        /// <summary>
        /// Builds two parameter sets from one hourly account record. The out array endda targets
        /// AccountReportHour and holds only the key columns (date parts, hour, device, account),
        /// with display, click and cost fixed at 0. The returned array targets
        /// ConvertReportAccountHour with the same keys plus every conversion counter copied from
        /// the record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildAccountHourParameters(DatalinkAccountHourReport o, out ParameterArray endda)
        {
            // Year, month, day and week all come from this one parsed date, so every row built
            // below shares the same date key; the hour comes from o.Hour instead.
            var date = Tools.GetDate(o.Date);

            #region AccountReportHour
            ParameterArray wp1 = new ParameterArray();

            wp1.Add(ReportTables.AccountReportHour.Year, date.Year);
            wp1.Add(ReportTables.AccountReportHour.Month, date.Month);
            wp1.Add(ReportTables.AccountReportHour.Day, date.Day);
            wp1.Add(ReportTables.AccountReportHour.Week, date.Week);
            wp1.Add(ReportTables.AccountReportHour.Hour, o.Hour);
            wp1.Add(ReportTables.AccountReportHour.Device, o.Device);
            wp1.Add(ReportTables.AccountReportHour.AccountId, o.AccountId);
            // Display, click and cost are written as 0, so this row carries only keys; none of the
            // record's metrics reach it.
            wp1.Add(ReportTables.AccountReportHour.Display, 0);
            wp1.Add(ReportTables.AccountReportHour.Click, 0);
            wp1.Add(ReportTables.AccountReportHour.Cost, 0);
            #endregion

            #region ConvertReportAccountHour
            // endda is set here, before the return, because C# requires every out parameter to be
            // assigned on every path.
            endda = wp1;

            ParameterArray wp2 = new ParameterArray();

            wp2.Add(ReportTables.ConvertReportAccountHour.Year, date.Year);
            wp2.Add(ReportTables.ConvertReportAccountHour.Month, date.Month);
            wp2.Add(ReportTables.ConvertReportAccountHour.Day, date.Day);
            wp2.Add(ReportTables.ConvertReportAccountHour.Week, date.Week);
            wp2.Add(ReportTables.ConvertReportAccountHour.Hour, o.Hour);
            wp2.Add(ReportTables.ConvertReportAccountHour.Device, o.Device);
            wp2.Add(ReportTables.ConvertReportAccountHour.AccountId, o.AccountId);
            // The conversion row repeats the seven key columns in the same order, then copies each
            // counter unchanged from the record field of the same name.
            wp2.Add(ReportTables.ConvertReportAccountHour.Conv, o.Conv);
            wp2.Add(ReportTables.ConvertReportAccountHour.Dialogue, o.Dialogue);
            wp2.Add(ReportTables.ConvertReportAccountHour.Guest, o.Guest);
            wp2.Add(ReportTables.ConvertReportAccountHour.Fleave, o.Fleave);
            wp2.Add(ReportTables.ConvertReportAccountHour.DeepConv, o.DeepConv);
            wp2.Add(ReportTables.ConvertReportAccountHour.InvalidConv, o.InvalidConv);
            wp2.Add(ReportTables.ConvertReportAccountHour.KfConv1, o.KfConv1);
            wp2.Add(ReportTables.ConvertReportAccountHour.KfConv2, o.KfConv2);
            wp2.Add(ReportTables.ConvertReportAccountHour.KfConv3, o.KfConv3);
            wp2.Add(ReportTables.ConvertReportAccountHour.KfConv4, o.KfConv4);
            wp2.Add(ReportTables.ConvertReportAccountHour.KfConv5, o.KfConv5);
            wp2.Add(ReportTables.ConvertReportAccountHour.KfConv6, o.KfConv6);
            wp2.Add(ReportTables.ConvertReportAccountHour.ClickWx, o.ClickWx);
            wp2.Add(ReportTables.ConvertReportAccountHour.ClickBtnWx, o.ClickBtnWx);
            wp2.Add(ReportTables.ConvertReportAccountHour.CopyWx, o.CopyWx);
            wp2.Add(ReportTables.ConvertReportAccountHour.OpenWx, o.OpenWx);
            wp2.Add(ReportTables.ConvertReportAccountHour.ScanWx, o.ScanWx);
            wp2.Add(ReportTables.ConvertReportAccountHour.Submit, o.Submit);
            wp2.Add(ReportTables.ConvertReportAccountHour.Phone, o.Phone);
            wp2.Add(ReportTables.ConvertReportAccountHour.Download, o.Download);
            wp2.Add(ReportTables.ConvertReportAccountHour.Register, o.Register);
            wp2.Add(ReportTables.ConvertReportAccountHour.Login, o.Login);
            wp2.Add(ReportTables.ConvertReportAccountHour.DialogueZx, o.DialogueZx);
            wp2.Add(ReportTables.ConvertReportAccountHour.Cart, o.Cart);
            wp2.Add(ReportTables.ConvertReportAccountHour.Order, o.Order);
            wp2.Add(ReportTables.ConvertReportAccountHour.Payment, o.Payment);
            wp2.Add(ReportTables.ConvertReportAccountHour.Signup, o.Signup);
            wp2.Add(ReportTables.ConvertReportAccountHour.Activity, o.Activity);
            wp2.Add(ReportTables.ConvertReportAccountHour.TConv1, o.TConv1);
            wp2.Add(ReportTables.ConvertReportAccountHour.TConv2, o.TConv2);
            wp2.Add(ReportTables.ConvertReportAccountHour.TConv3, o.TConv3);
            #endregion

            return wp2;
        }

        /// <summary>
        /// Writes a batch of plan city records in three dependent steps. It returns the row count
        /// of the last step, or -1 if that step did not run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DatalinkPlanCityReportEvent(Auth auth, params DatalinkPlanCityReport[] datas)
        {
            // The three lists stay parallel, so entry k of each comes from datas[k]. collectRegion
            // gets the conversion rows, collectRegionPlan the city placeholders and
            // collectRegionPlanProv the province placeholders.
            var collectRegion = new List<Parameters>();
            var collectRegionPlan = new List<Parameters>();
            var collectRegionPlanProv = new List<Parameters>();

            foreach (var o in datas)
            {
                collectRegion.Add(
                    this.BuildPlanCityParameters(
                        o, 
                        out ParameterArray collectRegionEnd, 
                        out ParameterArray collectRegionPlanProvEnd
                    )
                );

                // BuildPlanCityParameters fills both out arrays on every call, so each iteration
                // adds exactly one entry to each list.
                collectRegionPlan.Add(collectRegionEnd);
                collectRegionPlanProv.Add(collectRegionPlanProvEnd);
            }

            // City placeholders are written first, with InsertOrIgnore and all records in one
            // statement; a negative result stops the later steps.
            int i1 = ReportTables.PlanReportCityRegion.InsertOrIgnore(
                collectRegionPlan.ToArray()
            ).ExecuteNonQuery(GetDbIndex(auth));

            // i3 starts at -1 so that a failed city step also skips the conversion step below.
            int i3 = -1;

            if (i1 >= 0)
            {
                i3 = ReportTables.PlanReportProvRegion.InsertOrIgnore(
                    collectRegionPlanProv.ToArray()
                ).ExecuteNonQuery(GetDbIndex(auth));
            }

            int? i2 = null;

            // The conversion insert runs only when both placeholder writes returned 0 or more.
            // Because 0 counts as success, a batch whose placeholders were all ignored still gets
            // its conversion rows. Example: i1 = 3 and i3 = -1 leave i2 null.
            if ((i1 >= 0) && (i3 >= 0))
            {
                // Conversion rows use a plain Insert, unlike the InsertOrIgnore of the placeholder
                // tables.
                i2 = ReportTables.ConvertReportPlanCityRegion.Insert(
                    collectRegion.ToArray()
                ).ExecuteNonQuery(GetDbIndex(auth));
            }

            // A null i2 means an earlier step returned a negative count and is reported as -1;
            // otherwise the conversion insert's own count is returned.
            return i2 == null ? -1 : (int)i2;
        }

        /// <summary>
        /// Builds three parameter sets from one plan city record, all keyed by the same date parts,
        /// device and plan id. collectRegionEnd targets PlanReportCityRegion with province and
        /// city. collectRegionPlanProvEnd targets PlanReportProvRegion without the city. The
        /// returned array targets ConvertReportPlanCityRegion and adds the conversion counters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildPlanCityParameters(
            DatalinkPlanCityReport o,
            out ParameterArray collectRegionEnd,
            out ParameterArray collectRegionPlanProvEnd
        )
        {
            var date = Tools.GetDate(o.Date);

            #region PlanReportCityRegion
            ParameterArray gp1 = new ParameterArray();

            gp1.Add(ReportTables.PlanReportCityRegion.Year, date.Year);
            gp1.Add(ReportTables.PlanReportCityRegion.Month, date.Month);
            gp1.Add(ReportTables.PlanReportCityRegion.Day, date.Day);
            gp1.Add(ReportTables.PlanReportCityRegion.Week, date.Week);
            gp1.Add(ReportTables.PlanReportCityRegion.Prov, o.Prov);
            gp1.Add(ReportTables.PlanReportCityRegion.City, o.City);
            gp1.Add(ReportTables.PlanReportCityRegion.Device, o.Device);
            gp1.Add(ReportTables.PlanReportCityRegion.PlanId, o.PlanId);
            // Placeholder metrics are 0 here and in the province row below; only the conversion
            // row takes values from the record.
            gp1.Add(ReportTables.PlanReportCityRegion.Display, 0);
            gp1.Add(ReportTables.PlanReportCityRegion.Click, 0);
            gp1.Add(ReportTables.PlanReportCityRegion.Cost, 0);

            collectRegionEnd = gp1;
            #endregion

            #region PlanReportProvRegion
            ParameterArray hp1 = new ParameterArray();

            hp1.Add(ReportTables.PlanReportProvRegion.Year, date.Year);
            hp1.Add(ReportTables.PlanReportProvRegion.Month, date.Month);
            hp1.Add(ReportTables.PlanReportProvRegion.Day, date.Day);
            hp1.Add(ReportTables.PlanReportProvRegion.Week, date.Week);
            hp1.Add(ReportTables.PlanReportProvRegion.Prov, o.Prov);
            // There is no City column, so records from different cities of one province, with the
            // same date, device and plan, build identical province rows.
            hp1.Add(ReportTables.PlanReportProvRegion.Device, o.Device);
            hp1.Add(ReportTables.PlanReportProvRegion.PlanId, o.PlanId);
            hp1.Add(ReportTables.PlanReportProvRegion.Display, 0);
            hp1.Add(ReportTables.PlanReportProvRegion.Click, 0);
            hp1.Add(ReportTables.PlanReportProvRegion.Cost, 0);
            #endregion

            #region ConvertReportPlanCityRegion
            collectRegionPlanProvEnd = hp1;

            ParameterArray fp1 = new ParameterArray();

            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Year, date.Year);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Month, date.Month);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Day, date.Day);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Week, date.Week);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Prov, o.Prov);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.City, o.City);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Device, o.Device);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.PlanId, o.PlanId);
            // The counters follow the same column order as in BuildAccountHourParameters, after
            // the eight key columns.
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Conv, o.Conv);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Dialogue, o.Dialogue);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Guest, o.Guest);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Fleave, o.Fleave);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.DeepConv, o.DeepConv);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.InvalidConv, o.InvalidConv);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.KfConv1, o.KfConv1);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.KfConv2, o.KfConv2);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.KfConv3, o.KfConv3);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.KfConv4, o.KfConv4);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.KfConv5, o.KfConv5);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.KfConv6, o.KfConv6);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.ClickWx, o.ClickWx);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.ClickBtnWx, o.ClickBtnWx);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.CopyWx, o.CopyWx);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.OpenWx, o.OpenWx);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.ScanWx, o.ScanWx);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Submit, o.Submit);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Phone, o.Phone);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Download, o.Download);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Register, o.Register);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Login, o.Login);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.DialogueZx, o.DialogueZx);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Cart, o.Cart);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Order, o.Order);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Payment, o.Payment);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Signup, o.Signup);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.Activity, o.Activity);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.TConv1, o.TConv1);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.TConv2, o.TConv2);
            fp1.Add(ReportTables.ConvertReportPlanCityRegion.TConv3, o.TConv3);
            #endregion

            return fp1;
        }

        /// <summary>
        /// Runs the same three-step write as DatalinkPlanCityReportEvent, keyed by account instead
        /// of plan. City placeholders go to AccountReportCityRegion, province placeholders to
        /// AccountReportProvRegion, then conversion rows to ConvertReportAccountCityRegion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DatalinkAccountCityReportEvent(Auth auth, params DatalinkAccountCityReport[] datas)
        {
            var collectRegion = new List<Parameters>();
            var collectRegionAccount = new List<Parameters>();
            var collectRegionAccountProv = new List<Parameters>();

            foreach (var o in datas)
            {
                // BuildAccountCityParameters returns the parameters for the conversion table and
                // hands back the city and province placeholder arrays through its two out
                // parameters.
                collectRegion.Add(
                    this.BuildAccountCityParameters(
                        o, 
                        out ParameterArray collectRegionEnd, 
                        out ParameterArray collectRegionAccountProvEnd
                    )
                );

                collectRegionAccount.Add(collectRegionEnd);
                collectRegionAccountProv.Add(collectRegionAccountProvEnd);
            }

            // Each of the three statements runs on the database index that GetDbIndex returns for
            // this auth.
            int i1 = ReportTables.AccountReportCityRegion.InsertOrIgnore(
                collectRegionAccount.ToArray()
            ).ExecuteNonQuery(
                GetDbIndex(auth)
            );

            int i3 = -1;

            if (i1 >= 0)
            {
                i3 = ReportTables.AccountReportProvRegion.InsertOrIgnore(
                    collectRegionAccountProv.ToArray()
                ).ExecuteNonQuery(
                    GetDbIndex(auth)
                );
            }

            int? i2 = null;

            // As in the plan method, any negative count from the earlier steps skips the
            // conversion insert, and the method returns -1.
            if ((i1 >= 0) && (i3 >= 0))
            {
                i2 = ReportTables.ConvertReportAccountCityRegion.Insert(
                    collectRegion.ToArray()
                ).ExecuteNonQuery(
                    GetDbIndex(auth)
                );
            }

            return i2 == null ? -1 : (int)i2;
        }
    }
}
