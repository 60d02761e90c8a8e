using AliGateway;
using System;

namespace QuaveNor.Ali.Feed
{
    public partial class Report
    {
        /// <summary>
        /// 人群推广报告接口
        /// </summary>
        public class Audience
        {
            /// <summary>
            /// Requests an audience report; the result is a task id to poll, not the report data
            /// itself.
            /// </summary>
            public static Result<ReportFileType> Post(Auth auth, Model data)
                => AliGateway.ApiClient.PostJsonSourceless<ReportFileType>(auth, Api_Ad_AudienceGetReport, data);

            /// <summary>
            /// AuthVelsalix variant; keep the endpoint identical to the Auth overload.
            /// </summary>
            public static Result<ReportFileType> Post(AuthVelsalix header, Model data)
                => AliGateway.ApiClient.PostJsonCore<ReportFileType>(header, Api_Ad_AudienceGetReport, data);

            /// <summary>
            /// dimType picks the grouping (1 by date, 3 by plan id) and optTarget may stay null.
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
                /// 1: 按天
                /// 2:按月
                /// </summary>
                public int unitOfTime { get; set; }

                /// <summary>
                /// 按日期统计传1，按计划id传3
                /// </summary>
                public int dimType { get; set; }

                /// <summary>
                /// 移动端投放目的，可为空
                /// </summary>
                public int? optTarget { get; set; }
            }
        }
    }
}
