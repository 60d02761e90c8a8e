/*
 * Declares the request and response shapes for report and download tasks, plus one call that asks
 * for a report. getReport takes a getReportRequest the caller has filled in and wraps it with the
 * auth header in PostData. It posts it to the "/getReport" URL through
 * ApiClient.VelsalixRequest.Request and reads the reply as getReportResponse.
 * GetTaskStateResponseType, DownloadRequestType and BulkJobRequestModel describe task state, file
 * ids and bulk jobs; getReport itself uses none of them.
 */
using Prilarix.Common;
using System;
using System.Web.Script.Serialization;
using static QuaveNor.Velsalix.Api.BulkJobService;

namespace QuaveNor.Velsalix.Api
{
    public class ReportService : serviceBaisc
    {

        #region getReport
        /// <summary>
        /// Inherits taskId from TaskStateType, so one reply object carries the task id together
        /// with status, progress and success. Unlike GetTaskStateResponseType, its progress and
        /// success are not nullable, so fields missing from the reply stay at 0 and false.
        /// </summary>
        [Serializable]
        public class getReportResponse : TaskStateType
        {
            public string status { get; set; }
            public double progress { get; set; }
            public bool success { get; set; }
        }

        /// <summary>
        /// Most fields take numeric codes, whose meanings are listed in the comments on each field.
        /// Only format has an explicit default (2, the json code), so a caller who never sets it
        /// still asks for json. The other ints stay 0, idOnly stays false, and the arrays stay null
        /// unless the caller sets them.
        /// </summary>
        [Serializable]
        public class getReportRequest
        {
            /// <summary>
            /// 投放数据EXT_DISPLAY
            /// 点击数据EXT_CLICK
            /// 展点EXT_DP
            /// 消费(毫分)EXT_COST
            /// 平均排名EXT_AVG_RANK
            /// 排名一消费EXT_RANK1_COST
            /// 排名一点击EXT_RANK1_CLICK
            /// 排名一投放EXT_RANK1_DISPLAY
            /// 排名一展点EXT_RANK1_DP
            /// 排名二消费EXT_RANK2_COST
            /// 排名二点击EXT_RANK2_CLICK
            /// 排名二投放EXT_RANK2_DISPLAY
            /// 排名二展点EXT_RANK2_DP
            /// 排名三消费EXT_RANK3_COST
            /// 排名三点击EXT_RANK3_CLICK
            /// 排名三投放EXT_RANK3_DISPLAY
            /// 排名三展点EXT_RANK3_DP
            /// 排名四-五消费EXT_RANK4TO5_COST
            /// 排名四-五点击EXT_RANK4TO5_CLICK
            /// 排名四-五投放EXT_RANK4TO5_DISPLAY
            /// 排名四-五展点EXT_RANK4TO5_DP
            /// 排名六-十消费EXT_RANK6TO10_COST
            /// 排名六-十点击EXT_RANK6TO10_CLICK
            /// 排名六-十投放EXT_RANK6TO10_DISPLAY
            /// 排名六-十展点EXT_RANK6TO10_DP
            /// </summary>
            public string[] performanceData { get; set; }
            /// <summary>
            /// 查询起始时间，yyyy-MM-dd格式
            /// </summary>
            public string startDate { get; set; }
            /// <summary>
            /// 查询结束时间，yyyy-MM-dd格式
            /// </summary>
            public string endDate { get; set; }
            /// <summary>
            /// 仅限单元报表、关键词报表：true-只查ID和查询维度，false-无限制
            /// </summary>
            public bool idOnly { get; set; }
            /// <summary>
            /// 报表详细程度
            /// </summary>
            public int levelOfDetails { get; set; }
            /// <summary>
            /// 筛选的属性
            /// </summary>
            public AttributeType[] attributes { get; set; }
            /// <summary>
            ///1-gzip格式
            ///2-json格式
            /// </summary>
            public int format { get; set; } = 2;

            /// <summary>
            /// 报表类型
            /// 1-账户报表 
            /// 2-推广计划报表 
            /// 3-推广单元报表 
            /// 4-关键词报表 
            /// 5-创意报表 
            /// 6-URL报表 
            /// 7-平台报表 
            /// 8-地域报表 
            /// 9-搜索词报表
            /// </summary>
            public int reportType { get; set; }
            /// <summary>
            /// 筛选的时间范围(与unitOfTime字段对应使用)
            /// 账户报表、创意报表、平台报表、地域报表:1-查询今日数据，2-查询昨日数据，3-按日统计查询最近7天，4-按日统计查询最近30天，5-按日统计查询所选日期
            /// 推广计划报表:1-按日统计查询最近7天，2-按日统计查询最近30天，3-按日统计查询指定时间范围
            /// 推广单元报表:2-按日统计查询最近7天，3-按日统计查询指定时间范围
            /// 关键词报表:1-按日统计查询最近7天，2-按日统计查询最近30天，3-按日统计查询指定时间范围；
            /// 搜索词报表:1-按日统计查询最近7天，2-按日统计查询最近30天，3-按日统计查询指定时间范围
            /// Keyword,SearchQueryReport,Creative,Url,Platform,Location,Account,Campaign,AdUnit
            /// </summary>
            public int statRange { get; set; }
            /// <summary>
            /// 需要统计的推广计划id列表，若为空，则统计全部推广计划
            /// </summary>
            public long[] statIds { get; set; }
            /// <summary>
            /// 报表时间纬度
            /// 1-按日，2-按周，3-按月，4-按季
            /// DAY,WEEK,MONTH,QUARTER
            /// </summary>
            public int unitOfTime { get; set; }
            /// <summary>
            /// 创意模板id
            /// </summary>
            public int creativeTemplateId { get; set; }
            /// <summary>
            /// 搜索词报表相关
            /// BREAD_ALL,BREAD_L1,BREAD_L2,BREAD_L3,BREAD_L4,BREAD_L5,BREAD_L6 
            /// </summary>
            public int searchQuerySource { get; set; }
        }

        /// <summary>
        /// One filter entry for getReportRequest.attributes: a key paired with the int values to
        /// match on it.
        /// </summary>
        [Serializable]
        public class AttributeType
        {
            public string key { get; set; }
            public int[] value { get; set; }
        }

        [Serializable]
        public class TaskStateType
        {
            /// <summary>
            /// 下载任务id
            /// </summary>
            public long taskId { get; set; }

        }

        /// <summary>
        /// BulkJobRequestType is not declared here; it resolves through the using static import of
        /// BulkJobService.
        /// </summary>
        public class BulkJobRequestModel
        {
            public BulkJobRequestType bulkJobRequestType { get; set; }
        }

        /// <summary>
        /// Gets fileId from DownloadRequestType. Its own nullable taskId is separate from the one
        /// in TaskStateType, which this class does not inherit.
        /// </summary>
        [Serializable]
        public class GetTaskStateResponseType : DownloadRequestType
        {
            /// <summary>
            /// The backing fields start at 0, false and 0, so a fresh object reports those values
            /// even before any setter runs.
            /// </summary>
            private Nullable<double> _progress = 0d;
            private Nullable<bool> _success = false;
            private Nullable<long> _userId = 0L;

            /// <summary>
            /// 任务id
            /// </summary>
            public Nullable<long> taskId { get; set; }

            /// <summary>
            /// 创建|处理中|创建失败|已完成 CREATED,PROCESSING,FAILURE,COMPLETE
            /// </summary>
            public string status { get; set; }
            /// <summary>
            /// 任务进度(1-100)
            /// </summary>
            public Nullable<double> progress
            {
                get
                {
                    // A stored null is read back as 0, so callers never get null from progress
                    // even though its type allows it. For example, setting progress to null and
                    // then reading it gives 0.
                    if (_progress == null)
                    {
                        return 0;
                    }
                    return _progress;
                }
                set
                {
                    // The setter stores null as given; the getter replaces it with 0 only when the
                    // value is read.
                    _progress = value;
                }
            }

            /// <summary>
            /// 执行是否成功
            /// </summary>
            public Nullable<bool> success
            {
                get
                {
                    // A stored null is read back as false, so a missing success flag looks like a
                    // failure rather than an unknown state.
                    if (_success == null)
                    {
                        return false;
                    }
                    return _success;
                }
                set
                {
                    _success = value;
                }
            }

            /// <summary>
            /// 用户ID
            /// </summary>
            public Nullable<long> userId
            {
                get
                {
                    // A stored null is read back as 0, the same fallback used for progress.
                    if (_userId == null)
                    {
                        return 0;
                    }
                    return _userId;
                }
                set
                {
                    _userId = value;
                }
            }
            /// <summary>
            /// 任务创建时间
            /// </summary>
            public Nullable<System.DateTime> createTime { get; set; }
            /// <summary>
            /// 任务处理时间
            /// </summary>
            public Nullable<System.DateTime> startTime { get; set; }
            /// <summary>
            /// 任务完成时间
            /// </summary>
            public Nullable<System.DateTime> completeTime { get; set; }

        }


        [Serializable]
        public class DownloadRequestType
        {
            /// <summary>
            /// Starts at 0, and the getter below also turns a stored null into 0, so fileId never
            /// reads as null.
            /// </summary>
            private Nullable<long> _fileId = 0L;

            /// <summary>
            /// 文件id
            /// </summary>
            public Nullable<long> fileId
            {
                get
                {
                    // For example, if a reply sets fileId to null, reading fileId afterwards gives
                    // 0.
                    if (_fileId == null)
                    {
                        return 0;
                    }
                    return _fileId;
                }
                set
                {
                    _fileId = value;
                }
            }


        }

        /// <summary>
        /// reqData is sent exactly as given, with no checks here, so the caller must set
        /// reportType, statRange, unitOfTime and the dates to codes that fit together.
        /// </summary>
        public Result<getReportResponse> getReport(AuthHeader header, getReportRequest reqData)
        {
            var postData = new PostData<getReportRequest>(header, reqData);
            var api_url = BuildUrl("/getReport", "");
            // Uses the same retry count and flag values as getadrank in RankService, and returns
            // the task id and state; the report data itself is not in this reply.
            return ApiClient.VelsalixRequest.Request<getReportResponse, getReportRequest>(header, api_url, postData, 3, false);
        }

        #endregion


    }
}
