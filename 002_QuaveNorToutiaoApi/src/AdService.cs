using ApiClient;
using Prilarix.Common;
using log4net;
using System;
using System.Collections.Generic;
using System.Text;

namespace QuaveNor.Toutiao.Api
{
    public partial class AdService : serviceBaisc
    {
        /// <summary>
        /// 查询广告
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        public Result<AdGetRsp> get(AuthHeader header, AdGetReq req)
        {
            // Passes the query string built by BuildGetQuery as the request payload. The other
            // write calls pass the request object itself.
            return
                HttpApiClient.SendJsonRequest<AdGetRsp>(
                    header,
                    GetApiUrl(api.ad.get),
                    BuildGetQuery(req),
                    3,
                    false);
        }

        /// <summary>
        /// 创建广告
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        public Result<AdCreateRsp> create(AuthHeader header, AdCreateItem req)
        {
            return
                HttpApiClient.SendJsonRequest<AdCreateRsp>(
                    header,
                    GetApiUrl(api.ad.create),
                    req,
                    3,
                    false);
        }

        /// <summary>
        /// 修改广告
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        public Result<AdUpdateRsp> update(AuthHeader header, AdUpateItem req)
        {
            return
                HttpApiClient.SendJsonRequest<AdUpdateRsp>(
                    header,
                    GetApiUrl(api.ad.update),
                    req,
                    3,
                    false);
        }
        
        /// <summary>
        /// 修改广告状态
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        public Result<AdUpdateStatusRsp> update_status(AuthHeader header, AdUpdateStatusReq req)
        {
            return
                HttpApiClient.SendJsonRequest<AdUpdateStatusRsp>(
                    header,
                    GetApiUrl(api.ad.update_status),
                    req,
                    3,
                    false);
        }

        /// <summary>
        /// 修改广告预算
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        public Result<AdUpdateBudgetRsp> update_budget(AuthHeader header, AdUpdateBudgetReq req)
        {
            return
                HttpApiClient.SendJsonRequest<AdUpdateBudgetRsp>(
                    header,
                    GetApiUrl(api.ad.update_budget),
                    req,
                    3,
                    false);
        }

        /// <summary>
        /// 修改广告出价
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        public Result<AdUpdateBudgetRsp> update_bid(AuthHeader header, AdUpdateBidReq req)
        {
            // Bid changes reuse the budget response type AdUpdateBudgetRsp, so callers of
            // update_bid read the same result shape as update_budget.
            return
                HttpApiClient.SendJsonRequest<AdUpdateBudgetRsp>(
                    header,
                    GetApiUrl(api.ad.update_bid),
                    req,
                    3,
                    false);
        }
        
        /// <summary>
        /// 获取广告拒绝原因
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        public Result<AdRejectReasonItem> reject_reason(AuthHeader header, AdRejectReasonReq req)
        {
            // Deserializes into a single AdRejectReasonItem even though the request can carry
            // several ad_ids.
            return
                HttpApiClient.SendJsonRequest<AdRejectReasonItem>(
                    header,
                    GetApiUrl(api.ad.reject_reason),
                    BuildRejectReasonQuery(req),
                    3,
                    false);
        }

        /// <summary>
        /// 查询广告[新]
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        public Result<AdGetRspNew> get_v2(AuthHeader header, AdGetReq req)
        {
            // Calls the same endpoint and builds the same query as get; only the response type
            // AdGetRspNew differs. Both must change together if the query format changes.
            return
                HttpApiClient.SendJsonRequest<AdGetRspNew>(
                    header,
                    GetApiUrl(api.ad.get),
                    BuildGetQuery(req),
                    3,
                    false);
        }

        /// <summary>
        /// 创建广告[新]
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        public Result<AdCreateRsp> create_v2(AuthHeader header, AdCreateItemNew req)
        {
            // Posts AdCreateItemNew to the same create endpoint as create, so the server receives
            // whichever field set that type serializes.
            return
                HttpApiClient.SendJsonRequest<AdCreateRsp>(
                    header,
                    GetApiUrl(api.ad.create),
                    req,
                    3,
                    false);
        }

        /// <summary>
        /// 修改广告[新]
        /// </summary>
        /// <param name="header"></param>
        /// <param name="req"></param>
        /// <returns></returns>
        public Result<AdUpdateRsp> update_v2(AuthHeader header, AdUpdateItemNew req)
        {
            // Uses the same update endpoint as update, with the AdUpdateItemNew shape as the body.
            return
                HttpApiClient.SendJsonRequest<AdUpdateRsp>(
                    header,
                    GetApiUrl(api.ad.update),
                    req,
                    3,
                    false);
        }
        
        // 拼接请求字符串
        private String BuildGetQuery(AdGetReq o)
        {
            // Builds a query string, not a JSON body. advertiser_id is always written first and
            // unconditionally, so every later parameter can start with "&". Values other than
            // filtering are appended as they are, with no URL encoding.
            StringBuilder s = new StringBuilder();
            s.Append("advertiser_id=" + o.advertiser_id.ToString());
            // Null page, page_size, filtering or fields are left out of the query entirely rather
            // than sent as empty values. An instance with only advertiser_id = 123 yields
            // "advertiser_id=123".
            if (o.page != null)
            {
                s.Append("&page=" + o.page.ToString());
            }
            if (o.page_size != null)
            {
                s.Append("&page_size=" + o.page_size.ToString());
            }
            if (o.filtering != null)
            {
                // filtering is serialized with null members dropped, so only the filter fields
                // that were set reach the server. With just campaign_id = 5 this appends
                // "&filtering=" followed by the URL-encoded form of {"campaign_id":5}.
                s.Append("&filtering=" + Uri.EscapeDataString(MyJson.SerializeObjectIgnoreNull(o.filtering)));
            }
            if (o.fields != null)
            {
                // fields uses plain serialization, so a list of "id" and "name" becomes
                // "&fields=["id","name"]". An empty list still appends "&fields=[]".
                s.Append("&fields=" + MyJson.SerializeObject(o.fields));
            }
            return s.ToString();
        }

        // 拼接请求字符串
        private String BuildRejectReasonQuery(AdRejectReasonReq o)
        {
            StringBuilder s = new StringBuilder();
            s.Append("advertiser_id=" + o.advertiser_id.ToString());
            // ad_ids is appended without a null check, unlike the optional parameters in
            // BuildGetQuery. A null list is passed straight to the serializer.
            s.Append("&ad_ids=" + MyJson.SerializeObject(o.ad_ids));
            return s.ToString();
        }


        /*------------------- 数据结构 --------------------*/

        // 查询参数
        public class AdGetReq
        {
            // 账户id，Int64类型
            public Int64 advertiser_id { get; set; }

            // 页数，Int32类型
            public int? page { get; set; }

            // 每页数量，Int32类型
            public int? page_size { get; set; }

            // 过滤条件
            public AdGetFilterItem filtering { get; set; }

            // 返回的字段配置
            public List<String> fields { get; set; }
        }

        // 查询的过滤条件配置
        public class AdGetFilterItem
        {
            // 计划ID
            public Int64? campaign_id { get; set; }

            // 广告ID数组
            public List<Int64> ids {  get; set; }

            // 广告名称 string类型
            public String ad_name {  get; set; }

            // 广告出价方式数组
            public List<String> pricing_list { get; set; }

            // 广告状态
            public String status { get; set; }

            // 广告创建时间
            public String ad_create_time { get; set; }

            // 广告修改时间
            public String ad_modify_time { get; set; }
        }

        // 查询广告响应
        public class AdGetRsp
        {
            // 返回广告列表，List类型
            public List<AdItem> list { get; set; }

            // 分页信息
            public PageInfo page_info { get; set; }
        }

        // 广告基础数据结构
        public partial class AdItem
        {
            #region 基础数据结构定义

            // 转化目标id，Int64类型
            public Int64? convert_id { get; set; }

            // 账户id
            public Int64? advertiser_id { get; set; }

            // 计划id
            public Int64? campaign_id { get; set; }

            // 广告id
            public Int64? id { get; set; }

            // 广告名称
            public String name { get; set; }

            // 投放范围
            public String delivery_range { get; set; }

            // 视频类型
            public String union_video_type { get; set; }

            // 广告预算方式
            public String budget_mode { get; set; }

            // 广告预算
            public Double? budget { get; set; }

            // 广告出价
            public Double? bid { get; set; }

            // 出价方式
            public String pricing { get; set; }

            // 转化出价
            public Double? cpa_bid { get; set; }

            // 出价类型
            public String smart_bid_type { get; set; }

            /// <summary>
            /// Kept as a string, unlike cpa_bid and bid, which are nullable doubles.
            /// </summary>
            public String adjust_cpa { get; set; }
            #endregion
        }
    }
}
