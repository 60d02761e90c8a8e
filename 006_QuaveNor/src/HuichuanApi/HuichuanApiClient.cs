/*
 * Sends POST requests to a remote API and turns the replies into typed Result objects, logging
 * each failure along with the URL and payload. SendRequestWithRetry is the main entry point: it
 * checks the token, takes a per-account lock through APILock, and posts through PostFormRequest.
 * It then deserializes the JSON and, on failure, may call itself again after a network error,
 * after failure code 7005, or once with a fresh token from Config.VailTokenError, which
 * GetPostDataByNewToken writes into the payload. PostJsonRequest is a separate path that posts a
 * ready JSON string with its own network retry. Both read gzip replies through ReadGzipResponse,
 * and timeouts and proxy come from the shared Config.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Net;
using System.Web;

using ICSharpCode.SharpZipLib.GZip;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor.Lanmenia;
using Diagnostics;

namespace HuichuanApi
{
    /// <summary>
    /// Holds only static helpers and no state of its own; every setting is read from Config at call
    /// time.
    /// </summary>
    internal class HuichuanApiClient
    {
        /// <summary>
        /// BT is the type the reply body is mapped to, and PT is the type argument used to
        /// recognise the payload as PostData&lt;PT&gt;. tryCount counts attempts including the
        /// current one, and the same counter is passed through every recursive call, so network
        /// retries and 7005 retries draw on one shared budget.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<BT> SendRequestWithRetry<BT, PT>(AuthHeader header, string url, object obj,
                int tryCount = 3, bool vailToken = false, bool deserialize = true, int timeout = 0)
            where BT : class, new() where PT : class, new()
        {
            // An empty token fails at once with code 8603, before any lock or network call.
            if (string.IsNullOrEmpty(header.Token))
            {
                Result<BT> failResult = new Result<BT>();
                failResult.status = ResultStatus.Fail;
                failResult.header = new ResHeader { failures = new ResFailure[] { new ResFailure { code = 8603, message = "Token为空！" } } };
                return failResult;
            }
            if (obj == null)
                return new Result<BT> { status = ResultStatus.SystemFail };

            string json = null;
            Result<BT> result = new Result<BT>();
            try
            {
                // If APILock does not grant the lock for this account, nothing is sent and json
                // stays null, so the empty-response branch below returns DataIsEmpty.
                if (APILock.LockUserId(header.AccountId, 0))
                {
                    json = PostFormRequest<PT>(url, obj, deserialize, timeout);
                }
            }
            catch (WebException wex)
            {
                // With the default tryCount of 3, the first WebException recurses with 2, the
                // second with 1, and the third reaches 0 and stops, giving three attempts in all.
                tryCount--;
                if (tryCount > 0)
                    return SendRequestWithRetry<BT, PT>(header, url, obj, tryCount, vailToken, deserialize, timeout);
                result.status = ResultStatus.WebException;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("HttpPost出现WebException异常");
                sb.AppendLine("URL:" + url);
                sb.AppendLine("数据:" + getString<PT>(obj));
                LogHost.Logger.Error(sb.ToString(), wex);
                // This is an exact match on the exception message text, so it only takes effect
                // when the runtime produces that message wording; it is then reported as Fail with
                // code -5.
                if (wex.Message == "正在终止线程。(异常来自 HRESULT:0x80040231)")
                {
                    result.status = ResultStatus.Fail;
                    result.header = new ResHeader { failures = new ResFailure[] { new ResFailure { code = -5, message = "操作超时" } } };
                    return result;
                }
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("HttpPost中出现异常");
                sb.AppendLine("URL:" + url);
                sb.AppendLine("数据:" + getString<PT>(obj));
                LogHost.Logger.Error(sb.ToString(), ex);
                // Other exceptions are not retried. The returned result has status Fail.
                result.status = ResultStatus.Fail;
                return result;
            }
            if (string.IsNullOrEmpty(json))
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("请求结果资讯为空！！！");
                sb.AppendLine("URL:" + url);
                sb.AppendLine("数据:" + getString<PT>(obj));
                LogHost.Logger.Error(sb.ToString());
                result.status = ResultStatus.DataIsEmpty;
                return result;
            }
            // With deserialize false the raw text is stored with an as-cast, so body is non-null
            // only when BT is string. The header status 0 set here is mapped through ResultStatus
            // below like any other status.
            if (deserialize)
                result = MyJson.Deserialize<Result<BT>>(json);
            else
                result = new Result<BT> { header = new ResHeader { status = 0 }, body = json as BT };
            // A null from MyJson means the text could not be mapped to Result<BT>; this is logged
            // and reported as Fail.
            if (result == null)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("服务器返回值" + typeof(BT).Name + "非JSON标准！");
                sb.AppendLine("URL:" + url);
                LogHost.Logger.Error(sb.ToString());
                result = new Result<BT> { status = ResultStatus.Fail };
                return result;
            }

            // The service's header status becomes the result status; a reply without a header
            // counts as Fail.
            result.status = result.header != null ? (ResultStatus)result.header.status : ResultStatus.Fail;
            // The token refresh is tried only while vailToken is false. The recursive call passes
            // true, and every later recursion passes it on unchanged, so one call chain refreshes
            // at most once. If the delegate is unset or returns nothing, no retry happens.
            // tryCount is not reduced for this retry.
            if (!vailToken && result.status != ResultStatus.Success && result.header != null && result.header.failures != null && result.header.failures.Length > 0)
            {
                string newToken = Config.VailTokenError?.Invoke(8, header.AccountId, result.header.failures[0].code);
                if (!string.IsNullOrEmpty(newToken))
                    return SendRequestWithRetry<BT, PT>(header, url, GetPostDataByNewToken<PT>(header, obj, newToken), tryCount, true, deserialize, timeout);
            }

            if (result.status != ResultStatus.Success)
            {
                long body_code = -1;
                string body_msg = "无结果信息！";
                if (result.header != null && result.header.failures != null && result.header.failures.Length > 0)
                {
                    body_code = result.header.failures[0].code;
                    body_msg = result.header.failures[0].message;
                }
                // Code 7005 waits two seconds and then uses one attempt from the shared tryCount;
                // once the count reaches 0, it falls through to the logging below.
                if (body_code == 7005)
                {
                    System.Threading.Thread.Sleep(2000); //休眠
                    tryCount--;
                    if (tryCount > 0)
                        return SendRequestWithRetry<BT, PT>(header, url, obj, tryCount, vailToken, deserialize, timeout);
                }
                // Only the first failure entry is logged; the result is returned with the
                // service's own failure status and failures intact.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(string.Format("请求结果处理失败！code：'{0}',message：'{1}'", body_code, body_msg));
                sb.AppendLine("URL:" + url);
                sb.AppendLine("数据:" + getString<PT>(obj));
                LogHost.Logger.Error(sb.ToString());
                return result;
            }
            return result;
        }

        /// <summary>
        /// Returns the raw reply text, or null when obj is null. There is no catch block, so
        /// WebException and other errors reach the caller, which decides whether to retry; the
        /// finally block only releases the request.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string PostFormRequest<T>(string url, object obj, bool decompress, int timeout = 0, CookieCollection cc = null) where T : class, new()
        {
            if (obj == null)
                return null;

            string respString = string.Empty;
            HttpWebRequest webReq = null;
            Stream reqStream = null;
            try
            {
                webReq = (HttpWebRequest)WebRequest.Create(url);
                webReq.ContentType = "application/json";
                byte[] data = null;
                // An upload item is sent as multipart, with the content type carrying the item's
                // own boundary so the server can split the parts.
                HttpUploadItem fileItem = obj as HttpUploadItem;
                if (fileItem != null)
                {
                    MUploadFileParam uploadParam = GetUploadFileParam(fileItem);
                    webReq.ContentType = "multipart/form-data; boundary=" + uploadParam.boundary;
                    data = uploadParam.data;
                }
                else
                {
                    // PostData<T> is sent as the UTF-8 bytes of its Data() text; any other object
                    // is sent as the UTF-8 bytes of its ToString().
                    PostData<T> objdata = obj as PostData<T>;
                    if (objdata != null)
                    {
                        string str = objdata.Data();
                        data = Encoding.UTF8.GetBytes(str);
                    }
                    else
                        data = Encoding.UTF8.GetBytes(obj.ToString());
                }
                webReq.Method = "POST";
                // Gzip is requested only when decompress is true, and those responses are
                // decompressed below. In raw mode the body is read with Encoding.Default, not UTF-8.
                if (decompress)
                    webReq.Headers.Set("Accept-Encoding", "gzip,deflate");
                // Cookies are added only when a collection is given, and a container is created
                // first if the request has none.
                if (cc != null)
                {
                    if (webReq.CookieContainer == null)
                        webReq.CookieContainer = new CookieContainer();
                    webReq.CookieContainer.Add(cc);
                }
                // An explicit timeout wins, then Config.TimeOut, otherwise the HttpWebRequest
                // default. For example, timeout 0 with Config.TimeOut 5000 gives 5000 ms.
                if (timeout > 0)
                    webReq.Timeout = timeout;
                else if (Config.TimeOut > 0)
                    webReq.Timeout = Config.TimeOut;
                if (!Config.IsSysProxy) //不使用系统默认代理
                    webReq.Proxy = Config.Proxy;
                // ContentLength is set before GetRequestStream, because the request stream is
                // opened with that declared length.
                webReq.ContentLength = data.Length;
                using (reqStream = webReq.GetRequestStream())
                {
                    reqStream.Write(data, 0, data.Length);
                }

                using (WebResponse wr = webReq.GetResponse())
                {
                    if (decompress)
                        respString = ReadGzipResponse(wr.GetResponseStream(), Encoding.UTF8);
                    else
                    {
                        using (StreamReader sr = new StreamReader(wr.GetResponseStream(), Encoding.Default))
                        {
                            respString = sr.ReadToEnd();
                        }
                    }
                }
                return respString;
            }
            finally
            {
                // Cleanup errors are logged and swallowed so they never replace the returned text
                // or the exception being propagated.
                try
                {
                    if (webReq != null)
                    {
                        webReq.Abort();
                        webReq = null;
                    }
                    if (reqStream != null)
                    {
                        reqStream.Close();
                        reqStream = null;
                    }
                }
                catch (Exception ex)
                {
                    LogHost.Logger.Error("Close HttpRequest III ", ex);
                }
            }
        }

        /// <summary>
        /// Posts an already serialized JSON string, always asks for gzip, and decodes the reply
        /// with ReadGzipResponse. A WebException retries by recursion on the same count as
        /// SendRequestWithRetry, three attempts by default; any other exception returns Fail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> PostJsonRequest<T>(string url, string jsonObj, int tryCount = 3) where T : class, new()
        {
            if (string.IsNullOrEmpty(jsonObj))
                return new Result<T>() { status = ResultStatus.SystemFail };

            var result = new Result<T>();
            HttpWebRequest webReq = null;
            Stream reqStream = null;
            try
            {
                webReq = (HttpWebRequest)WebRequest.Create(url);
                webReq.ContentType = "application/json";
                webReq.Method = "POST";
                webReq.Headers.Set("Accept-Encoding", "gzip,deflate");
                if (Config.TimeOut > 0)
                    webReq.Timeout = Config.TimeOut;
                if (!Config.IsSysProxy) //不使用系统默认代理
                    webReq.Proxy = Config.Proxy;
                byte[] data = Encoding.UTF8.GetBytes(jsonObj);
                webReq.ContentLength = data.Length;
                using (reqStream = webReq.GetRequestStream())
                {
                    reqStream.Write(data, 0, data.Length);
                }
                using (WebResponse wr = webReq.GetResponse())
                {
                    string respJson = ReadGzipResponse(wr.GetResponseStream(), Encoding.UTF8);
                    // ReadGzipResponse returns an empty string both for an empty body and for any
                    // read or unzip error, so both cases end up here as DataIsEmpty.
                    if (string.IsNullOrEmpty(respJson))
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("请求结果资讯为空！！！");
                        sb.AppendLine("URL:" + url);
                        sb.AppendLine("数据:" + jsonObj);
                        LogHost.Logger.Error(sb.ToString());
                        result.status = ResultStatus.DataIsEmpty;
                        return result;
                    }
                    result = MyJson.Deserialize<Result<T>>(respJson);
                    if (result == null)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("服务器返回值" + typeof(T).Name + "非JSON标准！");
                        sb.AppendLine("URL:" + url);
                        sb.AppendLine("数据:" + jsonObj);
                        LogHost.Logger.Error(sb.ToString());
                        result = new Result<T> { status = ResultStatus.Fail };
                        return result;
                    }
                    // As in SendRequestWithRetry, the service's header status becomes the result
                    // status.
                    result.status = (ResultStatus)result.header.status;
                }
                return result;
            }
            catch (WebException wex)
            {
                // For example, tryCount 3 retries with 2, then 1; at 0 the WebException status is
                // kept and returned after the finally block.
                tryCount--;
                if (tryCount > 0)
                    return PostJsonRequest<T>(url, jsonObj, tryCount);
                result.status = ResultStatus.WebException;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("HttpPost出现WebException异常");
                sb.AppendLine("URL:" + url);
                sb.AppendLine("数据:" + jsonObj);
                LogHost.Logger.Error(sb.ToString(), wex);
            }
            catch (Exception ex)
            {
                result.status = ResultStatus.Fail;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("HttpPost中出现异常");
                sb.AppendLine("URL:" + url);
                sb.AppendLine("数据:" + jsonObj);
                LogHost.Logger.Error(sb.ToString(), ex);
                return result;
            }
            finally //关闭连接和流
            {
                try
                {
                    if (webReq != null)
                    {
                        webReq.Abort();
                        webReq = null;
                    }
                    if (reqStream != null)
                    {
                        reqStream.Close();
                        reqStream = null;
                    }
                }
                catch (Exception ex)
                {
                    LogHost.Logger.Error("Close HttpRequest III ", ex);
                }
            }
            // Reached only after the last WebException attempt, so the returned status is
            // WebException.
            return result;
        }

        /// <summary>
        /// Reads the whole stream into memory in 2048-byte chunks with a 2-second read timeout,
        /// then unzips it with SharpZipLib and decodes it with the given encoding. The response
        /// stream is disposed here. Any exception is logged and turned into an empty string, which
        /// callers treat as an empty reply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReadGzipResponse(Stream resStream, Encoding encoding)
        {
            try
            {
                string respString = string.Empty;
                using (Stream stream = resStream)
                using (MemoryStream ms = new MemoryStream())
                {
                    int count;
                    byte[] buf = new byte[2048];
                    stream.ReadTimeout = 2000;
                    System.Threading.Thread.Sleep(10);
                    while ((count = stream.Read(buf, 0, buf.Length)) > 0)
                    {
                        ms.Write(buf, 0, count);
                    }

                    // An empty body returns early, before any gzip header is read.
                    if (ms.Length <= 0)
                        return string.Empty;
                    byte[] arryData = new byte[2048];
                    using (Stream zipMemoryStream = new MemoryStream(ms.ToArray()))
                    using (GZipInputStream zipStream = new GZipInputStream(zipMemoryStream))
                    using (MemoryStream zipMs = new MemoryStream())
                    {
                        int arryNum = zipStream.Read(arryData, 0, arryData.Length);
                        while (arryNum > 0)
                        {
                            zipMs.Write(arryData, 0, arryNum);
                            arryNum = zipStream.Read(arryData, 0, arryData.Length);
                        }
                        respString = encoding.GetString(zipMs.ToArray());
                    }
                }
                return respString;
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("return GetString ", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Pairs the item's boundary with its merged multipart bytes; a null item gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static MUploadFileParam GetUploadFileParam(HttpUploadItem item)
        {
            if (item == null)
                return null;
            return new MUploadFileParam(item.Boundary, item.MergeContent());
        }

        /// <summary>
        /// Writes the new token into the caller's AuthHeader, so the shared header keeps it after
        /// this call. An upload item has its part 0, named header, rewritten with the serialized
        /// PostHeader, leaving out nulls. A PostData gets a new wrapper built from the updated
        /// header and the same body. Any other object is returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetPostDataByNewToken<T>(AuthHeader header, object obj, string newToken) where T : class, new()
        {
            HttpUploadItem fileItem = obj as HttpUploadItem;
            if (fileItem != null)
            {
                header.Token = newToken;
                PostHeader postHeader = new PostHeader(header);
                fileItem.ResetFile(0, "header", MyJson.SerializeObjectIgnoreNull(postHeader, ""));
                return fileItem;
            }
            PostData<T> data = obj as PostData<T>;
            if (data != null)
            {
                header.Token = newToken;
                return new PostData<T>(header)
                {
                    body = data.body,
                };
            }
            return obj;
        }

        /// <summary>
        /// Used only for log text: a PostData payload logs just its serialized body, and anything
        /// else, including upload items, logs an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string getString<T>(object obj) where T : class, new()
        {
            PostData<T> result = obj as PostData<T>;
            if (result != null)
                return MyJson.SerializeObject(result.body, "");
            return "";
        }
    }
}
