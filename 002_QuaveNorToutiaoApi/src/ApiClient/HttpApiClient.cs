/*
 * Sends authenticated HTTP requests to the Toutiao API and turns each JSON reply into a typed
 * result. SendJsonRequest uses GET with a query string when param is a string. Otherwise it POSTs
 * either a ready multipart body or the object serialized as JSON. UploadFile always POSTs a
 * multipart body written in chunks. Both read the reply into a Result<object> envelope, convert
 * its data into T, and set status from code, where 0 means success. SendJsonRequest calls itself
 * to retry after a token refresh, a 40100 code or a WebException, while UploadFile returns every
 * failure at once, and both log errors through Log2 instead of throwing.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Runtime.CompilerServices;

using Prilarix.Common;
using QuaveNor.Toutiao;
using Diagnostics;

namespace ApiClient
{
    /// <summary>
    /// 请求
    /// </summary>
    internal class HttpApiClient
    {
        /// <summary>
        /// 创建请求
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="o"></param>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Toutiao.Api.Result<T> SendJsonRequest<T>(AuthHeader o, string url, object param, int retryCount = 3, bool isRetryToken = false) where T : class, new()
        {

            // A missing header or parameter returns SysFail before any network work, so a GET
            // without a query must pass an empty string, not null.
            if (o == null || param == null)
            {
                return new QuaveNor.Toutiao.Api.Result<T>() { status = ResultStatus.SysFail };
            }


            // reqUrl holds the address with the query added, while url stays unchanged for log
            // messages and for the recursive retries, which rebuild the query from param.
            string reqUrl = url;
            var rt_r = new QuaveNor.Toutiao.Api.Result<T>();
            WebRequest req = null;
            Stream streamWriter = null;
            try
            {

                // The body starts empty, so a GET writes nothing to the request stream.
                byte[] dt = new byte[] { };
                string ContentType = "application/json";
                string Method = "GET";
                var dsParam = param as string;
                // A string param becomes the query: url "api/x" with "a=1&b=2" gives
                // "api/x?a=1&b=2", and an empty string leaves the url as it is.
                if (dsParam != null)//字符 格式 拼接url
                {
                    reqUrl = string.IsNullOrEmpty(dsParam) ? reqUrl : reqUrl + "?" + dsParam;
                }
                else
                {
                    // Any param that is not a string is sent as a POST body.
                    Method = "POST";
                    var paramfile = param as MUploadFileParam;
                    if (paramfile != null)//post文件格式
                    {
                        // The boundary is appended to the multipart content type so the server can
                        // split the parts, and paramfile.data must already hold the encoded
                        // multipart bytes.
                        ContentType = MUploadFileParam.CONTENT_TYPE + paramfile.boundary;
                        dt = paramfile.data;
                    }
                    else//post对象格式
                    {
                        // Other objects are sent as a JSON body encoded in UTF-8, which matches
                        // the default application/json content type.
                        var body = MyJson.SerializeObjectIgnoreNull(param);
                        dt = Encoding.UTF8.GetBytes(body);
                    }
                }

                req = WebRequest.Create(reqUrl);
                req.Method = Method;
                // The access token is read from o on every attempt, so a token stored in o before
                // a resend takes effect on that resend.
                req.Headers.Set(Constants.X_TOKEN, o.AccessToken);

                // A zero or negative TimeOut keeps the WebRequest default timeout.
                if (Config.TimeOut > 0)
                {
                    req.Timeout = Config.TimeOut;
                }

                // When the system proxy is not wanted, the configured proxy is used instead.
                if (!Config.IsSysProxy)
                {
                    req.Proxy = Config.Proxy;
                }

                req.ContentType = ContentType;


                // ContentLength is set and the stream opened only when there is a body, so GET
                // requests and empty file data send no body at all.
                if (dt != null && dt.Length > 0)
                {
                    req.ContentLength = dt.Length;

                    using (streamWriter = req.GetRequestStream())
                    {
                        streamWriter.Write(dt, 0, dt.Length);
                    }
                }

                // GetResponse throws WebException for failures such as timeouts or non-success
                // HTTP statuses, and these land in the retrying catch below.
                using (var httpWebResponse = req.GetResponse())
                {
                    var dataString = string.Empty;
                    using (var streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
                    {
                        dataString = streamReader.ReadToEnd();
                    }

                    // An empty reply is logged and returned as DataIsEmpty without any retry.
                    if (string.IsNullOrEmpty(dataString))
                    {
                        var msgsb1 = new StringBuilder();
                        msgsb1.AppendLine("数据为空");
                        msgsb1.AppendLine("url: " + url);
                        msgsb1.AppendLine("param: " + param);
                        Log2.Logger.Error(msgsb1.ToString());
                        rt_r.status = ResultStatus.DataIsEmpty;
                        return rt_r;
                    }

                    // The reply is first read as a Result<object> so the envelope fields can be
                    // taken before the data part is given a type.
                    var rt = MyJson.Deserialize<QuaveNor.Toutiao.Api.Result<object>>(dataString);
                    if (rt != null)
                    {
                        rt_r = new QuaveNor.Toutiao.Api.Result<T>()
                        {
                            code = rt.code,
                            message = rt.message,
                            request_id = rt.request_id,
                            status = rt.status,
                        };
                        // data is serialized back to JSON and then deserialized as T, which turns
                        // the loosely typed value into the requested type.
                        rt_r.data = MyJson.Deserialize<T>(MyJson.SerializeObject(rt.data));

                    }

                    if (rt_r == null)
                    {
                        var msgsb1 = new StringBuilder();
                        msgsb1.AppendLine("反序列化对象失败：" + typeof(T).Name + " 的结构不对或者网络错误");
                        msgsb1.AppendLine("url: " + url);
                        msgsb1.AppendLine("param: " + (param != null ? param.ToString() : null));
                        Log2.Logger.Error(msgsb1.ToString());
                        rt_r = new QuaveNor.Toutiao.Api.Result<T>() { status = ResultStatus.Fail };
                        return rt_r;
                    }

                    // The status sent by the server is replaced: only code 0 counts as Success,
                    // and any other code counts as Fail.
                    if (rt_r.code == 0)
                    {
                        rt_r.status = ResultStatus.Success;
                    }
                    else
                    {
                        rt_r.status = ResultStatus.Fail;
                    }

                    // Only a call made with isRetryToken false asks the token callback, and the
                    // resend passes true, so a second failure does not ask again at once.
                    if (!isRetryToken)
                    {
                        if (rt_r.status != ResultStatus.Success)
                        {
                            // The callback receives the constant 6, the account id and the error
                            // code. A null callback yields null through ?., and a null or empty
                            // answer means no refresh.
                            string newToken = Config.VailTokenError?.Invoke(6, o.accountId, rt_r.code);
                            if (!string.IsNullOrEmpty(newToken))
                            {
                                o.AccessToken = newToken;
                                // The resend keeps the same retryCount, so a token refresh does
                                // not use up a retry.
                                return SendJsonRequest<T>(o, url, param, retryCount, true);
                            }
                        }
                    }

                    if (rt_r.status != ResultStatus.Success)
                    {
                        // Code 40100 is retried after a one-second pause. With the default
                        // retryCount of 3, the count drops to 2 and then 1, which gives up to
                        // three attempts before the failure is logged. The retry passes false, so
                        // it may ask for a new token again.
                        if (rt_r.code == 40100)
                        {
                            System.Threading.Thread.Sleep(1000);
                            retryCount--;
                            if (retryCount > 0)
                            {
                                return SendJsonRequest<T>(o, url, param, retryCount, false);
                            }
                        }

                        #region log

                        // Other failed codes, and 40100 once its retries run out, are logged with
                        // code and message and returned as Fail.
                        var msgsb = new StringBuilder();
                        msgsb.AppendLine(string.Format("api返回失败 code={0} msg={1} ", rt_r.code, rt_r.message));
                        msgsb.AppendLine("url: " + url);
                        Log2.Logger.Error(msgsb.ToString());

                        #endregion

                        return rt_r;
                    }
                }
                return rt_r;
            }
            catch (WebException ex)
            {
                // Network failures retry at once without a pause. Starting from 3, the count drops
                // to 2 and then 1 for two resends, and the third failure falls through to WebFail.
                // A retryCount of 1 or less gives no resend.
                retryCount--;
                if (retryCount > 0)
                {
                    return SendJsonRequest<T>(o, url, param, retryCount, false);
                }
                else
                {
                    rt_r.status = ResultStatus.WebFail;
                    var msgsb1 = new StringBuilder();
                    msgsb1.AppendLine("请求Api网络或解析错误");
                    msgsb1.AppendLine("url: " + url);
                    msgsb1.AppendLine("param: " + (param != null ? param.ToString() : null));
                    Log2.Logger.Error(msgsb1.ToString(), ex);
                    return rt_r;
                }
            }
            catch (Exception ex)
            {
                // Any other exception, such as a failed deserialization, is logged and returned as
                // Fail with no retry.
                rt_r.status = ResultStatus.Fail;
                var msgsb = new StringBuilder();
                msgsb.AppendLine("请求发生错误:");
                msgsb.AppendLine("url: " + url);
                msgsb.AppendLine("param: " + (param != null ? param.ToString() : null));
                Log2.Logger.Error(msgsb.ToString(), ex);
                return rt_r;
            }
            finally
            {
                // Cleanup has its own catch, so an error here is logged and cannot replace the
                // result already being returned. Abort runs on every path, including after a
                // successful read.
                try
                {
                    if (req != null)
                    {
                        req.Abort();
                        req = null;
                    }
                    if (streamWriter != null)
                    {
                        streamWriter.Close();
                        streamWriter = null;
                    }
                }
                catch (Exception ex)
                {
                    Log2.Logger.Error("Memory Gc object set null Error", ex);
                }
            }
        }


        /// <summary>
        /// Uploads a multipart body that HttpUpload yields in chunks, with the same token header
        /// and reply handling as SendJsonRequest but with no token refresh and no retry of any
        /// kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Toutiao.Api.Result<T> UploadFile<T>(AuthHeader o, string url, HttpUpload param) where T : class, new()
        {
            // A missing header or upload returns SysFail before any request is made.
            if (o == null || param == null)
            {
                return new QuaveNor.Toutiao.Api.Result<T>() { status = ResultStatus.SysFail };
            }

            var rt_r = new QuaveNor.Toutiao.Api.Result<T>();
            WebRequest req = null;
            Stream streamWriter = null;
            try
            {

                req = WebRequest.Create(url);
                

                req.ContentType = MUploadFileParam.CONTENT_TYPE + param.Boundary;
                req.Method = "POST";
                req.Headers.Set(Constants.X_TOKEN, o.AccessToken);
                // A fixed ten-minute timeout (10 × 60 × 1000 ms) is used for uploads whatever
                // Config.TimeOut holds.
                req.Timeout = 10 * 60 * 1000;///ms
                if (!Config.IsSysProxy)
                {
                    req.Proxy = Config.Proxy;
                }

                // The declared ContentLength must equal the total bytes of all chunks from
                // Content(), because HttpWebRequest rejects writes beyond the declared length.
                req.ContentLength = param.ContentLength;

                using (streamWriter = req.GetRequestStream())
                {
                    // Each chunk is written in the order Content() yields it.
                    foreach (var item in param.Content())
                    {
                        streamWriter.Write(item, 0, item.Length);
                    }
                }

                using (var httpWebResponse = req.GetResponse())
                {
                    var dataString = string.Empty;
                    using (var streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
                    {
                        dataString = streamReader.ReadToEnd();
                    }

                    if (string.IsNullOrEmpty(dataString))
                    {
                        var msgsb1 = new StringBuilder();
                        msgsb1.AppendLine("数据为空");
                        msgsb1.AppendLine("url: " + url);
                        msgsb1.AppendLine("param: " + param);
                        Log2.Logger.Error(msgsb1.ToString());
                        rt_r.status = ResultStatus.DataIsEmpty;
                        return rt_r;
                    }

                    // Reply handling matches SendJsonRequest: the envelope is read first, data is
                    // converted to T, and status is set from code.
                    var rt = MyJson.Deserialize<QuaveNor.Toutiao.Api.Result<object>>(dataString);
                    if (rt != null)
                    {
                        rt_r = new QuaveNor.Toutiao.Api.Result<T>()
                        {
                            code = rt.code,
                            message = rt.message,
                            request_id = rt.request_id,
                            status = rt.status,
                        };
                        rt_r.data = MyJson.Deserialize<T>(MyJson.SerializeObject(rt.data));

                    }

                    if (rt_r == null)
                    {
                        var msgsb1 = new StringBuilder();
                        msgsb1.AppendLine("反序列化对象失败：" + typeof(T).Name + " 的结构不对或者网络错误");
                        msgsb1.AppendLine("url: " + url);
                        msgsb1.AppendLine("param: " + (param != null ? param.ToString() : null));
                        Log2.Logger.Error(msgsb1.ToString());
                        rt_r = new QuaveNor.Toutiao.Api.Result<T>() { status = ResultStatus.Fail };
                        return rt_r;
                    }

                    if (rt_r.code == 0)
                    {
                        rt_r.status = ResultStatus.Success;
                    }
                    else
                    {
                        rt_r.status = ResultStatus.Fail;
                    }

                    // Every non-zero code, 40100 included, is logged and returned as Fail without
                    // retry.
                    if (rt_r.status != ResultStatus.Success)
                    {
                        #region log
                        var msgsb = new StringBuilder();
                        msgsb.AppendLine(string.Format("api返回失败 code={0} msg={1} ", rt_r.code, rt_r.message));
                        msgsb.AppendLine("url: " + url);
                        Log2.Logger.Error(msgsb.ToString());

                        #endregion

                        return rt_r;
                    }
                }
                return rt_r;
            }
            catch (WebException ex)
            {
                // A network failure, including a timeout or a non-success HTTP status, returns
                // WebFail at once.
                rt_r.status = ResultStatus.WebFail;
                var msgsb1 = new StringBuilder();
                msgsb1.AppendLine("请求Api网络或解析错误");
                msgsb1.AppendLine("url: " + url);
                msgsb1.AppendLine("param: " + (param != null ? param.ToString() : null));
                Log2.Logger.Error(msgsb1.ToString(), ex);
                return rt_r;
            }
            catch (Exception ex)
            {
                // Other exceptions are logged and returned as Fail.
                rt_r.status = ResultStatus.Fail;
                var msgsb = new StringBuilder();
                msgsb.AppendLine("请求发生错误:");
                msgsb.AppendLine("url: " + url);
                msgsb.AppendLine("param: " + (param != null ? param.ToString() : null));
                Log2.Logger.Error(msgsb.ToString(), ex);
                return rt_r;
            }
            finally
            {
                // Cleanup errors are logged so they cannot replace the returned result.
                try
                {
                    if (req != null)
                    {
                        req.Abort();
                        req = null;
                    }
                    if (streamWriter != null)
                    {
                        streamWriter.Close();
                        streamWriter = null;
                    }
                }
                catch (Exception ex)
                {
                    Log2.Logger.Error("Memory Gc object set null Error", ex);
                }
            }


        }

    }
}
