namespace Prilarix.QianChuan.Helper
{
    using System;
    using Prilarix.Data.V3;
    using Prilarix.Data.V3.Ellanix;
    using Prilarix.Data.V3.Qianchuan;
    using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
    using QuaveNor.Ellanix.Model;
    using MReportConfig = QuaveNor.Ellanix.V4.Report.MReportConfig;

    /// <summary>
    /// Written from its callers in the QianChuan Bll and client (the part held none): the local
    /// database of an account, and the report statistics over the saved report setting, in the
    /// form of the sister helpers (Prilarix.HuiChuan.Helper.DBKeyHelper).
    /// </summary>
    public static class DBKeyHelper
    {
        /// <summary>
        /// The database of one account of the logged-in user and group.
        /// </summary>
        public static DBIndex GetDBIndex(this long accId)
        {
            return Prilarix.Data.V3.QianChuan.GetDBIndex(DataCache.UserId, DataCache.GroupId, accId);
        }

        /// <summary>
        /// The saved report setting; without one, the last seven days up to yesterday.
        /// </summary>
        public static MReportConfig GetRptConfig()
        {
            MReportConfig reportConfig = DataManager.Methods.GetReportSetEvent();
            if (reportConfig == null)
            {
                reportConfig = new MReportConfig() { startDate = DateTime.Now.AddDays(-7), endDate = DateTime.Now.AddDays(-1) };
            }
            return reportConfig;
        }

        /// <summary>
        /// Fills the statistics table of a list over the dates and device of the saved report setting.
        /// </summary>
        public static void ReportStatis(TableReportStatis reportStatis, DBIndex dbindex)
        {
            MReportConfig reportConfig = GetRptConfig();
            ReportStatis(reportStatis, dbindex, reportConfig.startDate, reportConfig.endDate, reportConfig.device);
        }

        /// <summary>
        /// Fills the statistics table of a list over the given dates and device.
        /// </summary>
        public static void ReportStatis(TableReportStatis reportStatis, DBIndex dbindex, DateTime begindate, DateTime enddate, int device)
        {
            reportStatis.ExecuteSelect(device, begindate, enddate, dbindex);
        }
    }
}
