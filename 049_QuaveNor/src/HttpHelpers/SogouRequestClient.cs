/*
 * Sends a JSON string as a UTF-8 POST body and turns the reply into a Result<T> through MyJson, so
 * callers get a status instead of an exception. Both methods follow the same path: reject an empty
 * body, apply the timeout and proxy settings from Config, write the body, read the whole reply,
 * then map empty text, a null deserialization and thrown exceptions onto distinct ResultStatus
 * values while logging the url and parameters. PostWithRetry repeats itself on network errors and
 * logs non-success replies, while PostWithHttpWebRequest makes one attempt with extra headers.
 */
using Prilarix.Common;
using QuaveNor.Sogou;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace HttpHelpers
{
    /// <summary>
    /// 搜狗API POST数据公共方法
    /// </summary>
    internal class SogouRequestClient
    {
        /// <summary>
        /// 向指定地址POST数据并获取结果，网络异常时重试
        /// </summary>
        /// <param name="url"></param>
        /// <param name="paramData">参数集合JSON数据</param>
        /// <returns></returns>
        internal static Result<T> PostWithRetry<T>(string url, string paramData, int retryCount = 3) where T : class, new()
        {
            // An empty or null body never reaches the network: the call returns SystemFail at
            // once, without logging and without using up a retry.
            if (string.IsNullOrEmpty(paramData))
            {
                return new Result<T> { status = ResultStatus.SystemFail };
            }
            // rt starts as a fresh Result<T> so the exception handlers can set a status on it even
            // when no reply was parsed.
            Result<T> rt = new Result<T>();
            // Both handles are declared outside the try so the finally block can abort the request
            // and close the stream on every exit path.
            WebRequest _objwebrequest = null;
            Stream _objWriteStream = null;
            try
            {
                _objwebrequest = WebRequest.Create(url);
                _objwebrequest.ContentType = "application/json; charset=utf-8";
                _objwebrequest.Method = System.Net.WebRequestMethods.Http.Post;
                _objwebrequest.Headers.Set("Authorization", "YOUR_AUTH_TOKEN");
                // A TimeOut of zero or less leaves the library's default timeout in place.
                if (Config.TimeOut > 0)
                {
                    _objwebrequest.Timeout = Config.TimeOut;
                }
                // Config.Proxy is used only when the system proxy is not wanted; otherwise the
                // request keeps its default proxy.
                if (!Config.IsSysProxy)
                {
                    _objwebrequest.Proxy = Config.Proxy;
                }
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(paramData);
                // ContentLength must be set before GetRequestStream is called, and it is the
                // encoded byte count, which is larger than the character count when the JSON holds
                // non-ASCII text.
                _objwebrequest.ContentLength = bytes.Length;
                using (_objWriteStream = _objwebrequest.GetRequestStream())
                {
                    _objWriteStream.Write(bytes, 0, bytes.Length);
                }
                // GetResponse is where network failures and HTTP error statuses surface as
                // WebException, which sends control to the retry handler below.
                using (WebResponse rep = _objwebrequest.GetResponse())
                {
                    string respstr = string.Empty;
                    using (System.IO.StreamReader myStreamReader = new System.IO.StreamReader(rep.GetResponseStream(), Encoding.UTF8))
                    {
                        respstr = myStreamReader.ReadToEnd();
                    }
                    // A reply with no text is logged and reported as DataIsEmpty instead of being
                    // handed to the deserializer.
                    if (string.IsNullOrEmpty(respstr))
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("返回值为空。");
                        sb.AppendLine("url：" + url);
                        sb.AppendLine("param：" + paramData);
                        Logging.AppLogger.Log.Error(sb.ToString());
                        rt.status = ResultStatus.DataIsEmpty;
                        return rt;
                    }
                    else
                    {
                        // Deserialization replaces rt entirely, so the status the caller sees is
                        // the one carried in the service's JSON.
                        rt = MyJson.Deserialize<Result<T>>((respstr));
                        if (rt == null)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.AppendLine("返回值为空。目标对象：" + typeof(T).Name);
                            sb.AppendLine("url：" + url);
                            sb.AppendLine("param：" + paramData);
                            Logging.AppLogger.Log.Error(sb.ToString());
                            rt = new Result<T> { status = ResultStatus.Fail };
                            return rt;
                        }
                        else if (rt.status != ResultStatus.Success)
                        {
                            // Only the first failure entry is logged; with no entries the log
                            // shows -1 and a generic message. The parsed rt, with all its
                            // failures, is still returned so the caller can inspect them.
                            long code = -1;
                            string message = "未知错误";
                            if (rt.failures != null && rt.failures.Length >= 1)
                            {
                                code = rt.failures[0].code;
                                message = rt.failures[0].message;
                            }
                            StringBuilder sb = new StringBuilder();
                            sb.AppendLine(string.Format("原始响应错误：{0}, message:{1}", code, message));
                            sb.AppendLine("url：" + url);
                            Logging.AppLogger.Log.Error(sb.ToString());
                            return rt;
                        }
                    }
                }
                return rt;
            }
            catch (WebException ex)
            {
                // Each WebException uses up one attempt. With the default of 3: the first failure
                // leaves 2 and retries, the second leaves 1 and retries, the third leaves 0 and
                // falls through, so three requests are made in all; a count of 1 or less gives a
                // single attempt.
                retryCount--;
                if (retryCount > 0)
                {
                    // The retry runs inside this catch, so this attempt's finally block runs only
                    // after all later attempts finish, and their result is returned as is.
                    return PostWithRetry<T>(url, paramData, retryCount);
                }
                // Only the last attempt logs, recording the exception and reporting WebException.
                rt.status = ResultStatus.WebException;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("HttpClient.Post() == >发生异常！");
                sb.AppendLine("url：" + url);
                sb.AppendLine("param：" + paramData);
                Logging.AppLogger.Log.Error(sb.ToString(), ex);
                return rt;
            }
            catch (Exception ex)
            {
                // Any other exception, such as one thrown inside the deserializer, is reported as
                // Fail without retrying.
                rt.status = ResultStatus.Fail;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("HttpClient.Post() == >发生异常！");
                sb.AppendLine("url：" + url);
                sb.AppendLine("param：" + paramData);
                Logging.AppLogger.Log.Error(sb.ToString(), ex);
                return rt;
            }
            finally
            {
                // Cleanup has its own try so that an error while aborting or closing is only
                // logged and never replaces the result already chosen.
                try
                {
                    if (_objwebrequest != null)
                    {
                        _objwebrequest.Abort();
                        _objwebrequest = null;
                    }
                    if (_objWriteStream != null)
                    {
                        _objWriteStream.Close();
                        _objWriteStream = null;
                    }
                }
                catch(Exception ex)
                {
                    Logging.AppLogger.Log.Error("HttpWebRequest释放失败",ex);
                }
            }
        }

        /// <summary>
        /// Makes a single attempt with no retry and adds a fixed user agent, an Accept list and a
        /// per-call X-Request-Id from MyGuid.NewGuid(). It does not check the status inside a
        /// parsed reply, so a non-success result goes back to the caller unlogged.
        /// </summary>
        internal static Result<T> PostWithHttpWebRequest<T>(string url, string paramData) where T : class, new()
        {
            if (string.IsNullOrEmpty(paramData))
            {
                return new Result<T> { status = ResultStatus.SystemFail };
            }
            Result<T> rt = new Result<T>();
            HttpWebRequest req = null;
            try
            {
                // The as cast gives null when the url does not create an HttpWebRequest; the next
                // line then throws NullReferenceException, which the general handler reports as
                // Fail.
                req = WebRequest.Create(url) as HttpWebRequest;
                req.UserAgent = "Mozilla/4.0+(compatible; MSIE 8.0; Windows NT 6.1; WOW64; Trident/6.0; SLCC2; .NET CLR 3.5.30729; .NET CLR 2.0.50727; .NET CLR 3.0.30618; .NET4.0C; .NET4.0E; Media Center PC 4.0)";
                req.Accept = "text/xml,text/javascript,text/html,application/json,application/json";
                req.ContentType = "application/json; charset=UTF-8";
                req.Method = "POST";
                req.Headers.Set("Authorization", "YOUR_AUTH_TOKEN");
                req.Headers.Set("X-Request-Id", MyGuid.NewGuid());
                req.ProtocolVersion = HttpVersion.Version11;
                req.AllowAutoRedirect = true;
                // With KeepAlive off, the connection is closed after this reply, so each call
                // opens a new one.
                req.KeepAlive = false;
                // These settings go on the ServicePoint shared by requests to the same host, so
                // they also apply to other requests to that host.
                req.ServicePoint.Expect100Continue = true;
                req.ServicePoint.ConnectionLimit = int.MaxValue;
                // Here a positive TimeOut limits both the wait for the response and each read or
                // write on the streams.
                if (Config.TimeOut > 0)
                {
                    req.ReadWriteTimeout = Config.TimeOut;
                    req.Timeout = Config.TimeOut;
                }
                if (!Config.IsSysProxy)
                {
                    req.Proxy = Config.Proxy;
                }
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(paramData);
                req.ContentLength = bytes.Length;
                using (Stream os = req.GetRequestStream())
                {
                    os.Write(bytes, 0, bytes.Length);
                }
                using (HttpWebResponse resp = req.GetResponse() as HttpWebResponse)
                {
                    string respstr = string.Empty;
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                    {
                        respstr = sr.ReadToEnd();
                    }
                    if (string.IsNullOrEmpty(respstr))
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("返回值为空。");
                        sb.AppendLine("url：" + url);
                        sb.AppendLine("param：" + paramData);
                        Logging.AppLogger.Log.Error(sb.ToString());
                        rt.status = ResultStatus.DataIsEmpty;
                        return rt;
                    }
                    else
                    {
                        rt = MyJson.Deserialize<Result<T>>((respstr));
                        if (rt == null)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.AppendLine("返回值为空。目标对象：" + typeof(T).Name);
                            sb.AppendLine("url：" + url);
                            sb.AppendLine("param：" + paramData);
                            Logging.AppLogger.Log.Error(sb.ToString());
                            rt = new Result<T> { status = ResultStatus.Fail };
                            return rt;
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                // The WebException is logged and control falls through to the final return with
                // that status.
                rt.status = ResultStatus.WebException;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("HttpClient.Post() == >发生异常！");
                sb.AppendLine("url：" + url);
                sb.AppendLine("param：" + paramData);
                Logging.AppLogger.Log.Error(sb.ToString(), ex);
            }
            catch (Exception ex)
            {
                rt.status = ResultStatus.Fail;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("HttpClient.Post() == >发生异常！");
                sb.AppendLine("url：" + url);
                sb.AppendLine("param：" + paramData);
                Logging.AppLogger.Log.Error(sb.ToString(), ex);
                return rt;
            }
            return rt;
        }
    }
}
