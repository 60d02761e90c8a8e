/*
 * Sends one HTTP request described by a RequestParament and returns the outcome as a RequestResult
 * instead of throwing. SendRequest calls CreateWebRequest to configure the request and write any
 * body, then copies cookies, headers, final URI and body text from the response, with ReadResponse
 * decoding the body. On a WebException it still records the error response's headers, status and
 * body. The finally block aborts the request, closes the connection group once more than 10
 * connections are open, and forces a garbage collection, whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Globalization;
using log4net;
using QuaveNor.Kuaishou.APIWeb;
using LogSupport;
using RequestResult = Prilarix.Common.HttpRequest.RequestResult;
using EWebStatus = Prilarix.Common.HttpRequest.EWebStatus;

namespace WebRequests
{
    internal class HttpRequestHelper
    {
        internal static RequestResult SendRequest(RequestParament request)
        {
            RequestResult result = new RequestResult();
            // State stays Success unless one of the catch blocks overwrites it.
            result.State = EWebStatus.Success;
            HttpWebRequest httpWebRequest = null;
            try
            {
                httpWebRequest = CreateWebRequest(request);
                using (HttpWebResponse myResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {

                    // This is the container built in CreateWebRequest, which HttpWebRequest also
                    // fills with cookies it accepts from the response.
                    result.Cookies = httpWebRequest.CookieContainer;
                    if (myResponse.Cookies.Count > 0)
                    {
                        result.SetCookies.Add(myResponse.Cookies);
                    }
                    result.HeaderCollection = myResponse.Headers;
                    // The header indexer yields null when Location is absent, so callers get null
                    // rather than an empty string.
                    result.Location = myResponse.Headers["Location"];
                    result.HeaderCookie = myResponse.Headers["Set-Cookie"];
                    // ResponseUri is the address that finally answered, which differs from HostUrl
                    // after automatic redirects.
                    result.AbsoluteUri = myResponse.ResponseUri.AbsoluteUri;
                    result.Html = ReadResponse(request.Method, myResponse, request.Encoding);
                }
            }
            catch (WebException ex)
            {
                // Failures with no HTTP reply, such as timeouts or name-resolution errors, have no
                // Response, so StatusCode and StatusDescript keep their defaults.
                if (ex.Response != null)
                {
                    result.HeaderCollection = ex.Response.Headers;
                    result.StatusCode = ((HttpWebResponse)ex.Response).StatusCode;
                    result.StatusDescript = ((HttpWebResponse)ex.Response).StatusDescription;
                }
                // ReadResponse returns an empty string for a null response, so this call needs no
                // guard of its own.
                result.Html = ReadResponse(request.Method, ex.Response, request.Encoding);
                result.ErrorMessage = ex.Message;
                // The cast keeps the numeric value of WebExceptionStatus, so it is correct only
                // while EWebStatus uses the same values.
                result.State = (EWebStatus)ex.Status;
                if (!request.IsDisPrintLog)
                {
                    LogProvider.Logger.Error("HttpWebError(" + result.State.ToString() + ":" + request.HostUrl + ")", ex);
                }
            }
            catch (Exception ex)
            {
                result.ErrorMessage = ex.Message;
                // Html is set to empty so callers never see it unset after a non-web failure.
                result.Html = string.Empty;
                result.State = EWebStatus.UnknownError;
                if (!request.IsDisPrintLog)
                {
                    LogProvider.Logger.Error("System.Exception(" + result.State.ToString() + ":" + request.HostUrl + ")", ex);
                }
            }
            finally
            {
                try
                {
                    // The request is null when CreateWebRequest threw, for example on a malformed
                    // HostUrl, so cleanup is skipped.
                    if (httpWebRequest != null)
                    {
                        ServicePoint servicePoint = httpWebRequest.ServicePoint;
                        string groupName = httpWebRequest.ConnectionGroupName;
                        if (servicePoint != null)
                        {
                            if (servicePoint.CurrentConnections > 10)
                            {
                                //关闭链接
                                servicePoint.CloseConnectionGroup(groupName);
                            }
                        }
                        // Abort runs on success and failure alike and releases whatever the
                        // request still holds.
                        httpWebRequest.Abort();
                        httpWebRequest = null;
                    }
                    GC.Collect();
                }
                catch (Exception ex)
                {
                    if (!request.IsDisPrintLog)
                    {
                        LogProvider.Logger.Error("finally", ex);
                    }
                }
            }
            return result;
        }

        internal static HttpWebRequest CreateWebRequest(RequestParament request)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(request.HostUrl);
            httpWebRequest.AllowAutoRedirect = request.AllowAutoRedirect;
            // Zero or negative values leave the framework's default timeouts in place.
            if (request.TimeOut > 0)
            {
                httpWebRequest.Timeout = request.TimeOut;
            }
            if (request.ReadWriteTimeout > 0)
            {
                httpWebRequest.ReadWriteTimeout = request.ReadWriteTimeout;
            }
            httpWebRequest.ProtocolVersion = request.HttpwebVersion;
            httpWebRequest.Method = request.Method.ToString();
            // When disContentType is set the header is omitted entirely; otherwise form-urlencoded
            // is the fallback.
            if (!request.disContentType)
            {
                if (string.IsNullOrEmpty(request.ContentType))
                {
                    httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                }
                else
                {
                    httpWebRequest.ContentType = request.ContentType;
                }
            }
            if (request.Headers.Count > 0)
            {
                httpWebRequest.Headers.Add(request.Headers);
            }
            httpWebRequest.KeepAlive = request.KeepAlive;
            RequestHead head = request.Head;
            if (head != null)
            {
                httpWebRequest.Accept = head.Accept;
                httpWebRequest.UserAgent = head.UserAgent;
            }
            // ServicePoint is shared by requests to the same host, so these two settings also
            // reach other requests to it.
            httpWebRequest.ServicePoint.Expect100Continue = request.Expect100Continue;
            httpWebRequest.ServicePoint.ConnectionLimit = int.MaxValue;
            if (!string.IsNullOrEmpty(request.ReferUrl))
            {
                httpWebRequest.Referer = request.ReferUrl;
            }
            // A new container per request means only request.Cookies are sent, never cookies from
            // earlier calls.
            httpWebRequest.CookieContainer = new CookieContainer();
            if (request.Cookies != null && request.Cookies.Count > 0)
            {
                foreach (object cookie in request.Cookies)
                {
                    // This strips carriage returns from the caller's own Cookie objects in place,
                    // before they are added.
                    Cookie item = (Cookie)cookie;
                    item.Value = item.Value.Replace("\r", "");
                }
                httpWebRequest.CookieContainer.Add(request.Cookies);
            }
            if (request.Data != null && request.Data.Length != 0)
            {
                // ContentLength has to be set before GetRequestStream, and the body is written
                // here, before SendRequest calls GetResponse.
                httpWebRequest.ContentLength = request.Data.Length;
                using (Stream requestStream = httpWebRequest.GetRequestStream())
                {
                    requestStream.Write(request.Data, 0, request.Data.Length);
                }
            }
            if (request.File != null)
            {
                string text = "--" + DateTime.Now.Ticks.ToString("x", NumberFormatInfo.InvariantInfo);
                httpWebRequest.ContentType = "multipart/form-data; boundary=" + text;
                text = "--" + text;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    byte[] bytes = Encoding.ASCII.GetBytes(text + Environment.NewLine);
                    stream.Write(bytes, 0, bytes.Length);
                    // Only this line is UTF-8, so field and file names may hold non-ASCII
                    // characters while the other framing stays ASCII.
                    bytes = Encoding.UTF8.GetBytes(string.Format("Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"{2}", request.File.Name, request.File.Filename, Environment.NewLine));
                    stream.Write(bytes, 0, bytes.Length);
                    // The repeated newline ends the part headers with the blank line that must
                    // precede the file content.
                    bytes = Encoding.ASCII.GetBytes(string.Format("Content-Type: {0}{1}{1}", request.File.ContentType, Environment.NewLine));
                    stream.Write(bytes, 0, bytes.Length);
                    // Copying starts at the stream's current position; the stream is not rewound
                    // first.
                    request.File.Stream.CopyTo(stream);
                    bytes = Encoding.ASCII.GetBytes(Environment.NewLine);
                    stream.Write(bytes, 0, bytes.Length);
                    byte[] value = Encoding.ASCII.GetBytes(text + "--");
                    stream.Write(value, 0, value.Length);
                }
            }
            return httpWebRequest;
        }

        private static string ReadResponse(RequestMethod method, WebResponse myResponse, Encoding Encoding)
        {
            string result = string.Empty;
            // HEAD responses carry no body, so the stream is never opened.
            if (method == RequestMethod.HEAD)
            {
                return string.Empty;
            }
            if (myResponse == null)
            {
                return string.Empty;
            }
            // The caller's Encoding is used unless the body starts with a byte order mark, and
            // disposing the reader also closes the response stream.
            using (StreamReader streamReader = new StreamReader(myResponse.GetResponseStream(), Encoding))
            {
                result = streamReader.ReadToEnd();
            }
            return result;
        }
    }
}
