/*
 * Two report calls, build and generate, each passing its own identifier string and the same 3000
 * argument to the base class's doHttpReq and returning its typed Result.
 */
namespace QuaveNor.Ellanix
{
    internal class EllanixReportApi : EllanixApiBase
    {
        public Result<Report.BuildReportResponse> BuildReport(Report.BuildReportRequest req)
        {
            return doHttpReq<Report.BuildReportResponse>("MdWqKtX5vf4xT8zj", req, 3000);
        }

        public Result<Report.GenerateReportResponse> GenerateReport(Report.GenerateReportRequest req)
        {
            return doHttpReq<Report.GenerateReportResponse>("MdWQj7s9lEMCLIr", req, 3000);
        }
    }
}
