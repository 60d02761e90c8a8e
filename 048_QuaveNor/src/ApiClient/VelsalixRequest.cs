/*
 * Sends form-encoded POST requests whose responses arrive gzip-compressed, and turns the JSON text
 * into a Result<T>. Request serializes a PostData and hands a RequestState to the shared
 * per-account limiter, so PostRequest runs one at a time per AccountId with a gap between calls.
 * It then parses the text the RequestState captured, re-checks the token once when the server
 * reports failures, and logs non-success answers. PostAndParse does the same transport and parsing
 * inline, without the limiter or the token check. Both retry a WebException by calling themselves,
 * and both read and decompress the body through ReadGzipText.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using ICSharpCode.SharpZipLib.GZip;
using Prilarix.Common;
using QuaveNor.Velsalix;
using QuaveNor.Velsalix.Common;
using Logging;

namespace ApiClient
{
    /// <summary>
    /// 请求基类
    /// </summary>
    internal class VelsalixRequest
    {
        //统一的锁 20200428
        private static readonly MySemaphores _my = new MySemaphores(1, 1, 1200);

        /// <summary>
        /// The returned status tells the outcome: SystemFail for a null postData, Fail for
        /// non-network exceptions, unparsable JSON or a missing header, DataIsEmpty for an empty
        /// body, and otherwise the server's header status. tryCount is the total number of attempts
        /// made on WebException, and passing isNotTryVaildToken as true skips the token
        /// re-validation step.
        /// </summary>
        internal static Result<T> Request<T, T1>(AuthHeader header, string url, PostData<T1> postData, int tryCount = 3, bool isNotTryVaildToken = false) where T : class, new() where T1 : class, new()
        {
            RequestState<T, T1> param = new RequestState<T, T1>();
            param.url = url;
            //整合postdata
            if (postData == null)
            {
                // A null postData is rejected before anything is locked or sent.
                return new Result<T>() { status = ResultStatus.SystemFail };
            }
            param.resData = null;

            Result<T> result = new Result<T>();
            // The body is serialized here, and a retry serializes it again from postData through
            // the recursive call.
            param.tPostData = postData.Data();
            try
            {
                // PostRequest runs inside the semaphore for header.AccountId from the static
                // limiter, which was built with count 1 and a 1200 ms gap. Calls for the same
                // account therefore run one at a time and start at least 1200 ms apart. Any
                // exception from PostRequest reaches the catches below after the semaphore has
                // been released.
                _my.WaitOne(header.AccountId, new Action(param.SendRequest));

            }
            catch (WebException we)
            {
                // With the default tryCount of 3 the count goes 3→2 (retry), 2→1 (retry), 1→0
                // (stop), so at most three attempts are made before the WebException status is
                // set.
                tryCount--;
                if (tryCount > 0)
                {
                    //重试
                    return Request<T, T1>(header, param.url, postData, tryCount);
                }
                result.status = ResultStatus.WebException;
                //发生异常时
                StringBuilder strlog = new StringBuilder();
                strlog.AppendLine("网络异常:");
                strlog.AppendLine("获取资源地址:" + param.url);
                LogHolder.Log.Error(strlog.ToString(), we);
            }
            catch (Exception ex)
            {
                StringBuilder strlog = new StringBuilder();
                strlog.AppendLine("异常:");
                strlog.AppendLine("获取资源地址:" + param.url);
                LogHolder.Log.Error(strlog.ToString(), ex);
                // Returns a Result with Fail status for non-network exceptions.
                result.status = ResultStatus.Fail;
                return result;
            }

            // resData stays null when the send threw or the body was empty, and it is empty when
            // ReadGzipText could not read or decompress the response.
            if (string.IsNullOrEmpty(param.resData))
            {
                StringBuilder strlog = new StringBuilder();
                strlog.AppendLine("获取到的结果为空:");
                strlog.AppendLine("获取资源地址:" + param.url);
                LogHolder.Log.Error(strlog.ToString());

                result.status = ResultStatus.DataIsEmpty;
                return result;
            }

            // The top-level status is set from header.status below and overrides whatever the JSON
            // held for it.
            result = MyJson.Deserialize<Result<T>>(param.resData);
            if (result == null)
            {
                StringBuilder strlog = new StringBuilder();
                strlog.AppendLine("序列化 " + typeof(T).Name + " 失败！");


                strlog.AppendLine("获取资源地址:" + param.url);
                LogHolder.Log.Error(strlog.ToString());
                result = new Result<T>() { status = ResultStatus.Fail };
                return result;
            }

            // A missing header counts as Fail; otherwise the numeric header status is cast
            // straight to ResultStatus, so the server's codes have to match the enum values.
            result.status = result.header != null ? (ResultStatus)result.header.status : ResultStatus.Fail;
            // The token is re-checked only when the server sent at least one failure entry: the
            // first entry's code goes to Config.VailTokenError with the account id, and a
            // non-empty return is taken as a new token.
            if (!isNotTryVaildToken && result.status != ResultStatus.Success && result.header != null && result.header.failures != null && result.header.failures.Length > 0)
            {//这种为验证token返回非有效的，需要去验证，是否是真的失效了
                string token = Config.VailTokenError?.Invoke(3, header.AccountId, result.header.failures[0].code);
                if (!string.IsNullOrEmpty(token))
                {
                    // The header gets the new token, and PostData is rebuilt from it with the same
                    // body. The call is then repeated with isNotTryVaildToken true, so the nested
                    // call does not run this check again, and the remaining tryCount carries over.
                    header.Token = token;
                    postData = new PostData<T1>(header, postData.body);
                    return Request<T, T1>(header, param.url, postData, tryCount, true);
                }
            }

            // 异常处理
            if (result.status != ResultStatus.Success)
            {
                // These defaults appear in the log when the server gave no failure entry, and only
                // the first entry is logged. The parsed result, data included, is still returned
                // with its non-success status.
                long resCode = -1;
                string resErrMsg = "请求异常";
                if (result.header != null && result.header.failures != null && result.header.failures.Length > 0)
                {
                    resCode = result.header.failures[0].code;
                    resErrMsg = result.header.failures[0].content;
                }

                StringBuilder strlog = new StringBuilder();
                strlog.AppendLine(string.Format("请求发送成功，但返回异常！异常代码:{0} 异常说明：{1}", resCode, resErrMsg));
                strlog.AppendLine("获取资源地址:" + param.url);
                LogHolder.Log.Error(strlog.ToString());
                return result;
            }


            return result;
        }

        /// <summary>
        /// Sends requestStr as a UTF-8 form body and returns the decompressed response text; an
        /// empty requestStr returns null and nothing is sent. Transport errors are not handled here
        /// but rethrown, so Request's handlers decide on retry and status.
        /// </summary>
        internal static string PostRequest(string url, string requestStr)
        {
            if (string.IsNullOrEmpty(requestStr))
            {
                return null;
            }

            string responseStr = string.Empty;
            HttpWebRequest request = null;
            Stream stream = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);

                request.ContentType = "application/x-www-form-urlencoded";
                request.Method = "POST";
                request.Headers.Set("X-Transport", "msm-api/v1.0");

                // A non-positive Config.TimeOut leaves HttpWebRequest's own default timeout in
                // place.
                if (Config.TimeOut > 0)
                {
                    request.Timeout = Config.TimeOut;
                }
                if (!Config.IsSysProxy)
                {
                    //不使用系统代理
                    request.Proxy = Config.Proxy;
                }

                byte[] bytes = Encoding.UTF8.GetBytes(requestStr);
                // ContentLength is the byte count of the UTF-8 encoding, not the character count:
                // for example, a body of two Chinese characters is 6 bytes. It has to be set
                // before GetRequestStream is called.
                request.ContentLength = bytes.Length;

                using (stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }

                using (WebResponse response = request.GetResponse())
                {
                    // ReadGzipText takes over the response stream and disposes it. A body that is
                    // empty or cannot be decompressed comes back as an empty string rather than as
                    // an exception.
                    responseStr = ReadGzipText(response.GetResponseStream(), Encoding.UTF8);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Errors during cleanup are logged and swallowed, so they never replace the
                // returned text or the exception being rethrown.
                try
                {
                    if (request != null)
                    {
                        request.Abort();
                        request = null;
                    }
                    if (stream != null)
                    {
                        stream.Close();
                        stream = null;
                    }
                }
                catch (Exception ex)
                {
                    LogHolder.Log.Error("请求终止失败:", ex);
                }
            }
            return responseStr;
        }

        /// <summary>
        /// Sends postData directly, with neither the per-account limiter nor the token re-check,
        /// and parses the response. Failures are reported through the returned status instead of as
        /// exceptions, and tryCount counts total attempts on WebException as in Request.
        /// </summary>
        internal static Result<T> PostAndParse<T>(string url, string postData, int tryCount = 3) where T : class, new()
        {
            if (string.IsNullOrEmpty(postData))
            {
                return new Result<T>() { status = ResultStatus.SystemFail };
            }

            Result<T> trueResult = new Result<T>();
            HttpWebRequest request = null;
            Stream stream = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);

                request.ContentType = "application/x-www-form-urlencoded";
                request.Method = "POST";
                request.Headers.Set("X-Transport", "msm-api/v1.0");

                if (Config.TimeOut > 0)
                {
                    request.Timeout = Config.TimeOut;
                }
                if (!Config.IsSysProxy)
                {
                    //不使用系统代理
                    request.Proxy = Config.Proxy;
                }

                byte[] bytes = Encoding.UTF8.GetBytes(postData);
                request.ContentLength = bytes.Length;

                using (stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }

                using (WebResponse response = request.GetResponse())
                {
                    string responseStr = ReadGzipText(response.GetResponseStream(), Encoding.UTF8);
                    if (string.IsNullOrEmpty(responseStr))
                    {
                        StringBuilder strlog = new StringBuilder();
                        strlog.AppendLine("获取到的结果为空:");
                        strlog.AppendLine("获取资源地址:" + url);
                        LogHolder.Log.Error(strlog.ToString());

                        trueResult.status = ResultStatus.DataIsEmpty;
                        return trueResult;
                    }


                    // An empty body returns DataIsEmpty above, before deserialization is tried.
                    trueResult = MyJson.Deserialize<Result<T>>(responseStr);
                    if (trueResult == null)
                    {
                        StringBuilder strlog = new StringBuilder();
                        strlog.AppendLine("序列化 " + typeof(T).Name + " 失败！");


                        strlog.AppendLine("获取资源地址:" + url);
                        LogHolder.Log.Error(strlog.ToString());
                        trueResult = new Result<T>() { status = ResultStatus.Fail };
                        return trueResult;
                    }

                    // The server header status is cast directly to ResultStatus, as in Request.
                    trueResult.status = (ResultStatus)trueResult.header.status;
                }

            }
            catch (WebException we)
            {
                // A retry calls this method again with the same url and body. The finally block of
                // this call runs after the nested call returns and aborts this attempt's request.
                tryCount--;
                if (tryCount > 0)
                {
                    //重试
                    return PostAndParse<T>(url, postData, tryCount);
                }
                trueResult.status = ResultStatus.WebException;
                //发生异常时
                StringBuilder strlog = new StringBuilder();
                strlog.AppendLine("网络异常:");
                strlog.AppendLine("获取资源地址:" + url);
                LogHolder.Log.Error(strlog.ToString(), we);
            }
            catch (Exception ex)
            {

                trueResult.status = ResultStatus.Fail;
                StringBuilder strlog = new StringBuilder();
                strlog.AppendLine("异常:");
                strlog.AppendLine("获取资源地址:" + url);
                LogHolder.Log.Error(strlog.ToString(), ex);
                return trueResult;
            }
            finally
            {
                try
                {
                    if (request != null)
                    {
                        request.Abort();
                        request = null;
                    }
                    if (stream != null)
                    {
                        stream.Close();
                        stream = null;
                    }
                }
                catch (Exception ex)
                {
                    LogHolder.Log.Error("请求终止失败:", ex);
                }
            }
            return trueResult;
        }

        /// <summary>
        /// Reads the whole stream into memory first, then gunzips the buffered copy and decodes it
        /// with encode. The stream passed in is disposed here, so callers must not use it
        /// afterwards. Any failure while reading or decompressing is logged and yields an empty
        /// string, the same value returned for an empty body.
        /// </summary>
        internal static string ReadGzipText(Stream stream, Encoding encode)
        {
            try
            {
                string responseStr = string.Empty;
                using (Stream readStream = stream)
                {
                    using (MemoryStream memstream = new MemoryStream())
                    {
                        byte[] buffer = new byte[2048];
                        int c = 0;
                        // Each Read waits at most 2000 ms; a read that times out throws and ends
                        // in the catch below with an empty string.
                        readStream.ReadTimeout = 2000;
                        Thread.Sleep(10);
                        while ((c = readStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            memstream.Write(buffer, 0, c);
                        }
                        if (memstream.Length <= 0)
                        {
                            return string.Empty;
                        }

                        byte[] data = new byte[2048];
                        // The raw bytes go into a fresh MemoryStream positioned at 0, so
                        // GZipInputStream reads from the start. All decompressed chunks of up to
                        // 2048 bytes are collected before decoding, so a multi-byte character
                        // split across two chunks still decodes correctly.
                        using (Stream stream1 = new MemoryStream(memstream.ToArray()))
                        {
                            using (GZipInputStream st = new GZipInputStream(stream1))
                            {

                                using (MemoryStream stream2 = new MemoryStream())
                                {
                                    int size = st.Read(data, 0, data.Length);
                                    while (size > 0)
                                    {
                                        stream2.Write(data, 0, size);
                                        size = st.Read(data, 0, data.Length);
                                    }

                                    responseStr = encode.GetString(stream2.ToArray());

                                }
                            }
                        }
                    }
                }

                return responseStr;
            }
            catch (Exception ex)
            {
                LogHolder.Log.Error("解压数据出错:", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Carries the url and body into the parameterless Action that the semaphore runs. It
        /// carries the response text back in resData, which Request reads after WaitOne returns.
        /// </summary>
        private sealed class RequestState<T, T1> where T : class, new() where T1 : class, new()
        {
            public string resData;
            public string url;
            public string tPostData;

            internal void SendRequest()
            {
                resData = PostRequest(url, tPostData);
            }
        }
    }
}
