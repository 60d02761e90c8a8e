using AliGateway;
using Newtonsoft.Json.Linq;

namespace QuaveNor.Ali.Feed
{
    public partial class Report
    {
        /// <summary>
        /// 商品报告
        /// </summary>
        public class AdGroup
        {
            /// <summary>
            /// Sends the request with an Auth credential; the overload below does the same through
            /// an AuthVelsalix header, so both must name the same endpoint.
            /// </summary>
            public static Result<ReportFileType> Post(Auth auth, GetReportModel data)
                => AliGateway.ApiClient.PostJsonSourceless<ReportFileType>(auth, Api_Ad_AdGroupGetReport, data);

            /// <summary>
            /// AuthVelsalix variant of the call above; keep the endpoint in step with the Auth
            /// overload.
            /// </summary>
            public static Result<ReportFileType> Post(AuthVelsalix header, GetReportModel data)
                => AliGateway.ApiClient.PostJsonCore<ReportFileType>(header, Api_Ad_AdGroupGetReport, data);
        }
    }
}
