/*
 * Data shapes for the union flow package calls: listing packages, creating, updating and deleting
 * one, and fetching a per-rit report. Each call has a request class, and list and report each pair
 * a response with an item class. All are nested inside the partial ToolsService and hold only
 * properties, with no logic. Property names stay in snake_case, so a serializer that uses member
 * names writes them unchanged.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService : serviceBaisc
    {
        /// <summary>
        /// 联盟流量包列表
        /// </summary>
        public partial class ToolsUnionFlowPackageGetReq
        {
            public ToolsUnionFlowPackageGetFilter filtering { get; set; }
        }
        /// <summary>
        /// The list can be narrowed by explicit package ids, by package type, or both. Both are
        /// reference types, so either can be left null.
        /// </summary>
        public class ToolsUnionFlowPackageGetFilter
        {
            public List<long> flow_package_ids { get; set; }

            public string flow_package_type { get; set; }
        }

        /// <summary>
        /// Pairs paging info with one FlowPackageItem per returned package.
        /// </summary>
        public class ToolsUnionFlowPackageGetRsp
        {
             public PageInfo page_info { get; set; }

            public List<FlowPackageItem> list { get; set; }
        }

        public class FlowPackageItem
        {
            public long flow_package_id { get; set; }
            public string flow_package_type { get; set; }
            public string name { get; set; }
            public string status { get; set; }
            /// <summary>
            /// A package holds a list of rit values, while each report row in RitItem carries a
            /// single rit.
            /// </summary>
            public List<long> rit { get; set; }

        }

        /// <summary>
        /// 创建联盟流量包
        /// </summary>
        public class ToolsUnionFlowPackageCreateReq
        {
            /// <summary>
            /// Create has no flow_package_id, since the package is identified only after it exists.
            /// </summary>
            public long advertiser_id { get; set; }

            public string name { get; set; }

            public List<long> rit { get; set; }
        }

        /// <summary>
        /// Carries only the id of the affected package.
        /// </summary>
        public class ToolsUnionFlowPackageCurrencyRsp
        {
            public long flow_package_id { get; set; }
        }

        /// <summary>
        /// 更新联盟流量包
        /// </summary>
        public class ToolsUnionFlowPackageUpdateReq
        {
            /// <summary>
            /// Update and delete both name the package by flow_package_id together with
            /// advertiser_id.
            /// </summary>
            public long flow_package_id { get; set; }

            public long advertiser_id { get; set; }

            public string name { get; set; }

            public List<long> rit { get; set; }
        }

        /// <summary>
        /// 删除联盟流量包
        /// </summary>
        public class ToolsUnionFlowPackageDeleteReq
        {
            public long flow_package_id { get; set; }

            public long advertiser_id { get; set; }
        }

        /// <summary>
        /// 联盟流量包数据报表
        /// </summary>
        public class ToolsUnionFlowPackageReportReq
        {

            public long advertiser_id { get; set; }

            public ToolsUnionFlowPackageReportFilter filter { get; set; }

            public string order_field { get; set; }

            public string order_type { get; set; }

            /// <summary>
            /// Nullable, so a caller can leave paging unset instead of sending 0.
            /// </summary>
            public int? page { get; set; }

            public int? page_size { get; set; }
        }
       public class ToolsUnionFlowPackageReportFilter
        {
            public List<long> ad_ids { get; set; }

            /// <summary>
            /// Start and end times are plain strings; nothing here checks their format or order.
            /// </summary>
            public string start_time { get; set; }

            public string end_time { get; set; }
        }

        public class  ToolsUnionFlowPackageReportRsp
        {
            public PageInfo page_info { get; set; }

            /// <summary>
            /// One RitItem row per rit value, with paging info beside it.
            /// </summary>
            public List<RitItem> list { get; set; }
        }

        public partial class RitItem
        {
            private long nextDayOpenCost;
            private long reserved2;
            private long activePayCost;
            private long reserved1;
            private long activePay;
            private long gameAddictionRate;
            private long gameAddiction;
            private long active6;
            private long reserved3;
            private long convertCnt;
            private long activeRegisterCost;
            private long nextDayOpen;
            private long formCost;
            private long loanCompletion;
            private long preLoanCredit;
            private long loanCredit;
            private long loanCompletionCost;
            private long preLoanCreditCost;
            private long loanCreditCost;

            /// <summary>
            /// Keys the report row; the metric properties below are all long, so they hold whole
            /// numbers only.
            /// </summary>
            public long rit { get; set; }

            public long active_pay_rate { get; set; }

            public long active_register_rate { get; set; }

            public long cost { get; set; }

            public long form { get; set; }

            public long conversion_cost { get; set; }

            public long active_cost { get; set; }

            public long game_addiction_cost { get; set; }
        }
    }
}
