using System;
using Prilarix.Common.Extensions;
using QuaveNor;
using Newtonsoft.Json;
using System.Web.Compilation;
using SdkGateway;

namespace QuaveNor.Ali.SEM
{
    /// <summary>
    /// Groups report calls; each nested class pairs one API operation with its request and response
    /// shapes.
    /// </summary>
    public class Report
    {
        /// <summary>
        /// 获取报表
        /// </summary>
        public class GetReport
        {
            #region Post

            /// <summary>
            /// API GetReport
            /// </summary>
            public static Result<Data> Post(Auth auth, Model model)
            {
                // Same operation name as the AuthVelsalix overload; only the credential type and
                // gateway call differ, so both return the same Data shape.
                return ApiGateway.PostJsonWithAuth<Data>(auth, "GetReport", model);
            }

            /// <summary>
            /// API GetReport
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, Model model)
            {
                // Keep the operation name identical to the other overload, or the two credential
                // types would hit different endpoints.
                return ApiGateway.PostJson<Data>(header, "GetReport", model);
            }

            #endregion



            #region Model

            /// <summary>
            /// Property names are lower camel case so JSON serialization emits the field names the
            /// API expects without attributes.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// Every new request starts with format 2; other int fields default to 0 and idOnly
                /// to false, and those zeros are serialized as sent values, not omitted.
                /// </summary>
                public Model()
                {
                    // Callers that need another format must overwrite this after construction.
                    this.format = 2;
                }
                /// <summary>
                /// 性能数据. 详细说明见枚举值PerformanceData. 例如:"impression","click"分别代表展现和点击的统计数据
                /// </summary>
                public string[] performanceData { get; set; }

                /// <summary>
                /// 起始日期. 例如:"2012-04-20"
                /// </summary>
                public string startDate { get; set; }

                /// <summary>
                /// 截止日期. 例如:"2012-04-20"
                /// </summary>
                public string endDate { get; set; }

                /// <summary>
                /// 仅返回Id
                /// </summary>
                public bool idOnly { get; set; }

                /// <summary>
                /// 报表数据层次(默认是1)明细见LevelOfDetails枚举
                /// </summary>
                public int levelOfDetails { get; set; }

                /// <summary>
                /// 报表属性(多选). 例如:US代表美国地区信息
                /// </summary>
                public AttributeType[] attributes { get; set; }

                /// <summary>
                /// 报表格式
                /// </summary>
                public int format { get; set; }

                /// <summary>
                /// 报表类型. 例如:HistoricallyReport代表历史报表. 详细见ReportTypeEnum枚举
                /// </summary>
                public int reportType { get; set; }

                /// <summary>
                /// 统计范围
                /// </summary>
                public int statRange { get; set; }

                /// <summary>
                /// 需要查取哪些ID的报表. 传入间接节点ID,则返回该节点的下一层节点报表数据. 例如:levelOfDetails=1,statIds=1000000传入账户层次Id会返回报表类型对应的所有计划的报表数据
                /// </summary>
                public long[] statIds { get; set; }

                /// <summary>
                /// 时间粒度 默认为1
                /// </summary>
                public int unitOfTime { get; set; }

                /// <summary>
                /// 创意类型 详情查询CreativeTemplate
                /// </summary>
                public int creativeTemplateId { get; set; }

                /// <summary>
                /// 搜索词来源 1：计算搜索词来源 2：展现搜索词来源
                /// </summary>
                public int searchQuerySource { get; set; }
            }

            /// <summary>
            /// Serialized as an object with key and value; value is an array, so one key can carry
            /// several codes.
            /// </summary>
            [Serializable]
            public class AttributeType
            {
                /// <summary>
                /// 报表属性(多选)  例如:US代表美国地区信息
                /// </summary>
                public string key { get; set; }

                /// <summary>
                /// 对应维度的属性值 例如:北京.对应value参数UnitedStates代表美国信息.微软地区编码 详细见BaiduLocationType
                /// </summary>
                public int[] value { get; set; }
            }


            /// <summary>
            /// The returned taskId is the input for GetTaskState; a report is not ready when this
            /// call returns, only queued or in progress.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 任务Id
                /// </summary>
                public long taskId { get; set; }

                /// <summary>
                /// 状态 UNSTARTED,INPROGRESS,PROCESSED
                /// </summary>
                public string status { get; set; }

                /// <summary>
                /// 进度0-1.0 处理完为1.0
                /// </summary>
                public double progress { get; set; }

                /// <summary>
                /// 任务是否成功
                /// </summary>
                public bool success { get; set; }
            }

            #endregion
        }
    }
}
