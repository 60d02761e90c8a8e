using AliGateway;
using Newtonsoft.Json.Linq;

namespace QuaveNor.Ali.Feed
{
    public partial class Report
    {
        /// <summary>
        /// 创意报告
        /// </summary>
        public class Creative
        {
            /// <summary>
            /// Returns a task id and ready flag; fetch the file later through GetFile and
            /// DownloadFile.
            /// </summary>
            public static Result<ReportFileType> Post(Auth auth, GetReportModel data)
                => AliGateway.ApiClient.PostJsonSourceless<ReportFileType>(auth, Api_Ad_CreativeGetReport, data);

            /// <summary>
            /// AuthVelsalix variant of the creative request, same endpoint as above.
            /// </summary>
            public static Result<ReportFileType> Post(AuthVelsalix header, GetReportModel data)
                => AliGateway.ApiClient.PostJsonCore<ReportFileType>(header, Api_Ad_CreativeGetReport, data);
        }
    }
}
