using System;
using System.Collections.Generic;
using QuaveNor.Model;

namespace QuaveNor.SEM.Baidu
{
    /// <summary>
    /// Baidu-only reports: the OCPC report.
    /// </summary>
    public partial class Report
    {
        /// <summary>
        /// Raised by OnOcpcReport; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<OcpcReport> OcpcReportEvent;
        public static int OnOcpcReport(Auth auth, params OcpcReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return OcpcReportEvent?.Invoke(auth, datas) ?? 0;
        }
    }
}
