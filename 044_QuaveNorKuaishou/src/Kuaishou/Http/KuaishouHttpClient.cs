/*
 * Sends JSON and multipart requests over WebRequest and turns the JSON replies into Result<T>.
 * PostWithRetry builds the URL, gets the raw reply body from SendRawRequest, then deserializes it,
 * sets the status from the reply and logs each failure. A WebException is retried with a lower
 * count, and a failed reply can fetch a new token through Config.VailTokenError and try once more.
 * UploadMultipart writes an HttpUpload's chunks as one multipart body and parses the reply the
 * same way, but makes a single attempt. Both requests send the token from AuthHeader under the
 * header name held in Config.accessToken.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using QuaveNor.Kuaishou;
using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Kuaishou.Http
{
    internal class KuaishouHttpClient
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> PostWithRetry<T, K>(AuthHeader header, string url, PostData<K> data, string method = "POST", int retry = 3,bool isOutToken = false)
            where T : class, new()
            where K : class, new()
        {
            // SysFail is the starting status; every path below either replaces the whole result or
            // sets its status.
            var result = new Result<T>() { status = ResultStatus.SysFail };
            string response = null;
            // The body is serialized once here and used both for the request and for the log
            // lines. Null data sends no body.
            var datajson = data?.Data();
            try
            {
                // CampaignService's form: a URL ending "&advertiser_id=" takes the header's token after "access_token=" and its account at the end.
                var sendUrl = url.EndsWith("&advertiser_id=") ? url.Replace("access_token=&", "access_token=" + header.accessToken + "&") + header.accountId : url;
                response = SendRawRequest(header.accessToken, sendUrl, datajson, method);
            }
            catch (WebException ex)
            {
                // Each recursive call gets the original url, so the token and account are put in
                // again. With retry=3, the first failure calls with 2, the second with 1, and the
                // third leaves 0 and stops: at most three attempts.
                retry--;
                if (retry > 0) return KuaishouHttpClient.PostWithRetry<T, K>(header, url, data, method, retry);
                // After the last failure, response is still null, so control falls through to the
                // empty-response check below. That check logs again and returns Fail with code -1.
                result.status = ResultStatus.WebFail;
                StringBuilder msg = new StringBuilder();
                msg.AppendLine("快手：WEB异常");
                msg.AppendLine("API：" + url);
                msg.AppendLine("请求参数：" + datajson);
                Logging.Logging.Log.Error(msg.ToString(), ex);
            }
            catch (Exception ex2)
            {
                StringBuilder msg = new StringBuilder();
                msg.AppendLine("快手：其它异常");
                msg.AppendLine("API：" + url);
                msg.AppendLine("请求参数：" + datajson);
                Logging.Logging.Log.Error(msg.ToString(), ex2);
                result.status = ResultStatus.Fail;
                result.code = -1;
                return result;
            }

            if (string.IsNullOrEmpty(response))
            {
                StringBuilder msg = new StringBuilder();
                msg.AppendLine("快手：返回数据null");
                msg.AppendLine("API：" + url);
                msg.AppendLine("请求参数：" + datajson);
                Logging.Logging.Log.Error(msg.ToString());
                result.status = ResultStatus.Fail;
                result.code = -1;
                return result;
            }
            // A null result means the reply could not be read as the Result<T> envelope.
            var r = MyJson.Deserialize<Result<T>>(response);
            if (r == null)
            {
                StringBuilder msg = new StringBuilder();
                msg.AppendLine("快手：解析失败类型：" + typeof(T).Name);
                msg.AppendLine("API：" + url);
                msg.AppendLine("请求参数：" + datajson);
                msg.AppendLine("返回数据：" + response);
                Logging.Logging.Log.Error(msg.ToString());
                result.status = ResultStatus.Fail;
                result.code = -1;
                return result;
            }

            result = r;
            // If the envelope has no data field, the whole reply is read again as T, so a reply
            // whose fields sit at the top level still fills data.
            if (r.data == null && !string.IsNullOrEmpty(response))
            {
                r.data = MyJson.Deserialize<T>(response);
            }
            // The status is worked out from the parsed reply instead of being taken from the
            // deserialized field.
            result.status = r.GetResultStatus();

            if (!isOutToken && r.status != ResultStatus.Success)
            {

                // This runs only if this call is not already a token retry. The callback gets 7,
                // the account and the reply code, and any non-empty string it returns becomes the
                // new token.
                var __token = Config.VailTokenError?.Invoke(7, header.accountId, r.code);
                if (!string.IsNullOrEmpty(__token))
                {
                    header.accessToken = __token;
                    // A fresh PostData is built from the same body before the call is sent again.
                    // The header object is changed in place, so the caller sees the new token.
                    if (data != null) data = new PostData<K>(data.body);
                    // Passing true allows one token refresh per chain of calls. The remaining
                    // retry count carries over.
                    return KuaishouHttpClient.PostWithRetry<T, K>(header, url, data, method, retry, true);

                }
            }

            // Reply failures log the code and message but not the request data. The result is
            // returned either way.
            if (result.status != ResultStatus.Success)
            {
                StringBuilder msg = new StringBuilder();
                msg.AppendLine($"快手：返回失败{result.code},{result.message}");
                msg.AppendLine("API：" + url);
                Logging.Logging.Log.Error(msg.ToString());
                return result;
            }

            return result;
        }

        /// <summary>
        /// Returns the whole reply body read as UTF-8. Any exception, including the WebException
        /// that WebRequest raises for HTTP error statuses, goes to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SendRawRequest(string accessToken, string url, string data, string method = "POST")
        {
            WebRequest request = null;
            Stream stream = null;
            try
            {
                request = WebRequest.Create(url);
                // A null proxy sends the request directly instead of through the system proxy.
                request.Proxy = null;
                if (!string.IsNullOrEmpty(accessToken))
                {
                    // The token header is added only when a token is given.
                    request.Headers.Add(Config.accessToken, accessToken);
                }

                // A content type in place of the method (CampaignService's form) means POST with that content type.
                string contentType = "application/json;charset=utf-8";
                // For example, method "application/x-www-form-urlencoded" gives that content type
                // and POST. A plain "GET" leaves the JSON default unused.
                if (method != null && method.Contains("/")) { contentType = method; method = "POST"; }
                request.Method = method;
                // Methods other than POST send no content type or body, so data is ignored for
                // them.
                if ("POST".Equals(method))
                {
                    request.ContentType = contentType;
                    if (data != null)
                    {
                        byte[] postBytes = Encoding.UTF8.GetBytes(data);
                        // The length is the UTF-8 byte count, not the character count: "你好" is 2
                        // characters but 6 bytes.
                        request.ContentLength = postBytes.Length;
                        using (stream = request.GetRequestStream())
                        {
                            stream.Write(postBytes, 0, postBytes.Length);
                        }
                    }
                }

                using (var response = request.GetResponse())
                using (var sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Cleanup runs after the body has been read or after a failure. Errors here are
                // only logged, so they do not replace the returned string or the exception being
                // thrown.
                try
                {
                    if (request != null)
                    {
                        request.Abort();
                        request = null;
                    }

                    if (stream != null)
                    {
                        stream.Close();
                        stream = null;
                    }
                }
                catch (Exception ex)
                {
                    Logging.Logging.Log.Error("close:", ex);
                }
            }
        }

        /// <summary>
        /// Makes one attempt, with no token refresh and no retry. A null header returns SysFail
        /// without sending anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> UploadMultipart<T>(AuthHeader header, string url, HttpUpload http) where T : class, new()
        {
            var result = new Result<T>() { status = ResultStatus.SysFail };
            if (header == null) return result;
            string response = null;
            Stream stream = null;
            WebRequest request = null;
            try
            {
                request = WebRequest.Create(url);
                request.Headers.Add(Config.accessToken, header.accessToken);
                request.Method = "POST";
                request.ContentType = "multipart/form-data; boundary=" + http.Boundary;
                // 600000 ms is ten minutes, to allow for large uploads.
                request.Timeout = 600000;
                // The configured proxy is used only when the system proxy is switched off.
                // Otherwise WebRequest keeps its default.
                if (!Config.IsSysProxy)
                {
                    request.Proxy = Config.Proxy;
                }

                // ContentLength must equal the total size of the chunks that Content() yields, or
                // writing the request stream fails.
                request.ContentLength = http.ContentLength;
                using (stream = request.GetRequestStream())
                {
                    // Each chunk is written in order, so the boundaries and parts come out exactly
                    // as HttpUpload produced them.
                    var data = http.Content();
                    foreach (var item in data)
                    {
                        stream.Write(item, 0, item.Length);
                    }
                }

                using (var rpapi = request.GetResponse())
                using (var streamReader = new StreamReader(rpapi.GetResponseStream(), Encoding.UTF8))
                {
                    response = streamReader.ReadToEnd();
                }

                if (string.IsNullOrEmpty(response))
                {
                    StringBuilder msg = new StringBuilder();
                    msg.AppendLine("快手：上传返回数据null");
                    msg.AppendLine("API：" + url);
                    Logging.Logging.Log.Error(msg.ToString());
                    result.status = ResultStatus.Fail;
                    result.code = -1;
                    return result;
                }

                // Unlike PostWithRetry, there is no second parse into T when data is missing.
                result = MyJson.Deserialize<Result<T>>(response);
                if (result == null)
                {
                    StringBuilder msg = new StringBuilder();
                    msg.AppendLine("快手：上传解析失败类型：" + typeof(T).Name);
                    msg.AppendLine("API：" + url);
                    msg.AppendLine("返回数据：" + response);
                    Logging.Logging.Log.Error(msg.ToString());
                    // The failed parse left result null, so a new object is created before its
                    // status is set.
                    result = new Result<T>();
                    result.status = ResultStatus.Fail;
                    result.code = -1;
                    return result;
                }

                result.status = result.GetResultStatus();
            }
            catch (WebException ex)
            {
                // Here the failure returns through the final return with WebFail and the initial
                // code, because the response checks sit inside the try.
                result.status = ResultStatus.WebFail;
                StringBuilder msg = new StringBuilder();
                msg.AppendLine("快手：上传WEB异常");
                msg.AppendLine("API：" + url);
                Logging.Logging.Log.Error(msg.ToString(), ex);
            }
            catch (Exception ex)
            {
                StringBuilder msg = new StringBuilder();
                msg.AppendLine("快手：上传异常");
                msg.AppendLine("API：" + url);
                Logging.Logging.Log.Error(msg.ToString(), ex);
                result.status = ResultStatus.Fail;
                result.code = -1;
                return result;
            }
            finally
            {
                // As in SendRawRequest, errors while aborting or closing are logged and do not
                // change the result.
                try
                {

                    if (request != null)
                    {
                        request.Abort();
                        request = null;
                    }

                    if (stream != null)
                    {
                        stream.Close();
                        stream = null;
                    }
                }
                catch (Exception ex)
                {
                    Logging.Logging.Log.Error("close:", ex);
                }

            }

            return result;
        }
    }
}
