/*
 * Sends JSON payloads to the configured server over HTTP POST and turns each reply into a Result
 * whose status tells success, server failure, transport failure or local failure. SendRequest
 * builds the request body according to TokenType, which selects URL encoding, codec encryption or
 * AES encryption. It also sends and captures a session cookie held in EllanixConfig, and it
 * decrypts the reply body the same way it was encrypted. SendWithRetry posts plain JSON with no
 * encryption and calls itself again on web errors until its retry count runs out. Both methods
 * call SdkInitialize.ResetPulseTimer on every exit path, whether the request succeeded or failed.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Web;
using Prilarix.Common;
using Secure.Logging;
using Secure.Services;
using ApiClient;

namespace ApiClient
{
    using LogHost = Secure.Logging.LogHost; // the namespace LogHost (046) would hide the class here
    /// <summary>
    /// 请求类
    /// </summary>
    class ApiRequest
    {
        /// <summary>
        /// Backing field for Path, which is appended to the server base URL and a fixed lookup
        /// segment to form each request URL.
        /// </summary>
        string path;

        internal string Path
        {
            get { return this.path; }
            set { path = value; }
        }

        /// <summary>
        /// 请求构造函数，用于构造默认请求对象
        /// </summary>
        /// <param name="path">请求路径</param>
        /// <param name="tokenType">发送TOKEN</param>
        /// <param name="cookieEnabled">是否使用Cookie</param>
        internal ApiRequest(string path, QuaveNor.Ellanix.EAMToken tokenType = QuaveNor.Ellanix.EAMToken.LogonAccessToken, bool cookieEnabled = true) 
        { 
            // These defaults are overwritten by the parameters on the next line, so the values
            // that end up stored are the arguments passed in.
            this.TokenType = QuaveNor.Ellanix.EAMToken.LogonAccessToken; this.CookieEnabled = true;
            this.Path = path; this.TokenType = tokenType; this.CookieEnabled = cookieEnabled; 
        }

        /// <summary>
        /// 通过POST请求获取数据
        /// </summary>
        /// <param name="data">请求数据</param>
        /// <param name="timeout">请求超时</param>
        /// <returns>返回请求结果</returns>
        internal QuaveNor.Ellanix.Result SendRequest(object data, int timeout = 500)
        {
            // The base here is EllanixConfig.ServerPath, while SendWithRetry uses
            // EllanixConfig.ServerHost, so the two methods can target different hosts for the same
            // Path.
            string url = QuaveNor.Ellanix.EllanixConfig.ServerPath + Resources.StringLookup.GetString(5586) + this.Path;
            // The elapsed time is measured from a fixed 1970-01-01 08:00 DateTime to the local
            // clock. The resulting milliseconds value is used both in a request header and as an
            // input to every Encrypt call below, so all of them share one value per request.
            TimeSpan span = (new TimeSpan(DateTime.Now.Ticks - new DateTime(1970, 1, 1, 8, 0, 0).Ticks));
            long timestamp = (long)span.TotalMilliseconds;
            // When data is null, a fixed lookup string is sent in place of serialized JSON, and it
            // still passes through the TokenType encoding below.
            string json = (data != null) ? MyJson.SerializeObject(data, "") : Resources.StringLookup.GetString(15282);
            QuaveNor.Ellanix.Result result = new QuaveNor.Ellanix.Result();
            HttpWebRequest request = null;
            try
            {
                request = WebRequest.Create(url) as HttpWebRequest;
                // The default is 500 ms. A timeout of zero or less leaves the HttpWebRequest
                // framework defaults in place instead of removing the limit.
                if (timeout > 0)
                {
                    request.ReadWriteTimeout = timeout;
                    request.Timeout = timeout;
                }

                request.Method = Resources.StringLookup.GetString(15290);
                request.UserAgent = Resources.StringLookup.GetString(15302);
                request.Accept = Resources.StringLookup.GetString(15328);
                request.ContentType = Resources.StringLookup.GetString(15338);
                request.Headers.Set(Resources.StringLookup.GetString(15408), Resources.StringLookup.GetString(15442));
                request.Headers.Set(Resources.StringLookup.GetString(15454), timestamp.ToString());
                request.Headers.Set(Resources.StringLookup.GetString(15476), Resources.StringLookup.GetString(15490));
                // The cookie header is added only when a session cookie is already stored and this
                // request allows cookies. The value is a fixed prefix followed by the stored
                // cookie.
                if (!string.IsNullOrEmpty(QuaveNor.Ellanix.EllanixConfig.GetSessionCookie()) && this.CookieEnabled)
                {
                    request.Headers.Set(Resources.StringLookup.GetString(15526), Resources.StringLookup.GetString(15542) + QuaveNor.Ellanix.EllanixConfig.GetSessionCookie());
                }

                if (QuaveNor.Ellanix.EllanixConfig.UseProxy)
                {
                    request.Proxy = QuaveNor.Ellanix.EllanixConfig.Proxy;
                }

                // This method uses HTTP 1.1, while SendWithRetry uses HTTP 1.0. Disabling
                // Expect100Continue keeps the body from waiting on a 100-Continue reply.
                request.ProtocolVersion = HttpVersion.Version11;
                request.KeepAlive = true;
                request.ServicePoint.Expect100Continue = false;
                request.ServicePoint.ConnectionLimit = Int32.MaxValue;

                // TokenType decides how the body is encoded. None, Token and Logon are only
                // URL-encoded. AccessToken and LogonAccessToken add an encrypted header value and
                // encrypt the body with the shared timestamp. AesTracking AES-encrypts the body
                // and then URL-encodes the ciphertext. Any other value sends the raw JSON.
                switch (this.TokenType)
                {
                    case QuaveNor.Ellanix.EAMToken.None:
                    case QuaveNor.Ellanix.EAMToken.Token:
                    case QuaveNor.Ellanix.EAMToken.Logon:
                        {
                            json = HttpUtility.UrlEncode(json);
                            break;
                        }
                    case QuaveNor.Ellanix.EAMToken.AccessToken:
                        {
                            // Under AccessToken the header carries a fixed encrypted string,
                            // whereas LogonAccessToken below carries the stored logon token.
                            request.Headers.Set(Resources.StringLookup.GetString(15562), CodecRegistry.GetPrimaryCodec().Encrypt(Resources.StringLookup.GetString(15588), timestamp));
                            json = CodecRegistry.GetPrimaryCodec().Encrypt(json, timestamp);
                            break;
                        }
                    case QuaveNor.Ellanix.EAMToken.LogonAccessToken:
                        {
                            request.Headers.Set(Resources.StringLookup.GetString(15562), CodecRegistry.GetPrimaryCodec().Encrypt(QuaveNor.Ellanix.EllanixConfig.GetLogonToken(), timestamp));
                            json = CodecRegistry.GetPrimaryCodec().Encrypt(json, timestamp);
                            break;
                        }
                    case QuaveNor.Ellanix.EAMToken.AesTracking:
                        {
                            json = Secure.AesCrypto.AesEncryptor.EncryptAes(json, timestamp);
                            json = HttpUtility.UrlEncode(json);
                            break;
                        }
                    default:
                        break;
                }

                // The fixed prefix is added after encoding and encryption, so the prefix itself is
                // never encoded or encrypted.
                json = Resources.StringLookup.GetString(15624) + json;
                byte[] bytes = Encoding.UTF8.GetBytes(json);
                // ContentLength must be the UTF-8 byte count, not the string length. For example,
                // a body of 10 characters that includes one CJK character is 12 bytes.
                request.ContentLength = bytes.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }

                string responseText = string.Empty;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        responseText = reader.ReadToEnd();
                    }

                    // A cookie is captured only when cookies are enabled, the reply has the
                    // header, and no session cookie is stored yet. Once a cookie is stored, later
                    // replies cannot replace it here.
                    if (this.CookieEnabled && response.Headers[Resources.StringLookup.GetString(15638)] != null && 
                        string.IsNullOrEmpty(QuaveNor.Ellanix.EllanixConfig.GetSessionCookie()))
                    {
                        string[] cookies = response.Headers[Resources.StringLookup.GetString(15638)].ToString().Split(';');
                        foreach (string cookie in cookies)
                        {
                            // Only pieces with exactly one '=' are considered. A piece like "k=v"
                            // gives a pair of two parts, while a value that itself contains '='
                            // splits into three parts and is skipped. The first piece whose name
                            // matches is stored and the loop stops.
                            string[] pair = cookie.Split('=');
                            if (pair != null && pair.Length == 2 && pair[0] == Resources.StringLookup.GetString(15662))
                            {
                                QuaveNor.Ellanix.EllanixConfig.SetSessionCookie(pair[1]);
                                break;
                            }
                        }
                    }
                }

                // An empty reply body is treated as a system failure before any parsing is
                // attempted.
                if (string.IsNullOrEmpty(responseText))
                {
                    result.status = QuaveNor.Ellanix.ResutStatus.SystemFailure;
                    LogHost.Logger.Error(Resources.StringLookup.GetString(15680));
                    return result;
                }

                result = MyJson.Deserialize<QuaveNor.Ellanix.Result>(responseText);
                if (result == null)
                {
                    result = new QuaveNor.Ellanix.Result();
                    LogHost.Logger.Error(Resources.StringLookup.GetString(15796) + responseText);
                    result.status = QuaveNor.Ellanix.ResutStatus.SystemFailure;
                    return result;
                }

                // Head is required because decryption needs Head.ts and the status mapping needs
                // Head.s.
                if (result.Head == null)
                {
                    LogHost.Logger.Error(Resources.StringLookup.GetString(15892) + responseText);
                    result.status = QuaveNor.Ellanix.ResutStatus.SystemFailure;
                    return result;
                }

                // Decryption uses the ts value that the server returned, not this request's
                // timestamp. Token types not listed leave Body as received.
                if (!string.IsNullOrEmpty(result.Body))
                {
                    switch (this.TokenType)
                    {
                        case QuaveNor.Ellanix.EAMToken.AccessToken:
                        case QuaveNor.Ellanix.EAMToken.LogonAccessToken:
                            {
                                result.Body = CodecRegistry.GetPrimaryCodec().Decrypt(result.Body, result.Head.ts);
                                break;
                            }
                        case QuaveNor.Ellanix.EAMToken.AesTracking:
                            {
                                result.Body = Secure.AesCrypto.AesEncryptor.DecryptAes(result.Body, result.Head.ts);
                                break;
                            }
                    }
                }

                // A Head.s value of 0 means success, and every other value maps to Failure.
                if (result.Head.s == 0)
                {
                    result.status = QuaveNor.Ellanix.ResutStatus.Success;
                }
                else
                {
                    result.status = QuaveNor.Ellanix.ResutStatus.Failure;
                }
            }
            catch (WebException webEx)
            {
                // Transport errors are logged, followed by a 500 ms pause before WebFailure is
                // returned. This method makes no second attempt.
                LogHost.Logger.Error(string.Format(Resources.StringLookup.GetString(16002), url, webEx.Message), webEx);
                System.Threading.Thread.Sleep(500);
                result.status = QuaveNor.Ellanix.ResutStatus.WebFailure;
                LogHost.Logger.Error(Resources.StringLookup.GetString(16048) + webEx.Message, webEx);
            }
            catch (Exception ex)
            {
                // Any non-web exception, including a failed decryption or deserialization, becomes
                // SoftFailure.
                result.status = QuaveNor.Ellanix.ResutStatus.SoftFailure;
                LogHost.Logger.Error(Resources.StringLookup.GetString(16140) + ex.Message, ex);
            }
            finally
            {
                // The inner try keeps cleanup errors from leaving the finally block. If request is
                // still null here, the NullReferenceException is caught and logged like any other
                // cleanup error.
                try
                {
                    ServicePoint servicePoint = request.ServicePoint;
                    string groupName = request.ConnectionGroupName;
                    // The connection group is closed only when more than 10 connections are open
                    // on the service point. Otherwise the kept-alive connections stay available
                    // for reuse, and only this request is aborted.
                    if (servicePoint != null && servicePoint.CurrentConnections > 10)
                    {
                        servicePoint.CloseConnectionGroup(groupName);
                    }
                    request.Abort();
                    request = null;
                }
                catch (Exception closeEx)
                {
                    LogHost.Logger.Error(Resources.StringLookup.GetString(16226), closeEx);
                }

                // The pulse timer is reset after every call to this method, whatever its outcome.
                QuaveNor.Ellanix.SdkInitialize.ResetPulseTimer();
            }

            return result;
        }

        /// <summary>
        /// Selects how SendRequest encodes the body, which encrypted header it adds, and how it
        /// decrypts the reply. SendWithRetry ignores this field.
        /// </summary>
        internal QuaveNor.Ellanix.EAMToken TokenType;
        /// <summary>
        /// Controls both whether the stored session cookie is sent and whether SendRequest may
        /// capture one from a reply.
        /// </summary>
        internal bool CookieEnabled;
         

        /// <summary>
        /// 通过POST请求获取数据
        /// </summary>
        /// <param name="data">请求数据</param>
        /// <param name="timeout">请求超时</param>
        /// <param name="retries">重试次数</param>
        /// <returns>返回请求结果</returns>
        internal QuaveNor.Ellanix.Result<T> SendWithRetry<T>(object data, int timeout = 0, int retries = 3) where T : class, new()
        {
            QuaveNor.Ellanix.Result<T> result = new QuaveNor.Ellanix.Result<T>();
            // Both ServerHost and Path are concatenated with a non-null lookup string, so the
            // emptiness check below runs against the combined URL.
            string url = QuaveNor.Ellanix.EllanixConfig.ServerHost + Resources.StringLookup.GetString(5586) + this.Path;
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    result.status = QuaveNor.Ellanix.ResutStatus.Failure;
                    result.Head.des = Resources.StringLookup.GetString(16248);
                    return result;
                }
                
                // The JSON is sent as plain text after the fixed prefix, with no URL encoding or
                // encryption. A null data argument is passed to the serializer as it is.
                byte[] bytes = Encoding.UTF8.GetBytes(Resources.StringLookup.GetString(15624) + MyJson.SerializeObject(data, ""));
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                // A timeout of zero or less, including the default of 0, becomes 30000 ms for both
                // the connect and read/write limits.
                if (timeout > 0)
                {
                    request.ReadWriteTimeout = timeout;
                    request.Timeout = timeout;
                }
                else
                {
                    request.ReadWriteTimeout = 30000;
                    request.Timeout = 30000;
                }

                request.Method = Resources.StringLookup.GetString(15290);
                request.UserAgent = Resources.StringLookup.GetString(16264);
                request.Accept = Resources.StringLookup.GetString(16486);
                request.ContentType = Resources.StringLookup.GetString(15338);
                request.Headers.Set(Resources.StringLookup.GetString(15408), Resources.StringLookup.GetString(15442));
                // Cookies are only sent here. A reply's cookie header is not read, so this method
                // never stores a session cookie.
                if (!string.IsNullOrEmpty(QuaveNor.Ellanix.EllanixConfig.GetSessionCookie()) && this.CookieEnabled)
                {
                    request.Headers.Set(Resources.StringLookup.GetString(15526), Resources.StringLookup.GetString(15542) + QuaveNor.Ellanix.EllanixConfig.GetSessionCookie());
                }

                if (QuaveNor.Ellanix.EllanixConfig.UseProxy)
                {
                    request.Proxy = QuaveNor.Ellanix.EllanixConfig.Proxy;
                }

                request.ProtocolVersion = HttpVersion.Version10;
                request.KeepAlive = true;
                request.ServicePoint.Expect100Continue = false;
                request.ServicePoint.ConnectionLimit = Int32.MaxValue; 
                // ContentLength is not set here, so the stream writing determines how the body
                // length is framed.
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }

                string responseText = string.Empty;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        responseText = reader.ReadToEnd();
                    }
                }

                if (string.IsNullOrEmpty(responseText))
                {
                    result.status = QuaveNor.Ellanix.ResutStatus.SystemFailure;
                    LogHost.Logger.Error(Resources.StringLookup.GetString(15680));
                    return result;
                }

                result = MyJson.Deserialize<QuaveNor.Ellanix.Result<T>>(responseText);
                // A null deserialization is logged and marked SystemFailure, and the Head check
                // and status mapping below are skipped.
                if (result == null)
                {
                    result = new QuaveNor.Ellanix.Result<T>();
                    LogHost.Logger.Error(Resources.StringLookup.GetString(15796) + responseText);
                    result.status = QuaveNor.Ellanix.ResutStatus.SystemFailure;
                }
                else if (result.Head == null)
                {
                    LogHost.Logger.Error(Resources.StringLookup.GetString(15892) + responseText);
                    result.status = QuaveNor.Ellanix.ResutStatus.SystemFailure;
                }
                else if (result.Head.s == 0)
                {
                    result.status = QuaveNor.Ellanix.ResutStatus.Success;
                }
                else
                {
                    result.status = QuaveNor.Ellanix.ResutStatus.Failure;
                }
            }
            catch (WebException webEx)
            {
                // On a WebException the method waits 1000 ms and then calls itself with one fewer
                // retry. With the default of 3 retries there are up to 4 attempts, and the sleep
                // also runs after the last one fails.
                LogHost.Logger.Error(string.Format(Resources.StringLookup.GetString(16002), url, webEx.Message), webEx);
                System.Threading.Thread.Sleep(1000);
                if (retries > 0)
                {
                    // The recursive result is returned through this level's finally block, so
                    // ResetPulseTimer runs once for each attempt made.
                    return SendWithRetry<T>(data, timeout, --retries);
                }
                result.status = QuaveNor.Ellanix.ResutStatus.WebFailure;
            }
            catch (Exception ex)
            {
                // Non-web exceptions are not retried and return SoftFailure at once.
                result.status = QuaveNor.Ellanix.ResutStatus.SoftFailure;
                LogHost.Logger.Error(Resources.StringLookup.GetString(16140) + ex.Message, ex);
            }
            finally
            {
                QuaveNor.Ellanix.SdkInitialize.ResetPulseTimer();
            }

            return result;
        }
    }
}
