namespace Prilarix.KuaiShou.Helper
{
    using System;
    using Prilarix.Data.V3;
    using Prilarix.Data.V3.Ellanix;
    using Prilarix.Data.V3.Kuaishou;
    using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
    using QuaveNor.Ellanix.Model;
    using MReportConfig = QuaveNor.Ellanix.V4.Report.MReportConfig;

    /// <summary>
    /// Written from its callers in the KuaiShou Bll and client (the part held none): the local
    /// database of an account, and the report statistics over the saved report setting, in the
    /// form of the sister helpers (Prilarix.HuiChuan.Helper.DBKeyHelper).
    /// </summary>
    public class DBKeyHelper
    {
        /// <summary>
        /// The database of one account of the logged-in user and group.
        /// </summary>
        public static DBIndex GetDBIndex(long accId)
        {
            return Prilarix.Data.V3.KuaiShou.GetDBIndex(DataCache.UserId, DataCache.GroupId, accId);
        }

        /// <summary>
        /// 036's batch-add import popups and OrganizationHelper pass the account id as its text (AccItem.Aid).
        /// </summary>
        public static DBIndex GetDBIndex(string accId)
        {
            return GetDBIndex(Prilarix.Common.MyConvert.ToLong(accId, 0));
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
        /// Fills the statistics table of a list over the dates of the saved report setting.
        /// </summary>
        public static void ReportStatis(TableReportStatis reportStatis, DBIndex dbindex)
        {
            MReportConfig reportConfig = GetRptConfig();
            reportStatis.ExecuteSelect(reportConfig.startDate, reportConfig.endDate, dbindex);
        }

        /// <summary>
        /// The same for the account statistics table, which derives from the base statistics table.
        /// </summary>
        public static void ReportStatisBase(TableReportStatisBase reportStatis, DBIndex dbindex)
        {
            MReportConfig reportConfig = GetRptConfig();
            reportStatis.ExecuteSelect(reportConfig.startDate, reportConfig.endDate, dbindex);
        }
    }

    // 036 ModuleAudiences reads an account's database as accId.GetDBIndex(): GetDBIndex in the extension form.
    public static class DBKeyHelperExtensions
    {
        public static DBIndex GetDBIndex(this long accId) => DBKeyHelper.GetDBIndex(accId);
    }
}
