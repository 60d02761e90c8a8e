using AliGateway;
using Newtonsoft.Json.Linq;

namespace QuaveNor.Ali.Feed
{
    public partial class Report
    {
        /// <summary>
        /// 账户报告
        /// </summary>
        public class OcpcpayAccount
        {
            /// <summary>
            /// Uses its own account-level endpoint, separate from the Account class.
            /// </summary>
            public static Result<ReportFileType> Post(Auth auth, GetReportModel data)
                => AliGateway.ApiClient.PostJsonSourceless<ReportFileType>(auth, Api_OcpcpayAccount_GetReport, data);

            /// <summary>
            /// AuthVelsalix variant of the same call; both overloads must share the endpoint.
            /// </summary>
            public static Result<ReportFileType> Post(AuthVelsalix header, GetReportModel data)
                => AliGateway.ApiClient.PostJsonCore<ReportFileType>(header, Api_OcpcpayAccount_GetReport, data);
        }
    }
}
