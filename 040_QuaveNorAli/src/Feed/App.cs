using AliGateway;
using Prilarix.Common;
using Newtonsoft.Json.Linq;
using System;

namespace QuaveNor.Ali.Feed
{
    public partial class Report
    {

        /// <summary>
        /// 应用推广报告（天/月）
        /// </summary>
        public class App
        {
            /// <summary>
            /// Only requests generation; the returned taskId must be polled through GetFile before
            /// the report can be downloaded.
            /// </summary>
            public static Result<ReportFileType> Post(Auth auth, Model data)
                => AliGateway.ApiClient.PostJsonSourceless<ReportFileType>(auth, Api_Ad_AppGetReport, data);

            /// <summary>
            /// Same request sent with an AuthVelsalix header instead of Auth; both overloads share
            /// one endpoint.
            /// </summary>
            public static Result<ReportFileType> Post(AuthVelsalix header, Model data)
                => AliGateway.ApiClient.PostJsonCore<ReportFileType>(header, Api_Ad_AppGetReport, data);

            /// <summary>
            /// Unlike GetReportModel this carries no performanceData but adds platform; a null
            /// platform is allowed and leaves the filter unset.
            /// </summary>
            [Serializable]
            public class Model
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
                ///  1: 按天
                ///  2:按月
                /// </summary>
                public int unitOfTime { get; set; }

                /// <summary>
                /// 推广平台，可为空
                /// </summary>
                public int? platform { get; set; }
            }
        }
    }
}
