/*
 * Exchanges an OAuth authorization code for an access token, and a refresh token for a new one,
 * against the token endpoint held in COMMON._tga_passport_auth_token. Each nested class pairs a
 * Model that the caller fills with a Data that the JSON reply is read into, and a static Post that
 * links them. Post puts the grant fields into a query string and also sends the serialized Model
 * as a JSON body, then reads the reply text into Data. The reply is wrapped in a Success or
 * Failure result header, and a Failure header carries the raw reply text.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Text;

using log4net;
using Prilarix.Common;

namespace QuaveNor.BelnoDex
{
    using MyRequest = Prilarix.Login.V3.Common.MyRequest;

    /// <summary>
    /// Holds no state of its own; it only groups the two grant flows, which share the same endpoint
    /// and the same way of judging the reply.
    /// </summary>
    public class OAuth
    {
        /// <summary>
        /// 授权码获取AccessToken
        /// </summary>
        public class AccessTokenRequest
        {
            /// <summary>
            /// Sends one request and returns without retrying, so a failed exchange has to be
            /// repeated by the caller, usually with a new authorization code.
            /// </summary>
            public static Return<OAuth.AccessTokenRequest.Data> Post(OAuth.AccessTokenRequest.Model model)
            {
                // Builds the query by plain concatenation in a fixed order, for example
                // grant_type=authorization_code&client_id=...&redirect_uri=...&code=....
                String get = string.Empty;
                get += "grant_type=" + model.grant_type;
                get += "&client_id=" + model.client_id;
                // Only redirect_uri is encoded here, with UTF-8, so any ?, & or = inside that URL
                // stays within its own value and does not split the query.
                get += "&redirect_uri=" + HttpUtility.UrlEncode(model.redirect_uri, Encoding.UTF8);
                get += "&code=" + model.code;

                // The same fields are sent twice, in the query string and as a JSON body, so both
                // must stay in step if a field is added or renamed; only client_secret goes in the
                // body alone, so it stays out of the URL.
                byte[] payload = Encoding.UTF8.GetBytes(Prilarix.Common.MyJson.SerializeObject(model));
                // Receives the raw reply text through the out parameter; this text is parsed below
                // and is also appended to any failure message.
                string html = null;
                MyRequest.Post(COMMON._tga_passport_auth_token + get, Encoding.UTF8, payload, (web) =>
                {
                    // Runs as a callback on the request object before it is sent, marking the body
                    // as JSON.
                    web.ContentType = HTTP.CONTENTTYPE_JSON;
                }, out html);

                // A null result is treated as an unreadable reply in the check below.
                Data data = Prilarix.Common.MyJson.Deserialize<Data>(html);

                Result<OAuth.AccessTokenRequest.Data> result = null;
                // A reply counts as success only if ret is true and both tokens are non-empty, so
                // a reply with ret true but no refresh_token is still a Failure.
                if (data == null || !data.ret || string.IsNullOrEmpty(data.access_token) || string.IsNullOrEmpty(data.refresh_token))
                {
                    // On failure this flow returns a null body, so callers can only read the
                    // header and its desc.
                    result = new Result<OAuth.AccessTokenRequest.Data>()
                    {
                        header = new ResultHeader()
                        {
                            status = ResultStatus.Failure
                        },
                        body = null
                    };

                    if (data != null)
                    {
                        // For example, error "invalid_grant" and description "code expired" give
                        // "invalid_grant，code expired。" followed by the full reply text.
                        result.header.desc = data.error + "，" + data.error_description + "。" + html;
                    } else
                    {
                        // Used when the reply could not be read as Data at all, so only the raw
                        // text explains the failure.
                        result.header.desc = "错误的请求。" + html;
                    }

                    return result;
                }

                result = new Result<Data>()
                {
                    header = new ResultHeader()
                    {
                        status = ResultStatus.Success
                    },
                    body = data
                };

                return result;
            }

            [Serializable]
            public class Model
            {
                /// <summary>
                /// Has only a getter, so every request made from this Model uses the
                /// authorization_code grant.
                /// </summary>
                public string grant_type
                {
                    get
                    {
                        return "authorization_code";
                    }
                }

                public string code { get; set; }

                public string client_id { get; set; }

                public string redirect_uri { get; set; }

                /// <summary>
                /// Not added to the query string, so it travels in the JSON body alone.
                /// </summary>
                public string client_secret { get; set; }
            }

            [Serializable]
            public class Data
            {
                /// <summary>
                /// 请求是否成功
                /// </summary>
                public bool ret { get; set; }
                public string error { get; set; }
                /// <summary>
                /// 错误分类描述
                /// </summary>
                public string error_description { get; set; }
                /// <summary>
                /// Read as a list of integers; any other shape in the reply depends on how MyJson
                /// handles it.
                /// </summary>
                public List<int> scope { get; set; }
                /// <summary>
                /// 访问Token。
                /// </summary>
                public string access_token { get; set; }
                /// <summary>
                /// 是否永久授权
                /// </summary>
                public int token_type { get; set; }
                /// <summary>
                /// 访问Token过期时间。单位：秒
                /// </summary>
                public int expires_in { get; set; }
                /// <summary>
                /// 刷新Token。
                /// </summary>
                public string refresh_token { get; set; }
            }
        }

        /// <summary>
        /// 刷新AccessToken
        /// </summary>
        public class AccessTokenRefresh
        {
            /// <summary>
            /// Follows the same steps as the code exchange, but sends only the grant type and the
            /// refresh token.
            /// </summary>
            public static Return<OAuth.AccessTokenRefresh.Data> Post(OAuth.AccessTokenRefresh.Model model)
            {
                String get = string.Empty;
                get += "grant_type=" + model.grant_type;
                // The refresh token is added without URL encoding, and it is also sent again in
                // the JSON body.
                get += "&refresh_token=" + model.refresh_token;

                byte[] payload = Encoding.UTF8.GetBytes(Prilarix.Common.MyJson.SerializeObject(model));
                string html = null;
                MyRequest.Post(COMMON._tga_passport_auth_token + get, Encoding.UTF8, payload, (web) =>
                {
                    web.ContentType = HTTP.CONTENTTYPE_JSON;
                }, out html);

                Data data = Prilarix.Common.MyJson.Deserialize<Data>(html);

                Result<Data> result = null;
                if (data == null || !data.ret || string.IsNullOrEmpty(data.access_token) || string.IsNullOrEmpty(data.refresh_token))
                {
                    // Unlike the code exchange, a failure here keeps the parsed reply as the body,
                    // so callers can read error and error_description directly.
                    result = new Result<Data>()
                    {
                        header = new ResultHeader()
                        {
                            status = ResultStatus.Failure
                        },
                        body = data
                    };

                    if (data != null)
                    {
                        result.header.desc = data.error + "，" + data.error_description + "。" + html;
                    }
                    else
                    {
                        result.header.desc = "错误的请求。" + html;
                    }

                    return result;
                }

                result = new Result<Data>()
                {
                    header = new ResultHeader()
                    {
                        status = ResultStatus.Success
                    },
                    body = data
                };

                return result;
            }

            [Serializable]
            public class Model
            {
                /// <summary>
                /// Fixed to the refresh_token grant, so this Model cannot be used to request a code
                /// exchange.
                /// </summary>
                public string grant_type
                {
                    get
                    {
                        return "refresh_token";
                    }
                }

                public string refresh_token { get; set; }
            }

            /// <summary>
            /// Has the same fields as the code exchange's Data, so a change to the reply format has
            /// to be made in both classes.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 请求是否成功
                /// </summary>
                public bool ret { get; set; }
                public string error { get; set; }
                /// <summary>
                /// 错误分类描述
                /// </summary>
                public string error_description { get; set; }
                public List<int> scope { get; set; }
                /// <summary>
                /// 访问Token。
                /// </summary>
                public string access_token { get; set; }
                /// <summary>
                /// 是否永久授权
                /// </summary>
                public int token_type { get; set; }
                /// <summary>
                /// 访问Token过期时间。单位：秒
                /// </summary>
                public int expires_in { get; set; }
                /// <summary>
                /// 刷新Token。
                /// </summary>
                public string refresh_token { get; set; }
            }
        }
    }
}
