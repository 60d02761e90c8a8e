/*
 * Sends POST requests to a web API and turns each reply into a Result<T> envelope whose status
 * field callers test. PostWithRetry checks the token and payload, takes a per-account lock, sends
 * through PostRequest, then deserializes the reply and copies the header status into the result.
 * On a business failure it may ask Config.VailTokenError for a fresh token and resend once, and it
 * retries transport errors and code 7005 by calling itself with a smaller retry count.
 * PostStringForResult posts a raw string and UploadFile streams a multipart upload. Both decode
 * replies through ReadGzipResponse, and all of them share Config's timeout and proxy settings, the
 * logger and StringTable messages.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using System.Net;
using System.IO;
using QuaveNor.Lanmenia;
using QuaveNor.Diagnostics;
using Prilarix.Common;
using Identifiers;
using ICSharpCode.SharpZipLib.GZip;

namespace WebApiClient
{
    /// <summary>
    /// Stateless holder of static request helpers; every method builds its own request, so calls
    /// share only Config, the logger, APILock and the AuthHeader objects passed in.
    /// </summary>
    internal class HuichuanApi
    {
        #region 根据传输参数请求数据 + Http + Access-Token认证形式

        /// <summary>
        /// 根据传输参数请求数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> PostWithRetry<T, V>(AuthHeader auth, string url, object data,
            int retry = 3, bool internalDeserigalize = false, bool internalJson = true, int timeOut=0) where T : class,new() where V : class,new()
        {
            //判断token
            if (string.IsNullOrEmpty(auth.Token)) {
               // A missing token stops the call before any network work and returns a ready-made
               // Fail result with failure code 8603, so callers can read header.failures without a
               // null check.
               return new Result<T>() { status = ResultStatus.Fail, header = new ResHeader() { failures = new ResFailure[] { new ResFailure() { code = 8603, message = Endpoints.StringTable.GetMsg(2310) } } } }; //鉴权SDK异常：code=8603
            }

            // A null payload gives SystemFail with no header, which is distinct from the Fail and
            // DataIsEmpty outcomes below.
            if (data == null) {
                return new Result<T>() { status = ResultStatus.SystemFail };
            }

            // json stays null unless the lock is acquired and the request returns, and the
            // empty-reply branch below relies on that.
            string json = null;
            Result<T> rootObject = new Result<T>();
            try
            {
                //开接口调用锁
                if (APILock.TryAcquire(auth.AccountId, 0))
                {
                    // When TryAcquire returns false, nothing is sent and json stays null, so the
                    // call ends in the DataIsEmpty branch below. internalJson is passed as
                    // PostRequest's autoUnGzip flag, so JSON replies are always read as gzip.
                    json = PostRequest<V>(url, data, internalJson,timeOut);
                }
            }
            catch (WebException ex)
            {
                // The retry count travels through the recursion. With the default of 3, failures
                // on the first and second attempts recurse with 2 and then 1, and a third failure
                // reaches 0 and falls through to logging, so there are three attempts in all.
                retry = retry - 1;
                if (retry > 0)
                {
                    return PostWithRetry<T, V>(auth, url, data, retry, internalDeserigalize, internalJson, timeOut);//执行下一次的[递归]请求
                }

                // This status is kept only for the timeout case handled just below. Otherwise
                // control leaves the catch with json still null, the empty-reply branch runs next,
                // and the status returned becomes DataIsEmpty.
                rootObject.status = ResultStatus.WebException;
                //记录异常日志
                StringBuilder rsb = new StringBuilder();
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2336));
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2436) + url);
                // SerializeBody logs only the body of a PostData payload; other payload types add
                // an empty string here.
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2456) + HuichuanApi.SerializeBody<V>(data));
                LoggerProvider.GetLogger().GetLog().Error(rsb.ToString(), ex);
                // The timeout is recognised by comparing the exception message text with a table
                // entry. A match turns the result into Fail with failure code -5 rather than
                // WebException.
                if (ex.Message == Endpoints.StringTable.GetMsg(2478))
                {
                    rootObject.status = ResultStatus.Fail;
                    rootObject.header = new ResHeader() { failures = new ResFailure[] { new ResFailure() { code = -5, message = Endpoints.StringTable.GetMsg(2510) } } }; //接口访问超时：code=-5
                    return rootObject;
                }
            }
            catch (Exception ex)
            {
                //记录异常日志
                StringBuilder rsb = new StringBuilder();
                // Any non-web exception from PostRequest gives up at once with Fail; only
                // WebException is retried.
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2522));
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2436) + url);
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2456) + HuichuanApi.SerializeBody<V>(data));
                LoggerProvider.GetLogger().GetLog().Error(rsb.ToString(), ex);
                rootObject.status = ResultStatus.Fail;
                return rootObject;
            }

            // Null and empty are both treated as no data. This covers a failed lock, a null
            // payload inside PostRequest, and ReadGzipResponse returning empty after an error.
            if (string.IsNullOrEmpty(json)) {
                //记录异常日志
                StringBuilder rsb = new StringBuilder();
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2616));
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2436) + url);
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2456) + HuichuanApi.SerializeBody<V>(data));
                LoggerProvider.GetLogger().GetLog().Error(rsb.ToString());

                //返回
                rootObject.status = ResultStatus.DataIsEmpty;
                return rootObject;
            }

            if (internalJson)
            {
                // When JSON is expected, the whole envelope, including header and failures, comes
                // from the reply body.
                rootObject = MyJson.Deserialize<Result<T>>(json);
            }
            else
            {
                // Without JSON decoding, a local envelope is built with header status 0, and the
                // body is whatever the raw string yields when cast to T.
                rootObject = new Result<T>() { header = new ResHeader() { status = 0 }, body = json as T };
            }

            //序列化失败
            if (rootObject == null)
            {
                //记录异常日志
                StringBuilder rsb = new StringBuilder();
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2696) + typeof(T).Name + Endpoints.StringTable.GetMsg(2784));
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2436) + url);
                LoggerProvider.GetLogger().GetLog().Error(rsb.ToString());

                //返回
                rootObject = new Result<T>() { status = ResultStatus.Fail };
                return rootObject;
            }
            // Status is copied from the header before the token check so every later branch tests
            // one field; a reply without a header counts as Fail.
            rootObject.status = rootObject.header != null ? (ResultStatus)rootObject.header.status : ResultStatus.Fail;

            //如果token失效刷新token
            if (!internalDeserigalize && rootObject.status != ResultStatus.Success && rootObject.header != null && rootObject.header.failures != null && rootObject.header.failures.Length != 0)
            {
                // The delegate gets the fixed argument 8, the account id and the first failure
                // code. A null delegate or an empty return skips the resend, and control goes to
                // the normal failure handling.
                string token = Config.VailTokenError?.Invoke(8, auth.AccountId, rootObject.header.failures[0].code);
                if(!string.IsNullOrEmpty(token))
                {
                    // The payload is rebuilt with the new token. internalDeserigalize is set to
                    // true, and every later recursion passes it on, so a token refresh happens at
                    // most once per call chain. The remaining retry count is passed on unchanged.
                    return PostWithRetry<T, V>(auth, url, HuichuanApi.RebuildPostData<V>(auth, data, token), retry, true, internalJson, timeOut);
                }
            }

            //调用业务请求失败
            if (rootObject.status != ResultStatus.Success)
            {
                // When the reply carries no failures, -1 and a default table message stand in for
                // the log line.
                long errorCode = -1;
                string errorMessage = Endpoints.StringTable.GetMsg(2794);
                if (rootObject.header != null && rootObject.header.failures != null && rootObject.header.failures.Length != 0)
                {
                    errorCode = rootObject.header.failures[0].code;
                    errorMessage = rootObject.header.failures[0].message;
                }
                //7005异常的重试机制：间隔2秒重试一次，总次数为三次
                if (errorCode == 7005)
                {
                    // The two-second pause comes before the count check, so the final failed
                    // attempt also waits. With retry 3, the call makes three attempts and sleeps
                    // three times, about six seconds, before logging.
                    System.Threading.Thread.Sleep(2000);
                    retry = retry - 1;
                    if (retry > 0)
                    {
                        return PostWithRetry<T, V>(auth, url, data, retry, internalDeserigalize, internalJson, timeOut);//执行下一次的[递归]请求
                    }
                }
                //记录异常日志
                StringBuilder rsb = new StringBuilder();
                // The table entry is a format string that receives the error code and message.
                rsb.AppendLine(string.Format(Endpoints.StringTable.GetMsg(2824), errorCode, errorMessage));
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2436) + url);
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2456) + HuichuanApi.SerializeBody<V>(data));
                LoggerProvider.GetLogger().GetLog().Error(rsb.ToString());
                // A failed reply is returned as deserialized, with its status and failures, so the
                // caller sees the server's own failure list.
                return rootObject;
            }
            return rootObject;
        }


        /// <summary>
        /// 业务请求
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string PostRequest<C>(string url, object post, bool autoUnGzip, int timeOut = 0, CookieCollection cookies = null) where C : class,new()
        {
            // A null payload sends nothing and returns null, which PostWithRetry reports as
            // DataIsEmpty.
            if (post == null)
                return null;

            string jsonStr = string.Empty;
            HttpWebRequest httpRequest = null;
            Stream httpReqStream = null;
            try
            {
                #region 基础信息

                httpRequest = (HttpWebRequest)WebRequest.Create(url);

                // This is the default content type for plain bodies; the multipart case below
                // replaces it with one that carries the boundary.
                httpRequest.ContentType = Endpoints.StringTable.GetMsg(2942);

                //分析发送消息
                byte[] szJsonBuffer = null;
                // The payload is encoded in one of three ways: an HttpUploadItem becomes multipart
                // data, a PostData<C> uses its Data() text, and anything else is sent as the UTF-8
                // bytes of ToString().
                HttpUploadItem httpUiData = post as HttpUploadItem;
                if (httpUiData != null)
                {
                    //包含上传文件的情形(上传消息流互发情形)
                    MUploadFileParam uploadParam = BuildUploadParam(httpUiData);
                    // The boundary has to match the one used inside the merged content, so both
                    // are taken from the same upload item.
                    httpRequest.ContentType = Endpoints.StringTable.GetMsg(3006) + uploadParam.boundary;
                    szJsonBuffer = uploadParam.data;
                }
                else
                {
                    PostData<C> postParms = post as PostData<C>;
                    if (postParms != null)
                    {
                        string strParms = postParms.Data();
                        szJsonBuffer = Encoding.UTF8.GetBytes(strParms);
                    }
                    else
                    {
                        szJsonBuffer = Encoding.UTF8.GetBytes(post.ToString());
                    }
                }

                httpRequest.Method = Endpoints.StringTable.GetMsg(3070);
                httpRequest.Headers.Set(Endpoints.StringTable.GetMsg(3082), Endpoints.StringTable.GetMsg(3116));
                // Cookies are added only when given, and a container is created first if the
                // request has none.
                if (cookies != null)
                {
                    if (httpRequest.CookieContainer == null)
                        httpRequest.CookieContainer = new CookieContainer();
                    httpRequest.CookieContainer.Add(cookies);
                }

                //访问超时
                if (timeOut > 0)
                {
                    // Timeout precedence is the argument if positive, otherwise Config.TimeOut if
                    // positive, otherwise the request's default.
                    httpRequest.Timeout = timeOut;
                }
                else if (Config.TimeOut > 0)
                {
                    httpRequest.Timeout = Config.TimeOut;
                }

                //代理设置
                if (!Config.IsSysProxy)
                    httpRequest.Proxy = Config.Proxy;
                // ContentLength is set from the encoded bytes before the request stream is opened,
                // so it matches exactly what is written.
                httpRequest.ContentLength = szJsonBuffer.Length;
                using (httpReqStream = httpRequest.GetRequestStream())
                {
                    httpReqStream.Write(szJsonBuffer, 0, szJsonBuffer.Length);
                }
                using (HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse())
                {
                    // With autoUnGzip, the reply is read as gzip and decoded as UTF-8. Otherwise
                    // it is read as plain text in the platform default encoding.
                    if (autoUnGzip)
                    {
                        jsonStr = ReadGzipResponse(httpResponse.GetResponseStream(), Encoding.UTF8);
                    }
                    else
                    {
                        using (Stream rsp = httpResponse.GetResponseStream())
                        using (StreamReader sr = new StreamReader(rsp, Encoding.Default))
                        {
                            jsonStr = sr.ReadToEnd();
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions go back to the caller, so PostWithRetry can separate WebException,
                // which it retries, from the others, which it does not.
                throw ex;
            }
            finally
            {
                try
                {
                    if (httpRequest != null)
                    {
                        // Aborting after the response has been read releases the connection on
                        // every path, including errors. Failures during this cleanup are logged
                        // and never replace the result or the exception.
                        httpRequest.Abort();
                        httpRequest = null;
                    }
                    if (httpReqStream != null)
                    {
                        httpReqStream.Close();
                        httpReqStream = null;
                    }
                }
                catch (Exception ex)
                {
                    LoggerProvider.GetLogger().GetLog().Error(Endpoints.StringTable.GetMsg(3128), ex);
                }
            }
            return jsonStr;
        }

        #endregion

        #region 根据制定地址POST参数内容请求数据

        /// <summary>
        /// 根据制定地址POST参数内容请求数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> PostStringForResult<T>(string url, string paramString,int retry=3) where T : class, new()
        {
            // An empty or null parameter string gives SystemFail without opening a connection.
            if(string.IsNullOrEmpty(paramString))
            {
                return new Result<T>() { status = ResultStatus.SystemFail };
            }

            Result<T> rootObject = new Result<T>();
            HttpWebRequest httpRequest = null;
            Stream httpReqStream = null;
            try
            {
                httpRequest = (HttpWebRequest)WebRequest.Create(url);
                httpRequest.ContentType = Endpoints.StringTable.GetMsg(2942);
                httpRequest.Method = Endpoints.StringTable.GetMsg(3070);
                httpRequest.Headers.Set(Endpoints.StringTable.GetMsg(3082), Endpoints.StringTable.GetMsg(3116));
                // Unlike PostRequest, this method has no timeout argument, so only Config.TimeOut
                // can change the default.
                if (Config.TimeOut > 0)
                {
                    httpRequest.Timeout = Config.TimeOut;
                }
                //代理设置
                if (!Config.IsSysProxy)
                    httpRequest.Proxy = Config.Proxy;
                // The string is sent as UTF-8 exactly as given, and it is the same text that
                // appears in every log entry below.
                byte[] szJsonBuffer = Encoding.UTF8.GetBytes(paramString);

                httpRequest.ContentLength = szJsonBuffer.Length;
                using (httpReqStream = httpRequest.GetRequestStream())
                {
                    httpReqStream.Write(szJsonBuffer, 0, szJsonBuffer.Length);
                }
                using (HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse())
                {
                    // The reply is always treated as gzip here. Any read or decompression error
                    // comes back as an empty string and so lands in the DataIsEmpty branch.
                    string json = ReadGzipResponse(httpResponse.GetResponseStream(), Encoding.UTF8);
                    if (string.IsNullOrEmpty(json)) {
                        //记录异常日志
                        StringBuilder rsb = new StringBuilder();
                        rsb.AppendLine(Endpoints.StringTable.GetMsg(2616));
                        rsb.AppendLine(Endpoints.StringTable.GetMsg(2436) + url);
                        rsb.AppendLine(Endpoints.StringTable.GetMsg(2456) + paramString);
                        LoggerProvider.GetLogger().GetLog().Error(rsb.ToString());

                        rootObject.status = ResultStatus.DataIsEmpty;
                        return rootObject;
                    }
                    rootObject = MyJson.Deserialize<Result<T>>(json);
                    //序列化失败
                    if (rootObject == null)
                    {
                        //记录异常日志
                        StringBuilder rsb = new StringBuilder();
                        rsb.AppendLine(Endpoints.StringTable.GetMsg(2696) + typeof(T).Name + Endpoints.StringTable.GetMsg(2784));
                        rsb.AppendLine(Endpoints.StringTable.GetMsg(2436) + url);
                        rsb.AppendLine(Endpoints.StringTable.GetMsg(2456) + paramString);
                        LoggerProvider.GetLogger().GetLog().Error(rsb.ToString());

                        rootObject = new Result<T>() { status = ResultStatus.Fail };
                        return rootObject;
                    }
                    // The header status is cast straight to ResultStatus. No token refresh and no
                    // 7005 retry take place in this method.
                    rootObject.status = (ResultStatus)rootObject.header.status;

                }
            }
            catch (WebException ex)
            {
                // The same countdown as PostWithRetry applies: the default of 3 allows three
                // attempts before the WebException status is returned. No lock is taken on any of
                // them.
                retry = retry - 1;
                if (retry > 0)
                {
                    return PostStringForResult<T>(url, paramString,retry);
                }

                rootObject.status = ResultStatus.WebException;
                //记录异常日志
                StringBuilder rsb = new StringBuilder();
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2336));
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2436) + url);
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2456) + paramString);
                LoggerProvider.GetLogger().GetLog().Error(rsb.ToString(), ex);
            }
            catch (Exception ex)
            {
                // Non-web errors are not retried.
                rootObject.status = ResultStatus.Fail;
                //记录异常日志
                StringBuilder rsb = new StringBuilder();
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2522));
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2436) + url);
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2456) + paramString);
                LoggerProvider.GetLogger().GetLog().Error(rsb.ToString(), ex);
                return rootObject;
            }
            finally
            {
                try
                {
                    if (httpRequest != null)
                    {
                        httpRequest.Abort();
                        httpRequest = null;
                    }
                    if (httpReqStream != null)
                    {
                        httpReqStream.Close();
                        httpReqStream = null;
                    }
                }
                catch (Exception ex)
                {
                    LoggerProvider.GetLogger().GetLog().Error(Endpoints.StringTable.GetMsg(3128), ex);
                }
            }
            return rootObject;
        }

        #endregion

        #region 解压http返回流

        /// <summary>
        /// 解压http返回流
        /// </summary>
        /// <param name="httpResponseStream">接收到的Http响应流对象</param>
        /// <param name="encoding">流读取编码</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReadGzipResponse(Stream httpResponseStream, Encoding encoding)
        {
            try
            {
                string jsonRecv = string.Empty;
                // The using block takes ownership of the response stream and disposes it, so
                // callers must not read it afterwards.
                using (Stream stream = httpResponseStream)
                using (MemoryStream ms = new MemoryStream())
                {
                    byte[] buffer = new byte[2048];
                    int bytesSize = 0;
                    // Each read may wait up to 2000 ms. A timeout throws and is handled by the
                    // catch below, which returns an empty string.
                    stream.ReadTimeout = 2000;
                    System.Threading.Thread.Sleep(10);
                    // The whole compressed body is buffered in memory first, so decompression
                    // works on a complete copy rather than on the network stream.
                    while ((bytesSize = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        ms.Write(buffer, 0, bytesSize);
                    }

                    // An empty reply returns string.Empty before decompression, which callers
                    // report as DataIsEmpty.
                    if (ms.Length <= 0)
                        return string.Empty;

                    buffer = new byte[2048];
                    using (Stream memoryInputStream = new MemoryStream(ms.ToArray()))
                    using (GZipInputStream gzipInStream = new GZipInputStream(memoryInputStream))
                    using (MemoryStream outMemory = new MemoryStream())
                    {
                        // The data is decompressed in 2048-byte chunks until Read returns 0; the
                        // text is decoded once, after all bytes are collected.
                        bytesSize = gzipInStream.Read(buffer, 0, buffer.Length);
                        while (bytesSize > 0)
                        {
                            outMemory.Write(buffer, 0, bytesSize);
                            bytesSize = gzipInStream.Read(buffer, 0, buffer.Length);
                        }
                        jsonRecv = encoding.GetString(outMemory.ToArray());
                    }
                }

                return jsonRecv;
            }
            catch (Exception e)
            {
                // Any failure, including a body that is not gzip, is logged and mapped to an empty
                // string instead of being thrown.
                LoggerProvider.GetLogger().GetLog().Error(Endpoints.StringTable.GetMsg(3150), e);
                return string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// 构建MIME表单参数和提交文件数据信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static MUploadFileParam BuildUploadParam(HttpUploadItem httpUiData)
        {
            // A null item gives null. Its only caller passes the result of a successful cast, so
            // it is never null there.
            if (httpUiData == null)
                return null;
            // The boundary and the merged body come from the same item, which keeps the
            // content-type header and the body separators in step.
            return new MUploadFileParam(httpUiData.Boundary, httpUiData.MergeContent());
        }

        /// <summary>
        /// Used only for the token-refresh resend. The new token is written into the caller's
        /// AuthHeader itself, so the change outlives this call for both payload kinds handled here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object RebuildPostData<C>(AuthHeader auth, object data, string token) where C : class, new()
        {
            HttpUploadItem httpUiData = data as HttpUploadItem;
            if (httpUiData != null)
            {
                auth.Token = token;
                PostHeader postH = new PostHeader(auth);
                // In a multipart payload, ResetFile replaces entry 0 with the serialized
                // PostHeader, with nulls left out, so the new token travels in the form. The same
                // item object is returned, now changed.
                httpUiData.ResetFile(0, Endpoints.StringTable.GetMsg(3202), MyJson.SerializeObjectIgnoreNull(postH, String.Empty));
                return httpUiData;
            }
            else
            {
                PostData<C> pds = data as PostData<C>;
                if (pds != null)
                {
                    auth.Token = token;
                    // A new PostData is built from the updated auth, and only the body is carried
                    // over from the old one.
                    return new PostData<C>(auth) { body = pds.body };
                }
            }
            // Payloads of any other type come back unchanged and auth is left as it was, so the
            // resend uses the old content.
            return data;
        }

        /// <summary>
        /// Used only for log text. A payload that is not a PostData&lt;C&gt; logs as an empty
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string SerializeBody<C>(object data) where C : class, new()
        {
            PostData<C> pds = data as PostData<C>;
            if (pds != null)
            {
                return MyJson.SerializeObject(pds.body, String.Empty);
            }
            return "";
        }

        /// <summary>
        /// 上传
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> UploadFile<T>(AuthHeader auth, string url, HttpUpload data) where T : class, new()
        {
            //判断token
            if (string.IsNullOrEmpty(auth.Token))
            {
                // The token and null checks match PostWithRetry's. This method has no lock, no
                // retry and no token refresh.
                return new Result<T>() { status = ResultStatus.Fail, header = new ResHeader() { failures = new ResFailure[] { new ResFailure() { code = 8603, message = Endpoints.StringTable.GetMsg(2310) } } } }; //鉴权SDK异常：code=8603
            }

            if (data == null)
            {
                return new Result<T>() { status = ResultStatus.SystemFail };
            }

            Result<T> rootObject = new Result<T>();
            WebRequest myRequest = null;
            Stream reqStream = null;
            try
            {
                #region 基础信息
                myRequest = WebRequest.Create(url);

                myRequest.ContentType = Endpoints.StringTable.GetMsg(3006) + data.Boundary;
                myRequest.Method = Endpoints.StringTable.GetMsg(3070);
                myRequest.Headers.Set(Endpoints.StringTable.GetMsg(3082), Endpoints.StringTable.GetMsg(3116));
                // The value is a newly generated GUID string, so each upload carries a different
                // value in this header.
                myRequest.Headers.Set(Endpoints.StringTable.GetMsg(3218), GuidGenerator.NewGuidString());

                //访问超时
                myRequest.Timeout = 60 * 60000;
                //代理设置
                if (!Config.IsSysProxy)
                    myRequest.Proxy = Config.Proxy;

                ((HttpWebRequest)myRequest).AllowWriteStreamBuffering = false;
                // With write buffering off, the request is streamed as it is written, so
                // ContentLength must be set in advance and must equal the total of the bytes
                // written from Content().
                myRequest.ContentLength = data.ContentLength;
                using (reqStream = myRequest.GetRequestStream())
                {
                    // The content is written chunk by chunk, so a large file never has to be held
                    // in memory whole.
                    foreach (var buffer in data.Content())
                    {
                        reqStream.Write(buffer, 0, buffer.Length);
                    }
                }
                using (WebResponse httpResponse = myRequest.GetResponse())
                {
                    string json = ReadGzipResponse(httpResponse.GetResponseStream(), Encoding.UTF8);
                    if (string.IsNullOrEmpty(json))
                    {
                        //记录异常日志
                        StringBuilder rsb = new StringBuilder();
                        rsb.AppendLine(Endpoints.StringTable.GetMsg(2616));
                        rsb.AppendLine(Endpoints.StringTable.GetMsg(2436) + url);
                        // data is known to be non-null here, so this logs the upload object's
                        // ToString() text.
                        rsb.AppendLine(Endpoints.StringTable.GetMsg(2456) + data?.ToString());
                        LoggerProvider.GetLogger().GetLog().Error(rsb.ToString());

                        rootObject.status = ResultStatus.DataIsEmpty;
                        return rootObject;
                    }
                    rootObject = MyJson.Deserialize<Result<T>>(json);

                    //序列化失败
                    if (rootObject == null)
                    {
                        //记录异常日志
                        StringBuilder rsb = new StringBuilder();
                        rsb.AppendLine(Endpoints.StringTable.GetMsg(2696) + typeof(T).Name + Endpoints.StringTable.GetMsg(2784));
                        rsb.AppendLine(Endpoints.StringTable.GetMsg(2436) + url);
                        LoggerProvider.GetLogger().GetLog().Error(rsb.ToString());

                        rootObject = new Result<T>() { status = ResultStatus.Fail };
                        return rootObject;
                    }
                    // Status comes from the header, as in PostStringForResult.
                    rootObject.status = (ResultStatus)rootObject.header.status;
                    //调用业务请求失败
                    if (rootObject.status != ResultStatus.Success)
                    {
                        long errorCode = -1;
                        string errorMessage = Endpoints.StringTable.GetMsg(2794);
                        if (rootObject.header != null && rootObject.header.failures != null && rootObject.header.failures.Length != 0)
                        {
                            errorCode = rootObject.header.failures[0].code;
                            errorMessage = rootObject.header.failures[0].message;
                        }
                        //记录异常日志
                        StringBuilder rsb = new StringBuilder();
                        rsb.AppendLine(string.Format(Endpoints.StringTable.GetMsg(2824), errorCode, errorMessage));
                        rsb.AppendLine(Endpoints.StringTable.GetMsg(2436) + url);
                        LoggerProvider.GetLogger().GetLog().Error(rsb.ToString());
                        return rootObject;
                    }
                }
                #endregion
            }
            catch (WebException ex)
            {
                // An upload is never retried. Apart from the timeout match below, the caller
                // receives WebException with no failures array.
                rootObject.status = ResultStatus.WebException;
                //记录异常日志
                StringBuilder rsb = new StringBuilder();
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2336));
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2436) + url);
                LoggerProvider.GetLogger().GetLog().Error(rsb.ToString(), ex);
                if (ex.Message == Endpoints.StringTable.GetMsg(2478))
                {
                    rootObject.status = ResultStatus.Fail;
                    rootObject.header = new ResHeader() { failures = new ResFailure[] { new ResFailure() { code = -5, message = Endpoints.StringTable.GetMsg(2510) } } }; //接口访问超时：code=-5
                    return rootObject;
                }
            }
            catch (Exception ex)
            {
                //记录异常日志
                StringBuilder rsb = new StringBuilder();
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2522));
                rsb.AppendLine(Endpoints.StringTable.GetMsg(2436) + url);
                LoggerProvider.GetLogger().GetLog().Error(rsb.ToString(), ex);
                rootObject.status = ResultStatus.Fail;
                return rootObject;
            }
            finally
            {
                try
                {
                    if (myRequest != null)
                    {
                        myRequest.Abort();
                        myRequest = null;
                    }
                    if (reqStream != null)
                    {
                        reqStream.Close();
                        reqStream = null;
                    }
                }
                catch (Exception ex)
                {
                    LoggerProvider.GetLogger().GetLog().Error(Endpoints.StringTable.GetMsg(3128), ex);
                }
            }
            return rootObject;
        }
    }
}
