/*
 * Sends HTTP requests whose bodies are serialized with MyJson and returns the response text.
 * RequestAccessToken sends an AccessTokenReq and turns the reply into an AccessTokenRsp, or null
 * when the reply is empty. FetchFormattedGet inserts a value into a looked-up URL template, sends
 * no body and returns the raw text. Both go through SendRequest, which builds the request, writes
 * any body as UTF-8, reads the whole reply, and turns every exception into a logged empty string.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using Prilarix.Common;
using Prilarix.Login.V3.Common;
using Prilarix.Login.V3.LoginKuaishou;
using Strings;
using Logging;

namespace KuaishouLogin
{
    internal class KuaishouLoginApi
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AccessTokenRsp RequestAccessToken(AccessTokenReq request)
        {
            // Timeout 0 keeps the HttpWebRequest default, because SendRequest sets Timeout only
            // when it is positive. The empty header value means no extra header is added.
            string text = KuaishouLoginApi.SendRequest(Strings.StringLookup.GuXYJhDvbs(14786), request, Strings.StringLookup.GuXYJhDvbs(11854), "", 0);
            // SendRequest returns an empty string on any failure, so an empty reply gives null
            // here instead of being deserialized.
            bool flag = string.IsNullOrEmpty(text);
            AccessTokenRsp result;
            if (flag)
            {
                result = null;
            }
            else
            {
                result = MyJson.Deserialize<AccessTokenRsp>(text);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FetchFormattedGet(string value)
        {
            // The value fills placeholder {0} of the template. Because the body is null, nothing
            // is written to the request stream. The text comes back unparsed and is empty on
            // failure.
            return KuaishouLoginApi.SendRequest(string.Format(Strings.StringLookup.GuXYJhDvbs(14926), value), null, Strings.StringLookup.GuXYJhDvbs(1632), "", 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string SendRequest(string url, object body, string method = "POST", string headerValue = "", int timeout = 0)
        {
            Encoding utf = Encoding.UTF8;
            HttpWebRequest httpWebRequest = null;
            string result;
            try
            {
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                // The timeout is in milliseconds; zero or a negative value leaves the default.
                bool flag = timeout > 0;
                if (flag)
                {
                    httpWebRequest.Timeout = timeout;
                }
                httpWebRequest.ProtocolVersion = HttpVersion.Version11;
                httpWebRequest.Method = method;
                httpWebRequest.ContentType = Strings.StringLookup.GuXYJhDvbs(15020);
                httpWebRequest.Accept = Strings.StringLookup.GuXYJhDvbs(15020);
                httpWebRequest.KeepAlive = true;
                // A null Proxy sends the request directly and bypasses any system proxy.
                httpWebRequest.Proxy = null;
                // These settings apply to the ServicePoint shared by every request to the same
                // host, not just this request.
                httpWebRequest.ServicePoint.Expect100Continue = false;
                httpWebRequest.ServicePoint.ConnectionLimit = int.MaxValue;
                // The extra header is added only when a value is given.
                bool flag2 = !string.IsNullOrEmpty(headerValue);
                if (flag2)
                {
                    httpWebRequest.Headers.Add(Strings.StringLookup.GuXYJhDvbs(15056), headerValue);
                }
                bool flag3 = body != null;
                if (flag3)
                {
                    string text = MyJson.SerializeObject(body, "");
                    byte[] bytes = utf.GetBytes(text);
                    // ContentLength is the byte count, not the character count, and it must be set
                    // before GetRequestStream is called.
                    httpWebRequest.ContentLength = bytes.Length;
                    using (Stream requestStream = httpWebRequest.GetRequestStream())
                    {
                        requestStream.Write(bytes, 0, bytes.Length);
                    }
                }
                string text2 = string.Empty;
                // GetResponse throws a WebException for error status codes, so the body of an
                // error reply is never read.
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), utf))
                    {
                        text2 = streamReader.ReadToEnd();
                    }
                }
                result = text2;
            }
            catch (WebException ex)
            {
                // The failure is logged with the URL, and the caller gets an empty string instead
                // of an exception.
                Loggers.SeptenaryLog.Error(Strings.StringLookup.GuXYJhDvbs(15084) + url, ex);
                result = string.Empty;
            }
            catch (Exception ex2)
            {
                // Other failures, such as a malformed URL thrown by WebRequest.Create, are handled
                // the same way.
                Loggers.SeptenaryLog.Error(Strings.StringLookup.GuXYJhDvbs(15142) + url, ex2);
                result = string.Empty;
            }
            finally
            {
                try
                {
                    // The request is null here when WebRequest.Create threw.
                    bool flag4 = httpWebRequest != null;
                    if (flag4)
                    {
                        ServicePoint servicePoint = httpWebRequest.ServicePoint;
                        string connectionGroupName = httpWebRequest.ConnectionGroupName;
                        // When more than 10 connections are open on the service point, the
                        // request's connection group is closed to drop its pooled connections.
                        bool flag5 = servicePoint != null && servicePoint.CurrentConnections > 10;
                        if (flag5)
                        {
                            servicePoint.CloseConnectionGroup(connectionGroupName);
                        }
                        httpWebRequest.Abort();
                        httpWebRequest = null;
                    }
                }
                catch (Exception ex3)
                {
                    // Errors during cleanup are only logged, so they never replace the result
                    // already set.
                    Loggers.SeptenaryLog.Error(Strings.StringLookup.GuXYJhDvbs(15192) + url, ex3);
                }
            }
            return result;
        }
    }
}
