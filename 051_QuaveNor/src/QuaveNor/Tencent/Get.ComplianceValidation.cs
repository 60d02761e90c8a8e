/*
 * Sends a compliance check for one text passage or one image to the remote advertising API at the
 * "/v3.0/compliance_validation/get" path. It returns a Result wrapping Data, whose suggestion_list
 * carries issue codes. Each Post overload turns the Model into URL query pairs through Serialize,
 * then hands them to U.Post along with the credential. The two overloads differ only in the
 * credential type they accept: Auth or AuthTencent.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent
{
    public class ComplianceValidation
    {
        /// <summary>
        /// 判断文本或图片素材是否符合微信公众号（到2024年1月2日，微信朋友圈已全量开放）生态的素材要求，请各行业开发者接入本能力，保证符合平台的素材要求，保障投放顺畅。
        /// <para>https://developers.e.qq.com/docs/api/trade/compliance_validation/get?version=1.3</para>
        /// </summary>
        public class Get
        {
            /// <summary>
            /// 判断文本或图片素材是否符合微信公众号（到2024年1月2日，微信朋友圈已全量开放）生态的素材要求，请各行业开发者接入本能力，保证符合平台的素材要求，保障投放顺畅。
            /// <para>https://developers.e.qq.com/docs/api/trade/compliance_validation/get</para>
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="model"></param>
            /// <returns></returns>
            public static Result<Data> Post(Auth auth, Model model)
            {
                // Other.API_Url builds the endpoint from the relative path, and the serialized
                // model travels as a query string rather than a JSON body.
                return U.Post<Data>(auth, Other.API_Url("/v3.0/compliance_validation/get"), Serialize(model).ToQueryString());
            }

            /// <summary>
            /// 判断文本或图片素材是否符合微信公众号（到2024年1月2日，微信朋友圈已全量开放）生态的素材要求，请各行业开发者接入本能力，保证符合平台的素材要求，保障投放顺畅。
            /// <para>https://developers.e.qq.com/docs/api/trade/compliance_validation/get</para>
            /// </summary>
            /// <param name="header"></param>
            /// <param name="model"></param>
            /// <returns></returns>
            public static Result<Data> Post(QuaveNor.AuthTencent header, Model model)
            {
                // Identical to the Auth overload apart from the credential, so any change to the
                // path or serialization must be made in both.
                return U.Post<Data>(header, Other.API_Url("/v3.0/compliance_validation/get"), Serialize(model).ToQueryString());
            }

            private static UrlQuerys Serialize(Model o)
            {
                var x = new UrlQuerys();
                // account_id and site_set are always written, even when null, so U.Post receives
                // whatever UrlQuerys does with a null value.
                x["account_id"] = o.account_id;
                x["site_set"] = o.site_set;
                // The image is optional. For example, a model with only text = "abc" produces the
                // pairs account_id, site_set and text, with no image_id key.
                if (o.image_id != null)
                {
                    x["image_id"] = o.image_id;
                }
                // Only a value equal to the empty string is skipped here, so the check compares
                // against string.Empty itself.
                if (o.text != string.Empty)
                {
                    x["text"] = o.text;
                }
                // The field list is sent as a single JSON-encoded array string under one key
                // rather than as repeated keys. An empty array is left out entirely.
                if (o.fields != null && o.fields.Length > 0)
                    x["fields"] = MyJson.SerializeObject(o.fields);
                return x;
            }

            /// <summary>
            /// 判断文本或图片素材是否符合微信公众号（到2024年1月2日，微信朋友圈已全量开放）生态的素材要求，请各行业开发者接入本能力，保证符合平台的素材要求，保障投放顺畅。
            /// </summary>
            [System.Serializable]
            public class Model
            {
                /// <summary>
                /// 广告主账户ID
                /// </summary>
                public long? account_id { get; set; }
                /// <summary>
                /// 站点集合，取`site_set`，详情请参见 [广告版位](https://developers.e.qq.com/docs/api-doc/Faq?version=1.3)(#广告版位for-全版位)
                /// </summary>
                public string site_set { get; set; }
                /// <summary>
                /// 取`image_id`，请先调`/images/add` 接口上传[图片素材](https://developers.e.qq.com/docs/api/mat_img/images/images_add?version=1.3)获取image_id；`image_id`和`text`至少填充一种素材
                /// </summary>
                public long? image_id { get; set; }
                /// <summary>
                /// 文本素材，`image_id`和`text`至少填充一种素材；单次只能校验一段文案，不可以校验多段文案
                /// </summary>
                public string text { get; set; }
                /// <summary>
                /// 公共响应参数，以数组格式指定响应中返回的字段列表，详情请参见 [公共响应参数](https://developers.e.qq.com/docs/api-doc/Common/common_response?version=1.3)
                /// </summary>
                public string[] fields { get; set; }
            }

            /// <summary>
            /// 判断文本或图片素材是否符合微信合规要求的返回值
            /// </summary>
            [System.Serializable]
            public class Data
            {
                /// <summary>
                /// 判断图片素材是否符合微信合规规则，为空或长度为0则符合，“H016” - 检测发现图片存在标题文给风险，建议调整后再保存；“H017” - 检测发现图片存在空白边框风险，建议调整后再保存
                /// </summary>
                public string[] suggestion_list { get; set; }
            }
        }
    }
}
