using AliGateway;
using Newtonsoft.Json.Linq;

namespace QuaveNor.Ali.Feed
{
    public partial class Report
    {
        /// <summary>
        /// 计划报告
        /// </summary>
        public class Campaign
        {
            /// <summary>
            /// Returns a task id and ready flag; the report file comes later through GetFile and
            /// DownloadFile.
            /// </summary>
            public static Result<ReportFileType> Post(Auth auth, GetReportModel data)
                => AliGateway.ApiClient.PostJsonSourceless<ReportFileType>(auth, Api_Ad_CampaignGetReport, data);

            /// <summary>
            /// AuthVelsalix variant of the campaign request, same endpoint as above.
            /// </summary>
            public static Result<ReportFileType> Post(AuthVelsalix header, GetReportModel data)
                => AliGateway.ApiClient.PostJsonCore<ReportFileType>(header, Api_Ad_CampaignGetReport, data);
        }
    }
}
