/*
 * Wraps two report calls as thin pass-throughs to the Request method inherited from ServiceBase.
 * Each one sends the caller's request object with a timeout of 30000 and returns the Result typed
 * to its matching response. The public methods take and return the QuaveNor.Report types, while
 * the nested classes below declare separate serializable shapes holding similar data. Neither
 * method checks or changes the request before sending it.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveNor.Ellanix;

namespace QuaveNor.Services
{
    internal class ReportService : ServiceBase
    {
        /// <summary>
        /// 构建报表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<QuaveNor.Report.BuildReportResponse> BuildReport(QuaveNor.Report.BuildReportRequest request)
        {
            // The first argument comes from jQN5T3xqjFP with a constant key that differs between
            // the two methods, so each method addresses its own operation.
            return this.Request<QuaveNor.Report.BuildReportResponse>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(177272), request, timeout: 30000);
        }

        /// <summary>
        /// 生成报表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<QuaveNor.Report.GenerateReportResponse> GenerateReport(QuaveNor.Report.GenerateReportRequest request)
        {
            return this.Request<QuaveNor.Report.GenerateReportResponse>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(177344), request, timeout: 30000);
        }

        /// <summary>
        /// Both nested request types inherit these fields, so each carries them beside its own.
        /// </summary>
        [Serializable]
        public class RequestParent
        {
            public String rid { get; set; }

            public Int64 umainid { get; set; }

            public Int64 uid { get; set; }

            public String cid { get; set; }

            public String osid { get; set; }

            public String version { get; set; }

            public String sdkversion { get; set; }
        }

        /// <summary>
        /// Nested inside ReportService, so this type is distinct from
        /// QuaveNor.Report.BuildReportRequest that the methods above take.
        /// </summary>
        [Serializable]
        public class BuildReportRequest : RequestParent
        {
            public Int64 accountId { get; set; }

            public Int32 plat { get; set; }

            /// <summary>
            /// Dates are plain strings here, so this type does not check their format.
            /// </summary>
            public string bdate { get; set; }

            public string edate { get; set; }

            public int dtype { get; set; }

            public int rtype { get; set; }

            public int ltype { get; set; }
        }

        [Serializable]
        public class BuildReportResponse
        {
            public String reportId { get; set; }

            public Int32 status { get; set; }

            public Int64 stime { get; set; }
        }

        [Serializable]
        public class GenerateReportRequest : RequestParent
        {
            /// <summary>
            /// This is the only field this request adds, with the same name and type as
            /// BuildReportResponse.reportId.
            /// </summary>
            public String reportId { get; set; }
        }

        [Serializable]
        public class GenerateReportResponse
        {
            public String reportId { get; set; }

            public Int32 status { get; set; }

            public String reportFilePath { get; set; }
        }
    }
}
