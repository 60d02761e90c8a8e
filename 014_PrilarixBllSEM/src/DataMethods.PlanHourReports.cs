/*
 * Writes batches of plan-level report records, split either by hour or by province and city, into
 * report tables on the database that GetDbIndex picks for the caller's auth. Each public method
 * walks its records once and turns each one into four rows: a metric row for its base table, plus
 * account, plan and plan-report rows from a shared builder. Three InsertOrIgnore statements then
 * write the account, plan-list and plan-report rows. Only when all three return zero or more are
 * the metric rows inserted, and that insert's count is returned; otherwise the result is -1.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Model;

namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {
        #region 分时统计
        /// <summary>
        /// Stores hourly conversion counts. Returns the count from the final insert into
        /// ConvertReportPlanHourBase, or -1 when any of the three earlier statements returns a
        /// negative count.
        /// </summary>
        public int ConvPlanHourReportEvent(Auth auth, params ConvPlanHourReport[] datas)
        {
            // The four lists stay index-aligned: entry i in each comes from datas[i]. For example,
            // a call with three records sends three rows to every one of the four statements.
            List<Parameters> paramsList = new List<Parameters>();
            List<Parameters> accountList = new List<Parameters>();
            List<Parameters> planList = new List<Parameters>();
            List<Parameters> planReportList = new List<Parameters>();
            foreach (var data in datas)
            {
                ParameterArray account;
                ParameterArray planReport;
                ParameterArray plan;
                // The builder returns the metric row and fills the three out arrays. The arrays
                // are passed in account, plan, planReport order to match the builder's signature,
                // which is not the order the locals are declared in.
                paramsList.Add(BuildConvPlanHourParameters(data, out account, out plan, out planReport));
                accountList.Add(account);
                planList.Add(plan);
                planReportList.Add(planReport);
            }
            // The && chain short-circuits. If the account statement returns a negative count, the
            // plan-list and plan-report statements never run. GetDbIndex(auth) is called again for
            // each statement, so all four target one database only while it returns the same index
            // for the same auth.
            if (ReportTables.AccountReportHour.InsertOrIgnore(accountList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && ReportTables.PlanList.InsertOrIgnore(planList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && ReportTables.PlanReportHour.InsertOrIgnore(planReportList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
            {
                // Reached only after all three earlier statements returned zero or more. The
                // method's result is exactly what this ExecuteNonQuery returns.
                return ReportTables.ConvertReportPlanHourBase.Insert(paramsList.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            else
            {
                // Returned without touching the base table. Statements that already ran before the
                // failing one are not reversed here.
                return -1;
            }
        }
        /// <summary>
        /// Builds the ConvertReportPlanHourBase row for one record. Through BuildPlanHourParameters
        /// it also builds that record's account, plan and plan-report rows.
        /// </summary>
        private Parameters BuildConvPlanHourParameters(ConvPlanHourReport info, out ParameterArray accountParams, out ParameterArray planParams, out ParameterArray planReportParams)
        {
            // Called first, so all three out parameters are assigned by this call before the
            // method returns, as C# requires for out arguments.
            BuildPlanHourParameters(info, out accountParams, out planParams, out planReportParams);
            // Year, Month, Day and Week are all read from this one value parsed from info.Date, so
            // the four date columns of a row come from the same date.
            var mDate = Tools.GetDate(info.Date);
            ParameterArray parameters = new ParameterArray();
            parameters.Add(ReportTables.ConvertReportPlanHourBase.Year, mDate.Year);
            parameters.Add(ReportTables.ConvertReportPlanHourBase.Month, mDate.Month);
            parameters.Add(ReportTables.ConvertReportPlanHourBase.Day, mDate.Day);
            parameters.Add(ReportTables.ConvertReportPlanHourBase.Week, mDate.Week);
            // Hour is copied from the record as it is and is not derived from Date.
            parameters.Add(ReportTables.ConvertReportPlanHourBase.Hour, info.Hour);
            parameters.Add(ReportTables.ConvertReportPlanHourBase.PlanId, info.PlanId);
            parameters.Add(ReportTables.ConvertReportPlanHourBase.Device, info.Device);
            parameters.Add(ReportTables.ConvertReportPlanHourBase.Conv, info.Conv);
            // A ParameterArray is returned as Parameters, which is why the callers can collect
            // these rows in a List<Parameters>.
            return parameters;
        }
        #endregion
        #region 分时自定义转化
        /// <summary>
        /// Same flow as ConvPlanHourReportEvent, but the metric rows carry the custom conversion
        /// counters and go to ConvertCustomReportPlanHourBase.
        /// </summary>
        public int ConvCustomPlanHourReportEvent(Auth auth, params ConvCustomPlanHourReport[] datas)
        {
            List<Parameters> paramsList = new List<Parameters>();
            List<Parameters> accountList = new List<Parameters>();
            List<Parameters> planList = new List<Parameters>();
            List<Parameters> planReportList = new List<Parameters>();
            foreach (var data in datas)
            {
                ParameterArray account;
                ParameterArray planReport;
                ParameterArray plan;
                // The out arrays are matched to the builder's account, plan, planReport parameter
                // order here as well.
                paramsList.Add(BuildConvCustomPlanHourParameters(data, out account, out plan, out planReport));
                accountList.Add(account);
                planList.Add(plan);
                planReportList.Add(planReport);
            }
            // Uses the same hourly account and plan-report tables as the plain conversion path, so
            // both hourly event kinds write their supporting rows to the same tables.
            if (ReportTables.AccountReportHour.InsertOrIgnore(accountList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && ReportTables.PlanList.InsertOrIgnore(planList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && ReportTables.PlanReportHour.InsertOrIgnore(planReportList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
            {
                // The count of custom metric rows inserted becomes the result. The -1 below is
                // reserved for a negative count from the earlier statements.
                return ReportTables.ConvertCustomReportPlanHourBase.Insert(paramsList.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Builds the ConvertCustomReportPlanHourBase row for one record.
        /// </summary>
        private Parameters BuildConvCustomPlanHourParameters(ConvCustomPlanHourReport info, out ParameterArray accountParams, out ParameterArray planParams, out ParameterArray planReportParams)
        {
            // Shares BuildPlanHourParameters with the other hourly builders, so the account, plan
            // and plan-report rows are built the same way whichever hourly event produced them.
            BuildPlanHourParameters(info, out accountParams, out planParams, out planReportParams);
            var mDate = Tools.GetDate(info.Date);
            ParameterArray parameters = new ParameterArray();
            parameters.Add(ReportTables.ConvertCustomReportPlanHourBase.Year, mDate.Year);
            parameters.Add(ReportTables.ConvertCustomReportPlanHourBase.Month, mDate.Month);
            parameters.Add(ReportTables.ConvertCustomReportPlanHourBase.Day, mDate.Day);
            parameters.Add(ReportTables.ConvertCustomReportPlanHourBase.Week, mDate.Week);
            parameters.Add(ReportTables.ConvertCustomReportPlanHourBase.Hour, info.Hour);
            parameters.Add(ReportTables.ConvertCustomReportPlanHourBase.Device, info.Device);
            parameters.Add(ReportTables.ConvertCustomReportPlanHourBase.PlanId, info.PlanId);
            // Dialogue through KfConv4 are copied one to one from the record, and each counter is
            // its own column in ConvertCustomReportPlanHourBase.
            parameters.Add(ReportTables.ConvertCustomReportPlanHourBase.Dialogue, info.Dialogue);
            parameters.Add(ReportTables.ConvertCustomReportPlanHourBase.Guest, info.Guest);
            parameters.Add(ReportTables.ConvertCustomReportPlanHourBase.Fleave, info.Fleave);
            parameters.Add(ReportTables.ConvertCustomReportPlanHourBase.DeepConv, info.DeepConv);
            parameters.Add(ReportTables.ConvertCustomReportPlanHourBase.KfConv1, info.KfConv1);
            parameters.Add(ReportTables.ConvertCustomReportPlanHourBase.KfConv2, info.KfConv2);
            parameters.Add(ReportTables.ConvertCustomReportPlanHourBase.KfConv3, info.KfConv3);
            parameters.Add(ReportTables.ConvertCustomReportPlanHourBase.KfConv4, info.KfConv4);
            return parameters;
        }
        #endregion
        #region 分时线索
        /// <summary>
        /// Hourly landing-page variant. It runs the same three earlier statements and writes its
        /// metric rows to LandingPageReportPlanHourBase.
        /// </summary>
        public int LandingPagePlanHourReportEvent(Auth auth, params LandingPagePlanHourReport[] datas)
        {
            List<Parameters> paramsList = new List<Parameters>();
            List<Parameters> accountList = new List<Parameters>();
            List<Parameters> planList = new List<Parameters>();
            List<Parameters> planReportList = new List<Parameters>();
            foreach (var data in datas)
            {
                ParameterArray account;
                ParameterArray planReport;
                ParameterArray plan;
                // The builder fills account, plan and planReport for each record before the three
                // lists receive them.
                paramsList.Add(BuildLandingPagePlanHourParameters(data, out account, out plan, out planReport));
                accountList.Add(account);
                planList.Add(plan);
                planReportList.Add(planReport);
            }
            // As in the other hourly methods, a negative count from any of these statements skips
            // the ones after it and leads to -1.
            if (ReportTables.AccountReportHour.InsertOrIgnore(accountList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && ReportTables.PlanList.InsertOrIgnore(planList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && ReportTables.PlanReportHour.InsertOrIgnore(planReportList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
            {
                // Only this insert uses plain Insert; the three supporting tables above use
                // InsertOrIgnore.
                return ReportTables.LandingPageReportPlanHourBase.Insert(paramsList.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Builds the LandingPageReportPlanHourBase row for one record, with the same date and Hour
        /// handling as the other hourly builders.
        /// </summary>
        private Parameters BuildLandingPagePlanHourParameters(LandingPagePlanHourReport info, out ParameterArray accountParams, out ParameterArray planParams, out ParameterArray planReportParams)
        {
            // The three out rows come from the same shared hourly builder used by the conversion
            // paths.
            BuildPlanHourParameters(info, out accountParams, out planParams, out planReportParams);
            var mDate = Tools.GetDate(info.Date);
            ParameterArray parameters = new ParameterArray();
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.Year, mDate.Year);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.Month, mDate.Month);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.Day, mDate.Day);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.Week, mDate.Week);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.Hour, info.Hour);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.Device, info.Device);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.PlanId, info.PlanId);
            // The landing-page counters from ClickWx to TConv3 map one to one onto columns of the
            // same name. Adding a counter means adding both a record property and a line here.
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.ClickWx, info.ClickWx);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.ClickBtnWx, info.ClickBtnWx);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.CopyWx, info.CopyWx);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.OpenWx, info.OpenWx);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.ScanWx, info.ScanWx);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.Submit, info.Submit);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.Phone, info.Phone);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.Download, info.Download);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.Register, info.Register);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.Login, info.Login);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.DialogueZx, info.DialogueZx);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.Cart, info.Cart);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.Order, info.Order);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.Payment, info.Payment);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.Signup, info.Signup);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.Activity, info.Activity);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.TConv1, info.TConv1);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.TConv2, info.TConv2);
            parameters.Add(ReportTables.LandingPageReportPlanHourBase.TConv3, info.TConv3);
            return parameters;
        }
        #endregion

        #region 地区报表
        /// <summary>
        /// Region variant of the conversion path. Supporting rows go to AccountReportCityRegion and
        /// PlanReportCityRegion instead of the hourly tables, while PlanList is shared with the
        /// hourly methods.
        /// </summary>
        public int ConvPlanCityReportEvent(Auth auth, params ConvPlanCityReport[] datas)
        {
            List<Parameters> paramsList = new List<Parameters>();
            List<Parameters> accountList = new List<Parameters>();
            List<Parameters> planList = new List<Parameters>();
            List<Parameters> planReportList = new List<Parameters>();
            foreach (var data in datas)
            {
                ParameterArray account;
                ParameterArray planReport;
                ParameterArray plan;
                // Each record gives one region metric row plus its account, plan and plan-report
                // rows, keeping the four lists index-aligned.
                paramsList.Add(BuildConvPlanCityParameters(data, out account, out plan, out planReport));
                accountList.Add(account);
                planList.Add(plan);
                planReportList.Add(planReport);
            }
            // The same short-circuit rule applies: a negative count from any statement skips the
            // rest and returns -1.
            if (ReportTables.AccountReportCityRegion.InsertOrIgnore(accountList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && ReportTables.PlanList.InsertOrIgnore(planList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && ReportTables.PlanReportCityRegion.InsertOrIgnore(planReportList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
            {
                // The result is the count of rows this insert reports for
                // ConvertReportPlanCityBase.
                return ReportTables.ConvertReportPlanCityBase.Insert(paramsList.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Builds the region metric row. It carries Prov and City where the hourly builders carry
        /// Hour.
        /// </summary>
        private Parameters BuildConvPlanCityParameters(ConvPlanCityReport info, out ParameterArray accountParams, out ParameterArray planParams, out ParameterArray planReportParams)
        {
            // BuildCityRegionParameters fills the out rows for this path, and the callers write
            // those rows to AccountReportCityRegion, PlanList and PlanReportCityRegion.
            BuildCityRegionParameters(info, out accountParams, out planParams, out planReportParams);
            var mDate = Tools.GetDate(info.Date);
            ParameterArray parameters = new ParameterArray();
            // The date columns come from Tools.GetDate just as in the hourly builders. A region
            // row has no Hour column.
            parameters.Add(ReportTables.ConvertReportPlanCityBase.Year, mDate.Year);
            parameters.Add(ReportTables.ConvertReportPlanCityBase.Month, mDate.Month);
            parameters.Add(ReportTables.ConvertReportPlanCityBase.Day, mDate.Day);
            parameters.Add(ReportTables.ConvertReportPlanCityBase.Week, mDate.Week);
            parameters.Add(ReportTables.ConvertReportPlanCityBase.Device, info.Device);
            // Together with Device, PlanId and the date columns, Prov and City place the count in
            // the region report.
            parameters.Add(ReportTables.ConvertReportPlanCityBase.Prov, info.Prov);
            parameters.Add(ReportTables.ConvertReportPlanCityBase.City, info.City);
            parameters.Add(ReportTables.ConvertReportPlanCityBase.PlanId, info.PlanId);
            parameters.Add(ReportTables.ConvertReportPlanCityBase.Conv, info.Conv);
            return parameters;
        }
        #endregion
        #region 地域自定义转化
        /// <summary>
        /// Region variant of the custom conversion path. It writes its supporting rows to the
        /// region tables and its metric rows to ConvertCustomReportPlanCityBase.
        /// </summary>
        public int ConvCustomPlanCityReportEvent(Auth auth, params ConvCustomPlanCityReport[] datas)
        {
            List<Parameters> paramsList = new List<Parameters>();
            List<Parameters> accountList = new List<Parameters>();
            List<Parameters> planList = new List<Parameters>();
            List<Parameters> planReportList = new List<Parameters>();
            foreach (var data in datas)
            {
                ParameterArray account;
                ParameterArray planReport;
                ParameterArray plan;
                // Same per-record split into one metric row and three supporting rows as in every
                // other method here.
                paramsList.Add(BuildConvCustomPlanCityParameters(data, out account, out plan, out planReport));
                accountList.Add(account);
                planList.Add(plan);
                planReportList.Add(planReport);
            }
            // Shares the region account and plan-report tables with ConvPlanCityReportEvent, and a
            // negative count at any step skips the steps after it.
            if (ReportTables.AccountReportCityRegion.InsertOrIgnore(accountList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && ReportTables.PlanList.InsertOrIgnore(planList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && ReportTables.PlanReportCityRegion.InsertOrIgnore(planReportList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
            {
                // Runs only after all three region statements returned zero or more.
                return ReportTables.ConvertCustomReportPlanCityBase.Insert(paramsList.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Builds the ConvertCustomReportPlanCityBase row: date columns, Device, Prov, City, PlanId
        /// and the custom counters.
        /// </summary>
        private Parameters BuildConvCustomPlanCityParameters(ConvCustomPlanCityReport info, out ParameterArray accountParams, out ParameterArray planParams, out ParameterArray planReportParams)
        {
            // Uses the region builder, not BuildPlanHourParameters, so its out rows suit the
            // region tables the caller writes to.
            BuildCityRegionParameters(info, out accountParams, out planParams, out planReportParams);
            var mDate = Tools.GetDate(info.Date);
            ParameterArray parameters = new ParameterArray();
            parameters.Add(ReportTables.ConvertCustomReportPlanCityBase.Year, mDate.Year);
            parameters.Add(ReportTables.ConvertCustomReportPlanCityBase.Month, mDate.Month);
            parameters.Add(ReportTables.ConvertCustomReportPlanCityBase.Day, mDate.Day);
            parameters.Add(ReportTables.ConvertCustomReportPlanCityBase.Week, mDate.Week);
            parameters.Add(ReportTables.ConvertCustomReportPlanCityBase.Device, info.Device);
            parameters.Add(ReportTables.ConvertCustomReportPlanCityBase.Prov, info.Prov);
            parameters.Add(ReportTables.ConvertCustomReportPlanCityBase.City, info.City);
            parameters.Add(ReportTables.ConvertCustomReportPlanCityBase.PlanId, info.PlanId);
            // Dialogue through KfConv4 are the same custom counters as in the hourly custom
            // builder, copied one to one.
            parameters.Add(ReportTables.ConvertCustomReportPlanCityBase.Dialogue, info.Dialogue);
            parameters.Add(ReportTables.ConvertCustomReportPlanCityBase.Guest, info.Guest);
            parameters.Add(ReportTables.ConvertCustomReportPlanCityBase.Fleave, info.Fleave);
            parameters.Add(ReportTables.ConvertCustomReportPlanCityBase.DeepConv, info.DeepConv);
            parameters.Add(ReportTables.ConvertCustomReportPlanCityBase.KfConv1, info.KfConv1);
            parameters.Add(ReportTables.ConvertCustomReportPlanCityBase.KfConv2, info.KfConv2);
            parameters.Add(ReportTables.ConvertCustomReportPlanCityBase.KfConv3, info.KfConv3);
            parameters.Add(ReportTables.ConvertCustomReportPlanCityBase.KfConv4, info.KfConv4);
            return parameters;
        }
        #endregion
        #region 地域线索
        /// <summary>
        /// Region landing-page variant. Its metric rows go to LandingPageReportPlanCityBase after
        /// the same three region statements.
        /// </summary>
        public int LandingPagePlanCityReportEvent(Auth auth, params LandingPagePlanCityReport[] datas)
        {
            List<Parameters> paramsList = new List<Parameters>();
            List<Parameters> accountList = new List<Parameters>();
            List<Parameters> planList = new List<Parameters>();
            List<Parameters> planReportList = new List<Parameters>();
            foreach (var data in datas)
            {
                ParameterArray account;
                ParameterArray planReport;
                ParameterArray plan;
                // The rows for each record come from BuildLandingPageParameters, with outs in
                // account, plan, planReport order like every other caller here.
                paramsList.Add(BuildLandingPageParameters(data, out account, out plan, out planReport));
                accountList.Add(account);
                planList.Add(plan);
                planReportList.Add(planReport);
            }
            // Same region tables and short-circuit rule as the other region methods.
            if (ReportTables.AccountReportCityRegion.InsertOrIgnore(accountList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && ReportTables.PlanList.InsertOrIgnore(planList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0
                && ReportTables.PlanReportCityRegion.InsertOrIgnore(planReportList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
            {
                // The method returns the count this insert reports for
                // LandingPageReportPlanCityBase.
                return ReportTables.LandingPageReportPlanCityBase.Insert(paramsList.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            else
            {
                // Returned when any of the three region statements gives a negative count, in
                // which case the landing-page rows are not inserted.
                return -1;
            }
        }
        #endregion
    }
}
