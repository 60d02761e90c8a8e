using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Data.V3.Ellanix;
using log4net;
using System;
using MyLogBase = Prilarix.Common.MyLogBase;

namespace Prilarix.Editor.BaiduSEM
{
    internal class AppLog
    {
        /// <summary>
        /// Logger shared by every class in this namespace.
        /// </summary>
        internal static ILog Log = MyLogBase.GetILog(nameof(AppLog), "");
    }

    public class DBKeyHelper
    {
        /// <summary>
        /// 获取表格查询KEYINdEX
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="accId"></param>
        /// <returns></returns>
        public static DBIndex GetTableIndex(int plat, long accId)
        {
            // The key comes from the current user and organisation plus platform and account, so
            // the same account id maps to separate stores for different users.
            return Sem.GetDBIndex(
            QuaveNor.Ellanix.V4.User.UserId,
            QuaveNor.Ellanix.V4.User.OrgId,
            plat, accId);
        }

        /// <summary>
        ///获取百度平台的index
        /// </summary>
        /// <param name="accId"></param>
        /// <returns></returns>
        public static DBIndex GetBaiduDBIndex(long accId)
        {
            // Same as GetTableIndex with platform fixed at 0.
            return Sem.GetDBIndex(
            QuaveNor.Ellanix.V4.User.UserId,
            QuaveNor.Ellanix.V4.User.OrgId,
            0, accId);
        }

        /// <summary>
        /// 报告统计
        /// </summary>
        /// <param name="reportStatis"></param>
        /// <param name="dbindex"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="device"></param>
        public static void ReportStatis(TableReportAllConvertStatis reportStatis, DBIndex dbindex, DateTime begindate, DateTime enddate, int device)
        {
            reportStatis.ExecuteSelect(device, begindate, enddate, dbindex);

        }
        /// <summary>
        /// 地域报告统计 (the region statistics tables, RegionReport_*Static)
        /// </summary>
        public static void ReportStatis(Table regionStatis, DBIndex dbindex, DateTime begindate, DateTime enddate, int device)
        {
            RegionReportStatis.ExecuteSelect(regionStatis, device, begindate, enddate, dbindex);
        }
        /// <summary>
        /// 报告统计
        /// </summary>
        /// <param name="reportStatis"></param>
        /// <param name="dbindex"></param>
        public static void ReportStatis(TableReportConvertStatis reportStatis, DBIndex dbindex)
        {
            // Uses the saved report settings when present.
            var set = DataManager.Methods.GetReportSetEvent();
            if (set == null)
            {
                // Fallback window when no settings exist: start is seven days ago, end is
                // yesterday. Device stays at its default.
                set = new QuaveNor.Ellanix.V4.Report.MReportConfig
                {
                    startDate = DateTime.Now.AddDays(-7),
                    endDate = DateTime.Now.AddDays(-1)
                };
            }
            DateTime begindate = set.startDate;
            DateTime enddate = set.endDate;
            reportStatis.ExecuteSelect(set.device, begindate, enddate, dbindex);

        }

        /// <summary>
        /// 获取刷新报告设置的统计内容
        /// </summary>
        /// <returns></returns>
        public static int GetSelecetdDevice()
        {
            // 0 (全部, all devices) when no report settings are saved.
            int device = 0;
            var set = DataManager.Methods.GetReportSetEvent();
            if (set != null)
            {
                device = set.device;
            }
            return device;
        }
    }
}
