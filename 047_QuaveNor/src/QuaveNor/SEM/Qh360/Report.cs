using System;
using System.Collections.Generic;
using QuaveNor.Model;

namespace QuaveNor.SEM.Qh360
{
    /// <summary>
    /// 360-only reports: OCPC and Fengwu.
    /// </summary>
    public partial class Report
    {
        /// <summary>
        /// Raised by OnOcpcReport; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<OcpcsReport> OcpcReportEvent;
        public static int OnOcpcReport(Auth auth, params OcpcsReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return OcpcReportEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnFengwuReport; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<FengwuReport> FengwuReportEvent;
        public static int OnFengwuReport(Auth auth, params FengwuReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return FengwuReportEvent?.Invoke(auth, datas) ?? 0;
        }
    }
}
