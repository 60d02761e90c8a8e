/*
 * Looks up per-account database table indexes for the current user and organization, and runs
 * report statistics queries from the saved report settings. The report settings are fetched again
 * on every call, so each query uses the current settings.
 */
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.SogouSEM;
using System;
using MReportConfig = QuaveNor.Ellanix.V4.Report.MReportConfig;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.SogouSEM
{
    public static class DBKeyHelper
    {
        public static DBIndex GetTableIndex(int plat, long accId)
        {
            return Sem.GetDBIndex(User.UserId, User.OrgId, plat, accId);
        }
        /// <summary>
        /// This extension form lets callers write accId.GetTableIndex(). It fixes the platform to
        /// AppConfig.Plat, where the overload above takes it as an argument.
        /// </summary>
        public static DBIndex GetTableIndex(this long accId)
        {
            return Sem.GetDBIndex(User.UserId, User.OrgId, (int)AppConfig.Plat, accId);
        } 
        /// <summary>
        /// Uses the saved report settings; when none are saved, it falls back to a range from
        /// seven days ago to yesterday with the default device.
        /// </summary>
        public static void ReportStatis(TableReportConvertStatis reportStatis, DBIndex dbindex)
        {
            MReportConfig reportSet = DataManager.Methods.GetReportSetEvent();

            if(reportSet == null)
            {
                // DateTime.Now keeps the time of day. Run at 10:00 on the 10th, the range is 10:00
                // on the 3rd to 10:00 on the 9th.
                reportSet = new MReportConfig()
                {
                  
                    startDate = DateTime.Now.AddDays(-7),
                    endDate = DateTime.Now.AddDays(-1),
                };
            }
            reportStatis.ExecuteSelect(reportSet.device, reportSet.startDate, reportSet.endDate, dbindex);
        }

        public static int GetSelecetdDevice()
        {
            MReportConfig reportSet = DataManager.Methods.GetReportSetEvent();
            // With no saved settings the device is 0.
            if(reportSet != null)
            {
                return reportSet.device;
            }
            return 0;
        }
    }
}
