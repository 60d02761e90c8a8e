using AliGateway;
using QuaveNor.Ali.Feed;

namespace QuaveNor.Ali.Feed
{
    public partial class Report
    {
        /// <summary>账户报表</summary>
        public class Account
        {
            ///<summary>提交</summary>
            public static Result<ReportFileType> Post(Auth auth, GetReportModel model)
               => AliGateway.ApiClient.PostJsonSourceless<ReportFileType>(auth, Api_OpenApi_Ali_Feed_Report_Account, model);

            ///<summary>提交</summary>
            public static Result<ReportFileType> Post(AuthVelsalix header, GetReportModel model)
                => AliGateway.ApiClient.PostJsonCore<ReportFileType>(header, Api_OpenApi_Ali_Feed_Report_Account, model);
        }
    }
}
