/*
 * Request shape bundling an account id, a filter object, paging, and fields for a custom flow
 * package id, name and Rit list.
 */
using static QuaveNor.Toutiao.Api.ToolsService;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    public class ToolsUnionFlowPackage
    {
        /// <summary>广告账户Id</summary>
        public long AccountId { get; set; }
        /// <summary>筛选条件</summary>
        public ToolsUnionFlowPackageGetFilter Filtering { get; set; }
        /// <summary>页码</summary>
        public int? Page { get; set; } = 1;
        /// <summary>每页数量</summary>
        public int? PageSize { get; set; } = 100;
        /// <summary>自引流化定制投放包id</summary>
        public long FlowPackageId { get; set; }
        /// <summary>自定义流量包名称（自引流化专用包）</summary>
        public string Name { get; set; }
        /// <summary>（自引流化专用包）</summary>
        public List<long> Rit { get; set; }
    }
}
