/*
 * Posts a GetReportModel to the Api_Ad_OcpcpayGetReport endpoint through AliGateway.ApiClient; the
 * reply's taskId is then passed to GetFile and DownloadFile.
 */
using AliGateway;
using Newtonsoft.Json.Linq;

namespace QuaveNor.Ali.Feed
{
    public partial class Report
    {
        public class Ocpcpay
        {
            /// <summary>
            /// The Auth overload uses PostJsonSourceless; the AuthVelsalix overload uses
            /// PostJsonCore.
            /// </summary>
            public static Result<ReportFileType> Post(Auth auth, GetReportModel data)
               => AliGateway.ApiClient.PostJsonSourceless<ReportFileType>(auth, Api_Ad_OcpcpayGetReport, data);

            /// <summary>
            /// AuthVelsalix variant; keep the endpoint matched to the Auth overload.
            /// </summary>
            public static Result<ReportFileType> Post(AuthVelsalix header, GetReportModel data)
                => AliGateway.ApiClient.PostJsonCore<ReportFileType>(header, Api_Ad_OcpcpayGetReport, data);
        }
    }
}
