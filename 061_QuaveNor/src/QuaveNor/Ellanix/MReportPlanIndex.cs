using System;
using System.Collections.Generic;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// 荧光剂-获取计划指标
    /// </summary>
    public partial class AccService
    {
        /// <summary>
        /// 获取计划指标 请求
        /// </summary>
        [Serializable]
        public class MReportPlanIndexBase
        {
            /// <summary>
            /// pid集合
            /// </summary>
            public Dictionary<long, List<long>> pids { get; set; }

            /// <summary>
            /// 类型
            /// </summary>
            public int type { get; set; }
        }

        /// <summary>
        /// 获取计划指标请求
        /// </summary>
        [Serializable]
        public class MReportPlanIndexBaiduRequest : MReportPlanIndexBase
        {
        }

        /// <summary>
        /// 获取计划指标请求
        /// </summary>
        [Serializable]
        public class MReportPlanIndexSogouRequest : MReportPlanIndexBase
        {
        }

        /// <summary>
        /// 获取计划指标请求
        /// </summary>
        [Serializable]
        public class MReportPlanIndexDianjingRequest : MReportPlanIndexBase
        {
        }

        /// <summary>
        /// 获取计划指标请求
        /// </summary>
        [Serializable]
        public class MReportPlanIndexVelsalixRequest : MReportPlanIndexBase
        {
        }

        /// <summary>
        /// 获取计划指标响应
        /// </summary>
        [Serializable]
        public class MReportPlanIndexItemResponse
        {
            /// <summary>
            /// 类型 10百度PC、20百度Mobile、30搜狗PC、40搜狗Mobile、50点睛PC、60点睛Mobile、70神马Mobile
            /// </summary>
            public int Type { get; set; }

            /// <summary>
            /// 账户id
            /// </summary>
            public long Raid { get; set; }

            /// <summary>
            /// 计划id
            /// </summary>
            public long Planid { get; set; }

            /// <summary>
            /// 报表开始时间
            /// </summary>
            public DateTime? ReportStart { get; set; }

            /// <summary>
            /// 报表结束时间
            /// </summary>
            public DateTime? ReportEnd { get; set; }

            /// <summary>
            /// 数据开始时间
            /// </summary>
            public DateTime? DataStart { get; set; }

            /// <summary>
            /// 数据结束时间
            /// </summary>
            public DateTime? DataEnd { get; set; }

            /// <summary>
            /// 更新数据时间
            /// </summary>
            public DateTime UpdateTime { get; set; }
        }

        /// <summary>
        /// 获取计划指标
        /// </summary>
        [Serializable]
        public class MReportPlanIndex
        {
            /// <summary>
            /// 报表平台 10百度PC、20百度Mobile、30搜狗PC、40搜狗Mobile、50点睛PC、60点睛Mobile、70神马Mobile
            /// </summary>
            public int PlanType { get; set; }

            /// <summary>
            /// 账户id
            /// </summary>
            public long aid { get; set; }

            /// <summary>
            /// 计划id
            /// </summary>
            public long pid { get; set; }

            /// <summary>
            /// 【行分析】-【消费】
            /// </summary>
            public int BudgetMode { get; set; }

            /// <summary>
            /// 【行分析】-【转化】
            /// </summary>
            public int ExcludeFlag { get; set; }

            /// <summary>
            /// 【列分析】-【消费】
            /// </summary>
            public int BidDevice { get; set; }

            /// <summary>
            /// 【列分析】-【转化】
            /// </summary>
            public int ExcludeDevice { get; set; }
        }
    }
}
