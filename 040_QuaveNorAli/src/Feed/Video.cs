using AliGateway;
using Newtonsoft.Json.Linq;
using System;

namespace QuaveNor.Ali.Feed
{
    public partial class Report
    {
        /// <summary>
        /// 视频报告
        /// </summary>
        public class Video
        {
            /// <summary>
            /// Sends a video report request; the reply holds only a task id and ready flag, not
            /// report rows.
            /// </summary>
            public static Result<ReportFileType> Post(Auth auth, Model data)
                => AliGateway.ApiClient.PostJsonSourceless<ReportFileType>(auth, Api_OpenApi_Vympc_GetReport, data);

            /// <summary>
            /// AuthVelsalix variant; keep the endpoint identical to the Auth overload.
            /// </summary>
            public static Result<ReportFileType> Post(AuthVelsalix header, Model data)
               => AliGateway.ApiClient.PostJsonCore<ReportFileType>(header, Api_OpenApi_Vympc_GetReport, data);

            /// <summary>
            /// platform, style and networkEnv are nullable so they can be omitted for non-daily
            /// queries but must be set for daily ones. videoIds holds at most 10 entries, and
            /// unitOfTime must be 1 for a daily report.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 查询视频分日报告时必须提供
                /// 待查询推广场景，关键词：1，猜你喜欢：3，定向：6
                /// </summary>
                public int? platform { get; set; }

                /// <summary>
                /// 查询视频分日报告时必须提供
                /// 待查询计划的创意样式，短视频：1长视频：3图文：27模板视频：49
                /// </summary>
                public int? style { get; set; }

                /// <summary>
                /// 查询视频分日报告时必须提供
                /// 待查询计划的状态，量子恒道中分为SEARCH/FEEDS，分别对应店内视频和站外视频
                /// </summary>
                public int? networkEnv { get; set; }

                /// <summary>
                /// 视频id列表，不超过10个
                /// </summary>
                public long[] videoIds { get; set; }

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
                ///2:按月
                /// </summary>
                public int unitOfTime { get; set; }
            }
        }
    }
}
