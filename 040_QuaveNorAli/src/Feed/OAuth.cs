/*
 * Obtains OAuth tokens from the host in StaticConfig.主机: AccessTokenRequest trades an
 * authorization code for an access token and a refresh token, and AccessTokenRefresh renews them
 * from a refresh token. Both Post methods follow the same path: build a query string from the
 * Model, also serialize that Model to UTF-8 JSON as the request body, post it with a
 * form-urlencoded content type, parse the reply into Data, and wrap it in a Result. The Result is
 * marked Failure when the reply does not parse, when ret is false, or when either token is empty,
 * and its description then quotes the raw reply. Apart from the configured host, the two request
 * types share no state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MyRequest = Prilarix.Login.V3.Common.MyRequest;
using Prilarix.Common;
using System.Web;
using QuaveNor.Ali;

namespace QuaveNor.Ali.Feed
{
    /// <summary>
    /// OAuth相关API
    /// </summary>
    public class OAuth
    {
        /// <summary>
        /// 刷新令牌
        /// </summary>
        public class AccessTokenRefresh
        {
            /// <summary>
            /// Requires a non-null model, since its properties are read straight away. The refresh
            /// token is sent twice: once in the query string and once in the JSON body.
            /// </summary>
            public static Result<Data> Post(Model model)
            {
                // The query string starts with "?" so it can be appended directly to the path. For
                // example, refresh_token "abc" gives
                // "?grant_type=refresh_token&refresh_token=abc".
                string url = string.Empty;
                url += "?grant_type=" + model.grant_type;
                url += "&refresh_token=" + model.refresh_token;

                // The body carries the same model as UTF-8 JSON, even though the content type set
                // on the request below announces a form-encoded body.
                byte[] jsonBinaryData = Encoding.UTF8.GetBytes(MyJson.SerializeObject(model));

                string responseString = null;

                // responseString is filled through the out parameter. It is kept as raw text so it
                // can be quoted in the failure description if parsing fails.
                MyRequest.Post(StaticConfig.主机 + "/oauth/refresh_token" + url, Encoding.UTF8, jsonBinaryData, web => web.ContentType = "application/x-www-form-urlencoded;charset=utf-8", out responseString);

                // Any Deserialize result of null is handled by the check below, which then reports
                // only the raw text.
                var data = MyJson.Deserialize<Data>(responseString);

                Result<Data> result = null;

                // Success needs all four conditions at once. For example, a reply with ret true
                // and an access token but an empty refresh_token is still treated as a failure.
                if (data == null || !data.ret || string.IsNullOrEmpty(data.access_token) || string.IsNullOrEmpty(data.refresh_token))
                {
                    // On failure Body is null, so callers must check header.status before reading
                    // Body.
                    result = new Result<Data>() { header = new ResultHeader() { status = ResultStatus.Failure }, Body = null };

                    if (data != null)
                    {
                        // Null error fields join as empty text in C# string concatenation. For
                        // example, error "invalid_grant" and description "expired" give
                        // "invalid_grant：expired。详细请查看状态码。\r\n返回结果：" followed by the raw reply.
                        result.header.desc = data.error + "：" + data.error_description + "。详细请查看状态码。\r\n返回结果：" + responseString;
                    }
                    else
                    {
                        // Without a parsed object there are no error fields, so the raw reply is
                        // the only clue.
                        result.header.desc = "返回结果：" + responseString;
                    }

                    return result;
                }

                // The parsed Data is returned as is, so expires_in, scope and token_type reach the
                // caller exactly as the server sent them.
                result = new Result<Data>() { header = new ResultHeader() { status = ResultStatus.Success }, Body = data };

                return result;
            }

            /// <summary>
            /// 授权模型
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// grant_type has only a getter and is fixed to the refresh grant, so callers
                /// cannot change it.
                /// </summary>
                public string grant_type
                {
                    get
                    {
                        return "refresh_token";
                    }
                }

                private string _refresh_token;

                /// <summary>
                /// This is the only value a caller supplies for a refresh.
                /// </summary>
                public string refresh_token
                {
                    get { return _refresh_token; }
                    set { _refresh_token = value; }
                }
            }

            /// <summary>
            /// 访问令牌响应模型
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// Data is filled by MyJson from the reply. Post reports success only when ret is
                /// true and both tokens are non-empty.
                /// </summary>
                private bool _ret;
                /// <summary>
                /// 是否成功
                /// </summary>
                public bool ret
                {
                    get { return _ret; }
                    set { _ret = value; }
                }

                private string _error;
                /// <summary>
                /// 错误类型
                /// </summary>
                public string error
                {
                    get
                    {
                        return _error;
                    }
                    set
                    {
                        _error = value;
                    }
                }

                private string _error_description;
                /// <summary>
                /// 错误原因
                /// </summary>
                public string error_description
                {
                    get
                    {
                        return _error_description;
                    }
                    set
                    {
                        _error_description = value;
                    }
                }

                /// <summary>
                /// scope is read as a list of integers; a reply that sends anything else here
                /// depends on how MyJson converts it.
                /// </summary>
                private List<int> _scope;
                /// <summary>
                /// 权限可见的API列表
                /// </summary>
                public List<int> scope
                {
                    get { return _scope; }
                    set { _scope = value; }
                }

                private string _access_token;

                /// <summary>
                /// 调用API接口的口令
                /// </summary>
                public string access_token
                {
                    get
                    {
                        return _access_token;
                    }
                    set { _access_token = value; }
                }

                private int _token_type;

                /// <summary>
                /// 授权的类型
                /// </summary>
                public int token_type
                {
                    get
                    {
                        return _token_type;
                    }
                    set { _token_type = value; }
                }

                private int _expires_in;
                /// <summary>
                /// Access Token 的有效期，单位为秒
                /// </summary>
                public int expires_in
                {
                    get
                    {
                        return _expires_in;
                    }
                    set { _expires_in = value; }
                }

                private string _refresh_token;
                /// <summary>
                /// 用来刷新Access Token的Refresh Token
                /// </summary>
                public string refresh_token
                {
                    get
                    {
                        return _refresh_token;
                    }
                    set { _refresh_token = value; }
                }
            }
        }

        /// <summary>
        /// 换取令牌
        /// </summary>
        public class AccessTokenRequest
        {
            /// <summary>
            /// Follows the same flow as AccessTokenRefresh.Post but posts to /oauth/token with a
            /// different query. It also requires a non-null model.
            /// </summary>
            public static Result<Data> Post(Model model)
            {
                // Only redirect_uri is URL-encoded (UTF-8); the other values are appended exactly
                // as given. For example, client_id "c1", secret "s", redirect_uri "a b/c" and code
                // "x" give
                // "?grant_type=authorization_code&client_secret=s&client_id=c1&redirect_uri=a+b%2fc&code=x".
                string url = string.Empty;
                url += "?grant_type=" + model.grant_type;
                url += "&client_secret=" + model.client_secret;
                url += "&client_id=" + model.client_id;
                url += "&redirect_uri=" + HttpUtility.UrlEncode(model.redirect_uri, Encoding.UTF8);
                url += "&code=" + model.code;

                // As with the refresh request, the whole model goes in the JSON body as well, so
                // client_secret appears in both the query and the body.
                byte[] jsonBinaryData = Encoding.UTF8.GetBytes(MyJson.SerializeObject(model));

                string responseString = null;

                // The reply is expected to have the same shape as the refresh reply, which is why
                // the same checks follow.
                MyRequest.Post(StaticConfig.主机 + "/oauth/token" + url, Encoding.UTF8, jsonBinaryData, web => web.ContentType = "application/x-www-form-urlencoded;charset=utf-8", out responseString);

                var data = MyJson.Deserialize<Data>(responseString);

                Result<Data> result = null;

                // Uses the same success rule as the refresh call: the reply must parse, ret must
                // be true, and both tokens must be non-empty.
                if (data == null || !data.ret || string.IsNullOrEmpty(data.access_token) || string.IsNullOrEmpty(data.refresh_token))
                {
                    result = new Result<Data>() { header = new ResultHeader() { status = ResultStatus.Failure }, Body = null };

                    if (data != null)
                    {
                        result.header.desc = data.error + "：" + data.error_description + "。详细请查看状态码。\r\n返回结果：" + responseString;
                    }
                    else
                    {
                        result.header.desc = "返回结果：" + responseString;
                    }

                    return result;
                }

                // On success the caller typically keeps refresh_token from Body to build an
                // AccessTokenRefresh.Model later.
                result = new Result<Data>() { header = new ResultHeader() { status = ResultStatus.Success }, Body = data };

                return result;
            }

            /// <summary>
            /// 授权模型
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// grant_type is fixed to the authorization-code grant and has no setter.
                /// </summary>
                public string grant_type
                {
                    get
                    {
                        return "authorization_code";
                    }
                }

                /// <summary>
                /// code is the authorization code being exchanged. It is appended to the query
                /// without encoding.
                /// </summary>
                private string _code;
                public string code
                {
                    get { return _code; }
                    set { _code = value; }
                }

                private string _client_id;

                public string client_id
                {
                    get { return _client_id; }
                    set { _client_id = value; }
                }

                private string _redirect_uri;
                public string redirect_uri
                {
                    get { return _redirect_uri; }
                    set { _redirect_uri = value; }
                }

                /// <summary>
                /// client_secret is sent in the query string and in the JSON body.
                /// </summary>
                private string _client_secret;
                public string client_secret
                {
                    get { return _client_secret; }
                    set { _client_secret = value; }
                }
            }

            /// <summary>
            /// 访问令牌响应模型
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// This Data declares the same members as AccessTokenRefresh.Data but is a separate
                /// type, so a change to one does not affect the other.
                /// </summary>
                private bool _ret;
                /// <summary>
                /// 是否成功
                /// </summary>
                public bool ret
                {
                    get { return _ret; }
                    set { _ret = value; }
                }

                private string _error;
                /// <summary>
                /// 错误类型
                /// </summary>
                public string error
                {
                    get
                    {
                        return _error;
                    }
                    set
                    {
                        _error = value;
                    }
                }

                private string _error_description;
                /// <summary>
                /// 错误原因
                /// </summary>
                public string error_description
                {
                    get
                    {
                        return _error_description;
                    }
                    set
                    {
                        _error_description = value;
                    }
                }

                private List<int> _scope;
                /// <summary>
                /// 权限可见的API列表
                /// </summary>
                public List<int> scope
                {
                    get { return _scope; }
                    set { _scope = value; }
                }

                private string _access_token;
                /// <summary>
                /// 调用API接口的口令
                /// </summary>
                public string access_token
                {
                    get
                    {
                        return _access_token;
                    }
                    set { _access_token = value; }
                }

                private int _token_type;

                /// <summary>
                /// 授权的类型
                /// </summary>
                public int token_type
                {
                    get
                    {
                        return _token_type;
                    }
                    set { _token_type = value; }
                }

                private int _expires_in;
                /// <summary>
                /// Access Token 的有效期，单位为秒
                /// </summary>
                public int expires_in
                {
                    get
                    {
                        return _expires_in;
                    }
                    set { _expires_in = value; }
                }

                /// <summary>
                /// This token must be non-empty for Post to report success.
                /// </summary>
                private string _refresh_token;

                /// <summary>
                /// 用来刷新Access Token的Refresh Token
                /// </summary>
                public string refresh_token
                {
                    get
                    {
                        return _refresh_token;
                    }
                    set { _refresh_token = value; }
                }
            }
        }
    }
}
