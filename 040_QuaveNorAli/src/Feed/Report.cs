/*
 * Holds the request and reply shapes shared by the feed report calls, plus the two follow-up
 * calls. A report call posts a GetReportModel, or its own Model, and gets back a ReportFileType
 * whose taskId names a generation task. GetFile posts a FileRequest carrying that taskId to check
 * ready. DownloadFile posts the same FileRequest to fetch the report, either as an untyped object
 * or written to saveFile and tracked through a Progress and ProgressState. Each of these calls has
 * an Auth overload and an AuthVelsalix overload that target the same endpoint.
 */
using AliGateway;
using Prilarix.Common;
using System;

namespace QuaveNor.Ali.Feed
{
    /// <summary>
    /// 数据报告
    /// Feed
    /// OpenApi
    /// API
    /// </summary>
    public partial class Report
    {
        /// <summary>报表请求</summary>
        [Serializable]
        public class GetReportModel
        {
            /// <summary>
            /// 开始日期，yyyy-MM-dd格式
            /// </summary>
            public string startDate { get; set; }

            /// <summary>
            /// 结束日期，yyyy-MM-dd格式
            /// </summary>
            public string endDate { get; set; }

            /// <summary>
            /// 统计周期，日期报告按天统计必须为1
            /// 1: 按天
            /// </summary>
            public int unitOfTime { get; set; }

            /// <summary>
            /// 报告的数据内容
            /// </summary>
            public string[] performanceData { get; set; }
        }

        /// <summary>报表类型</summary>
        [Serializable]
        public class ReportFileType
        {
            /// <summary>报表生成任务的id，可以使用此id获取报表生成是否完成和下载地址</summary>
            public long? taskId { get; set; }

            /// <summary>生成是否完成</summary>
            public bool? ready { get; set; }
        }

        /// <summary>文件请求</summary>
        [Serializable]
        public class FileRequest
        {
            /// <summary>报表生成任务的id</summary>
            public long taskId { get; set; }

            /// <summary>是否是广告报表</summary>
            public bool? adReport { get; set; }
        }

        /// <summary>下载报表</summary>
        public class DownloadFile
        {
            ///<summary>下载报表</summary>
            public static Result<object> Post(Auth auth, FileRequest request)
              => AliGateway.ApiClient.PostUntyped(auth, Api_OpenApi_Ali_Feed_Report_DownloadFile, request);

            ///<summary>下载报表</summary>
            public static Result<object> Post(AuthVelsalix header, FileRequest request)
                => AliGateway.ApiClient.PostUntypedCore(header, Api_OpenApi_Ali_Feed_Report_DownloadFile, request);

            ///<summary>下载到文件</summary>
            public static ProgressState DownFile(Progress task, Auth auth, FileRequest model, string saveFile)
                => AliGateway.ApiClient.DownloadFile(task, auth, Api_OpenApi_Ali_Feed_Report_DownloadFile, model, saveFile);

            ///<summary>下载到文件</summary>
            public static ProgressState DownFile(Progress task, AuthVelsalix header, FileRequest model, string saveFile)
                => AliGateway.ApiClient.DownloadFileCore(task, header, Api_OpenApi_Ali_Feed_Report_DownloadFile, model, saveFile);
        }

         /// <summary>获取文件</summary>
        public class GetFile
        {
            /// <summary>
            /// Reply type for GetFile. The report calls deserialize straight into ReportFileType,
            /// but GetFile's status is nested one level down, so callers read
            /// Data.reportFileType.ready and Data.reportFileType.taskId.
            /// </summary>
            public class Data
            {
                /// <summary>
                /// This reference can be null, and so can its nullable taskId and ready. Test ready
                /// == true, not merely "not false", before calling DownloadFile with the taskId.
                /// </summary>
                public ReportFileType reportFileType { get; set; }
            }

            ///<summary>是否已生成，根据task_id</summary>
            public static Result<Data> Post(Auth auth, FileRequest request)
                => AliGateway.ApiClient.PostJsonSourceless<Data>(auth, Api_OpenApi_Ali_Feed_Report_GetFile, request);

            ///<summary>是否已生成，根据task_id</summary>
            public static Result<Data> Post(AuthVelsalix header, FileRequest request)
                => AliGateway.ApiClient.PostJsonCore<Data>(header, Api_OpenApi_Ali_Feed_Report_GetFile, request);
        }
    }
}
