/*
 * Wraps the campaign endpoints of an advertising API: listing, creating, editing and changing the
 * status of campaigns. Each endpoint pairs one public method with nested request and response
 * classes and calls the inherited HttpRequest with the auth header and a path joined to the
 * inherited gateway. Only get flattens its request into a query string through getData; create,
 * update and update_status hand their request objects to HttpRequest unchanged. Every result comes
 * back wrapped in Result<T>, and the class keeps no state of its own.
 */
using Prilarix.Common;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 广告组的管理接口
    /// </summary>
    public class CampaignService : serviceBaisc
    {

        #region 获取广告组 campaign/get/ 
        /// <summary>
        /// Builds the query string from req before the call, so a field of CampaignGetReq that
        /// getData does not read is never sent.
        /// </summary>
        public Result<CampaignGetRsp> get(AuthHeader header, CampaignGetReq req)
        {
            return base.HttpRequest<CampaignGetRsp>(header, gateway + "campaign/get/", getData(req));
        }

        /// <summary>
        /// page and page_size are nullable so getData can tell "unset" from a value; a page of 0 is
        /// still appended because only null is skipped.
        /// </summary>
        public class CampaignGetReq
        {
            public long advertiser_id { get; set; } /*广告主ID*/
            public int? page { get; set; }
            public int? page_size { get; set; }
            /// <summary>
            /// Serialized to JSON with null members dropped; only a null filtering object omits the
            /// parameter, so an instance with every member null still adds it.
            /// </summary>
            public CampaignGetFilterItem filtering { get; set; }
            /// <summary>
            /// Sent as a JSON array when non-null; null leaves the parameter out.
            /// </summary>
            public List<string> fields { get; set; }
        }
        public class CampaignGetFilterItem
        {
            public List<long> ids { get; set; } /*筛选：广告组ID*/
            public string campaign_name { get; set; } /*筛选：广告组名称*/
            public string landing_type { get; set; } /*筛选：跳转类型*/ /*本地推广*/
            public string status { get; set; } /*筛选：广告组状态*/
            public string campaign_create_time { get; set; } /*筛选：广告组创建时间*/
        }
        /// <summary>
        /// One page of campaigns; page_info carries the paging data that goes with the page and
        /// page_size asked for.
        /// </summary>
        public class CampaignGetRsp
        {
            public List<CampaignItem> list { get; set; }
            public PageInfo page_info { get; set; }
        }
        public class CampaignItem
        {
            public long id { get; set; } /*广告组ID*/
            public string name { get; set; } /*广告组名称*/ /*2-28个字符，不支持特殊符号<>?"*/
            /// <summary>
            /// Non-nullable here, unlike the budget on the create and update requests, so a missing
            /// value reads as 0.
            /// </summary>
            public double budget { get; set; } /*广告组预算*/
            public string budget_mode { get; set; } /*预算类型：BUDGET_MODE_DAY(日预算) */
            public string landing_type { get; set; } /* 本地直推:LINK*/
            public string status { get; set; } /*广告组状态：CAMPAIGN_STATUS_ALL*/
            public string campaign_create_time { get; set; } /*创建时间*/ /*2016-08-09 12:00:00*/
            public string campaign_modify_time { get; set; } /*修改时间*/ /* 2016-08-09 12:00:00*/
            public string unique_fk { get; set; } /*扩展信息*/
            public string delivery_related_num { get; set; } /*修改该广告组可能影响的投放的数量*/
            public string delivery_mode { get; set; } /*投放模式：DELIVERY_MODE_DEFAULT(默认)*/
            /*营销目的：UNIVERSAL_DEFAULT(如没有该字段则默认为推广应用)，*/
            /*UNIVERSAL_BEAUTIFYの变美，UNIVERSAL_STARの橙星推送，UNIVERSAL_ASOの应用商店搜索，UNIVERSAL_BOOSTの暴力起量 */
            public string marketing_purpose { get; set; }
        }
        #endregion
        #region 新增广告组 campaign/create/-
        /// <summary>
        /// Unlike get, the request object itself goes to HttpRequest rather than a prebuilt query
        /// string.
        /// </summary>
        public Result<CampaignCreateRsp> create(AuthHeader header, CampaignCreateReq req)
        {
            return base.HttpRequest<CampaignCreateRsp>(header, gateway + "campaign/create/", req);
        }
        public class CampaignCreateReq
        {
            public long advertiser_id { get; set; } /*广告主ID*/
            public string campaign_name { get; set; } /*广告组名称*/ /*2-28个字符，不支持特殊符号<>?"*/
            /*投放模式：UNIVERSAL_CREATIVE(默认) */
            /*UNIVERSAL_CPMの自定义 */
            /*无预算(不限)：UNIVERSAL_NO_BUDGETの基于效果深度优化 */
            /*日预算：UNIVERSAL_BUDGETの基于效果深度优化 */
            public string operation { get; set; }
            public string budget_mode { get; set; } /*预算类型：BUDGET_MODE_DAY(日预算) */
            /// <summary>
            /// Nullable so a caller can leave it unset instead of sending 0.
            /// </summary>
            public double? budget { get; set; } /*广告组预算 */
            public string landing_type { get; set; } /* 本地直推:LINK */
            public string unique_fk { get; set; } /*扩展信息 */
            public string delivery_related_num { get; set; } /*修改该广告组可能影响的投放的数量 */
            public string campaign_type { get; set; } /*POSTERIORの基于效果深度优化 */
            /*  
             营销目的：
                 UNIVERSAL_DEFAULT(默认)の应用推广
                UNIVERSAL_LINKの网站推广
                UNIVERSAL_BEAUTIFY(变美推广)
                UNIVERSAL_STARの应用橙星推送
                UNIVERSAL_ASOの应用商店搜索
                UNIVERSAL_BOOSTの速推起量*/
            public string marketing_purpose { get; set; }
        }
        public class CampaignCreateRsp
        {
            public long campaign_id { get; set; } /*广告组ID*/
        }
        #endregion
        #region 编辑广告组 campaign/update/ 
        /// <summary>
        /// advertiser_id and campaign_id are plain longs, so they are always set and default to 0
        /// if the caller forgets them.
        /// </summary>
        public Result<CampaignUpdateRsp> update(AuthHeader header, CampaignUpdateReq req)
        {
            return base.HttpRequest<CampaignUpdateRsp>(header, gateway + "campaign/update/", req);
        }
        public class CampaignUpdateReq
        {
            public long advertiser_id { get; set; } /*广告主ID*/
            public long campaign_id { get; set; } /*广告组ID*/
            public string campaign_name { get; set; } /*广告组名称*/ /*2-28个字符，不支持特殊符号<>?"*/
            public string modify_time { get; set; } /*广告组最近一次更新时间，若不匹配，操作会被拒绝*/
            public string budget_mode { get; set; } /*预算类型：BUDGET_MODE_DAY(日预算)*/
            public double? budget { get; set; } /*广告组预算*/
        }
        public class CampaignUpdateRsp
        {
            public long campaign_id { get; set; } /*广告组ID*/
        }
        #endregion
        #region 更新广告组状态 campaign/update/status/	POST 
        /// <summary>
        /// One call can change many campaigns, since both the request and the response carry a list
        /// of campaign_ids.
        /// </summary>
        public Result<CampaignUpdateStatusRsp> update_status(AuthHeader header, CampaignUpdateStatusReq req)
        {
            return base.HttpRequest<CampaignUpdateStatusRsp>(header, gateway + "campaign/update/status/", req);
        }
        public class CampaignUpdateStatusReq
        {
            public long advertiser_id { get; set; } /*广告主ID*/
            public List<long> campaign_ids { get; set; } /*广告组ID*/
            public string opt_status { get; set; } /*操作类型*/
        }
        public class CampaignUpdateStatusRsp
        {
            public List<long> campaign_ids { get; set; } /*广告组ID*/
        }
        #endregion
        /// <summary>
        /// Builds the query string for campaign/get/. advertiser_id is always sent; page and
        /// page_size are appended only when set, so omitting them leaves paging to the server.
        /// Only the filtering value is URL-escaped here.
        /// </summary>
        string getData(CampaignGetReq o)
        {
            StringBuilder s = new StringBuilder();
            // Appended first and unconditionally, so the string never starts with '&' and each
            // later parameter can carry its own leading '&'.
            s.Append("advertiser_id=" + o.advertiser_id);
            // Example: advertiser_id 12, page 2, page_size null, no filtering or fields gives
            // "advertiser_id=12&page=2".
            if (o.page.HasValue)
                s.Append("&page=" + o.page);
            if (o.page_size.HasValue)
                s.Append("&page_size=" + o.page_size);
            // The JSON is escaped because its braces, quotes and colons would otherwise break the
            // query string.
            if (o.filtering != null)
                s.Append("&filtering=" + System.Uri.EscapeDataString(MyJson.SerializeObjectIgnoreNull(o.filtering, "")));
            if (o.fields != null)
                s.Append("&fields=" + MyJson.SerializeObjectIgnoreNull(o.fields, ""));
            // The result has no leading '?'; it is handed to HttpRequest as the data argument.
            return s.ToString();
        }

    }

}
