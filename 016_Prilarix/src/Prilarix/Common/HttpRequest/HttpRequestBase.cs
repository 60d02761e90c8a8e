/*
 * Sends HTTP requests through HttpWebRequest and packs the outcome into RequestResult, as decoded
 * text, as a byte array, or as 512-byte chunks pushed to a progress callback. Every request path
 * builds its HttpWebRequest with GetHttpRequest, which also writes any body. Each path then reads
 * the response and, in a finally block, aborts the request and may close its connection group. A
 * static security-protocol state (chosen value, legacy flag, selected flag) is set up in the
 * static constructor and can be re-applied per request; it writes the process-wide
 * ServicePointManager.SecurityProtocol. Errors are caught, logged unless IsDisPrintLog is set, and
 * turned into RequestResult states rather than thrown.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using App.Logging;

namespace Prilarix.Common.HttpRequest
{
    /// <summary>
    /// HTTPWebRequest 与 HTTPWebClient 网络请求
    /// </summary>
    public class HttpRequestBase
    {
        /// <summary>
        /// Runs before any static member is used: it marks legacy mode and not selected, then
        /// forces an OS-based choice, so ServicePointManager.SecurityProtocol is set before any
        /// request is built.
        /// </summary>
        static HttpRequestBase()
        {
            HttpRequestBase.useLegacyProtocol = true;
            HttpRequestBase.isProtocolSelected = false;
            HttpRequestBase.AutoSelectSecurityProtocol(true);
        }

        private static ESecurityProtocolType securityProtocolType;

        /// <summary>
        /// True when the mapping in ApplyLegacyProtocol is in use; false when ApplyProtocol
        /// accepted the TLS_SSL set during auto-selection.
        /// </summary>
        private static bool useLegacyProtocol;

        /// <summary>
        /// Set once auto-selection has run, so later AutoSelectSecurityProtocol calls return early
        /// unless forced.
        /// </summary>
        private static bool isProtocolSelected;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ESecurityProtocolType GetSecurityProtocol()
        {
            return securityProtocolType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProtocolValue(ESecurityProtocolType value)
        {
            securityProtocolType = value;
        }

        /// <summary>
        /// 设置 HttpWebRequest 的加密方式
        /// 备注：由于同事的不同调试有不同的要求，修改设置成自动选择加密方式
        /// </summary>
        /// <param name="Stype"></param>
        /// <param name="isForceReset"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetSecurityProtocol(ESecurityProtocolType Stype, bool isForceReset = false)
        {
            try
            {
                // Stored first so that GetHttpRequest can re-apply the same choice on later
                // requests, even if applying it below fails.
                HttpRequestBase.SetProtocolValue(Stype);
                // Replaces the process-wide certificate check, and does so again on every call. A
                // server certificate is accepted only when SslPolicyErrors is None, so a name
                // mismatch or chain error fails the handshake.
                ServicePointManager.ServerCertificateValidationCallback = (object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
                // Auto-selection runs before Stype is applied because it may assign the TLS_SSL
                // set itself; applying Stype afterwards makes the caller's choice the one that
                // stays. With isForceReset false this does nothing after the first selection.
                HttpRequestBase.AutoSelectSecurityProtocol(isForceReset);
                // The mode chosen by auto-selection decides which mapping turns Stype into
                // SecurityProtocolType flags.
                if (HttpRequestBase.useLegacyProtocol)
                {
                    HttpRequestBase.ApplyLegacyProtocol(Stype);
                }
                else
                {
                    HttpRequestBase.ApplyProtocol(Stype);
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and swallowed. The value stored by SetProtocolValue remains
                // even when it was not applied.
                LogHolder.DebugLog.Error(StringLookup.Lookup.Get(8406), ex);
            }
        }

        /// <summary>
        /// 自动根据操作系统选择加密方式
        /// </summary>
        /// <param name="b"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AutoSelectSecurityProtocol(bool b = false)
        {
            try
            {
                // Without the force flag a completed selection is kept. The static constructor
                // passes true, so the first run always proceeds.
                if (!b && HttpRequestBase.isProtocolSelected)
                {
                    return;
                }
                // On OS major version 6 or higher the Tls/Tls11/Tls12 set is tried. If the runtime
                // rejects it, ApplyProtocol returns false and legacy mode with plain Tls is used.
                // Example: major version 5 skips the attempt and goes straight to legacy.
                if (HttpRequestBase.IsVistaOrLater() && HttpRequestBase.ApplyProtocol(ESecurityProtocolType.TLS_SSL))
                {
                    HttpRequestBase.useLegacyProtocol = false;
                }
                else
                {
                    HttpRequestBase.useLegacyProtocol = true;
                    HttpRequestBase.ApplyLegacyProtocol(ESecurityProtocolType.TLS_SSL);
                }
                // Reached after either branch, so whichever mode was picked, the selection is not
                // repeated unless forced.
                HttpRequestBase.isProtocolSelected = true;
            }
            catch (Exception ex)
            {
                LogHolder.DebugLog.Error(StringLookup.Lookup.Get(8468), ex);
            }
        }

        /// <summary>
        /// 返回true为win7,xp以上
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsVistaOrLater()
        {
            try
            {
                // Major version 6 or higher takes the modern branch. If the version cannot be
                // read, the fallback below also answers true, so the modern set is tried.
                return System.Environment.OSVersion.Version.Major >= 6;
            }
            catch (Exception ex)
            {
                LogHolder.DebugLog.Error(StringLookup.Lookup.Get(8528), ex);
            }
            return true;
        }

        /// <summary>
        /// .net framwork 4.0以下
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyLegacyProtocol(ESecurityProtocolType b)
        {
            try
            {
                switch (b)
                {
                    case ESecurityProtocolType.TLS_SSL:
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                        break;

                    case ESecurityProtocolType.TLS:
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                        break;

                    case ESecurityProtocolType.SSL:
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3;
                        break;

                    case ESecurityProtocolType.TLS12:
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        break;

                    default:
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls;
                        break;
                }
                // True once the assignment succeeds. Assigning a protocol the runtime does not
                // support throws; that is logged and reported as false.
                return true;
            }
            catch (Exception ex)
            {
                LogHolder.DebugLog.Error(StringLookup.Lookup.Get(8584), ex);
            }
            return false;
        }

        /// <summary>
        /// .net framwork 4.0及以上
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyProtocol(ESecurityProtocolType b)
        {
            try
            {
                // Unlike the legacy mapping, TLS_SSL here means Tls, Tls11 and Tls12 together, TLS
                // means Tls plus Tls11, and the default adds Ssl3 to all three. Example:
                // auto-selection passes TLS_SSL, which gives Tls | Tls11 | Tls12 for every later
                // connection in the process.
                switch (b)
                {
                    case ESecurityProtocolType.TLS_SSL:
                        ServicePointManager.SecurityProtocol = (SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12);
                        break;

                    case ESecurityProtocolType.TLS:
                        ServicePointManager.SecurityProtocol = (SecurityProtocolType.Tls | SecurityProtocolType.Tls11);
                        break;

                    case ESecurityProtocolType.SSL:
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3;
                        break;

                    case ESecurityProtocolType.TLS12:
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        break;

                    default:
                        ServicePointManager.SecurityProtocol = (SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12);
                        break;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The false result below tells AutoSelectSecurityProtocol to fall back to legacy
                // mode.
                LogHolder.DebugLog.Error(StringLookup.Lookup.Get(8584), ex);
            }
            return false;
        }

        /// <summary>
        /// Http请求Html
        /// </summary>
        /// <param name="reqParament"></param>
        /// <param name="TryTime"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RequestResult HttpWebRequestHtml(RequestParament reqParament, int TryTime)
        {
            // Makes up to TryTime - 1 attempts, pausing 2 seconds after each one that fails, then
            // makes one final attempt whose result is returned as is. Example: TryTime 3 tries at
            // TryTime2 1 and 2, then makes the last call, so at most three requests and four
            // seconds of waiting. TryTime 0 or 1 skips the loop and sends once.
            for (int TryTime2 = 1; TryTime2 < TryTime; TryTime2++)
            {
                RequestResult requestResult = HttpRequestBase.HttpWebRequestHtml(reqParament);
                // Success and UnknownError end the retries at once. UnknownError is what
                // non-WebException failures produce, so those are not retried, while WebException
                // statuses such as timeouts are.
                if (requestResult.State == EWebStatus.Success || requestResult.State == EWebStatus.UnknownError)
                {
                    return requestResult;
                }
                System.Threading.Thread.Sleep(2000);
            }
            return HttpRequestBase.HttpWebRequestHtml(reqParament);
        }

        /// <summary>
        /// Http请求串
        /// </summary>
        /// <param name="reqParament"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RequestResult HttpWebRequestHtml(RequestParament reqParament)
        {
            // Process-wide limit, raised again on every call; it applies to ServicePoints created
            // afterwards. GetHttpRequest also lifts the limit of this request's own ServicePoint.
            ServicePointManager.DefaultConnectionLimit = 800;
            RequestResult requestResult = new RequestResult();
            // Starts as Success; only the catch blocks below change it.
            requestResult.State = EWebStatus.Success;
            HttpWebRequest httpWebRequest = null;
            try
            {
                // GetHttpRequest has already written any request body, so the request is fully
                // sent before GetResponse. A failure while building or writing the request is
                // caught below, the same as a response failure.
                httpWebRequest = HttpRequestBase.GetHttpRequest(reqParament);
                using (var httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    // Returns the request's fresh CookieContainer, which holds the cookies sent
                    // plus those the response set. SetCookies receives only the cookies from this
                    // response.
                    requestResult.Cookies = httpWebRequest.CookieContainer;
                    if (httpWebResponse.Cookies.Count > 0)
                    {
                        requestResult.SetCookies.Add(httpWebResponse.Cookies);
                    }
                    requestResult.HeaderCollection = httpWebResponse.Headers;
                    requestResult.Location = httpWebResponse.Headers[StringLookup.Lookup.Get(8638)];
                    requestResult.HeaderCookie = httpWebResponse.Headers[StringLookup.Lookup.Get(8658)];
                    requestResult.AbsoluteUri = httpWebResponse.ResponseUri.AbsoluteUri;
                    // Decoded with reqParament.Encoding; HEAD requests yield an empty string.
                    requestResult.Html = HttpRequestBase.ReadResponseHtml(reqParament.Method, httpWebResponse, reqParament.Encoding);
                }
            }
            catch (WebException ex)
            {
                string host = string.Empty;
                if (httpWebRequest != null)
                {
                    host = httpWebRequest.RequestUri.Host;
                }
                // A WebException for an HTTP error status carries the server response, and its
                // headers, status and body are kept. On timeouts or connect failures Response is
                // null and ReadResponseHtml returns empty.
                if (ex.Response != null)
                {
                    requestResult.HeaderCollection = ex.Response.Headers;
                    requestResult.StatusCode = ((HttpWebResponse)ex.Response).StatusCode;
                    requestResult.StatusDescript = ((HttpWebResponse)ex.Response).StatusDescription;
                }
                requestResult.Html = HttpRequestBase.ReadResponseHtml(reqParament.Method, ex.Response, reqParament.Encoding);
                requestResult.ErrorMessage = ex.Message;
                // The WebExceptionStatus is cast by its numeric value, so the meaning rests on
                // EWebStatus numbers matching WebExceptionStatus.
                requestResult.State = (EWebStatus)ex.Status;
                // IsDisPrintLog suppresses only the log; the result is filled the same way.
                if (!reqParament.IsDisPrintLog)
                {
                    LogHolder.DebugLog.Error(StringLookup.Lookup.Get(8682) + requestResult.State.ToString() + StringLookup.Lookup.Get(8712) + reqParament.HostUrl + StringLookup.Lookup.Get(8722), ex);
                }
            }
            catch (Exception ex2)
            {
                string host = string.Empty;
                if (httpWebRequest != null)
                {
                    host = httpWebRequest.RequestUri.Host;
                }
                requestResult.ErrorMessage = ex2.Message;
                requestResult.Html = string.Empty;
                // Any other exception becomes UnknownError with empty Html, for example a
                // malformed URL or a body sent with GET. The retrying overload does not retry it.
                requestResult.State = EWebStatus.UnknownError;
                if (!reqParament.IsDisPrintLog)
                {
                    LogHolder.DebugLog.Error(StringLookup.Lookup.Get(8728) + requestResult.State.ToString() + StringLookup.Lookup.Get(8712) + reqParament.HostUrl + StringLookup.Lookup.Get(8722), ex2);
                }
            }
            finally
            {
                try
                {
                    if (httpWebRequest != null)
                    {
                        ServicePoint servicePoint = httpWebRequest.ServicePoint;
                        string connectionGroupName = httpWebRequest.ConnectionGroupName;
                        // When the request's ServicePoint has more than 10 open connections, the
                        // connections in this request's group are closed; with 10 or fewer they
                        // stay pooled. ServicePoints are shared per host, so this also drops other
                        // pooled connections of that group to the same host.
                        if (servicePoint != null && servicePoint.CurrentConnections > 10)
                        {
                            servicePoint.CloseConnectionGroup(connectionGroupName);
                        }
                        // Called in every outcome, which ends the request even when GetResponse
                        // never returned.
                        httpWebRequest.Abort();
                        httpWebRequest = null;
                    }
                    // Forces a full garbage collection after each HTML request; the file overloads
                    // do not.
                    GC.Collect();
                }
                catch (Exception ex3)
                {
                    // Cleanup failures are only logged, and the result built above is still
                    // returned.
                    if (!reqParament.IsDisPrintLog)
                    {
                        LogHolder.DebugLog.Error(StringLookup.Lookup.Get(8748), ex3);
                    }
                }
            }
            return requestResult;
        }

        /// <summary>
        /// Http请求文件
        /// </summary>
        /// <param name="reqParament"></param>
        /// <param name="TryTime"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RequestResult HttpWebRequestFile(RequestParament reqParament, int TryTime)
        {
            // Same retry rule as the HTML overload: TryTime - 1 attempts two seconds apart,
            // stopping on Success or UnknownError, then a final attempt.
            for (int TryTime2 = 1; TryTime2 < TryTime; TryTime2++)
            {
                RequestResult requestResult = HttpRequestBase.HttpWebRequestFile(reqParament);
                if (requestResult.State == EWebStatus.Success || requestResult.State == EWebStatus.UnknownError)
                {
                    return requestResult;
                }
                System.Threading.Thread.Sleep(2000);
            }
            return HttpRequestBase.HttpWebRequestFile(reqParament);
        }

        /// <summary>
        /// Http请求文件（暂无异步，只能测试用，有游览器的请求最好不要用该方法进行文件的上传）
        /// </summary>
        /// <param name="reqParament"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RequestResult HttpWebRequestFile(RequestParament reqParament)
        {
            ServicePointManager.DefaultConnectionLimit = 800;
            RequestResult requestResult = new RequestResult();
            requestResult.State = EWebStatus.Success;
            HttpWebRequest httpWebRequest = null;
            try
            {
                httpWebRequest = HttpRequestBase.GetHttpRequest(reqParament);
                using (var httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    requestResult.Cookies = httpWebRequest.CookieContainer;
                    if (httpWebResponse.Cookies.Count > 0)
                    {
                        requestResult.SetCookies.Add(httpWebResponse.Cookies);
                    }
                    requestResult.HeaderCollection = httpWebResponse.Headers;
                    requestResult.Location = httpWebResponse.Headers[StringLookup.Lookup.Get(8638)];
                    requestResult.HeaderCookie = httpWebResponse.Headers[StringLookup.Lookup.Get(8658)];
                    requestResult.AbsoluteUri = httpWebResponse.ResponseUri.AbsoluteUri;
                    // Copies the whole body into memory in 512-byte reads. Read returns 0 only at
                    // end of stream, and a short read writes just num2 bytes. Example: a 1200-byte
                    // body is read as 512, 512, 176, then 0, so Data holds 1200 bytes.
                    using (var stream = httpWebResponse.GetResponseStream())
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            byte[] array = new byte[512];
                            int num2 = 0;
                            while ((num2 = stream.Read(array, 0, array.Length)) > 0)
                            {
                                memoryStream.Write(array, 0, num2);
                            }
                            // On success Data holds the body and Html stays unset. On a
                            // WebException it is the other way round: Html holds the error body
                            // and Data stays unset.
                            requestResult.Data = memoryStream.ToArray();
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                string host = string.Empty;
                if (httpWebRequest != null)
                {
                    host = httpWebRequest.RequestUri.Host;
                }
                if (ex.Response != null)
                {
                    requestResult.HeaderCollection = ex.Response.Headers;
                    requestResult.StatusCode = ((HttpWebResponse)ex.Response).StatusCode;
                    requestResult.StatusDescript = ((HttpWebResponse)ex.Response).StatusDescription;
                }
                requestResult.Html = HttpRequestBase.ReadResponseHtml(reqParament.Method, ex.Response, reqParament.Encoding);
                requestResult.State = (EWebStatus)ex.Status;
                requestResult.ErrorMessage = ex.Message;
                // This log message also carries the error body taken from Html.
                if (!reqParament.IsDisPrintLog)
                {
                    LogHolder.DebugLog.Error(StringLookup.Lookup.Get(8770) + requestResult.State.ToString() + StringLookup.Lookup.Get(8712) + reqParament.HostUrl + StringLookup.Lookup.Get(8790) + requestResult.Html, ex);
                }
            }
            catch (Exception ex2)
            {
                string host = string.Empty;
                if (httpWebRequest != null)
                {
                    host = httpWebRequest.RequestUri.Host;
                }
                requestResult.Html = string.Empty;
                requestResult.ErrorMessage = ex2.Message;
                requestResult.State = EWebStatus.UnknownError;
                if (!reqParament.IsDisPrintLog)
                {
                    LogHolder.DebugLog.Error(StringLookup.Lookup.Get(8728) + requestResult.State.ToString() + StringLookup.Lookup.Get(8712) + reqParament.HostUrl + StringLookup.Lookup.Get(8722), ex2);
                }
            }
            finally
            {
                try
                {
                    // Same connection cleanup as the HTML path, without the forced collection.
                    if (httpWebRequest != null)
                    {
                        ServicePoint servicePoint = httpWebRequest.ServicePoint;
                        string connectionGroupName = httpWebRequest.ConnectionGroupName;
                        if (servicePoint != null && servicePoint.CurrentConnections > 10)
                        {
                            servicePoint.CloseConnectionGroup(connectionGroupName);
                        }
                        httpWebRequest.Abort();
                        httpWebRequest = null;
                    }
                }
                catch (Exception ex3)
                {
                    if (!reqParament.IsDisPrintLog)
                    {
                        LogHolder.DebugLog.Error(StringLookup.Lookup.Get(8748), ex3);
                    }
                }
            }
            return requestResult;
        }

        /// <summary>
        /// 异步方式 可处理网络请求中断  HttpWebRequestFile
        /// 示例：
        /// RequestParament reqParament = new RequestParament();
        /// reqParament.HostUrl = url; 
        /// reqParament.Method = RequestMethod.GET;
        /// HttpReqHelper.HttpWebRequestFile(reqParament, (result) =>  funcF(result));
        /// </summary>
        /// <param name="reqParament"></param>
        /// <param name="AsyncDownCallback"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RequestResult HttpWebRequestFile(RequestParament reqParament, RequestHandler AsyncDownCallback)
        {
            // Without a callback the synchronous overload runs and buffers the body into Data.
            // With a callback, the body reaches the caller only through events and Data stays
            // unset.
            if (AsyncDownCallback == null)
            {
                return HttpRequestBase.HttpWebRequestFile(reqParament);
            }
            ServicePointManager.DefaultConnectionLimit = 800;
            RequestResult requestResult = new RequestResult();
            // Starts as UnknownError and becomes Success only in the finally block, once the whole
            // stream was read with no cancel and no exception.
            requestResult.State = EWebStatus.UnknownError;
            HttpWebRequest httpWebRequest = null;
            // Marks a read that ran to end of stream. It is set only after the loop and cleared by
            // both catch blocks.
            bool flag = false;
            // One event object is reused for every callback, so its fields change between calls; a
            // callback that keeps it must copy what it needs.
            RequestHandlerEvent requestHandlerEvent = new RequestHandlerEvent();
            try
            {
                // Ready is reported before the request is built or the body is written, so the
                // callback sees it even when connecting then fails.
                requestHandlerEvent.State = ERequestState.Ready;
                AsyncDownCallback(requestHandlerEvent);
                httpWebRequest = HttpRequestBase.GetHttpRequest(reqParament);
                using (var httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    requestResult.Cookies = httpWebRequest.CookieContainer;
                    if (httpWebResponse.Cookies.Count > 0)
                    {
                        requestResult.SetCookies.Add(httpWebResponse.Cookies);
                    }
                    requestResult.HeaderCollection = httpWebResponse.Headers;
                    requestResult.Location = httpWebResponse.Headers[StringLookup.Lookup.Get(8638)];
                    requestResult.HeaderCookie = httpWebResponse.Headers[StringLookup.Lookup.Get(8658)];
                    requestResult.AbsoluteUri = httpWebResponse.ResponseUri.AbsoluteUri;
                    requestHandlerEvent.State = ERequestState.Active;
                    // The Content-Length header value, which HttpWebResponse reports as -1 when
                    // the server sends none.
                    requestHandlerEvent.TotalBytes = httpWebResponse.ContentLength;
                    using (var stream = httpWebResponse.GetResponseStream())
                    {
                        byte[] array = new byte[512];
                        // The first chunk is reported with ReadedBytes 0 and its size in Offset. A
                        // first read of 0 still fires this callback, and the loop is skipped.
                        int num2 = stream.Read(array, 0, 512);
                        requestHandlerEvent.CurData = array;
                        requestHandlerEvent.ReadedBytes = 0L;
                        requestHandlerEvent.Offset = num2;
                        AsyncDownCallback(requestHandlerEvent);
                        // Each pass checks IsCancle before reading, so a cancel takes effect at
                        // the next 512-byte boundary. Example: reads of 512, 512, 176 and 0 fire
                        // callbacks with Offset/ReadedBytes of 512/0, 512/512, 176/688 and finally
                        // 0/688; the zero Offset marks end of stream.
                        while (num2 > 0)
                        {
                            if (reqParament.IsCancle)
                            {
                                requestHandlerEvent.State = ERequestState.Cancel;
                                AsyncDownCallback(requestHandlerEvent);
                                break;
                            }
                            // A new buffer per read leaves earlier CurData arrays unchanged if the
                            // callback keeps them. Only the first Offset bytes are valid, because
                            // Read may return fewer than 512.
                            array = new byte[512];
                            num2 = stream.Read(array, 0, 512);
                            requestHandlerEvent.Offset = num2;
                            requestHandlerEvent.CurData = array;
                            requestHandlerEvent.ReadedBytes += num2;
                            AsyncDownCallback(requestHandlerEvent);
                        }
                        // False after a cancel; true when the loop ended on a zero-length read.
                        flag = requestHandlerEvent.State != ERequestState.Cancel;
                    }
                }
            }
            catch (WebException ex)
            {
                string host = string.Empty;
                if (httpWebRequest != null)
                {
                    host = httpWebRequest.RequestUri.Host;
                }
                if (ex.Response != null)
                {
                    requestResult.HeaderCollection = ex.Response.Headers;
                    requestResult.StatusCode = ((HttpWebResponse)ex.Response).StatusCode;
                    requestResult.StatusDescript = ((HttpWebResponse)ex.Response).StatusDescription;
                }
                requestResult.Html = HttpRequestBase.ReadResponseHtml(reqParament.Method, ex.Response, reqParament.Encoding);
                requestResult.State = (EWebStatus)ex.Status;
                requestResult.ErrorMessage = ex.Message;
                // Cleared so the finally block sends Failure instead of Success.
                flag = false;
                if (!reqParament.IsDisPrintLog)
                {
                    LogHolder.DebugLog.Error(StringLookup.Lookup.Get(8682) + requestResult.State.ToString() + StringLookup.Lookup.Get(8712) + reqParament.HostUrl + StringLookup.Lookup.Get(8808), ex);
                }
            }
            catch (Exception ex2)
            {
                string host = string.Empty;
                if (httpWebRequest != null)
                {
                    host = httpWebRequest.RequestUri.Host;
                }
                requestResult.Html = string.Empty;
                requestResult.State = EWebStatus.UnknownError;
                requestResult.ErrorMessage = ex2.Message;
                // Exceptions thrown by the callback while reading end up here as well, and are
                // reported as UnknownError plus a Failure event.
                flag = false;
                if (!reqParament.IsDisPrintLog)
                {
                    LogHolder.DebugLog.Error(StringLookup.Lookup.Get(8728) + requestResult.State.ToString() + StringLookup.Lookup.Get(8712) + reqParament.HostUrl + StringLookup.Lookup.Get(8722), ex2);
                }
            }
            finally
            {
                try
                {
                    // Sends at most one closing event. Success follows a full read, Failure
                    // follows an exception, and a cancel gets none because its Cancel event was
                    // already sent. A cancelled download keeps State UnknownError.
                    if (flag)
                    {
                        requestResult.State = EWebStatus.Success;
                        requestHandlerEvent.State = ERequestState.Success;
                        AsyncDownCallback(requestHandlerEvent);
                    }
                    else if (requestHandlerEvent.State != ERequestState.Cancel)
                    {
                        requestHandlerEvent.State = ERequestState.Failure;
                        AsyncDownCallback(requestHandlerEvent);
                    }
                    if (httpWebRequest != null)
                    {
                        ServicePoint servicePoint = httpWebRequest.ServicePoint;
                        string connectionGroupName = httpWebRequest.ConnectionGroupName;
                        if (servicePoint != null && servicePoint.CurrentConnections > 10)
                        {
                            servicePoint.CloseConnectionGroup(connectionGroupName);
                        }
                        httpWebRequest.Abort();
                        httpWebRequest = null;
                    }
                }
                catch (Exception ex3)
                {
                    // Also reached when a closing callback above throws; in that case the Abort
                    // and connection-group cleanup are skipped.
                    if (!reqParament.IsDisPrintLog)
                    {
                        LogHolder.DebugLog.Error(StringLookup.Lookup.Get(8816) + reqParament.HostUrl, ex3);
                    }
                }
            }
            return requestResult;
        }

        /// <summary>
        /// 基于传入的Request Parament 获取HttpWebRequest对象，已经根据一些指定的参数进行构造
        /// </summary>
        /// <param name="reqParament"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HttpWebRequest GetHttpRequest(RequestParament reqParament)
        {
            // WebRequest.Create picks the request type from the URL scheme. The cast expects http
            // or https; any other scheme throws here.
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(reqParament.HostUrl);
            httpWebRequest.AllowAutoRedirect = reqParament.AllowAutoRedirect;
            // A zero or negative value keeps the framework defaults: 100000 ms for Timeout and
            // 300000 ms for ReadWriteTimeout.
            if (reqParament.TimeOut > 0)
            {
                httpWebRequest.Timeout = reqParament.TimeOut;
            }
            if (reqParament.ReadWriteTimeout > 0)
            {
                httpWebRequest.ReadWriteTimeout = reqParament.ReadWriteTimeout;
            }
            httpWebRequest.ProtocolVersion = reqParament.HttpwebVersion;
            // The HTTP verb is the RequestMethod member name, so members must be spelled as valid
            // verbs, such as GET or HEAD.
            httpWebRequest.Method = reqParament.Method.ToString();
            // disContentType leaves the header out entirely. Otherwise an empty ContentType falls
            // back to the default from lookup 1550.
            if (!reqParament.disContentType)
            {
                if (string.IsNullOrEmpty(reqParament.ContentType))
                {
                    httpWebRequest.ContentType = StringLookup.Lookup.Get(1550);
                }
                else
                {
                    httpWebRequest.ContentType = reqParament.ContentType;
                }
            }
            // When the caller supplies any headers, the single default header in the else branch
            // is not added.
            if (reqParament.Headers.Count > 0)
            {
                httpWebRequest.Headers.Add(reqParament.Headers);
            }
            else
            {
                httpWebRequest.Headers.Set(StringLookup.Lookup.Get(1150), StringLookup.Lookup.Get(1184));
            }
            httpWebRequest.KeepAlive = reqParament.KeepAlive;
            RequestHead head = reqParament.Head;
            if (head != null)
            {
                httpWebRequest.Accept = head.Accept;
                httpWebRequest.UserAgent = head.UserAgent;
            }
            // With proxies switched off globally, the request goes direct and the system default
            // proxy is bypassed. With them on, the request's own proxy is used when given;
            // otherwise the default proxy stays.
            if (!HttpRequestConfig.IsProxyOpen)
            {
                httpWebRequest.Proxy = null;
            }
            else if (HttpRequestConfig.IsProxyOpen && reqParament.Proxy != null)
            {
                httpWebRequest.Proxy = reqParament.Proxy;
            }
            // Both values are set on the ServicePoint shared by all requests to the same host, so
            // later requests there see them too. ConnectionLimit rises to int.MaxValue, so
            // DefaultConnectionLimit does not cap this host.
            httpWebRequest.ServicePoint.Expect100Continue = reqParament.Expect100Continue;
            httpWebRequest.ServicePoint.ConnectionLimit = int.MaxValue;
            if (!string.IsNullOrEmpty(reqParament.ReferUrl))
            {
                httpWebRequest.Referer = reqParament.ReferUrl;
            }
            // A new container per request is what lets the response expose its cookies; without a
            // container HttpWebResponse leaves Cookies empty.
            httpWebRequest.CookieContainer = new CookieContainer();
            if (reqParament.Cookies != null && reqParament.Cookies.Count > 0)
            {
                httpWebRequest.CookieContainer.Add(reqParament.Cookies);
            }
            // Re-applied before the body write below, because GetRequestStream opens the
            // connection and the handshake uses the SecurityProtocol in force at that moment. This
            // also reassigns the certificate callback on each such request.
            if (reqParament.OpenSecurityProtocol && HttpRequestBase.GetSecurityProtocol() != ESecurityProtocolType.NoSecurity)
            {
                HttpRequestBase.SetSecurityProtocol(HttpRequestBase.GetSecurityProtocol(), false);
            }
            // ContentLength has to be set before GetRequestStream. The body is written and the
            // stream closed here, so the returned request is ready for GetResponse. A body with
            // GET or HEAD makes GetRequestStream throw.
            if (reqParament.Data != null && reqParament.Data.Length != 0)
            {
                httpWebRequest.ContentLength = reqParament.Data.Length;
                using (var stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(reqParament.Data, 0, reqParament.Data.Length);
                }
            }
            return httpWebRequest;
        }

        /// <summary>
        /// unzip
        /// </summary>
        /// <param name="method"></param>
        /// <param name="response"></param>
        /// <param name="encode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ReadResponseHtml(RequestMethod method, WebResponse response, Encoding encode)
        {
            string text = string.Empty;
            // HEAD responses have no body, so nothing is read.
            if (method == RequestMethod.HEAD)
            {
                return string.Empty;
            }
            // Null comes from WebExceptions without a server response, such as timeouts and
            // connect failures.
            if (response == null)
            {
                return string.Empty;
            }
            // If the response header named by lookup 8840 equals the lookup 1184 string, ignoring
            // case, the stream goes to MyCompression.UnMakeGZipToString with the encoding.
            // Otherwise it is read as text directly.
            if (string.Equals(response.Headers[StringLookup.Lookup.Get(8840)], StringLookup.Lookup.Get(1184), StringComparison.OrdinalIgnoreCase))
            {
                text = MyCompression.UnMakeGZipToString(response.GetResponseStream(), encode);
            }
            else
            {
                // StreamReader rejects a null encoding, so reqParament.Encoding must be set
                // whenever a body is read. Disposing the reader also closes the response stream.
                using (var streamReader = new StreamReader(response.GetResponseStream(), encode))
                {
                    text = streamReader.ReadToEnd();
                }
            }
            return text;
        }
    }
}
