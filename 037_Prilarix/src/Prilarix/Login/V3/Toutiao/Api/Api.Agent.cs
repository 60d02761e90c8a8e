/*
 * Wraps three agent-side queries, each a nested class whose static Get builds a UrlQuerys, renders
 * it as a query string and hands it with an AuthToutiao and an endpoint path to
 * ToutiaoApi.GetResult, which yields a typed Result. Info looks up agent accounts by a list of
 * ids, while ChildAgent.Select and Advertiser.Select page through ids under one account. The two
 * Select calls take a raw token instead of an AuthToutiao and build a header that holds only that
 * token.
 */
using Prilarix.Common;
using Prilarix.Login.V3.Common;
using System;
using System.Collections.Generic;

namespace Prilarix.Login.V3.Toutiao.Api
{
    /// <summary>
    /// 代理商资源
    /// </summary>
    public class Agent
    {
        /// <summary>
        /// 查询代理商账户信息
        /// </summary>
        public class Info
        {
            /// <summary>
            /// 查询代理商账户信息
            /// </summary>
            /// <param name="head">授权头部</param>
            /// <param name="datas">代理商id</param>
            public static Result<List<Data>> Get(AuthToutiao head,params long[] datas)
            {
                return ToutiaoAuthHelpers.ToutiaoApi.GetResult<List<Data>>(head, "/2/agent/info/", Querys(datas).ToQueryString());
            }
            static UrlQuerys Querys(long[] c)
            {
                var q = new UrlQuerys();
                // The ids are sent under the advertiser_ids key as one MyJson-serialized array,
                // the same shape Advertiser.Info uses.
                q.Add("advertiser_ids", MyJson.SerializeObject(c));
                q.Add("fields", MyJson.SerializeObject(new string[] { "agent_id", "agent_name", "customer_id", "company_id", "role" }));
                return q;
            }
            public class Data
            {
                /// <summary>
                /// 代理商ID
                /// </summary>
                public long agent_id { get; set; }
                /// <summary>
                /// 代理商名称
                /// </summary>
                public string agent_name { get; set; }
                public long customer_id { get; set; }
                /// <summary>
                /// 公司 ID
                /// </summary>
                public long company_id { get; set; }
                /// <summary>
                /// 公司名称
                /// </summary>
                public string company_name { get; set; }
                /// <summary>
                /// 账户状态
                /// </summary>
                public string account_status { get; set; }
                /// <summary>
                /// 账户创建时间
                /// </summary>
                public string create_time { get; set; }
                /// <summary>
                /// 账户角色
                /// </summary>
                public string role { get; set; }
            }
        }
        /// <summary>
        /// 代理商下二级代理商
        /// </summary>
        public class ChildAgent
        {
            /// <summary>
            /// 查询代理商下二级代理商账户列表
            /// </summary>
            public class Select
            {
                /// <summary>
                /// 查询代理商下二级代理商账户列表
                /// </summary>
                public static Result<Data> Get(long accountId,string token, int page = 1, int pageSize = 100)
                {
                    // Only AccessToken is set on the header, so AccountId stays 0 and UserName and
                    // Password stay null; with the defaults, page 1 with a page size of 100 is
                    // requested.
                    return ToutiaoAuthHelpers.ToutiaoApi.GetResult<Data>(new AuthToutiao() { AccessToken=token},"/2/agent/child_agent/select/", Querys(accountId, page, pageSize).ToQueryString());
                }
                static UrlQuerys Querys(long c, int o = 1, int s = 100)
                {
                    var q = new UrlQuerys();
                    // Unlike Info, these values are added as plain numbers rather than serialized
                    // arrays; for accountId 42, page 3 and pageSize 50, the query carries
                    // account_id 42, page 3 and page_size 50.
                    q.Add("account_id", c);
                    q.Add("page", o);
                    q.Add("page_size", s);
                    return q;
                }
                /// <summary>
                /// Holds one page of child agent ids; getting later pages means calling Get again
                /// with a higher page number.
                /// </summary>
                [Serializable]
                public class Data
                {
                    /// <summary>
                    /// 二级代理商id列表
                    /// </summary>
                    public long[] child_agent_ids { get; set; }
                }
            }
        }
        /// <summary>
        /// 代理商下广告主
        /// </summary>
        public class Advertiser
        {
            /// <summary>
            /// 查询代理商下广告主账户列表
            /// </summary>
            public class Select
            {
                /// <summary>
                /// 查询代理商下广告主账户列表
                /// </summary>
                public static Result<Data> Get(long accountId, string token, int page = 1, int pageSize = 100)
                {
                    // Uses the same request shape as ChildAgent.Select but is sent to
                    // /2/agent/advertiser/select/; inside Agent, the name Advertiser resolves to
                    // this nested class, not the top-level Advertiser.
                    return ToutiaoAuthHelpers.ToutiaoApi.GetResult<Data>(new AuthToutiao() { AccessToken = token }, "/2/agent/advertiser/select/", Querys(accountId, page, pageSize).ToQueryString());
                }
                static UrlQuerys Querys(long c, int o = 1, int s = 100)
                {
                    var q = new UrlQuerys();
                    q.Add("account_id", c);
                    q.Add("page", o);
                    q.Add("page_size", s);
                    return q;
                }
                /// <summary>
                /// The advertiser ids arrive in a property named list rather than child_agent_ids,
                /// so code handling both Select results cannot read them through one shared field
                /// name.
                /// </summary>
                [Serializable]
                public class Data
                {
                    /// <summary>
                    /// 广告主id列表
                    /// </summary>
                    public long[] list { get; set; }
                }
            }
        }
    }
}
