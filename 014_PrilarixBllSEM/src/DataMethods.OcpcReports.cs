/*
 * Turns report records into database parameter rows and writes them. Each builder takes one
 * record, splits its date into year, month, day and week columns, and copies its fields into one
 * or more ParameterArray sets: one set is returned and the others come back through out
 * parameters. The two public event methods run a builder over every record in a batch and collect
 * two lists. They first write the list rows with InsertOrIgnore and only insert the report rows if
 * that call returns zero or more; otherwise they return -1.
 */
#pragma warning disable CS1591
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {

        /// <summary>
        /// 数据传输 添加账户城市地域数据表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildAccountCityParameters(DatalinkAccountCityReport report, out ParameterArray cityParams, out ParameterArray provParams)
        {
            // Every row built below takes its Year, Month, Day and Week from this one MDate, so
            // the city, province and conversion rows for a record always share the same date key.
            MDate date = Prilarix.Data.V3.Tools.GetDate(report.Date);

            // The city row is keyed by date, province, city, device and account, and it is handed
            // back through the first out parameter.
            cityParams = new ParameterArray();
            cityParams.Add(ReportTables.AccountReportCityRegion.Year, date.Year);
            cityParams.Add(ReportTables.AccountReportCityRegion.Month, date.Month);
            cityParams.Add(ReportTables.AccountReportCityRegion.Day, date.Day);
            cityParams.Add(ReportTables.AccountReportCityRegion.Week, date.Week);
            cityParams.Add(ReportTables.AccountReportCityRegion.Prov, report.Prov);
            cityParams.Add(ReportTables.AccountReportCityRegion.City, report.City);
            cityParams.Add(ReportTables.AccountReportCityRegion.Device, report.Device);
            cityParams.Add(ReportTables.AccountReportCityRegion.AccountId, report.AccountId);
            // Display, Click and Cost are written as 0 here rather than taken from the report, so
            // these rows carry only the key columns and zeroed traffic figures.
            cityParams.Add(ReportTables.AccountReportCityRegion.Display, 0);
            cityParams.Add(ReportTables.AccountReportCityRegion.Click, 0);
            cityParams.Add(ReportTables.AccountReportCityRegion.Cost, 0);


            // The province row uses the same key as the city row minus the City column, so several
            // cities in one province produce province rows with the same key values.
            provParams = new ParameterArray();
            provParams.Add(ReportTables.AccountReportProvRegion.Year, date.Year);
            provParams.Add(ReportTables.AccountReportProvRegion.Month, date.Month);
            provParams.Add(ReportTables.AccountReportProvRegion.Day, date.Day);
            provParams.Add(ReportTables.AccountReportProvRegion.Week, date.Week);
            provParams.Add(ReportTables.AccountReportProvRegion.Prov, report.Prov);
            provParams.Add(ReportTables.AccountReportProvRegion.Device, report.Device);
            provParams.Add(ReportTables.AccountReportProvRegion.AccountId, report.AccountId);
            provParams.Add(ReportTables.AccountReportProvRegion.Display, 0);
            provParams.Add(ReportTables.AccountReportProvRegion.Click, 0);
            provParams.Add(ReportTables.AccountReportProvRegion.Cost, 0);

            // Only this conversion row copies the record's own conversion counts. Its key matches
            // the city row field for field, which lets the two be matched on date, province, city,
            // device and account.
            ParameterArray convertParams = new ParameterArray();
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Year, date.Year);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Month, date.Month);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Day, date.Day);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Week, date.Week);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Prov, report.Prov);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.City, report.City);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Device, report.Device);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.AccountId, report.AccountId);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Conv, report.Conv);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Dialogue, report.Dialogue);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Guest, report.Guest);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Fleave, report.Fleave);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.DeepConv, report.DeepConv);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.InvalidConv, report.InvalidConv);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.KfConv1, report.KfConv1);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.KfConv2, report.KfConv2);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.KfConv3, report.KfConv3);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.KfConv4, report.KfConv4);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.KfConv5, report.KfConv5);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.KfConv6, report.KfConv6);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.ClickWx, report.ClickWx);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.ClickBtnWx, report.ClickBtnWx);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.CopyWx, report.CopyWx);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.OpenWx, report.OpenWx);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.ScanWx, report.ScanWx);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Submit, report.Submit);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Phone, report.Phone);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Download, report.Download);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Register, report.Register);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Login, report.Login);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.DialogueZx, report.DialogueZx);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Cart, report.Cart);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Order, report.Order);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Payment, report.Payment);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Signup, report.Signup);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.Activity, report.Activity);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.TConv1, report.TConv1);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.TConv2, report.TConv2);
            convertParams.Add(ReportTables.ConvertReportAccountCityRegion.TConv3, report.TConv3);
            // The conversion set is the return value, while the city and province sets leave
            // through the out parameters; a caller needs all three to write every table.
            return convertParams;
        }

        /// <summary>
        /// NoInlining keeps this method out of JIT inlining, so it always keeps its own stack
        /// frame. The method returns the row count from the report insert, or -1 when the list
        /// write returns a negative value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int OcpcReportEvent(Auth auth, params OcpcReport[] datas)
        {
            // list1 collects the report rows and list2 the matching list rows. Both get one entry
            // per input record, in the same order.
            List<Parameters> list1 = new List<Parameters>();
            List<Parameters> list2 = new List<Parameters>();
            foreach (OcpcReport report in datas)
            {
                ParameterArray listParams;
                // The builder returns the report row and fills listParams through its out
                // parameter, so both lists grow together on each pass.
                list1.Add(BuildOcpcParameters(report, out listParams));
                list2.Add(listParams);
            }
            // The list rows are written first, and the report rows are written only if this result
            // is zero or more. A negative result skips the report insert entirely.
            if (ReportTables.OcpcList.InsertOrIgnore(list2.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
            {
                // GetDbIndex(auth) is evaluated again here, so both statements go to the database
                // index chosen for the same auth.
                return ReportTables.OcpcReport.Insert(list1.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            // A negative result from the list write leaves the report rows unwritten and is
            // reported to the caller as -1.
            return -1;
        }

        /// <summary>
        /// Builds the two row sets for one OCPC record. It is internal and static, so it reads no
        /// instance state and can be called apart from the event method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Parameters BuildOcpcParameters(OcpcReport report, out ParameterArray listParams)
        {
            // The list row holds only AccountId, TargetPackageId and a package name. A record
            // therefore ties its package id to an account here, since the report row below does
            // not carry AccountId.
            listParams = new ParameterArray();
            listParams.Add(ReportTables.OcpcList.AccountId, report.AccountId);
            listParams.Add(ReportTables.OcpcList.TargetPackageId, report.TargetPackageId);
            // The TargetPackageName column is filled from PackPlanNameStatus. The same value is
            // also stored in the report row's PackPlanNameStatus column.
            listParams.Add(ReportTables.OcpcList.TargetPackageName, report.PackPlanNameStatus);

            // The date is split with the same Tools.GetDate call the city builder uses, so the
            // Year, Month, Day and Week columns follow the same rules in both tables.
            MDate date = Prilarix.Data.V3.Tools.GetDate(report.Date);

            // The report row is keyed by TargetPackageId plus date and device. It holds the raw
            // Display, Click and Cost figures and three ratios worked out from them.
            ParameterArray reportParams = new ParameterArray();
            reportParams.Add(ReportTables.OcpcReport.TargetPackageId, report.TargetPackageId);
            reportParams.Add(ReportTables.OcpcReport.Year, date.Year);
            reportParams.Add(ReportTables.OcpcReport.Month, date.Month);
            reportParams.Add(ReportTables.OcpcReport.Day, date.Day);
            reportParams.Add(ReportTables.OcpcReport.Week, date.Week);
            reportParams.Add(ReportTables.OcpcReport.Device, report.Device);
            reportParams.Add(ReportTables.OcpcReport.Display, report.Display);
            reportParams.Add(ReportTables.OcpcReport.Click, report.Click);
            reportParams.Add(ReportTables.OcpcReport.Cost, report.Cost);
            // CTR passes Click * 100 as the first argument and Display as the second. For example,
            // 5 clicks over 200 displays passes 500 and 200, giving 2.5 if the helper divides. The
            // last argument is 4 for all three ratios.
            reportParams.Add(ReportTables.OcpcReport.CTR, CalHelper.GetExcept(report.Click * 100, report.Display, 4));
            // CPC passes Cost and Click unscaled. For example, a cost of 30 over 5 clicks passes
            // 30 and 5.
            reportParams.Add(ReportTables.OcpcReport.CPC, CalHelper.GetExcept(report.Cost, report.Click, 4));
            // CPM scales Cost by 1000.0, a double literal, so the first argument is a
            // floating-point value whatever numeric type Cost has. For example, a cost of 30
            // passes 30000.0 with Display.
            reportParams.Add(ReportTables.OcpcReport.CPM, CalHelper.GetExcept(report.Cost * 1000.0, report.Display, 4));
            // The conversion detail columns are copied one to one from the record's fields of the
            // same number, and the numbers appear in no numeric order.
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail1, report.OcpcConversionsDetail1);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail19, report.OcpcConversionsDetail19);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail17, report.OcpcConversionsDetail17);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail18, report.OcpcConversionsDetail18);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail43, report.OcpcConversionsDetail43);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail51, report.OcpcConversionsDetail51);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail5, report.OcpcConversionsDetail5);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail16, report.OcpcConversionsDetail16);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail3, report.OcpcConversionsDetail3);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail2, report.OcpcConversionsDetail2);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail30, report.OcpcConversionsDetail30);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail35, report.OcpcConversionsDetail35);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail32, report.OcpcConversionsDetail32);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail7, report.OcpcConversionsDetail7);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail10, report.OcpcConversionsDetail10);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail20, report.OcpcConversionsDetail20);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail6, report.OcpcConversionsDetail6);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail50, report.OcpcConversionsDetail50);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail41, report.OcpcConversionsDetail41);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail42, report.OcpcConversionsDetail42);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail8, report.OcpcConversionsDetail8);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail31, report.OcpcConversionsDetail31);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail33, report.OcpcConversionsDetail33);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail12, report.OcpcConversionsDetail12);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail34, report.OcpcConversionsDetail34);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail36, report.OcpcConversionsDetail36);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail40, report.OcpcConversionsDetail40);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail15, report.OcpcConversionsDetail15);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail9, report.OcpcConversionsDetail9);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail14, report.OcpcConversionsDetail14);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail27, report.OcpcConversionsDetail27);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail4, report.OcpcConversionsDetail4);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail25, report.OcpcConversionsDetail25);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail26, report.OcpcConversionsDetail26);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail52, report.OcpcConversionsDetail52);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail28, report.OcpcConversionsDetail28);
            reportParams.Add(ReportTables.OcpcReport.OcpcConversionsDetail49, report.OcpcConversionsDetail49);
            // The remaining columns copy the package status, the bid level, bid type and
            // configuration, the conversion type, the filtered conversion sum and the transaction
            // price straight from the record.
            reportParams.Add(ReportTables.OcpcReport.PackPlanNameStatus, report.PackPlanNameStatus);
            reportParams.Add(ReportTables.OcpcReport.OCPCLevel, report.OCPCLevel);
            reportParams.Add(ReportTables.OcpcReport.OCPCBidType, report.OCPCBidType);
            reportParams.Add(ReportTables.OcpcReport.OCPCConf, report.OCPCConf);
            reportParams.Add(ReportTables.OcpcReport.ConvertType, report.ConvertType);
            reportParams.Add(ReportTables.OcpcReport.FilteredConversionsSum, report.FilteredConversionsSum);
            reportParams.Add(ReportTables.OcpcReport.TransPrice, report.TransPrice);
            return reportParams;
        }
        #region Other
        /// <summary>
        /// This is the same two-stage write as OcpcReportEvent, run on the Ocpcs tables. Rows are
        /// built by BuildOcpcsParameters, written to OcpcsList with InsertOrIgnore, and then
        /// inserted into OcpcsReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int OcpcsReportEvent(Auth auth, params OcpcsReport[] datas)
        {
            // As in the method above, list1 holds the report rows and list2 the list rows, paired
            // by position.
            List<Parameters> list1 = new List<Parameters>();
            List<Parameters> list2 = new List<Parameters>();
            foreach (OcpcsReport report in datas)
            {
                ParameterArray listParams;
                list1.Add(BuildOcpcsParameters(report, out listParams));
                list2.Add(listParams);
            }
            // The OcpcsReport insert runs only when this list write returns zero or more, and both
            // calls use GetDbIndex(auth) for the database index.
            if (ReportTables.OcpcsList.InsertOrIgnore(list2.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
            {
                return ReportTables.OcpcsReport.Insert(list1.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            // A negative result from the list write is passed on as -1, and no report rows are
            // inserted in that case.
            return -1;
        }
        #endregion
    }
}
