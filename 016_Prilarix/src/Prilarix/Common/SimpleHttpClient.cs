/*
 * Sends HTTP requests through WebRequest/HttpWebRequest in two layers that share the Timeout,
 * UseProxy, Proxy and ContentEncoding settings. In the first layer, Get, Post, Put, Patch, Delete
 * and the gzip variants all call HttpWebs, which writes an optional string body, reads the reply
 * into an out string and returns true or false. In the second layer, Request, DownloadFile and
 * UploadFile run three stages in order: CreateRequest builds the URL, headers and authentication;
 * WriteRequestBody writes a typed body; then ReadTextResponse or ReadFileResponse reads the reply
 * into an HttpResult. The request object is passed along by ref, and a stage that fails aborts it
 * and leaves it null. The caller then reports BadRequest instead of running the later stages.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.IO;
using System.IO.Compression;
using System.Web;
using System.Reflection;
using System.Linq;
using App.Logging;

namespace Prilarix.Common
{
    public partial class SimpleHttpClient
    {
        /// <summary>
        /// 超时时间，默认60000
        /// </summary>
        public int Timeout { get; set; }

        /// <summary>
        /// 编码，默认使用uft-8
        /// </summary>
        public Encoding ContentEncoding { get; set; }

        /// <summary>
        /// 是否使用代理
        /// </summary>
        public bool UseProxy { get; set; }

        /// <summary>
        /// 代理
        /// </summary>
        public IWebProxy Proxy { get; set; }

        /// <summary>
        /// Request.ContentBodyNotAllowed
        /// 在失败后再次处理：HttpWebRequest.Create(aUrl).Method 方法GET的请求需要添加此属性 其他请求类型暂为发现bug
        /// </summary>
        public bool? ContentBodyNotAllowed { get; set; } = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SimpleHttpClient()
        {
            // Default settings. The timeout is in milliseconds, so 60000 is 60 seconds. No proxy
            // is set. UTF-8 is used both to encode request bodies and as the fallback when
            // decoding responses.
            Timeout = 60000;
            UseProxy = false;
            Proxy = null;
            ContentEncoding = Encoding.UTF8;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="encoding">编码方式</param>
        /// <param name="timeOut">60秒</param>
        /// <param name="isProxy">是否代理</param>
        /// <param name="proxy">代理IP</param>
        public SimpleHttpClient(Encoding encoding, int timeOut = 60000, bool isProxy = false, IWebProxy proxy = null)
        {
            // The values are stored exactly as given, with no checks. The encoding is used for
            // every body encode and response decode, so it must not be null. A timeout of zero or
            // less is accepted here but later ignored, so WebRequest's own default timeout
            // applies.
            Timeout = timeOut;
            UseProxy = isProxy;
            Proxy = proxy;
            ContentEncoding = encoding;
        }

        /// <summary>
        /// Http访问（最底层）
        /// </summary>
        /// <param name="method"> GET POST DELETE PUT</param>
        /// <param name="outPutType">返回文本，gzip文本，返回文件，gzip返回文件</param>
        /// <param name="url"></param>
        /// <param name="action"></param>
        /// <param name="request">RequestData</param>
        /// <param name="content"></param>
        /// <param name="saveFile"></param>
        /// <param name="resAction"></param>
        /// <returns></returns>
        private bool HttpWebs(string method, ResponseMode outPutType, string url, Action<System.Net.WebRequest> action, string request, out string content, string saveFile, Action<System.Net.WebResponse> resAction = null)
        {
            // An out parameter must be assigned before any return. Content therefore stays null on
            // every failure that happens before a response is read.
            content = null;
            System.Net.WebRequest webRequest = null;
            WebResponse webResponse;
            try
            {

                // WebRequest.Create chooses the request type from the URL scheme. A malformed or
                // unsupported URL throws here, the exception is caught below, and the method
                // returns false.
                webRequest = System.Net.WebRequest.Create(url);
                webRequest.Method = method;
                // Only a positive Timeout overrides the request's default, so 0 or a negative
                // value leaves the platform default in place.
                if (Timeout > 0) { webRequest.Timeout = Timeout; }
                // When UseProxy is false, the platform's default proxy stays. When it is true and
                // Proxy is null, the request is given a null proxy, which makes it connect
                // directly.
                if (UseProxy) { webRequest.Proxy = Proxy; }
                // The caller's hook runs after the method, timeout and proxy are set, so it can
                // override them or add headers. It also runs before the body is written, because
                // headers cannot change once the request stream has been opened.
                if (action != null)
                {
                    action(webRequest);
                }

                // A null request string means no body is sent. An empty string still sets
                // ContentLength to 0 and opens the request stream. Get and GetGzip pass null, so
                // they never reach this block.
                if (request != null)
                {
                    //写入
                    byte[] bs = ContentEncoding.GetBytes(request);
                    // ContentLength must be the number of encoded bytes, not the number of
                    // characters. In UTF-8, for example, "é" counts as 2 bytes.
                    webRequest.ContentLength = bs.Length;
                    using (Stream reqStream = webRequest.GetRequestStream())
                    {
                        reqStream.Write(bs, 0, bs.Length);
                    }
                }
            }
            catch (WebException ex)
            {
                // The null-conditional is needed because WebRequest.Create itself may have thrown,
                // leaving webRequest null. Aborting releases any connection the request had
                // already opened.
                webRequest?.Abort();
                //写入日志
                LogHolder.GeneralLog.Error($"添加请求信息失败【{url}】。", ex);
                // Failing at this stage returns false with content still null, so the caller
                // cannot tell a build error from a network error except through the log.
                return false;
            }
            catch (Exception ex)
            {
                webRequest?.Abort();
                //写入日志
                LogHolder.GeneralLog.Error($"添加请求信息异常【{url}】。", ex);
                return false;
            }

            // Reset so that the catch blocks can tell whether a response object exists to close.
            webResponse = null;

            try
            {
                // For HttpWebRequest, error statuses such as 404 or 500 make GetResponse throw a
                // WebException. That exception is handled below, where the error body is still
                // read into content.
                using (webResponse = webRequest.GetResponse())//接受返回信息
                {
                    // The response hook sees the headers and status before the body stream is
                    // read.
                    if (resAction != null) resAction(webResponse);
                    using (Stream resStream = webResponse.GetResponseStream())
                    {
                        // Any ResponseMode value not listed below matches no case: content stays
                        // null and the method still returns true.
                        switch (outPutType)
                        {
                            //返回文本
                            case ResponseMode.Text:
                                // The body is decoded with ContentEncoding no matter what charset
                                // the response declares. ReadTextResponse, by contrast, takes the
                                // charset from the Content-Type header.
                                using (StreamReader sr = new StreamReader(resStream, ContentEncoding))
                                {
                                    content = sr.ReadToEnd();//返回信息
                                }
                                break;

                            //返回文本（GZIP)
                            case ResponseMode.GzipText:
                                // Decompression is forced here whether or not the server sent a
                                // Content-Encoding header. A body that is not gzip makes
                                // GZipStream throw, the general catch handles it, and the method
                                // returns false.
                                using (GZipStream gzipReader = new GZipStream(resStream, CompressionMode.Decompress))
                                using (StreamReader sr = new StreamReader(gzipReader, ContentEncoding))
                                {
                                    content = sr.ReadToEnd();//返回信息
                                }
                                break;

                            //返回文件
                            case ResponseMode.File:
                                {

                                    // File mode needs a target path. Without one, the method logs
                                    // and returns false even though the response was already
                                    // received; the using block still disposes it.
                                    if (string.IsNullOrEmpty(saveFile))
                                    {
                                        LogHolder.GeneralLog.Error($"返回文件需要尺寸保存路径 【{url}】");
                                        return false;
                                    }

                                    // The existence check is made on the file first, so the
                                    // directory test runs only when the file itself is absent.
                                    FileInfo file = new FileInfo(saveFile);
                                    // A missing parent folder is created. An existing file is
                                    // overwritten.
                                    if (file.Exists == false && !Directory.Exists(file.DirectoryName))
                                    {
                                        Directory.CreateDirectory(file.DirectoryName);
                                    }

                                    // FileMode.Create truncates an existing file, so a failed
                                    // download part-way through leaves a partial file behind.
                                    using (FileStream fileStream = new FileStream(saveFile, FileMode.Create, FileAccess.Write))
                                    {
                                        // The buffer is 1024 * 100 = 102400 bytes. Only resCount
                                        // bytes are written on each pass, because Read may return
                                        // fewer bytes than asked. Read returning 0 marks the end
                                        // of the stream.
                                        byte[] buffer = new byte[1024 * 100];
                                        int resCount;
                                        while ((resCount = resStream.Read(buffer, 0, buffer.Length)) > 0)
                                        {
                                            fileStream.Write(buffer, 0, resCount);
                                        }
                                    }
                                }
                                break;

                            //返回文件（GZIP)
                            case ResponseMode.GzipFile:
                                {

                                    // Same save-path rule as the plain file case: with no path,
                                    // the method logs and returns false.
                                    if (string.IsNullOrEmpty(saveFile))
                                    {
                                        LogHolder.GeneralLog.Error($"返回文件需要尺寸保存路径 【{url}】");
                                        return false;
                                    }

                                    // The parent folder is created when it is missing, the same as
                                    // in the plain file case.
                                    FileInfo file = new FileInfo(saveFile);
                                    if (file.Exists == false && !Directory.Exists(file.DirectoryName))
                                    {
                                        Directory.CreateDirectory(file.DirectoryName);
                                    }

                                    // The response is decompressed while it streams, so the file
                                    // on disk holds the decompressed bytes and not the gzip data.
                                    using (GZipStream gzipReader = new GZipStream(resStream, CompressionMode.Decompress))
                                    using (FileStream fileStream = new FileStream(saveFile, FileMode.Create, FileAccess.Write))
                                    {
                                        // Copies in 102400-byte chunks until the decompressing
                                        // stream reports the end.
                                        byte[] buffer = new byte[1024 * 100];
                                        int resCount;
                                        while ((resCount = gzipReader.Read(buffer, 0, buffer.Length)) > 0)
                                        {
                                            fileStream.Write(buffer, 0, resCount);
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                //写入日志

                if (ex.Response != null)
                {
                    // An HTTP error status still carries a response. Its body is read into content
                    // as plain text with ContentEncoding, without gzip handling, so a caller that
                    // got false can still see the server's error text.
                    webResponse = ex.Response;
                    using (Stream resStream = webResponse.GetResponseStream())
                    using (StreamReader sr = new StreamReader(resStream, ContentEncoding))
                    {
                        content = sr.ReadToEnd();//返回信息
                    }
                }

                // Close and Dispose both release the connection, and webResponse is then cleared.
                // webRequest cannot be null here, because the first phase returns before this
                // point whenever building the request fails.
                if (webResponse != null)
                {
                    webResponse.Close();
                }
                webResponse?.Dispose();
                webResponse = null;
                // Aborting the request as well releases anything still pending on it before the
                // failure is logged.
                webRequest.Abort();

                // The method and URL both go into the log entry, so entries from different verbs
                // on the same address can be told apart.
                LogHolder.GeneralLog.Error($"访问失败【{method}】【{url}】。", ex);
                return false;
            }
            catch (Exception ex)
            {
                // If the failure happened inside the using block, webResponse still refers to a
                // response that the using block has already disposed. It is closed again here
                // before the request is aborted.
                if (webResponse != null)
                {
                    webResponse.Close();
                }
                webResponse?.Dispose();
                webResponse = null;
                webRequest.Abort();

                LogHolder.GeneralLog.Error($"访问失败【{method}】【{url}】。", ex);
                return false;
            }
            // True means a response with a non-error status was received and handled according to
            // outPutType.
            return true;
        }

        /// <summary>
        /// GET
        /// </summary>
        /// <returns></returns>
        public bool Get(string url, Action<System.Net.WebRequest> action, out string content, Action<System.Net.WebResponse> resAction = null)
        {
            // GET with no body. The reply is decoded as text using ContentEncoding.
            return HttpWebs("GET", ResponseMode.Text, url, action, null, out content, null, resAction);
        }

        /// <summary>
        /// GET
        /// </summary>
        /// <returns></returns>
        public bool GetGzip(string url, Action<System.Net.WebRequest> action, out string content, Action<System.Net.WebResponse> resAction = null)
        {
            // The reply is always gunzipped. HttpWebs adds no Accept-Encoding header itself, so
            // the caller's action must make sure the server actually compresses the reply.
            return HttpWebs("GET", ResponseMode.GzipText, url, action, null, out content, null, resAction);
        }

        public bool Post(string url, string postData, Action<System.Net.WebRequest> action, out string content, Action<System.Net.WebResponse> resAction = null)
        {
            // postData is encoded with ContentEncoding. HttpWebs sets no Content-Type, so the
            // action hook must set one if the server needs it.
            return HttpWebs("POST", ResponseMode.Text, url, action, postData, out content, null, resAction);
        }

        /// <summary>
        /// POST
        /// </summary>
        /// <returns></returns>
        public bool PostGzip(string url, string postData, Action<System.Net.WebRequest> action, out string content, Action<System.Net.WebResponse> resAction = null)
        {
            // Like Post, but the reply is always decompressed as gzip before it is decoded.
            return HttpWebs("POST", ResponseMode.GzipText, url, action, postData, out content, null, resAction);
        }

        public bool Patch(string url, string postData, Action<System.Net.WebRequest> action, out string content, Action<System.Net.WebResponse> resAction = null)
        {
            // Sends postData as a PATCH body and decodes the reply as plain text.
            return HttpWebs("PATCH", ResponseMode.Text, url, action, postData, out content, null, resAction);
        }

        public bool Put(string url, string postData, Action<System.Net.WebRequest> action, out string content, Action<System.Net.WebResponse> resAction = null)
        {
            // Sends postData as a PUT body and decodes the reply as plain text.
            return HttpWebs("PUT", ResponseMode.Text, url, action, postData, out content, null, resAction);
        }
        public bool Delete(string url, string postData, Action<System.Net.WebRequest> action, out string content, Action<System.Net.WebResponse> resAction = null)
        {
            // DELETE also sends postData as a body whenever it is not null. Pass null to send no
            // body.
            return HttpWebs("DELETE", ResponseMode.Text, url, action, postData, out content, null, resAction);
        }

        /// <summary>
        /// 将对象转换为url参数格式
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string UrlQuerys(object data, string top = "")
        {
            // A null object gives an empty string, without the top prefix.
            if (data == null)
            {
                return string.Empty;
            }
            // The object goes through JSON and back into a string-to-string map. Keys are its
            // serialized member names, and null members are left out by the ignore-null serializer
            // call.
            Dictionary<string, string> pairs = MyJson.Deserialize<Dictionary<string, string>>(MyJson.SerializeObjectIgnoreNull(data, ""));
            // When the JSON round trip yields no map, an empty string is returned, again without
            // the prefix.
            if (pairs == null)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in pairs)
            {
                // Only values are URL-encoded; keys are appended as they are.
                // HttpUtility.UrlEncode turns a space into '+'.
                sb.Append($"&{kv.Key}={HttpUtility.UrlEncode(kv.Value)}");
            }

            // Each pair starts with '&', so the first character is removed. Example: a=1 and b="x
            // y" with top "?" build "&a=1&b=x+y", which becomes "?a=1&b=x+y". Pair order follows
            // the dictionary's enumeration.
            if (sb.Length > 1)
            {
                return top + sb.Remove(0, 1).ToString();
            }

            // An object with no members after serialization gives an empty string, and top is not
            // added.
            return string.Empty;
        }


        /// <summary>
        /// 请求主体，拼接请求地址 ， 设置除配置类型只外的请求头
        /// </summary>
        /// <param name="aMethod"></param>
        /// <param name="aUrl"></param>
        /// <param name="aPath"></param>
        /// <param name="aQuery"></param>
        /// <param name="aAuth"></param>
        /// <param name="aHeader"></param>
        /// <param name="aRequestInstanceCallback"></param>
        /// <returns></returns>
        private HttpWebRequest CreateRequest(HttpMethod aMethod, string aUrl
            , Dictionary<string, string> aPath
            , Dictionary<string, string> aQuery
            , HttpAuth aAuth
            , Dictionary<string, string> aHeader
            , HttpDelegate.RequestInstance aRequestInstanceCallback)
        {
            // Starts as null so that the catch blocks and the finally callback see null if
            // anything fails before WebRequest.Create succeeds.
            HttpWebRequest webRequest = null;
            try
            {
                // IsNullOrEmpty is checked first so that Trim is never called on null, and the
                // second test rejects whitespace-only URLs. The exception thrown here is caught
                // below, so the method returns null.
                if (string.IsNullOrEmpty(aUrl) || string.IsNullOrEmpty(aUrl.Trim()))
                {
                    throw new Exception("路径为空");
                }

                aUrl = aUrl.Trim();

                //替换路径值
                if (aPath != null && aPath.Count > 0)
                {
                    // Path placeholders are replaced before query parameters are applied, so a
                    // path value can never land inside the query string.
                    aUrl = UrlHelper.ReplacePathParams(aUrl, aPath);
                }

                //替换参数值
                if (aQuery != null && aQuery.Count > 0)
                {
                    // Query parameters are merged into the URL before the request object exists,
                    // because the URL of a WebRequest cannot change after Create.
                    aUrl = UrlHelper.ReplaceQueryParams(aUrl, aQuery);
                }

                //添加url上的鉴权type
                if (aAuth != null && aAuth.Type == HttpAuthType.APIkey)
                {
                    // An API key bound for the query string must be added to the URL now, before
                    // Create. An API key bound for a header is added later, in the auth switch.
                    HttpAuth.APIkey apikey = aAuth as HttpAuth.APIkey;
                    if (apikey.AddTo == APIkeyAddTo.QueryParam)
                    {
                        aUrl = UrlHelper.ReplaceQueryParams(aUrl, new Dictionary<string, string>() { { apikey.Key, apikey.Value } });
                    }
                }

                //添加http前缀
                if (!aUrl.ToLower().StartsWith("http://") && !aUrl.ToLower().StartsWith("https://"))
                {
                    aUrl = "http://" + aUrl;
                }

                // The cast to HttpWebRequest means only http and https addresses can get past this
                // point.
                webRequest = (HttpWebRequest)WebRequest.Create(aUrl);

                // The method is sent as the HttpMethod value's text, so HttpMethod.GET becomes
                // "GET". Each value's name must therefore be a valid HTTP verb.
                webRequest.Method = aMethod.ToString();
                if (Timeout > 0) { webRequest.Timeout = Timeout; }
                if (UseProxy) { webRequest.Proxy = Proxy; }

                // Makes sure a header collection exists before caller headers and auth headers are
                // added.
                if (webRequest.Headers == null)
                {
                    webRequest.Headers = new WebHeaderCollection();
                }

                //设置header
                if (aHeader != null && aHeader.Count > 0)
                {
                    // Caller headers are added before the gzip default, so a caller's own
                    // Accept-Encoding wins, because SetHeaderIfEmpty only fills an empty value.
                    // Adding a restricted header such as Content-Type, Accept or User-Agent
                    // through Headers.Add throws ArgumentException, and the whole method then
                    // returns null.
                    foreach (KeyValuePair<string, string> kv in aHeader)
                    {
                        webRequest.Headers.Add(kv.Key, kv.Value);
                    }
                }

                //默认设置支持gzip
                SetHeaderIfEmpty(webRequest, "Accept-Encoding", "gzip");

                //设置鉴权
                if (aAuth != null)
                {
                    // Auth headers are added after the caller's headers. An Authorization entry
                    // already in aHeader would get a second value appended by Add, not replaced.
                    switch (aAuth.Type)
                    {
                        // No authentication: no header is added.
                        case HttpAuthType.NoAuth:
                            break;
                        // The null check guards against an auth object whose Type says APIkey but
                        // whose class is different.
                        case HttpAuthType.APIkey:
                            HttpAuth.APIkey apikey = aAuth as HttpAuth.APIkey;
                            if (apikey == null)
                            {
                                break;
                            }

                            switch (apikey.AddTo)
                            {
                                // Header placement: the key name becomes the header name and the
                                // value its content.
                                case APIkeyAddTo.Header:
                                    webRequest.Headers.Add(apikey.Key, apikey.Value);
                                    break;
                                // Nothing to do, because the key was already placed in the URL
                                // before the request was created.
                                case APIkeyAddTo.QueryParam:
                                    break;
                            }
                            break;

                        // Sends "Authorization: Bearer <token>".
                        case HttpAuthType.BearerToken:
                            HttpAuth.BearerToken token = aAuth as HttpAuth.BearerToken;
                            if (token == null) { break; }
                            webRequest.Headers.Add($"Authorization", $"Bearer {token.Token}");
                            break;

                        case HttpAuthType.BasicAuth:
                            HttpAuth.BasicAuth basic = aAuth as HttpAuth.BasicAuth;
                            if (basic == null) { break; }
                            // Basic credentials are "username:password" encoded as UTF-8, no
                            // matter what ContentEncoding is, and then as Base64. Example: user
                            // "a" with password "b" gives bytes of "a:b", which give "YTpi", sent
                            // as "Basic YTpi".
                            byte[] auth = Encoding.UTF8.GetBytes(basic.Username + ":" + basic.Password);
                            webRequest.Headers.Add($"Authorization", $"Basic {Convert.ToBase64String(auth)}");
                            break;

                        case HttpAuthType.OAuth20:
                            // The scheme text comes from Prefix. For example, Prefix "Bearer" with
                            // Token "abc" sends "Authorization: Bearer abc".
                            HttpAuth.OAuth20 token1 = aAuth as HttpAuth.OAuth20;
                            if (token1 != null)
                            {
                                webRequest.Headers.Add($"Authorization", $"{token1.Prefix} {token1.Token}");
                            }
                            break;
                    }
                }

                // The request is returned with headers set but no body, so WriteRequestBody can
                // still set Content-Type and ContentLength.
                return webRequest;
            }
            catch (WebException ex)
            {
                // Any request that was created is aborted, and the local variable is cleared, so
                // null is returned and the finally callback also receives null.
                if (webRequest != null) { webRequest.Abort(); webRequest = null; }
                //记录日志
                LogHolder.GeneralLog.Error($"req-{aUrl}", ex);
                return webRequest;
            }
            catch (Exception ex)
            {
                // Non-web failures, such as an empty URL or a rejected header, follow the same
                // path: abort, log, return null.
                if (webRequest != null) { webRequest.Abort(); webRequest = null; }
                //记录日志
                LogHolder.GeneralLog.Error($"req-{aUrl}", ex);
                return webRequest;
            }
            finally
            {
                // The finally block runs on success and on failure alike, so the callback gets
                // either the ready request or null. It runs before any body is written, so it can
                // still change headers. An exception it throws is not caught here.
                if (aRequestInstanceCallback != null)
                {
                    aRequestInstanceCallback(webRequest);
                }
            }
        }

        /// <summary>
        /// 请求主体
        /// </summary>
        /// <param name="aHttpWebRequest"></param>
        /// <param name="aMethod"></param>
        /// <param name="aUrl"></param>
        /// <param name="aBody"></param>
        /// <param name="aRequestDataProgressCallback"></param>
        /// <returns></returns>
        private HttpWebRequest WriteRequestBody(ref HttpWebRequest aHttpWebRequest
            , HttpMethod aMethod, string aUrl
            , HttpBody aBody
            , HttpDelegate.RequestDataProgress aRequestDataProgressCallback)
        {
            // The request arrives by ref. Every failure path clears it, so both the caller's
            // variable and the return value become null.
            try
            {
                // A GET body is skipped unless ContentBodyNotAllowed is explicitly false. Its
                // default of true, and null as well, both skip it. So the reflective GET branches
                // below run only when that property is false.
                if (aMethod == HttpMethod.GET && ContentBodyNotAllowed != false)
                {
                    return aHttpWebRequest;
                }
                // Every request that may carry a body starts with Content-Length 0, so a request
                // whose body turns out empty still sends a definite length.
                aHttpWebRequest.ContentLength = 0;

                // With no body, progress is reported once as (0, 0) so that a progress listener
                // still gets a final call.
                if (aHttpWebRequest == null || aBody == null)
                {
                    if (aRequestDataProgressCallback != null)
                    {
                        aRequestDataProgressCallback(0, 0);
                    }
                    return aHttpWebRequest;
                }

                //不同的请求类型
                switch (aBody.Type)
                {
                    // Multipart form: the form fields, then the file parts, then a closing part,
                    // written as one stream.
                    case HttpBodyType.FormData:
                        HttpBody.FormData formData = aBody as HttpBody.FormData;
                        // When both the fields and the files are empty, nothing is written and no
                        // Content-Type is set, so the request goes with length 0.
                        if ((formData.Form == null || formData.Form.Count <= 0)
                        && (formData.File == null || formData.File.Count <= 0))
                        {
                            break;
                        }

                        // Only for GET with a body: reads the non-public HttpWriteMode property of
                        // the request and sets the non-public unsafeWrites field of that value to
                        // false. If either member is missing, GetProperty or GetField returns null
                        // and the next call throws, which the catch turns into a null request.
                        if (aMethod == HttpMethod.GET)
                        {
                            var webRequestType = aHttpWebRequest.GetType();
                            var thisType = webRequestType.GetProperty("HttpWriteMode",
                                    BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aHttpWebRequest);
                            thisType.GetType().GetField("unsafeWrites",
                                 BindingFlags.NonPublic | BindingFlags.Instance).SetValue(thisType, false);
                        }

                        // The boundary is the current tick count in hexadecimal, so it changes
                        // with every tick. The same "--"-prefixed string is passed both to the
                        // header and to BodyHelper, so the declared boundary and the written one
                        // match.
                        string sBoundary = DateTime.Now.Ticks.ToString("X"); // 随机分隔线
                        string boundary = "--" + sBoundary;

                        // The field part and the closing part are built in memory, but the file
                        // size is only computed here. Files are streamed later in chunks, so whole
                        // files never have to be held in memory.
                        byte[] DataContent = BodyHelper.GetDataContent(formData, ContentEncoding, boundary);
                        long FileContentLength = BodyHelper.GetFileContentLength(formData, ContentEncoding, boundary);
                        byte[] EndContent = BodyHelper.GetEndContent(ContentEncoding, boundary);

                        SetBaseContentHeader(aHttpWebRequest, $"{HttpContentType.MultipartFormData};boundary={boundary}", ContentEncoding);
                        // ContentLength must equal the total bytes written below, or the request
                        // stream will fail. Example: 300 bytes of fields, 10000 bytes of files and
                        // a 40-byte end give 10340.
                        aHttpWebRequest.ContentLength = DataContent.Length + FileContentLength + EndContent.Length;

                        //写入
                        long line0 = 0; long lastline0 = aHttpWebRequest.ContentLength;
                        // The first progress call is (0, total). Every write below reports the
                        // running byte count against the same total.
                        if (aRequestDataProgressCallback != null) { aRequestDataProgressCallback(line0, lastline0); }
                        // Opening the request stream fixes the headers, so Content-Type and
                        // ContentLength had to be set before this line.
                        using (Stream reqStream = aHttpWebRequest.GetRequestStream())
                        {
                            //表格头
                            if (DataContent != null && DataContent.Length != 0)
                            {
                                // The field part is written first, and progress moves forward by
                                // its length.
                                reqStream.Write(DataContent, 0, DataContent.Length);
                                line0 += DataContent.Length;
                                if (aRequestDataProgressCallback != null) { aRequestDataProgressCallback(line0, lastline0); }
                            }
                            //文件
                            foreach (var item in BodyHelper.GetFileContent(formData, ContentEncoding, boundary, 1024 * 128))
                            {
                                // Files arrive in chunks of 1024 * 128 = 131072 bytes, and
                                // progress is reported after each chunk, so large uploads report
                                // steadily.
                                reqStream.Write(item, 0, item.Length);
                                line0 += item.Length;
                                if (aRequestDataProgressCallback != null) { aRequestDataProgressCallback(line0, lastline0); }
                            }
                            //表格尾
                            if (EndContent != null && EndContent.Length != 0)
                            {
                                // The closing part comes last. After it, progress should equal
                                // ContentLength.
                                reqStream.Write(EndContent, 0, EndContent.Length);
                                line0 += EndContent.Length;
                                if (aRequestDataProgressCallback != null) { aRequestDataProgressCallback(line0, lastline0); }
                            }
                        }
                        // Leaves the switch so the prepared request is returned to the caller.
                        break;
                    case HttpBodyType.FormUrlEncoded:

                        // URL-encoded form: the body is built as text and then encoded with
                        // ContentEncoding.
                        HttpBody.FormUrlEncoded formUrlEncoded = aBody as HttpBody.FormUrlEncoded;
                        // An empty or null form sends no body and no Content-Type.
                        if (formUrlEncoded.Form == null || formUrlEncoded.Form.Count <= 0)
                        {
                            break;
                        }

                        // GET-with-body workaround; the same reflective step as in the multipart
                        // case.
                        if (aMethod == HttpMethod.GET)
                        {
                            var webRequestType = aHttpWebRequest.GetType();
                            var thisType = webRequestType.GetProperty("HttpWriteMode",
                                    BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aHttpWebRequest);
                            thisType.GetType().GetField("unsafeWrites",
                                 BindingFlags.NonPublic | BindingFlags.Instance).SetValue(thisType, false);
                        }

                        // The Content-Type carries ContentEncoding's charset, which matches the
                        // encoding used for both the body bytes and the value escaping below.
                        SetBaseContentHeader(aHttpWebRequest, HttpContentType.FormUrlEncoded, ContentEncoding);
                        StringBuilder sb1 = new StringBuilder();
                        foreach (KeyValuePair<string, string> item in formUrlEncoded.Form)
                        {
                            // '&' is added only between pairs, so the text never starts with a
                            // separator.
                            if (sb1.Length != 0)
                            {
                                sb1.Append($"&");
                            }

                            // A null value is sent as "key=". Keys are never escaped. Example:
                            // a="1 2" and b=null give "a=1+2&b=".
                            if (item.Value == null)
                            {
                                sb1.Append($"{item.Key}={string.Empty}");
                            }
                            else
                            {
                                // Values are escaped with ContentEncoding, so non-ASCII characters
                                // become percent-encoded bytes in that charset.
                                sb1.Append($"{item.Key}={HttpUtility.UrlEncode(item.Value.ToString(), ContentEncoding)}");
                            }
                        }

                        //写入
                        byte[] byteArr1 = ContentEncoding.GetBytes(sb1.ToString());
                        // The length is the count of encoded bytes, which is ASCII-only after
                        // escaping unless the keys hold other characters.
                        aHttpWebRequest.ContentLength = byteArr1.Length;
                        long line1 = 0; long lastline1 = aHttpWebRequest.ContentLength;
                        // As in the multipart case, progress is reported at 0 before the write and
                        // at the total after it.
                        if (aRequestDataProgressCallback != null) { aRequestDataProgressCallback(line1, lastline1); }

                        // The whole form goes out in a single write, so progress jumps straight
                        // from 0 to the total.
                        using (Stream reqStream = aHttpWebRequest.GetRequestStream())
                        {
                            reqStream.Write(byteArr1, 0, byteArr1.Length);
                            line1 += byteArr1.Length;
                            if (aRequestDataProgressCallback != null) { aRequestDataProgressCallback(line1, lastline1); }
                        }
                        break;
                    case HttpBodyType.Json:

                        // A null or empty Raw string, or the literal "null", sends no body.
                        HttpBody.Json httpBodyJson = aBody as HttpBody.Json;
                        if (string.IsNullOrEmpty(httpBodyJson.Raw) || httpBodyJson.Raw == "null")
                        {
                            break;
                        }

                        // GET-with-body workaround, as in the cases above.
                        if (aMethod == HttpMethod.GET)
                        {
                            var webRequestType = aHttpWebRequest.GetType();
                            var thisType = webRequestType.GetProperty("HttpWriteMode",
                                    BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aHttpWebRequest);
                            thisType.GetType().GetField("unsafeWrites",
                                 BindingFlags.NonPublic | BindingFlags.Instance).SetValue(thisType, false);
                        }

                        // Sets the JSON content type with ContentEncoding's charset appended.
                        SetBaseContentHeader(aHttpWebRequest, HttpContentType.Json, ContentEncoding);

                        //写入
                        byte[] byteArr2 = ContentEncoding.GetBytes(httpBodyJson.Raw);
                        // ContentLength is the encoded byte length of Raw.
                        aHttpWebRequest.ContentLength = byteArr2.Length;
                        long line2 = 0; long lastline2 = aHttpWebRequest.ContentLength;


                        // Unlike the form cases, no (0, total) call comes first: progress is
                        // reported only once, after the full write.
                        using (Stream reqStream = aHttpWebRequest.GetRequestStream())
                        {
                            reqStream.Write(byteArr2, 0, byteArr2.Length);
                            line2 += byteArr2.Length;
                            if (aRequestDataProgressCallback != null) { aRequestDataProgressCallback(line2, lastline2); }
                        }
                        break;
                    case HttpBodyType.Text:
                        // Plain text body. Empty Raw sends nothing. The write pattern is the same
                        // as for JSON, only the content type differs.
                        HttpBody.Text Text = aBody as HttpBody.Text;
                        if (string.IsNullOrEmpty(Text.Raw))
                        {
                            break;
                        }

                        // GET-with-body workaround, as in the cases above.
                        if (aMethod == HttpMethod.GET)
                        {
                            var webRequestType = aHttpWebRequest.GetType();
                            var thisType = webRequestType.GetProperty("HttpWriteMode",
                                    BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aHttpWebRequest);
                            thisType.GetType().GetField("unsafeWrites",
                                 BindingFlags.NonPublic | BindingFlags.Instance).SetValue(thisType, false);
                        }

                        // Sets the plain-text content type with the charset appended.
                        SetBaseContentHeader(aHttpWebRequest, HttpContentType.Text, ContentEncoding);

                        //写入
                        byte[] byteArr3 = ContentEncoding.GetBytes(Text.Raw);
                        // Length of the encoded text in bytes.
                        aHttpWebRequest.ContentLength = byteArr3.Length;
                        long line3 = 0; long lastline3 = aHttpWebRequest.ContentLength;

                        // A single write followed by a single progress call with the full length.
                        using (Stream reqStream = aHttpWebRequest.GetRequestStream())
                        {
                            reqStream.Write(byteArr3, 0, byteArr3.Length);
                            line3 += byteArr3.Length;
                            if (aRequestDataProgressCallback != null) { aRequestDataProgressCallback(line3, lastline3); }
                        }
                        break;
                    case HttpBodyType.JavaScript:

                        // JavaScript body. The rules match the text case: empty Raw means no body,
                        // and progress is reported once after writing.
                        HttpBody.JavaScript js = aBody as HttpBody.JavaScript;
                        if (string.IsNullOrEmpty(js.Raw))
                        {
                            break;
                        }

                        if (aMethod == HttpMethod.GET)
                        {
                            var webRequestType = aHttpWebRequest.GetType();
                            var thisType = webRequestType.GetProperty("HttpWriteMode",
                                    BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aHttpWebRequest);
                            thisType.GetType().GetField("unsafeWrites",
                                 BindingFlags.NonPublic | BindingFlags.Instance).SetValue(thisType, false);
                        }

                        // Sets the JavaScript content type with the charset appended.
                        SetBaseContentHeader(aHttpWebRequest, HttpContentType.JavaScript, ContentEncoding);

                        //写入
                        byte[] byteArr4 = ContentEncoding.GetBytes(js.Raw);
                        // Length of the encoded script in bytes.
                        aHttpWebRequest.ContentLength = byteArr4.Length;
                        long line4 = 0; long lastline4 = aHttpWebRequest.ContentLength;

                        using (Stream reqStream = aHttpWebRequest.GetRequestStream())
                        {
                            reqStream.Write(byteArr4, 0, byteArr4.Length);
                            line4 += byteArr4.Length;
                            if (aRequestDataProgressCallback != null) { aRequestDataProgressCallback(line4, lastline4); }
                        }
                        break;
                    case HttpBodyType.Html:

                        // HTML body, handled like the text case but with the HTML content type.
                        HttpBody.Html html = aBody as HttpBody.Html;
                        if (string.IsNullOrEmpty(html.Raw))
                        {
                            break;
                        }

                        if (aMethod == HttpMethod.GET)
                        {
                            var webRequestType = aHttpWebRequest.GetType();
                            var thisType = webRequestType.GetProperty("HttpWriteMode",
                                    BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aHttpWebRequest);
                            thisType.GetType().GetField("unsafeWrites",
                                 BindingFlags.NonPublic | BindingFlags.Instance).SetValue(thisType, false);
                        }

                        // Sets the HTML content type with the charset appended.
                        SetBaseContentHeader(aHttpWebRequest, HttpContentType.Html, ContentEncoding);

                        //写入
                        byte[] byteArr6 = ContentEncoding.GetBytes(html.Raw);
                        // Length of the encoded markup in bytes.
                        aHttpWebRequest.ContentLength = byteArr6.Length;
                        long line5 = 0; long lastline5 = aHttpWebRequest.ContentLength;

                        using (Stream reqStream = aHttpWebRequest.GetRequestStream())
                        {
                            reqStream.Write(byteArr6, 0, byteArr6.Length);
                            line5 += byteArr6.Length;
                            if (aRequestDataProgressCallback != null) { aRequestDataProgressCallback(line5, lastline5); }
                        }
                        break;
                    case HttpBodyType.Xml:

                        // XML body, handled like the text case but with the XML content type.
                        HttpBody.Xml xml = aBody as HttpBody.Xml;
                        if (string.IsNullOrEmpty(xml.Raw))
                        {
                            break;
                        }

                        if (aMethod == HttpMethod.GET)
                        {
                            var webRequestType = aHttpWebRequest.GetType();
                            var thisType = webRequestType.GetProperty("HttpWriteMode",
                                    BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aHttpWebRequest);
                            thisType.GetType().GetField("unsafeWrites",
                                 BindingFlags.NonPublic | BindingFlags.Instance).SetValue(thisType, false);
                        }

                        // Sets the XML content type with the charset appended.
                        SetBaseContentHeader(aHttpWebRequest, HttpContentType.Xml, ContentEncoding);

                        //写入
                        byte[] byteArr7 = ContentEncoding.GetBytes(xml.Raw);
                        // Length of the encoded XML in bytes.
                        aHttpWebRequest.ContentLength = byteArr7.Length;
                        long line6 = 0; long lastline6 = aHttpWebRequest.ContentLength;

                        using (Stream reqStream = aHttpWebRequest.GetRequestStream())
                        {
                            reqStream.Write(byteArr7, 0, byteArr7.Length);
                            line6 += byteArr7.Length;
                            if (aRequestDataProgressCallback != null) { aRequestDataProgressCallback(line6, lastline6); }
                        }
                        break;
                    // No body type: the request keeps Content-Length 0 from above and gets no
                    // Content-Type.
                    case HttpBodyType.None:
                    default:
                        break;
                }
                // The request is returned ready for GetResponse. It is the same object as the ref
                // argument.
                return aHttpWebRequest;
            }
            catch (WebException ex)
            {
                // Abort releases the connection. Clearing the ref parameter also clears the
                // caller's variable, and null is returned below.
                if (aHttpWebRequest != null) { aHttpWebRequest.Abort(); aHttpWebRequest = null; }
                //记录日志
                LogHolder.GeneralLog.Error($"body-{aUrl}", ex);
            }
            catch (Exception ex)
            {
                // Non-web failures, including a failed reflection step or a stream length
                // mismatch, are handled the same way.
                if (aHttpWebRequest != null) { aHttpWebRequest.Abort(); aHttpWebRequest = null; }
                //记录日志
                LogHolder.GeneralLog.Error($"body-{aUrl}", ex);
            }
            // Reached only from the catch blocks, so this is always null.
            return aHttpWebRequest;
        }


        /// <summary>
        /// 请求响应文本
        /// </summary>
        /// <param name="aHttpWebRequest"></param>
        /// <param name="aUrl"></param>
        /// <param name="aResponseInstanceCallback"></param>
        /// <param name="aResponseDataProgressCallback"></param>
        /// <returns></returns>
        private HttpResult ReadTextResponse(ref HttpWebRequest aHttpWebRequest
            , string aUrl
            , HttpDelegate.ResponseInstance aResponseInstanceCallback
            , HttpDelegate.ResponseDataProgress aResponseDataProgressCallback)
        {
            // Kept outside the try so that the catch blocks can close whichever response was
            // obtained.
            System.Net.HttpWebResponse httpWebResponse = null;
            // The default is BadRequest, so any early return without a response reports failure.
            HttpResult result = new HttpResult()
            {
                StatusCode = System.Net.HttpStatusCode.BadRequest,
            };
            try
            {
                // A null request means an earlier stage failed. The method logs and returns the
                // BadRequest result without trying a send.
                if (aHttpWebRequest == null)
                {
                    LogHolder.GeneralLog.Error("没有请求信息");
                    return result;
                }

                // Error statuses throw a WebException here, and the catch below reads their body
                // into ErrorMessage.
                using (httpWebResponse = (System.Net.HttpWebResponse)aHttpWebRequest.GetResponse())//接受返回信息
                {
                    if (aResponseInstanceCallback != null)
                    {
                        // The callback sees the response headers before the body is read.
                        aResponseInstanceCallback(httpWebResponse);
                    }

                    // Only a Content-Encoding of exactly "gzip", in any letter case, triggers
                    // decompression. Other values are read as raw bytes. CreateRequest asks for
                    // gzip by default, which is why this branch is needed.
                    string encoding = httpWebResponse.ContentEncoding.ToLower();
                    // The text encoding comes from the response's Content-Type, with
                    // ContentEncoding passed in as the fallback.
                    System.Text.Encoding reqEncoding = UrlHelper.GetContentTypeCharset(httpWebResponse.ContentType, ContentEncoding);
                    using (Stream resStream = httpWebResponse.GetResponseStream())
                    {
                        if (encoding == "gzip")
                        {
                            using (GZipStream gzipReader = new GZipStream(resStream, CompressionMode.Decompress))
                            using (StreamReader sr = new StreamReader(gzipReader, reqEncoding))
                            {
                                // The whole decompressed body is read into Content in one call.
                                result.Content = sr.ReadToEnd();//返回信息
                                if (aResponseDataProgressCallback != null)
                                {
                                    // Progress is reported once, after reading, using the
                                    // Content-Length header. For a gzip reply that is the
                                    // compressed size, and it is -1 when the server sent no
                                    // length.
                                    aResponseDataProgressCallback(httpWebResponse.ContentLength);
                                }
                            }
                        }
                        else
                        {
                            using (StreamReader sr = new StreamReader(resStream, reqEncoding))
                            {
                                // An uncompressed body is read into Content in one call.
                                result.Content = sr.ReadToEnd();//返回信息
                                if (aResponseDataProgressCallback != null)
                                {
                                    // Progress is reported once, with the header length, as in the
                                    // gzip branch.
                                    aResponseDataProgressCallback(httpWebResponse.ContentLength);
                                }
                            }
                        }
                    }

                    // OK is set after a successful read no matter which success code arrived, so
                    // 201 or 204 also show as OK.
                    result.StatusCode = System.Net.HttpStatusCode.OK;
                }

                return result;
            }
            catch (WebException ex)
            {
                //写入日志
                if (ex.Response != null)
                {
                    // For error statuses, the server's body, gunzipped if marked gzip, goes into
                    // ErrorMessage. The real status code replaces the BadRequest default.
                    httpWebResponse = (System.Net.HttpWebResponse)ex.Response;
                    System.Text.Encoding reqEncoding = UrlHelper.GetContentTypeCharset(httpWebResponse.ContentType, ContentEncoding);
                    using (Stream resStream = httpWebResponse.GetResponseStream())
                    using (StreamReader sr = new StreamReader(string.Equals(httpWebResponse.ContentEncoding, "gzip", StringComparison.OrdinalIgnoreCase) ? new GZipStream(resStream, CompressionMode.Decompress) : resStream, reqEncoding))
                    {
                        result.ErrorMessage = sr.ReadToEnd();
                    }
                    result.StatusCode = httpWebResponse.StatusCode;
                }
                else
                {

                    // No response at all, such as a timeout or a name lookup failure, gives
                    // BadRequest with the exception message.
                    result.StatusCode = System.Net.HttpStatusCode.BadRequest;
                    result.ErrorMessage = ex.Message;
                }

                // The response and the request are released. Clearing the ref parameter leaves the
                // caller's variable null.
                if (httpWebResponse != null) httpWebResponse.Close();
                httpWebResponse?.Dispose();
                httpWebResponse = null;
                aHttpWebRequest?.Abort();
                aHttpWebRequest = null;

                // The exception is logged with the URL after cleanup, and the filled-in result is
                // returned.
                LogHolder.GeneralLog.Error($"返回请失败-{aUrl}", ex);
                return result;
            }
            catch (Exception ex)
            {

                // For other failures, the same cleanup runs and the exception message goes into
                // both ErrorMessage and Content.
                if (httpWebResponse != null) httpWebResponse.Close();
                httpWebResponse?.Dispose();
                httpWebResponse = null;
                aHttpWebRequest?.Abort();
                aHttpWebRequest = null;

                //写入日志
                result.ErrorMessage = ex.Message;
                result.StatusCode = System.Net.HttpStatusCode.BadRequest;
                // Content holds the error text on this path, so callers must check StatusCode
                // before treating Content as the reply body.
                result.Content = ex.Message;

                LogHolder.GeneralLog.Error($"返回请失败-{aUrl}", ex);
                return result;
            }
        }

        /// <summary>
        /// 请求响应文件
        /// </summary>
        /// <param name="aHttpWebRequest"></param>
        /// <param name="aSaveFilePath"></param>
        /// <param name="aUrl"></param>
        /// <param name="aResponseInstanceCallback"></param>
        /// <param name="aResponseDataProgressCallback"></param>
        /// <returns></returns>
        private HttpResult ReadFileResponse(ref HttpWebRequest aHttpWebRequest
            , string aSaveFilePath
            , string aUrl
            , HttpDelegate.ResponseInstance aResponseInstanceCallback
            , HttpDelegate.ResponseDataProgress aResponseDataProgressCallback)
        {
            // Kept outside the try so that the catch blocks can close the response.
            System.Net.HttpWebResponse httpWebResponse = null;
            // BadRequest stays the status until the file has been fully written.
            HttpResult result = new HttpResult()
            {
                StatusCode = System.Net.HttpStatusCode.BadRequest,
            };
            try
            {
                // A null request from an earlier stage gives BadRequest without a send.
                if (aHttpWebRequest == null)
                {
                    LogHolder.GeneralLog.Error("没有请求信息");
                    return result;
                }

                // Error statuses throw here and are handled in the catch below. In that case no
                // file is written.
                using (httpWebResponse = (System.Net.HttpWebResponse)aHttpWebRequest.GetResponse())//接受返回信息
                {
                    if (aResponseInstanceCallback != null)
                    {
                        // The callback runs before the file is opened, so it can inspect the
                        // headers first.
                        aResponseInstanceCallback(httpWebResponse);
                    }

                    // The gzip choice follows the same Content-Encoding rule as the text reader.
                    string encoding = httpWebResponse.ContentEncoding.ToLower();
                    using (Stream resStream = httpWebResponse.GetResponseStream())
                    {
                        if (encoding == "gzip")
                        {
                            // The file receives decompressed bytes. FileMode.Create overwrites any
                            // existing file.
                            using (GZipStream gzipReader = new GZipStream(resStream, CompressionMode.Decompress))
                            using (FileStream fileStream = new FileStream(aSaveFilePath, FileMode.Create, FileAccess.Write))
                            {
                                long readedLength = 0;
                                if (aResponseDataProgressCallback != null)
                                {
                                    // Progress starts at 0 and then reports the running count of
                                    // bytes written to disk, which are decompressed bytes in this
                                    // branch.
                                    aResponseDataProgressCallback(readedLength);
                                }

                                // Copies in 102400-byte chunks, writing only the bytes each Read
                                // actually returned.
                                byte[] buffer = new byte[1024 * 100];
                                int resCount;
                                while ((resCount = gzipReader.Read(buffer, 0, buffer.Length)) > 0)
                                {
                                    fileStream.Write(buffer, 0, resCount);
                                    readedLength += resCount;
                                    if (aResponseDataProgressCallback != null)
                                    {
                                        aResponseDataProgressCallback(readedLength);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Unlike HttpWebs, no folder is created here. A missing parent
                            // directory makes this throw, and the general catch then returns
                            // BadRequest with the message.
                            using (FileStream fileStream = new FileStream(aSaveFilePath, FileMode.Create, FileAccess.Write))
                            {
                                byte[] buffer = new byte[1024 * 100];
                                int resCount;
                                long readedLength = 0;
                                if (aResponseDataProgressCallback != null)
                                {
                                    aResponseDataProgressCallback(readedLength);
                                }
                                // Raw copy loop. Progress is the total number of bytes written so
                                // far.
                                while ((resCount = resStream.Read(buffer, 0, buffer.Length)) > 0)
                                {
                                    fileStream.Write(buffer, 0, resCount);
                                    readedLength += resCount;
                                    if (aResponseDataProgressCallback != null)
                                    {
                                        aResponseDataProgressCallback(readedLength);
                                    }
                                }
                            }
                        }
                        // On success, Content holds the save path, not the data.
                        result.Content = aSaveFilePath;
                    }

                    // OK is set only after the file stream has been closed by its using block.
                    result.StatusCode = System.Net.HttpStatusCode.OK;
                }

                return result;
            }
            catch (WebException ex)
            {
                //写入日志
                if (ex.Response != null)
                {
                    // Error bodies are read as text into ErrorMessage, and the file is not
                    // created. The real status code is kept.
                    httpWebResponse = (System.Net.HttpWebResponse)ex.Response;
                    System.Text.Encoding reqEncoding = UrlHelper.GetContentTypeCharset(httpWebResponse.ContentType, ContentEncoding);
                    using (Stream resStream = httpWebResponse.GetResponseStream())
                    using (StreamReader sr = new StreamReader(string.Equals(httpWebResponse.ContentEncoding, "gzip", StringComparison.OrdinalIgnoreCase) ? new GZipStream(resStream, CompressionMode.Decompress) : resStream, reqEncoding))
                    {
                        result.ErrorMessage = sr.ReadToEnd();
                    }
                    result.StatusCode = httpWebResponse.StatusCode;
                }
                else
                {

                    // Without a response, such as after a timeout, the status is BadRequest and
                    // ErrorMessage holds the exception text.
                    result.StatusCode = System.Net.HttpStatusCode.BadRequest;
                    result.ErrorMessage = ex.Message;
                }

                // The response and the request are released, and the caller's request variable is
                // cleared.
                if (httpWebResponse != null) httpWebResponse.Close();
                httpWebResponse?.Dispose();
                httpWebResponse = null;
                aHttpWebRequest?.Abort();
                aHttpWebRequest = null;

                LogHolder.GeneralLog.Error($"下载请失败-{aUrl}", ex);
                return result;
            }
            catch (Exception ex)
            {

                // I/O failures such as a bad path or a full disk come here. A partly written file
                // may remain.
                if (httpWebResponse != null) httpWebResponse.Close();
                httpWebResponse?.Dispose();
                httpWebResponse = null;
                aHttpWebRequest?.Abort();
                aHttpWebRequest = null;

                //写入日志
                result.ErrorMessage = ex.Message;
                result.StatusCode = System.Net.HttpStatusCode.BadRequest;
                // As with text responses, Content holds the error message on this path.
                result.Content = ex.Message;

                LogHolder.GeneralLog.Error($"下载请失败-{aUrl}", ex);
                return result;
            }
        }

        /// <summary>
        /// 发送请求并获取响应
        /// </summary>
        /// <param name="aMethod"></param>
        /// <param name="aUrl"></param>
        /// <param name="aPath"></param>
        /// <param name="aQuery"></param>
        /// <param name="aAuth"></param>
        /// <param name="aHeader"></param>
        /// <param name="aBody"></param>
        /// <param name="aRequestInstanceCallback"></param>
        /// <param name="aRequestDataProgressCallback"></param>
        /// <param name="aResponseInstanceCallback"></param>
        /// <param name="aResponseDataProgressCallback"></param>
        /// <returns></returns>
        public HttpResult Request(HttpMethod aMethod, string aUrl
            , Dictionary<string, string> aPath
            , Dictionary<string, string> aQuery
            , HttpAuth aAuth
            , Dictionary<string, string> aHeader
            , HttpBody aBody
            , HttpDelegate.RequestInstance aRequestInstanceCallback
            , HttpDelegate.RequestDataProgress aRequestDataProgressCallback
            , HttpDelegate.ResponseInstance aResponseInstanceCallback
            , HttpDelegate.ResponseDataProgress aResponseDataProgressCallback)
        {
            // Captured before any stage runs, so the recorded time covers building, sending and
            // reading.
            DateTime startTime = DateTime.Now;
            HttpResult result = null;
            //-拼接请求主体---------
            HttpWebRequest httpWebRequest = CreateRequest(aMethod, aUrl, aPath, aQuery, aAuth, aHeader, aRequestInstanceCallback);
            // A null request here means URL building, a header or an auth step failed, and the
            // reason is in the log.
            if (httpWebRequest == null)
            {
                result = new HttpResult() { StatusCode = HttpStatusCode.BadRequest, ErrorMessage = "配置路径尝试配置代理失败" };
            }
            else
            {
                //-配置请求主体---------
                httpWebRequest = WriteRequestBody(ref httpWebRequest, aMethod, aUrl, aBody, aRequestDataProgressCallback);
                // A null request here means writing the body failed, and the request has already
                // been aborted.
                if (httpWebRequest == null)
                {
                    result = new HttpResult() { StatusCode = HttpStatusCode.BadRequest, ErrorMessage = "请求主体设置尝试配置代理失败" };
                }
                else
                {
                    //-获取响应主体---------
                    result = ReadTextResponse(ref httpWebRequest
                        , aUrl
                        , aResponseInstanceCallback
                        , aResponseDataProgressCallback);
                }
            }
            //记录api调用
            RecordApiCall(aUrl, startTime, result);
            // Every branch above assigns a result, so the returned value is never null.
            return result;
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="aSaveFilePath"></param>
        /// <param name="aMethod"></param>
        /// <param name="aUrl"></param>
        /// <param name="aPath"></param>
        /// <param name="aQuery"></param>
        /// <param name="aAuth"></param>
        /// <param name="aHeader"></param>
        /// <param name="aBody"></param>
        /// <param name="aRequestInstanceCallback"></param>
        /// <param name="aRequestDataProgressCallback"></param>
        /// <param name="aResponseInstanceCallback"></param>
        /// <param name="aResponseDataProgressCallback"></param>
        /// <returns></returns>
        public HttpResult DownloadFile(string aSaveFilePath, HttpMethod aMethod, string aUrl
            , Dictionary<string, string> aPath = null
            , Dictionary<string, string> aQuery = null
            , HttpAuth aAuth = null
            , Dictionary<string, string> aHeader = null
            , HttpBody aBody = null
            , HttpDelegate.RequestInstance aRequestInstanceCallback = null
            , HttpDelegate.RequestDataProgress aRequestDataProgressCallback = null
            , HttpDelegate.ResponseInstance aResponseInstanceCallback = null
            , HttpDelegate.ResponseDataProgress aResponseDataProgressCallback = null)
        {
            // Same stages as Request, but every option defaults to null, so a bare call sends no
            // body and no extra headers.
            DateTime startTime = DateTime.Now;
            HttpResult result = null;
            //-拼接请求主体---------
            HttpWebRequest httpWebRequest = CreateRequest(aMethod, aUrl, aPath, aQuery, aAuth, aHeader, aRequestInstanceCallback);
            // The URL or header setup failed: BadRequest, and nothing is sent.
            if (httpWebRequest == null)
            {
                result = new HttpResult() { StatusCode = HttpStatusCode.BadRequest, ErrorMessage = "配置路径尝试配置代理失败" };
            }
            else
            {
                //-配置请求主体---------
                httpWebRequest = WriteRequestBody(ref httpWebRequest, aMethod, aUrl, aBody, aRequestDataProgressCallback);
                // Writing the body failed: BadRequest, and the request was aborted.
                if (httpWebRequest == null)
                {
                    result = new HttpResult() { StatusCode = HttpStatusCode.BadRequest, ErrorMessage = "请求主体设置尝试配置代理失败" };
                }
                else
                {
                    //-获取响应主要内容---------
                    result = ReadFileResponse(ref httpWebRequest
                        , aSaveFilePath
                        , aUrl
                        , aResponseInstanceCallback
                        , aResponseDataProgressCallback);
                }
            }

            //记录api调用
            RecordApiCall(aUrl, startTime, result);
            // On success, Content holds the save path, and on failure it holds the error text.
            return result;
        }

        /// <summary>
        /// 上传文件
        /// 表单名称-文件路径
        /// 一次上传单个文件
        /// 表单提交参数
        /// <param name="aHeaderName">表单名称</param>
        /// <param name="aUploadFilePath">上传文件的绝对路径</param>
        /// <param name="aMethod"></param>
        /// <param name="aUrl"></param>
        /// <param name="aPath"></param>
        /// <param name="aQuery"></param>
        /// <param name="aAuth"></param>
        /// <param name="aHeader"></param>
        /// <param name="aBody"></param>
        /// <param name="aRequestInstanceCallback"></param>
        /// <param name="aRequestDataProgressCallback"></param>
        /// <param name="aResponseInstanceCallback"></param>
        /// <param name="aResponseDataProgressCallback"></param>
        /// <returns></returns>
        public HttpResult UploadFile(string aHeaderName, string aUploadFilePath, HttpMethod aMethod, string aUrl
            , Dictionary<string, string> aPath = null
            , Dictionary<string, string> aQuery = null
            , HttpAuth aAuth = null
            , Dictionary<string, string> aHeader = null
            , HttpBody aBody = null
            , HttpDelegate.RequestInstance aRequestInstanceCallback = null
            , HttpDelegate.RequestDataProgress aRequestDataProgressCallback = null
            , HttpDelegate.ResponseInstance aResponseInstanceCallback = null
            , HttpDelegate.ResponseDataProgress aResponseDataProgressCallback = null)
        {
            // Timing starts before the file check, so a missing file is also recorded with its
            // duration.
            DateTime startTime = DateTime.Now;
            HttpResult result = null;
            // The file's existence is checked before any request is built, so nothing goes over
            // the network for a missing file.
            if (!File.Exists(aUploadFilePath))
            {
                result = new HttpResult() { StatusCode = HttpStatusCode.BadRequest, ErrorMessage = "文件路径不存在" + aUploadFilePath };
            }
            else
            {
                // FullName turns a relative path into an absolute one before it is handed to the
                // body writer.
                FileInfo fileInfo = new FileInfo(aUploadFilePath);
                //-拼接请求主体---------
                HttpWebRequest httpWebRequest = CreateRequest(aMethod, aUrl, aPath, aQuery, aAuth, aHeader, aRequestInstanceCallback);
                // The URL or header setup failed: BadRequest, and nothing is sent.
                if (httpWebRequest == null)
                {
                    result = new HttpResult() { StatusCode = HttpStatusCode.BadRequest, ErrorMessage = "配置路径尝试配置代理失败" };
                }
                else
                {
                    //---配置上传文件的表单名称与路径---

                    //aBody是空时
                    HttpBody.FormData formData = null;
                    // Only a FormData body is kept. Any other body type, such as JSON, is dropped
                    // and replaced by a new empty form.
                    if (aBody != null && aBody.Type == HttpBodyType.FormData)
                    {
                        // This is the caller's own object, so the file entry added below stays in
                        // the caller's FormData after the call.
                        formData = aBody as HttpBody.FormData;
                    }
                    else
                    {
                        formData = new HttpBody.FormData();
                    }

                    // The dictionary is created on demand, so a form that carried only fields can
                    // take a file.
                    if (formData.File == null)
                    {
                        formData.File = new Dictionary<string, string>();
                    }
                    // The field name is the dictionary key, so a file already listed under the
                    // same name is replaced and not sent twice.
                    formData.File[aHeaderName] = fileInfo.FullName;

                    // The prepared form replaces whatever body was passed in.
                    aBody = formData;
                    //------------------

                    //-配置请求主体---------
                    httpWebRequest = WriteRequestBody(ref httpWebRequest, aMethod, aUrl, aBody, aRequestDataProgressCallback);
                    // With GET and the default ContentBodyNotAllowed, WriteRequestBody skips the
                    // body, so the request is sent without the file.
                    if (httpWebRequest == null)
                    {
                        result = new HttpResult() { StatusCode = HttpStatusCode.BadRequest, ErrorMessage = "请求主体设置尝试配置代理失败" };
                    }
                    else
                    {
                        //-获取响应主体---------
                        result = ReadTextResponse(ref httpWebRequest
                            , aUrl
                            , aResponseInstanceCallback
                            , aResponseDataProgressCallback);
                    }
                }
            }
            //记录api调用
            RecordApiCall(aUrl, startTime, result);
            // Returns the server's reply text, or a BadRequest result from any failed step.
            return result;
        }

        /// <summary>
        /// 设置请求头的编码
        /// </summary>
        /// <param name="aHttpWebRequest"></param>
        /// <param name="contentType"></param>
        /// <param name="contentEncoding"></param>
        private void SetBaseContentHeader(HttpWebRequest aHttpWebRequest, string contentType, System.Text.Encoding contentEncoding)
        {
            // Appends the encoding's BodyName as the charset. With UTF-8 this gives
            // "<type>;charset=utf-8". For multipart the result is
            // "<type>;boundary=--<hex>;charset=utf-8".
            aHttpWebRequest.ContentType = contentType + $";charset=" + contentEncoding.BodyName;
        }

        /// <summary>
        /// 添加请求头
        /// </summary>
        /// <param name="aHttpWebRequest"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void SetHeaderIfEmpty(HttpWebRequest aHttpWebRequest, string key, string value)
        {
            // Returns quietly when there is no request or header collection.
            if (aHttpWebRequest == null || aHttpWebRequest.Headers == null) { return; }
            // A header that is absent or set to an empty string counts as empty. Set then replaces
            // it instead of appending a value.
            if (string.IsNullOrEmpty(aHttpWebRequest.Headers[key]))
            {
                aHttpWebRequest.Headers.Set(key, value);
            }
        }


        /// <summary>
        /// Api调用记录
        /// </summary>
        /// <param name="aUrl"></param>
        /// <param name="aStartTime"></param>
        /// <param name="aResult"></param>
        private void RecordApiCall(string aUrl, DateTime aStartTime, HttpResult aResult)
        {
        }

    }
}
