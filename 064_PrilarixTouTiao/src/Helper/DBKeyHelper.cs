/*
 * Builds database index keys and runs report statistics queries. Account keys come from the static
 * User.UserId and User.OrgId plus an account id, and report keys come from the same two values
 * with a fixed third argument. GetRptConfig reads the saved report setting, or falls back to a
 * default date range. The two-argument ReportStatis overloads read that setting once and pass its
 * start date, end date and device to the five-argument overloads. Those overloads call
 * ExecuteSelect on the table object they are given and return nothing.
 */
namespace Prilarix.TouTiao.Helper
{
    using User = QuaveNor.Ellanix.V4.User;
    using System;
    using Prilarix.Data.V3;
    using Prilarix.Data.V3.Toutiao;
    using Prilarix.Data.V3.Ellanix;
    using QuaveNor;
    using QuaveNor.Ellanix.V4;
    using MReportConfig = QuaveNor.Ellanix.V4.Report.MReportConfig;

    /// <summary>
    /// 数据库Key封装
    /// </summary>
    public static class DBKeyHelper
    {
        /// <summary>
        /// 获取数据库Key
        /// </summary>
        /// <returns></returns>
        public static DBIndex GetDBIndex(this long accId)
        {
            // This is an extension method, so callers write accId.GetDBIndex(). Only the account
            // id varies per call; the user and org parts are read from the static User on every
            // call.
            DBIndex dbIndex = Prilarix.Data.V3.TouTiao.GetDBIndex(
                User.UserId,
                User.OrgId,
                accId
                );
            return dbIndex;
        }
        /// <summary>
        /// 获取数据库Key
        /// </summary>
        /// <returns></returns>
        public static DBIndex GetDBReportIndex()
        {
            // This uses the same user and org values as GetDBIndex, but passes the fixed argument
            // 6 where that method passes an account id.
            DBIndex dbIndex =
                Prilarix.Data.V3.TouTiaoReport.GetDBIndex(User.UserId, User.OrgId, 6);
            return dbIndex;
        }
        /// <summary>
        /// 获取报表配置
        /// </summary>
        /// <returns></returns>
        public static MReportConfig GetRptConfig()
        {
            MReportConfig reportConfig =
                global::Prilarix.Data.V3.Ellanix.DataManager.Methods.GetReportSetEvent();
            // With no saved setting, the fallback starts seven days ago and ends yesterday.
            if (reportConfig == null)
            {
                // DateTime.Now keeps the time of day. Run on the 10th at 15:00, the range is the
                // 3rd at 15:00 to the 9th at 15:00. device is not set here, so it keeps the type's
                // default.
                reportConfig = new MReportConfig() { startDate = DateTime.Now.AddDays(-7), endDate = DateTime.Now.AddDays(-1) };
            }
            return reportConfig;
        }
        /// <summary>
        /// 报表统计
        /// </summary>
        /// <param name="reportStatis"></param>
        /// <param name="dbindex"></param>
        public static void ReportStatis(TableReportStatis reportStatis, DBIndex dbindex)
        {
            // The setting is read again on every call, so a change saved between calls takes
            // effect. Dates and device always come from one config object.
            MReportConfig reportConfig = GetRptConfig();
            var beginDate = reportConfig.startDate;
            var endDate = reportConfig.endDate;
            ReportStatis(reportStatis, dbindex, beginDate, endDate, reportConfig.device);
        }
        /// <summary>
        /// 报表统计
        /// </summary>
        /// <param name="reportStatis"></param>
        /// <param name="dbindex"></param>
        public static void ReportStatis(TableLiveRoomReportStatis reportStatis, DBIndex dbindex)
        {
            MReportConfig reportConfig = GetRptConfig();
            var beginDate = reportConfig.startDate;
            var endDate = reportConfig.endDate;
            ReportStatis(reportStatis, dbindex, beginDate, endDate, reportConfig.device);
        }
        /// <summary>
        /// 报表统计
        /// </summary>
        /// <param name="reportStatis"></param>
        /// <param name="dbindex"></param>
        public static void ReportStatis(TableReportStatis reportStatis, DBIndex dbindex, DateTime begindate, DateTime enddate, int device)
        {
            // These overloads are thin wrappers; the one at 96 is identical for
            // TableLiveRoomReportStatis. The overload is picked by the static type of the first
            // argument.
            reportStatis.ExecuteSelect(device, begindate, enddate, dbindex);
        }
        /// <summary>
        /// 报表统计
        /// </summary>
        /// <param name="reportStatis"></param>
        /// <param name="dbindex"></param>
        public static void ReportStatis(TableLiveRoomReportStatis reportStatis, DBIndex dbindex, DateTime begindate, DateTime enddate, int device)
        {
            reportStatis.ExecuteSelect(device, begindate, enddate, dbindex);
        }



    }
}
