/*
 * Queries the capabilities available to an advertising account. Each Post overload serializes a
 * Model into UrlQuerys and turns it into a query string. It then passes that, with the endpoint
 * path from Other.API_Url, to U.Post and gets back a Result of Data. The nested QuerySpec, with
 * its WeChat link-ad and OCPA parts, is sent as a single serialized value rather than flattened
 * into separate parameters. Data mirrors this on the response side, with one spec object per
 * capability kind.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent
{
    public class Capabilities
    {
        /// <summary>
        /// 批量获取与账户关联的计算资源的可用能力
        /// <para>https://developers.e.qq.com/docs/api/capabilities/capabilities_get?version=1.3</para>
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 批量获取与账户关联的计算资源的可用能力
            /// <para>https://developers.e.qq.com/docs/api/capabilities/capabilities_get</para>
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="model"></param>
            /// <returns></returns>
            public static Result<Data> Post(Auth auth, Model model)
            {
                // Serialize is evaluated before the call. The endpoint path is repeated in the
                // AuthTencent overload, so both must change together.
                return U.Post<Data>(auth, Other.API_Url("/v3.0/capabilities/get"), Serialize(model).ToQueryString());
            }

            /// <summary>
            /// 批量获取与账户关联的计算资源的可用能力
            /// <para>https://developers.e.qq.com/docs/api/capabilities/capabilities_get</para>
            /// </summary>
            /// <param name="header"></param>
            /// <param name="model"></param>
            /// <returns></returns>
            public static Result<Data> Post(QuaveNor.AuthTencent header, Model model)
            {
                // Same request, sent with the AuthTencent credential type instead of Auth.
                return U.Post<Data>(header, Other.API_Url("/v3.0/capabilities/get"), Serialize(model).ToQueryString());
            }

            /// <summary>
            /// Maps the model to request parameters; a null model throws when account_id is read.
            /// </summary>
            private static UrlQuerys Serialize(Model o)
            {
                var x = new UrlQuerys();
                // account_id and capability are always written, whether or not they hold a value.
                x["account_id"] = o.account_id;
                x["capability"] = o.capability;
                // query_spec is a nested object, so it is serialized whole by MyJson into one
                // parameter and left out entirely when null.
                if (o.query_spec != null)
                {
                    x["query_spec"] = MyJson.SerializeObject(o.query_spec);
                }
                // Same rule as the other endpoints: fields is serialized as one value only when it
                // is non-null and non-empty.
                if (o.fields != null && o.fields.Length > 0)
                    x["fields"] = MyJson.SerializeObject(o.fields);
                return x;
            }

            /// <summary>
            /// 批量获取与账户关联的计算资源的可用能力
            /// </summary>
            [System.Serializable]
            public class Model
            {
                /// <summary>
                /// 广告主账户ID
                /// </summary>
                public long? account_id { get; set; }
                /// <summary>
                /// 返回能力类型，支持多种，请参见 [能力枚举](https://developers.e.qq.com/docs/api-doc/Capabilities/capability?version=1.3)
                /// </summary>
                public string capability { get; set; }
                /// <summary>
                /// 能力具体查询条件，比如某一类计算资源的场景数，携带必选查询参数，不支持复选
                /// </summary>
                public QuerySpec query_spec { get; set; }
                /// <summary>
                /// 公共响应参数，以数组格式指定响应中返回的字段列表，详情请参见 [公共响应参数](https://developers.e.qq.com/docs/api-doc/Common/common_response?version=1.3)
                /// </summary>
                public string[] fields { get; set; }
            }

            /// <summary>
            /// 能力具体查询条件，比如某一类计算资源的场景数，携带必选查询参数
            /// </summary>
            [System.Serializable]
            public class QuerySpec
            {
                /// <summary>
                /// Each member is the condition block for one capability kind. An unset member
                /// stays null inside the serialized query_spec instead of being removed here.
                /// </summary>
                public WechatLinkAd wechat_link_ad { get; set; }
                public WechatOcpa wechat_ocpa { get; set; }
            }

            /// <summary>
            /// The link-ad condition carries only a url string.
            /// </summary>
            [System.Serializable]
            public class WechatLinkAd
            {
                public string url { get; set; }
            }

            /// <summary>
            /// The OCPA condition identifies the promoted object by type and ID together with a
            /// template ID; the template ID is nullable, so nothing here enforces it.
            /// </summary>
            [System.Serializable]
            public class WechatOcpa
            {
                /// <summary>
                /// 营销目标，取`ocpc_object_type`，比如线索APP下载，只支持APP下载（`APP_DOWNLOAD`）类型，详情请参见 [优化目标详情](https://developers.e.qq.com/docs/api-doc/Capabilities/ocpc_object_type?version=1.3)
                /// </summary>
                public string promoted_object_type { get; set; }
                /// <summary>
                /// 营销目标对应的ID，详情请参见 [优化目标详情](https://developers.e.qq.com/docs/api-doc/Capabilities/ocpc_object_type?version=1.3)
                /// </summary>
                public string promoted_object_id { get; set; }
                /// <summary>
                /// 原生模板样式，详情请参见 [原生模板样式](https://developers.e.qq.com/docs/api-doc/Modelstyle/adcreative_template_id?version=1.3)，微信生态广告位都是原生广告，所以必传
                /// </summary>
                public long? adcreative_template_id { get; set; }
            }

            /// <summary>
            /// 批量获取与账户关联的计算资源的可用能力的返回值
            /// </summary>
            [System.Serializable]
            public class Data
            {
                /// <summary>
                /// One spec per capability kind. The e-commerce product and link-ad kinds share the
                /// WechatSpec shape, while OCPA has its own shape with a goal and price bounds.
                /// </summary>
                public WechatSpec wechat_ecommerce_product_spec { get; set; }
                public WechatSpec wechat_link_ad_spec { get; set; }
                public WechatOcpaSpec wechat_ocpa_spec { get; set; }
            }

            /// <summary>
            /// Shared response shape for capability kinds that answer with a single yes-or-no flag.
            /// </summary>
            [System.Serializable]
            public class WechatSpec
            {
                /// <summary>
                /// A nullable bool, so a reply without this value leaves it null rather than false.
                /// </summary>
                public bool? result { get; set; }
            }

            /// <summary>
            /// The price bounds are held as int?, so fractional amounts cannot be represented, and
            /// a missing bound stays null.
            /// </summary>
            [System.Serializable]
            public class WechatOcpaSpec
            {
                /// <summary>
                /// 优化目标、投放广告类型和广告位，取`ocpc_object_type`，详情请参见 [优化目标详情](https://developers.e.qq.com/docs/api-doc/Capabilities/ocpc_object_type?version=1.3)
                /// </summary>
                public string optimization_goal { get; set; }
                /// <summary>
                /// 智能投放出价上限（元）
                /// </summary>
                public int? max_price { get; set; }
                /// <summary>
                /// 智能投放出价下限
                /// </summary>
                public int? min_price { get; set; }
            }
        }
    }
}
