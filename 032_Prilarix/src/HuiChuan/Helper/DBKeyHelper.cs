/*
 * Builds database index keys for the current user and group and runs report statistics queries on
 * report tables. The ReportStatis overloads that take no dates read the report settings through
 * GetRptConfig and pass its start date, end date and device on to the explicit overloads, which
 * call the table's query method. Every index built here reads DataCache.UserId and
 * DataCache.GroupId at call time.
 */
using System;
using System.Windows;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.Model;
using MReportConfig = QuaveNor.Ellanix.V4.Report.MReportConfig;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;

namespace Prilarix.HuiChuan.Helper
{
    public class DBKeyHelper
    {
        /// <summary>
        /// DataCache must already hold the user and group ids, because they are combined with accId
        /// on each call.
        /// </summary>
        public static DBIndex GetDBIndex(long accId)
        {
            return Prilarix.Data.V3.HuiChuan.GetDBIndex(DataCache.UserId, DataCache.GroupId, accId);
        }

        /// <summary>
        /// A module key (DBKey.EHuiChuanModule_*) as the text a screen keys its templates and search by.
        /// </summary>
        public static string GetDBIndex(DBKey moduleKey)
        {
            return moduleKey.ToString();
        }

        public static DBIndex GetDBReportIndex()
        {
            // The last argument is fixed at 8, so callers cannot pick it.
            return Prilarix.Data.V3.HuiChuanReport.GetDBIndex(DataCache.UserId, DataCache.GroupId, 8L);
        }

        public static MReportConfig GetRptConfig()
        {
            var reportconfig = DataManager.Methods.GetReportSetEvent();
            // With no saved settings, the default spans the seven days up to yesterday: called on
            // day D, start is D-7 and end is D-1, each keeping the current time of day.
            if (reportconfig == null) //这里是为了统一新报表统计的时间为默认配置
            {
                reportconfig = new MReportConfig();
                reportconfig.startDate = DateTime.Now.AddDays(-7);
                reportconfig.endDate = DateTime.Now.AddDays(-1);
            }
            return reportconfig;
        }

        public static void ReportStatis(TableReportStatis reportStatis, DBIndex dbindex)
        {
            // The settings are fetched again on every call, so a changed configuration applies
            // from the next query on.
            var reportconfig = GetRptConfig();
            DateTime begindate = reportconfig.startDate;
            DateTime enddate = reportconfig.endDate;
            ReportStatis(reportStatis, dbindex, begindate, enddate, reportconfig.device);
        }

        public static void ReportStatis(TableReportStatis reportStatis, DBIndex dbindex, DateTime begindate, DateTime enddate, int device)
        {
            // The device argument moves to the front here, as the query method expects it first.
            reportStatis.ExecuteSelect(device, begindate, enddate, dbindex);
        }


        public static void ReportStatis(TableReportConvertStatis reportStatis, DBIndex dbindex)
        {
            // This works the same way as the overload for TableReportStatis.
            var reportconfig = GetRptConfig();
            DateTime begindate = reportconfig.startDate;
            DateTime enddate = reportconfig.endDate;
            ReportStatis(reportStatis, dbindex, begindate, enddate, reportconfig.device);
        }

        public static void ReportStatis(TableReportConvertStatis reportStatis, DBIndex dbindex, DateTime begindate, DateTime enddate, int device)
        {
            reportStatis.ExecuteSelect(device, begindate, enddate, dbindex);
        }

        /// <summary>
        /// There is no configuration fallback here, so the caller must supply the dates, the hour
        /// bounds and the device.
        /// </summary>
        public static void ReportStatisHour(TableReportConvertStatis reportStatis, DBIndex dbindex, DateTime begindate, DateTime enddate, int starthour, int endhour, int device)
        {
            reportStatis.ExecuteSelectHour(device, begindate, enddate, starthour, endhour, dbindex);
        }
    }
}
