/*
 * Queries advertiser accounts by id: Info.Get turns the given ids and a fixed field list into a
 * query string and passes it, with the caller's credentials and the /2/advertiser/info/ path, to
 * ToutiaoApi.GetResult, which returns the response as a list of Data items.
 */
using Prilarix.Common;
using Prilarix.Login.V3.Common;
using System.Collections.Generic;

namespace Prilarix.Login.V3.Toutiao.Api
{
    /// <summary>
    /// 广告账户
    /// </summary>
    public class Advertiser
    {
        /// <summary>
        /// 查询广告账户列表（授权关系建立的账户）
        /// </summary>
        public class Info
        {
            /// <summary>
            /// 查询广告账户列表（授权关系建立的账户）
            /// </summary>
            /// <param name="head">授权身份角色</param>
            /// <param name="datas">授权的广告账户</param>
            public static Result<List<Data>> Get(AuthToutiao head,params long[] datas)
            {
                return ToutiaoAuthHelpers.ToutiaoApi.GetResult<List<Data>>(head, "/2/advertiser/info/", Querys(datas).ToQueryString());
            }
            private static UrlQuerys Querys(long[] c)
            {
                var q = new UrlQuerys();
                // All ids go into one advertiser_ids value serialized by MyJson rather than
                // repeated keys, and calling Get with no ids still sends an empty array.
                q.Add("advertiser_ids", MyJson.SerializeObject(c));
                q.Add("fields", MyJson.SerializeObject(new string[] { "id", "name", "role" }));
                return q;
            }

            public class Data
            {
                public long id { get; set; }
                public string name { get; set; }
                public string company { get; set; }
                public string first_industry_name { get; set; }
                public string second_industry_name { get; set; }
            }
        }
    }
}
