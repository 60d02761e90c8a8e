using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService: serviceBaisc 
    {

        /// <summary>
        /// site_ids takes the ids of existing landing pages. The response reports each one in
        /// sites, together with the member id that later status updates need.
        /// </summary>
        public class ToolsLandingGroupCreateReq
        {
            /// <summary>
            /// 广告账户id
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 落地页组名称
            /// </summary>
            public string group_title { get; set; }
            /// <summary>
            /// 落地页组模式
            /// </summary>
            public string group_flow_type { get; set; }
            /// <summary>
            /// 落地页id列表
            /// </summary>
            public List<long> site_ids { get; set; }
        }
        public class ToolsLandingGroupCreateRsp
        {
            /// <summary>
            /// 落地页组id
            /// </summary>
            public long group_id { get; set; }
            /// <summary>
            /// 落地页组名称
            /// </summary>
            public string group_title { get; set; }
            /// <summary>
            /// 管理落地页列表的url
            /// </summary>
            public string group_url { get; set; }
            /// <summary>
            /// 落地页组状态
            /// </summary>
            public string group_status { get; set; }
            /// <summary>
            /// 落地页组流量模式
            /// </summary>
            public string group_flow_type { get; set; }
            /// <summary>
            /// 落地页关联信息
            /// </summary>
            public List<SiteInfo> sites { get; set; }
        }

        /// <summary>
        /// Every id here is nullable, so a listed site may come back without a member or site id.
        /// Check HasValue before building a status update from it.
        /// </summary>
        public class SiteInfo
        {
            /// <summary>
            /// 组件id
            /// </summary>
            public long? member_id { get; set; }
            /// <summary>
            /// 落地页id
            /// </summary>
            public long? site_id { get; set; }
            /// <summary>
            /// 落地页链接
            /// </summary>
            public string site_url { get; set; }
            /// <summary>
            /// 落地页可投放状态
            /// </summary>
            public string site_opt_status { get; set; }
            /// <summary>
            /// 落地页审核状态
            /// </summary>
            public string site_audit_status { get; set; }
        }
        /// <summary>
        /// A null page or page_size leaves paging to the stated defaults of page 1 and 20 rows.
        /// page_size is capped at 10000 for this call, not the 1000 of the app search.
        /// </summary>
        public class ToolsLandingGroupGetReq
        {
            /// <summary>
            /// 广告账户id
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 过滤条件
            /// </summary>
            public ToolsLandingGroupGetFilter filtering { get; set; }
            /// <summary>
            /// 第几页，默认为1
            /// </summary>
            public int? page { get; set; }
            /// <summary>
            /// 每页行数，默认为20，最大10000
            /// </summary>
            public int? page_size { get; set; }
        }
        /// <summary>
        /// group_id is a string here although groups carry a long id everywhere else. Convert the
        /// number to text before filtering.
        /// </summary>
        public class ToolsLandingGroupGetFilter
        {
            /// <summary>
            /// 落地页组ID
            /// </summary>
            public string group_id { get; set; }
        }

        /// <summary>
        /// The listing reuses the create response shape, so each group carries the same fields
        /// returned on creation. That includes the sites list with per-site serve and audit status.
        /// </summary>
        public class ToolsLandingGroupGetRsp
        {
            /// <summary>
            /// 获取落地页组
            /// </summary>
            public List<ToolsLandingGroupCreateRsp> list { get; set; }
            /// <summary>
            /// 分页信息
            /// </summary>
            public PageInfo page_info { get; set; }
        }

        public class ToolsLandingGroupSiteOptStatusUpdateReq
        {
            /// <summary>
            /// 广告账户id，即该账户下的组件ID
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 可投组件分组id，获取落地页组列表中的组件id
            /// </summary>
            public long group_id { get; set; }
            /// <summary>
            /// Each entry sets the serve status of one member of the group given by group_id. The
            /// member_id comes from a group listing, while site_id alone does not identify the
            /// entry.
            /// </summary>
            public List<Member> data { get; set; }
            
        }

        /// <summary>
        /// member_id is non-nullable, so an unset value goes out as 0 rather than being left out.
        /// </summary>
        public class Member
        {
            /// <summary>
            /// 组件ID，或获取落地页组列表中的组件id
            /// </summary>
            public long member_id { get; set; }
            /// <summary>
            /// 落地页可投放状态
            /// </summary>
            public string site_opt_status { get; set; }
        }

        /// <summary>
        /// append_sites adds site ids to an existing group rather than replacing its list, going by
        /// the name. Removing a site needs a different call.
        /// </summary>
        public class ToolsLandingGroupUpdateReq
        {
            /// <summary>
            /// 广告账户id，即组件对应的落地页所属广告账户的ID
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 可投落地页组ID
            /// </summary>
            public long group_id { get; set; }
            /// <summary>
            /// 新建的落地页组名称
            /// </summary>
            public string group_title { get; set; }
            /// <summary>
            /// 需要关联的落地页列表
            /// </summary>
            public List<long> append_sites { get; set; }
        }

        /// <summary>
        /// search_key is only interpreted together with search_type, so the two should be set as a
        /// pair. page_size is capped at 1000 here, unlike the landing group listing.
        /// </summary>
        public class AppManagementAppReq
        {
            /// <summary>
            /// 创建广告主账户返回的广告账户ID
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 搜索关键字
            /// app_id 内容池id搜索
            /// app_package 应用包名
            /// 支持单个搜索
            /// </summary>
            public string search_key { get; set; }
            /// <summary>
            /// 搜索类型 
            ///   app_package app包名搜索
            ///   app_id 内容池应用ID搜索
            /// </summary>
            public string search_type { get; set; }
            /// <summary>
            /// 应用状态
            ///    WITHDRAW 已下架
            ///    PENDING  已上架
            /// </summary>
            public string status { get; set; }
            /// <summary>
            /// 页数
            /// 默认为第一页
            /// </summary>
            public int? page { get; set; }
            /// <summary>
            /// 每页行数
            /// 默认为20，最大1000
            /// </summary>
            public int? page_size { get; set; }
            /// <summary>
            /// 创建时间
            /// </summary>
            public AppManagementTime create_time { get; set; }
            /// <summary>
            /// 更新时间
            /// </summary>
            public AppManagementTime publish_time { get; set; }

        }
        /// <summary>
        /// Both bounds are plain strings in the "yyyy-MM-dd HH:mm:ss" form of the example, so
        /// nothing here checks the format or that start precedes end.
        /// </summary>
        public class AppManagementTime
        {
            /// <summary>
            /// 开始时间（示例：2022-04-18 20:09:48）
            /// </summary>
            public string start_time { get; set; }
            /// <summary>
            /// 结束时间（示例：2022-04-18 20:09:48）
            /// </summary>
            public string end_time { get; set; }
        }
        public partial class AppManagementAppRsp
        {
            public List<AppManagementItem> list { get; set; }
        }
    }
}
