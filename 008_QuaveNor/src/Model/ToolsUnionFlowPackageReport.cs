/*
 * Gathers the inputs of a flow package report query: an account id, a filter whose type comes from
 * ToolsService, ordering strings and optional paging.
 */
using static QuaveNor.Toutiao.Api.ToolsService;

namespace QuaveNor.Model
{
    /// <summary>
    /// 流量包报表查询
    /// </summary>
    public class ToolsUnionFlowPackageReport
    {
        public long AccountId
        {
            get;
            set;
        }

        public ToolsUnionFlowPackageReportFilter Filter
        {
            get;
            set;
        }

        public string OrderField
        {
            get;
            set;
        }

        public string OrderType
        {
            get;
            set;
        }

        /// <summary>
        /// Page and PageSize are nullable, so null, meaning no value given, stays distinct from 0.
        /// </summary>
        public int? Page
        {
            get;
            set;
        }

        public int? PageSize
        {
            get;
            set;
        }
    }
}
