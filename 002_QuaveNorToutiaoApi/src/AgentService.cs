/*
 * Wraps the Toutiao agent endpoints. Each public request method turns its arguments into a JSON
 * field fragment through one of the private GetPostData overloads. It then posts that fragment
 * with HttpApiClient.SendJsonRequest to the URL that GetApiUrl resolves from ApiUrlConfig.
 * GetAgentChild and GetManagerChild chain these calls with
 * AdvertiserService.advertiser_public_info: they first list the client ids under an agent account,
 * then fetch public info for those ids using a header built from that agent's id and the caller's
 * access token. Both return null on a wrong role, an error code or an empty client list. If info
 * lookups fail, they return a shorter or empty list.
 */
using Prilarix.Common;
using QuaveNor.Toutiao;
using ApiClient;
using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 达人服务
    /// </summary>
    public class AgentService : serviceBaisc
    {
        /// <summary>
        /// 获取指定达人账户的客户列表
        /// </summary>
        public Result<AdvertiserSelectRsp> advertiser_select(AuthHeader header, AdvertiserSelectReq req)
        {
            // Posts the fragment built by GetPostData(AdvertiserSelectReq). The trailing 3 and
            // false are passed to SendJsonRequest unchanged, as in every request method in this
            // class.
            return HttpApiClient.SendJsonRequest<AdvertiserSelectRsp>(header, GetApiUrl(ApiUrlConfig.api_agent_advertiser_select), GetPostData(req), 3, false);
        }

        /// <summary>
        /// 获取指定达人账户的代理商客户账户列表
        /// </summary>
        public Result<AgentChildAgentSelectRsp> child_agent_select(AuthHeader header, AgentChildAgentSelectReq req)
        {
            return HttpApiClient.SendJsonRequest<AgentChildAgentSelectRsp>(header, GetApiUrl(ApiUrlConfig.api_agent_child_agent_select), GetPostData(req), 3, false);
        }

        /// <summary>
        /// 达人或代理商账户信息获取
        /// advertiser_ids	否	Numer[]	影响代理商账户数据	数据1 指定需要获取的账户列表（未在列表中会被忽略）
        /// fields	否	String	广告主账户类型
        /// 指定需要获取的账户字段列表
        /// </summary>
        public Result<List<AgentInfoRsp>> info(AuthHeader header, List<long> advertiser_ids = null, params string[] fields)
        {
            // Both arguments go into one fragment. When fields is null or empty, the fields key is
            // left out and only advertiser_ids is sent.
            return HttpApiClient.SendJsonRequest<List<AgentInfoRsp>>(header, GetApiUrl(ApiUrlConfig.api_agent_info), GetPostData(advertiser_ids, fields), 3, false);
        }

        /// <summary>
        /// 达人 指定达人账户的服务商客户列表
        /// </summary>
        public Result<MajordomoAdvertiserSelectRsp> majordomo_advertiser_select(AuthHeader header, long advertiser_id = 0)
        {
            // The long argument selects the GetPostData(long) overload. With the default of 0, the
            // body still carries advertiser_id 0.
            return HttpApiClient.SendJsonRequest<MajordomoAdvertiserSelectRsp>(header, GetApiUrl(ApiUrlConfig.api_agent_majordomo_advertiser_select), GetPostData(advertiser_id), 3, false);
        }

        /// <summary>
        /// Produces a bare key/value pair with no enclosing braces; for example, 123 gives
        /// "advertiser_id":123.
        /// </summary>
        private string GetPostData(long o)
        {
            var data = new System.Text.StringBuilder();
            data.Append("\"advertiser_id\":" + o.ToString());
            return data.ToString();
        }
        /// <summary>
        /// advertiser_ids is always written. A fields pair follows, after a comma, only when at
        /// least one field name is given.
        /// </summary>
        private string GetPostData(List<long> o, params string[] fields)
        {
            var data = new System.Text.StringBuilder();
            data.Append("\"advertiser_ids\":" + MyJson.SerializeObject(o));
            if (fields != null && fields.Length > 0)
            {
                data.Append(",\"fields\":" + MyJson.SerializeObject(fields));
            }
            return data.ToString();
        }

        /// <summary>
        /// Optional paging values are appended only when set. For id 7 with page 2 and page_size
        /// 100 the result is "advertiser_id":7,"page":2,"page_size":100. With both null, only the
        /// advertiser_id pair remains.
        /// </summary>
        private string GetPostData(AdvertiserSelectReq o)
        {
            var data = new System.Text.StringBuilder();
            data.Append("\"advertiser_id\":" + o.advertiser_id.ToString());
            if (o.page != null) { data.Append(",\"page\":" + o.page.ToString()); }
            if (o.page_size != null) { data.Append(",\"page_size\":" + o.page_size.ToString()); }
            return data.ToString();
        }
        /// <summary>
        /// Builds the same shape as the AdvertiserSelectReq overload, so a change to one body
        /// format usually belongs in both.
        /// </summary>
        private string GetPostData(AgentChildAgentSelectReq o)
        {
            var data = new System.Text.StringBuilder();
            data.Append("\"advertiser_id\":" + o.advertiser_id.ToString());
            if (o.page != null) { data.Append(",\"page\":" + o.page.ToString()); }
            if (o.page_size != null) { data.Append(",\"page_size\":" + o.page_size.ToString()); }
            return data.ToString();
        }

        /// <summary>
        /// 获取一级/二级代理商账户下全部客户账户的公开信息
        /// </summary>
        public List<AdvertiserService.AdvertiserPublicInfoItem> GetAgentChild(AuthHeader header, OauthService.AdvertiserItem advertiserItem)
        {
            // Accounts with any role other than level-one or level-two agent get null without any
            // request being sent.
            if (advertiserItem.advertiser_role != ETouTiao.Advertiser.Role.AgentL1 && advertiserItem.advertiser_role != ETouTiao.Advertiser.Role.AgentL2)
            {
                return null;
            }
            // The first page is requested at page_size 100, the top of the documented range, so
            // each page needs only one select call and one info call.
            var selectRsp = advertiser_select(header, new AdvertiserSelectReq { advertiser_id = advertiserItem.advertiser_id, page = 1, page_size = 100 });
            // A nonzero code logs the whole serialized response and returns null, so a caller
            // cannot tell a failure apart from the earlier role mismatch.
            if (selectRsp.code != 0)
            {
                global::Diagnostics.Log2.Logger.Error("代理商客户账户查询失败:" + MyJson.SerializeObject(selectRsp));
                return null;
            }
            if (selectRsp.data == null || selectRsp.data.list == null)
            {
                return null;
            }
            // Copies the page-one ids; this copy is what gets passed to the info lookup.
            var ids = new List<long>(selectRsp.data.list);
            if (selectRsp.data.list.Count <= 0)
            {
                return null;
            }

            var result = new List<AdvertiserService.AdvertiserPublicInfoItem>();
            var advertiserService = new AdvertiserService();
            if (ids.Count > 0)
            {
                // The info call is authenticated as the agent account itself, reusing the caller's
                // token. A failed lookup is not logged, and that page's clients are simply missing
                // from the result.
                var infoRsp = advertiserService.advertiser_public_info(new AuthHeader(advertiserItem.advertiser_id, header.AccessToken), ids);
                if (infoRsp.code == 0 && infoRsp.data != null)
                {
                    result.AddRange(infoRsp.data);
                }
            }

            // Read only after page one succeeded; this assumes the response carries a non-null
            // page_info.
            int totalPage = selectRsp.data.page_info.total_page;
            if (totalPage <= 1)
            {
                return result;
            }
            // With total_page 3, the loop requests pages 2 and 3, each with one select call
            // followed by one info call, appending results in page order.
            for (int page = 2; page <= totalPage; page++)
            {
                selectRsp = advertiser_select(header, new AdvertiserSelectReq { advertiser_id = advertiserItem.advertiser_id, page = page, page_size = 100 });
                if (selectRsp.code != 0)
                {
                    global::Diagnostics.Log2.Logger.Error("代理商客户账户查询失败:" + MyJson.SerializeObject(selectRsp));
                    // An error on any later page throws away everything gathered so far and
                    // returns null, unlike a failed info lookup, which only skips that page.
                    return null;
                }
                if (selectRsp.data != null && selectRsp.data.list != null)
                {
                    var infoRsp = advertiserService.advertiser_public_info(new AuthHeader(advertiserItem.advertiser_id, header.AccessToken), selectRsp.data.list);
                    if (infoRsp.code == 0 && infoRsp.data != null)
                    {
                        result.AddRange(infoRsp.data);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 获取服务商账户下客户账户的公开信息
        /// </summary>
        public List<AdvertiserService.AdvertiserPublicInfoItem> GetManagerChild(AuthHeader header, OauthService.AdvertiserItem advertiserItem)
        {
            // Only accounts with the Agent role are handled here; level-one and level-two agents
            // go through GetAgentChild instead.
            if (advertiserItem.advertiser_role != ETouTiao.Advertiser.Role.Agent)
            {
                return null;
            }
            // A single call with no paging, so the result holds only the clients present in this
            // one response.
            var selectRsp = majordomo_advertiser_select(header, advertiserItem.advertiser_id);
            if (selectRsp.code != 0)
            {
                global::Diagnostics.Log2.Logger.Error("代理商客户账户查询失败:" + MyJson.SerializeObject(selectRsp));
                return null;
            }
            if (selectRsp.data == null || selectRsp.data.list == null)
            {
                return null;
            }
            var ids = new List<long>();
            // Flattens the item objects to bare ids, because advertiser_public_info takes a list
            // of longs.
            foreach (var item in selectRsp.data.list)
            {
                ids.Add(item.advertiser_id);
            }
            if (selectRsp.data.list.Count <= 0)
            {
                return null;
            }

            var result = new List<AdvertiserService.AdvertiserPublicInfoItem>();
            if (ids.Count > 0)
            {
                var advertiserService = new AdvertiserService();
                var infoRsp = advertiserService.advertiser_public_info(new AuthHeader(advertiserItem.advertiser_id, header.AccessToken), ids);
                if (infoRsp.code == 0 && infoRsp.data != null)
                {
                    result.AddRange(infoRsp.data);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取指定达人账户的代理商客户账户列表
        /// </summary>
        public class AdvertiserSelectReq
        {
            /// <summary>
            /// 必须. 达人账户ID
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 必须. 页数，默认为1
            /// </summary>
            public int? page { get; set; }
            /// <summary>
            /// 必须. 每页对象数量，默认10，取值范围[1,100]
            /// </summary>
            public int? page_size { get; set; }
        }
        /// <summary>
        /// 获取指定达人账户的代理商客户账户列表
        /// </summary>
        public class AdvertiserSelectRsp
        {
            /// <summary>
            /// 达人账户ID
            /// </summary>
            public List<long> list { get; set; }
            /// <summary>
            /// Paging metadata; GetAgentChild reads total_page from it to decide how many further
            /// pages to fetch.
            /// </summary>
            public PageInfo page_info { get; set; }
        }

        /// <summary>
        /// 达人 获取指定达人账户的代理商列表
        /// </summary>
        public class AgentChildAgentSelectReq
        {
            /// <summary>
            /// 必须. 达人账户ID
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 必须. 页数，默认为1
            /// </summary>
            public int? page { get; set; }
            /// <summary>
            /// 必须. 每页对象数量，默认10，取值范围[1,100]
            /// </summary>
            public int? page_size { get; set; }
        }
        /// <summary>
        /// 获取指定达人账户的代理商客户账户列表
        /// </summary>
        public class AgentChildAgentSelectRsp
        {
            /// <summary>
            /// 达人账户ID
            /// </summary>
            public List<long> child_agent_ids { get; set; }
            /// <summary>
            /// Paging metadata for the child agent list, in the same shape as in
            /// AdvertiserSelectRsp.
            /// </summary>
            public PageInfo page_info { get; set; }
        }

        /// <summary>
        /// 获取达人账户信息
        /// </summary>
        public class AgentInfoRsp
        {
            /// <summary>
            /// 达人/代理商id
            /// </summary>
            public long agent_id { get; set; }
            /// <summary>
            /// 达人/代理商名称
            /// </summary>
            public string agent_name { get; set; }
            /// <summary>
            /// 达人/代理商客户id
            /// </summary>
            public long customer_id { get; set; }
            /// <summary>
            /// 达人/代理商客户所属公司ID
            /// </summary>
            public long company_id { get; set; }
            /// <summary>
            /// 达人/代理商客户所属公司名称
            /// </summary>
            public string company_name { get; set; }
            /// <summary>
            /// 客户账户状态
            /// </summary>
            public string account_status { get; set; }
            /// <summary>
            /// 达人/代理商创建时间
            /// </summary>
            public string create_time { get; set; }
            /// <summary>
            /// 达人/代理商角色
            /// </summary>
            public string role { get; set; }
        }

        /// <summary>
        /// 达人 指定达人账户的服务商客户列表
        /// </summary>
        public class MajordomoAdvertiserSelectRsp
        {
            public List<MajordomoAdvertiserSelectItem> list { get; set; }
        }
        /// <summary>
        /// One entry of the majordomo list; GetManagerChild uses only its advertiser_id.
        /// </summary>
        public class MajordomoAdvertiserSelectItem
        {
            /// <summary>
            /// 服务商代理商账户id
            /// </summary>
            public long advertiser_id { get; set; }
        }
    }
}
