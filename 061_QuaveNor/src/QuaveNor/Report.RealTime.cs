using System;

namespace QuaveNor
{
    /// <summary>
    /// The real-time report request and answer that ReportService2.GetRealTimeReports (061) sends and
    /// reads through the account server. Written from that caller: it sets and reads no member, so
    /// the request carries the common parameters only.
    /// </summary>
    public partial class Report
    {
        [Serializable]
        public class RealTimeReportRequest : RequestParent
        {
        }

        [Serializable]
        public class RealTimeReportResponse
        {
        }
    }
}
