/*
 * Drives a login against the Huichuan OAuth server over HttpWebRequest. GetCaptchaImage downloads
 * a captcha and returns the JSESSIONID cookie as its key. ConfirmAuthorization posts the user's
 * credentials and captcha answer, sending that key back as the JSESSIONID cookie, and RequestToken
 * exchanges an authorization code for a token. ConfirmAuthorization and RequestToken both go
 * through SendRequest, which sends form data, asks for compressed replies and hands gzip bodies to
 * ReadGzipText. The class keeps no per-login state: the steps are linked only by the captcha key
 * the caller passes back, so the captcha must be fetched before confirming.
 */
using System;
using System.IO;
using System.Web;
using System.Net;
using System.Net.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography.X509Certificates;
using Prilarix.Common;
using Prilarix.Login.V3.Huichuan;
using Prilarix.Login.V3.Huichuan.Model;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.GZip;
using Logging;

namespace App.Huichuan.Login
{
    //慧传的登录验证
    /// <summary>
    /// 慧传
    /// </summary>
    internal class HuichuanAuthClient
    {
        //获取Token的地址
        internal static string TokenEndpoint = "https://oauth.szhuichuan.com/OAuth2/access_token.action?code={0}&grant_type=authorization_code";
        /// <summary>
        /// Used as the request timeout (30 seconds) only by DownloadImage, and only when positive;
        /// SendRequest sets no timeout of its own.
        /// </summary>
        private static int TimeoutMilliseconds = 30000;
        /// <summary>
        /// While false, DownloadImage assigns Proxy to its request, and Proxy is null here, so
        /// captcha downloads go out without a proxy. SendRequest clears its proxy whatever this
        /// flag says.
        /// </summary>
        private static bool UseSystemProxy = false;
        private static IWebProxy Proxy = null;
         internal static string BaseUrl= "https://oauth.szhuichuan.com/OAuth2/getAccessCode.action";

         /// <summary>
         /// Returns Succeeded = true on the success page, otherwise the server's error or a local
         /// parse-failure error. Network failures from SendRequest are not caught here and reach
         /// the caller.
         /// </summary>
         internal static ConfirmAuthorizationResponse ConfirmAuthorization(ConfirmAuthorizationRequest c)
         {
             // Each field is prefixed with '&', so the finished string starts with '&'. The same
             // string is used both as the query string after '?' and as the POST body.
             string s = string.Empty;
             s += "&username=" + System.Web.HttpUtility.UrlEncode(c.username, Encoding.UTF8);//输入框中的用户名。
             s += "&password=" + System.Web.HttpUtility.UrlEncode(c.password, Encoding.UTF8);//输入框中的密码。
             // response_type and checkCode are appended as given, while username, password,
             // redirect_uri and state go through UrlEncode.
             s += "&response_type=" + c.response_type;//返回类型，这里只能是“code” 
             s += "&code_type=web";//授权类型只能是“web”
             s += "&redirect_uri=" + System.Web.HttpUtility.UrlEncode(c.redirect_uri, Encoding.UTF8); //跳转的URL
             s += "&state=" + System.Web.HttpUtility.UrlEncode(c.state, Encoding.UTF8);//校验码，提交后慧传的服务器会跟跳转后的地址带上相同的
             s += "&checkCode=" + c.checkCode;//输入框中输入的验证码。
             // The captchakey returned by GetCaptchaImage is sent back as the JSESSIONID cookie,
             // which puts this request in the same server session that issued the captcha image.
             RequestResult result = HuichuanAuthClient.SendRequest("https://oauth.szhuichuan.com/OAuth2/confirmAuthorization.action?" + s, s, "POST", new CookieCollection() { new System.Net.Cookie("JSESSIONID", c.captchakey, "/", "oauth.szhuichuan.com") });

             // IgnorePatternWhitespace drops the leading literal space and keeps only the escaped
             // space between p and class. The three unescaped dots match any three characters,
             // newlines included because of Singleline.
             Regex re = new Regex(@" <p\ class=""success"">登录成功，请稍候..."
        , RegexOptions.IgnorePatternWhitespace | RegexOptions.Singleline);
             // The success page is recognised only by this HTML marker, and no body is parsed in
             // that case.
             if (re.Match(result.Html).Success)
             { 
                 //成功
                 return new ConfirmAuthorizationResponse { Succeeded = true };
             }
             else
             {
                 ConfirmAuthorizationResponse o = null;
                 if (!String.IsNullOrEmpty(result.Html))
                 {
                     // Any reply other than the success page is read as a JSON error object
                     // carrying error and error_description.
                     o = Prilarix.Common.MyJson.Deserialize<ConfirmAuthorizationResponse>(result.Html);
                 }
                 
                 // Reached when the body was empty or the deserializer produced nothing, so the
                 // caller still receives a response object with Succeeded false instead of null.
                 if (o == null)
                 {
                     Loggers.PrimaryLog.Error("返回的错误解析失败：" + result);
                     o = new ConfirmAuthorizationResponse
                     {
                         Succeeded = false,
                         error_description = "返回的错误解析失败",
                         error = ""
                     };
                 }
                 return o;
             }
         }
         
        //获取验证码

        internal static CaptchaImageRespone GetCaptchaImage()
        {
            string captchakey;
            // DownloadImage returns null on any failure and leaves captchakey empty when it never
            // reads the cookie.
            byte[] imagebuffer = HuichuanAuthClient.DownloadImage("https://oauth.szhuichuan.com/OAuth2/captcha.action", out captchakey);
            // Both the image and its key are required, because the key is what
            // ConfirmAuthorization later sends as the session cookie. Only the missing-key case is
            // logged here; download errors are logged inside DownloadImage.
            if (imagebuffer == null || String.IsNullOrEmpty(captchakey))
            {
                if (String.IsNullOrEmpty(captchakey))
                {
                    Loggers.PrimaryLog.Error("验证码 captchakey 为空");
                    
                }

                return null;
            }
            return new CaptchaImageRespone
            {
                CaptchaKey = captchakey,
                Image = imagebuffer
            };
        }

        #region private

        //获取图片
        private static byte[] DownloadImage(string url, out string captchakey)
        {
            HttpWebRequest request = null;
            Stream responseStream = null;
            byte[] responseByte = null;

            // Set before the try so the out parameter has a value even when the request throws.
            captchakey = string.Empty;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);
                // An empty CookieContainer is needed for HttpWebResponse.Cookies to be filled from
                // the server's Set-Cookie headers, which is where the captcha key is read from.
                request.CookieContainer = new CookieContainer();
                request.Method = "GET";
                if (TimeoutMilliseconds > 0)
                {
                    request.Timeout = TimeoutMilliseconds;
                }
                if (!UseSystemProxy)
                {
                    request.Proxy = Proxy;
                }

                using (HttpWebResponse rep = (HttpWebResponse)request.GetResponse())
                {
                    if (rep.Cookies != null)
                    {
                        // If the server sent no JSESSIONID cookie, the indexer yields null and
                        // reading Value throws. The catch below then logs the error and returns
                        // null.
                        captchakey = rep.Cookies["JSESSIONID"].Value;
                    }
                    using (Stream S = rep.GetResponseStream())
                    {
                        using (MemoryStream memStream = new MemoryStream())
                        {
                            byte[] temp = new byte[512];
                            int readsize = 0;
                            // Copies the image in 512-byte chunks until Read returns 0, so the
                            // whole body is buffered whatever the Content-Length says.
                            while ((readsize = S.Read(temp, 0, temp.Length)) > 0)
                            {
                                memStream.Write(temp, 0, readsize);
                            }
                            responseByte = memStream.ToArray();

                        }
                    }
                }
                return responseByte;

            }
            catch (Exception replyEx)
            {
                Loggers.PrimaryLog.Error("获取验证码出现错误：" + url, replyEx);
                return null;
            }
            finally
            {
                try
                {
                    if (request != null)
                    {
                        // Abort releases the connection. Any error during this cleanup is logged
                        // and does not replace the method's return value.
                        request.Abort();
                        request = null;
                    }

                    if (responseStream != null)
                    {
                        responseStream.Close();
                        responseStream = null;
                    }
                }
                catch (Exception e)
                {
                    Loggers.PrimaryLog.Error("", e);
                }

            }
        }
        #endregion

        internal static RequestResult SendRequest(string url, string postData, string method = "POST", CookieCollection cookies = null)
        {
            RequestResult result = new RequestResult();
            HttpWebRequest req = null;
            Stream postStream = null;
            try
            {
                req = (HttpWebRequest)WebRequest.Create(url);
                req.ContentType = "application/x-www-form-urlencoded";
                req.Method = method;
               
                // Asks for compressed replies. Only a gzip Content-Encoding is decompressed below;
                // every other reply is read as UTF-8 text.
                req.Headers.Set("Accept-Encoding", "gzip, deflate"); 

                req.Proxy = null;
                // A cookie container is created only when cookies are supplied, so calls without
                // cookies neither send nor collect any.
                if (cookies != null)
                {
                    req.CookieContainer = new CookieContainer();
                    req.CookieContainer.Add(cookies);
                }

                // A null or empty postData sends no body, which is how RequestToken performs its
                // GET.
                if (!String.IsNullOrEmpty(postData))
                {
                    byte[] postBytes = Encoding.UTF8.GetBytes(postData);
                    // ContentLength is the UTF-8 byte count, not the character count, and it must
                    // be set before the request stream is opened.
                    req.ContentLength = postBytes.Length;
                    using (postStream = req.GetRequestStream())
                    {
                        postStream.Write(postBytes, 0, postBytes.Length);
                    }
                }
                using (WebResponse rep1 = req.GetResponse())
                {
                    if (string.Equals(rep1.Headers["Content-Encoding"], "gzip", StringComparison.OrdinalIgnoreCase))
                    {
                        result.Html = HuichuanAuthClient.ReadGzipText(rep1.GetResponseStream(), Encoding.UTF8);
                    }
                    else
                    {
                        using (StreamReader sr = new StreamReader(rep1.GetResponseStream(), Encoding.UTF8))
                        {
                            result.Html = sr.ReadToEnd();
                        }
                    }
                }
                
            }
            catch (WebException webEx)
            {
                // The state code (2 for web errors, 1 for anything else) is set on the local
                // result and the exception is then rethrown, so callers receive the exception
                // instead of a result.
                result.State = 2;
                throw webEx;
            }
            catch (Exception replyEx)
            {
                result.State = 1;
                throw replyEx;
            }
            finally
            {
                try
                {
                    if (req != null)
                    {
                        req.Abort();
                        req = null;
                    }

                    if (postStream != null)
                    {
                        postStream.Close();
                        postStream = null;
                    }
                }
                catch (Exception e)
                {
                    Loggers.PrimaryLog.Error("", e);
                }
            }

            // Reached only when the request and the response read completed without an exception.
            return result;

        }

        internal static string ReadGzipText(Stream srouceStream, Encoding encoding)
        {
            try
            {
                string reader = string.Empty;
                // The using disposes the caller's stream, so that stream cannot be read after this
                // call.
                using (Stream st = srouceStream)
                {
                    using (System.IO.MemoryStream stream0 = new System.IO.MemoryStream())
                    {
                        byte[] bytes = new byte[2048];
                        int count = 0;

                        // Each Read may wait at most 2 seconds for data before failing.
                        st.ReadTimeout = 2000;
                        System.Threading.Thread.Sleep(10);
                        // The compressed body is buffered completely before decompression starts.
                        while ((count = st.Read(bytes, 0, bytes.Length)) > 0)
                        {
                            stream0.Write(bytes, 0, count);
                        }

                        // An empty body returns an empty string without creating a GZip reader.
                        if (stream0.Length <= 0)
                        {
                            return string.Empty;
                        }

                        using (Stream stream = new MemoryStream(stream0.ToArray()))
                        {
                            using (GZipInputStream comStream = new GZipInputStream(stream))
                            {
                                using (System.IO.MemoryStream stream1 = new System.IO.MemoryStream())
                                {
                                    byte[] decodebyte = new byte[2048];
                                    // Decompresses in 2048-byte chunks through SharpZipLib and
                                    // decodes the collected bytes once at the end, so multibyte
                                    // characters split across chunks stay intact.
                                    int readcount = comStream.Read(decodebyte, 0, decodebyte.Length);

                                    while (readcount > 0)
                                    {
                                        stream1.Write(decodebyte, 0, readcount);
                                        readcount = comStream.Read(decodebyte, 0, decodebyte.Length);
                                    }

                                    reader = encoding.GetString(stream1.ToArray());
                                }
                            }
                        }
                    }
                }
                return reader;
            }
            catch (Exception ex)
            {
                // Any read, timeout or bad-gzip error is logged and turned into an empty string,
                // which callers cannot tell apart from an empty body.
                Loggers.PrimaryLog.Error("TcpHelper解压： ", ex);
                return string.Empty;
            }
        }

        #region 获取

        internal static MHuiChuanTokenOauthRsp RequestToken(string code)
        {
            try
            {
                // The code is put into the {0} placeholder as given, without URL encoding, and
                // sent as a GET without a body.
                RequestResult http_rst = HuichuanAuthClient.SendRequest(string.Format(HuichuanAuthClient.TokenEndpoint, code), null, "GET");
                // A non-zero State or an empty body yields null. Exceptions rethrown by
                // SendRequest are caught below and also yield null, so a caller cannot tell a
                // network failure from an empty reply.
                if (http_rst.State == 0 && !string.IsNullOrEmpty(http_rst.Html))
                {
                    return Prilarix.Common.MyJson.Deserialize<MHuiChuanTokenOauthRsp>(http_rst.Html);
                }
                return null;
            }
            catch (Exception ex)
            {
                Loggers.PrimaryLog.Error("", ex);
                return null;
            }
        }

        #endregion
    }
}
