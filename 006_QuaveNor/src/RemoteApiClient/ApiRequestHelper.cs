/*
 * Sends form-encoded HTTP POST requests to a remote API and turns the replies into Result<T>
 * objects. ApiSend serializes a PostData<K> and calls SendPostRequest after a non-blocking check
 * of APILock. It then deserializes the JSON, maps header.status to ResultStatus and may get a new
 * token through Config.VailTokenError and resend. PostAndDeserialize does the request inline for a
 * prebuilt string body, with no lock check or token step. Gzipped replies go through
 * ReadGzipResponse, which buffers the whole stream and decompresses it. Both senders retry by
 * recursion on WebException and take timeout and proxy settings from Config.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Threading;
using System.Runtime.CompilerServices;
using QuaveNor.Lanmenia;

namespace RemoteApiClient
{
    /// <summary>
    /// 汇川API接口
    /// </summary>
    internal class ApiRequestHelper
    {
        #region 核心方法

        /// <summary>
        /// 请求汇川API方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="K"></typeparam>
        /// <param name="url"></param>
        /// <param name="postData"></param>
        /// <param name="tryCout">接口异常时，重试次数</param>
        /// <param name="ignoreAccountCheck"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> ApiSend<T, K>(AuthHeader auth, string url, PostData<K> postData, int tryCout = 3, bool ignoreAccountCheck = false, bool isParseHeader = true)
            where T : class, new()
            where K : class, new()
        {
            // A null postData ends the call at once with SystemFail, sending no request and
            // writing no log.
            if (postData == null)
            {
                return new Result<T> { status = ResultStatus.SystemFail };
            }
            string respJson = null;
            Result<T> result = new Result<T>();
            // The body is serialized once, before the try, so the same postjson string appears in
            // the logs of the later failure branches.
            string postjson = postData.Data();
            try
            {
                // WaitOne(0) tests APILock without waiting; when it returns false no request is
                // sent, respJson stays null and the call goes on to the empty-reply branch below.
                if (APILock.WaitOne(0))  // 排它
                {
                    respJson = SendPostRequest(url, postjson, isParseHeader);
                }
            }
            catch (WebException e)
            {
                // Each WebException spends one attempt and recurses with the lower count; with the
                // default 3 the count runs 3→2, 2→1, 1→0, so three requests are sent in all, and a
                // count of 1 or less sends just one.
                tryCout--;
                if (tryCout > 0)
                {
                    return ApiSend<T, K>(auth, url, postData, tryCout, ignoreAccountCheck, isParseHeader);
                }
                result.status = ResultStatus.WebException;
                var log = new StringBuilder();
                log.AppendLine("请求汇川API异常");
                log.AppendLine("请求地址(url):" + url);
                log.AppendLine("请求参数(postData):" + postData?.ToString());
                AppLogger.Log.Error(log.ToString(), e);
            }
            catch (Exception e)
            {
                // Any other exception, including non-WebException errors rethrown by
                // SendPostRequest, is not retried; it is logged with the serialized body and
                // returned as Fail.
                result.status = ResultStatus.Fail;
                var log = new StringBuilder();
                log.AppendLine("请求汇川推广接口异常");
                log.AppendLine("请求地址(url):" + url);
                log.AppendLine("请求参数(postData):" + postjson);
                AppLogger.Log.Error(log.ToString(), e);
                return result;
            }
            // An empty reply, whether from the server, the skipped lock branch or an empty param,
            // is logged and reported as DataIsEmpty.
            if (string.IsNullOrEmpty(respJson))
            {
                var log = new StringBuilder();
                log.AppendLine("汇川API返回空");
                log.AppendLine("请求地址(url):" + url);
                log.AppendLine("请求参数(postData):" + postjson);
                AppLogger.Log.Error(log.ToString());
                result.status = ResultStatus.DataIsEmpty;
                return result;
            }
            // With isParseHeader the reply is read as a JSON envelope with header and body;
            // otherwise a header with status 0 is built by hand and the raw text is offered as
            // body.
            if (isParseHeader)
            {
                result = Prilarix.Common.MyJson.Deserialize<Result<T>>(respJson);
            }
            else
            {
                result = new Result<T>()
                {
                    header = new ResHeader() { status = 0 },
                    body = ((object)respJson as T)
                };

            }
            // MyJson.Deserialize returning null is treated as a parse failure and reported as
            // Fail.
            if (result == null)
            {
                var log = new StringBuilder();
                log.AppendLine("汇川API返回不为空,但反序列化" + typeof(T).Name + "时出现错误。");
                log.AppendLine("请求地址(url):" + url);
                log.AppendLine("请求参数(postData):" + postjson);
                AppLogger.Log.Error(log.ToString());
                result = new Result<T> { status = ResultStatus.Fail };
                return result;
            }
            // The numeric header.status is cast straight to ResultStatus, so the server's codes
            // must match the enum values; a missing header counts as Fail.
            result.status = result.header != null ? (ResultStatus)result.header.status : ResultStatus.Fail;
            // Token refresh runs only for a non-success status that carries at least one failure
            // entry, and only the first failure's code is passed to the delegate.
            if (!ignoreAccountCheck && result.status != ResultStatus.Success
                && result.header != null && result.header.failures != null && result.header.failures.Length > 0)
            {
                // 出现failures时，通过委托获取新的token
                string newToken = Config.VailTokenError?.Invoke(8, auth.AccountId, result.header.failures[0].code);
                // A null delegate or an empty token leaves the failed result to be returned as it
                // is.
                if (!string.IsNullOrEmpty(newToken))
                {
                    auth.Token = newToken;
                    //重新发送请求
                    postData = new PostData<K>(auth, postData.body);
                    // The resend passes ignoreAccountCheck as true, so a second failure is
                    // returned rather than asking for yet another token; the remaining retry count
                    // is carried over.
                    return ApiSend<T, K>(auth, url, postData, tryCout, true);
                }
            }
            return result;
        }

        /// <summary>
        /// 提交请求到指定的URL，读取返回值
        /// </summary>
        /// <param name="url">请求扣url地址</param>
        /// <param name="param">提交数据，格式key=val&key2=val2 建议使用 PostData.cs 类来打包</param>
        /// <returns>获取的响应字符串</returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SendPostRequest(string url, string param, bool isParseHeader)
        {
            // An empty body sends nothing and returns null, which ApiSend reports as DataIsEmpty.
            if (string.IsNullOrEmpty(param))
            {
                return null;
            }
            string retString = string.Empty;
            HttpWebRequest requestObj = null;
            Stream requestStream = null;
            try
            {
                requestObj = (HttpWebRequest)WebRequest.Create(url);
                requestObj.ContentType = "application/x-www-form-urlencoded";
                requestObj.Method = "POST";
                requestObj.Headers.Set("Pragma", "no-cache");
                // A TimeOut of zero or less keeps the HttpWebRequest default timeout.
                if (Config.TimeOut > 0)
                {
                    requestObj.Timeout = Config.TimeOut;
                }
                // When IsSysProxy is false, Config.Proxy replaces the system proxy for this
                // request.
                if (!Config.IsSysProxy)
                {
                    requestObj.Proxy = Config.Proxy;
                }
                // 输入参数
                byte[] postData = Encoding.UTF8.GetBytes(param);
                // ContentLength is the UTF-8 byte count, not the character count: "a=中" is 3
                // characters but 5 bytes.
                requestObj.ContentLength = postData.Length;
                using (requestStream = requestObj.GetRequestStream())
                {
                    requestStream.Write(postData, 0, postData.Length);
                }
                using (WebResponse response = requestObj.GetResponse())
                {
                    // The two branches decode differently: the parsed path decompresses gzip and
                    // reads UTF-8, while the raw path reads the body uncompressed with
                    // Encoding.Default.
                    if (isParseHeader)
                    {
                        //获取响应的字符串流
                        retString = ReadGzipResponse(response.GetResponseStream(), Encoding.UTF8);
                    }
                    else
                    {
                        using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.Default))
                        {
                            //获取响应的字符串流
                            retString = sr.ReadToEnd();
                        }

                    }
                }
            }
            catch (Exception e)
            {
                // Errors are passed up so ApiSend can tell WebException, which it retries, from
                // other failures.
                throw e;
            }
            finally
            {
                // Cleanup failures are only logged, so they never replace the request's own result
                // or exception.
                try
                {
                    if (requestObj != null)
                    {
                        // Abort runs in finally on success and failure alike, releasing the
                        // request after the response has been read.
                        requestObj.Abort(); // 中止请求
                        requestObj = null;
                    }
                    if (requestStream != null)
                    {
                        requestStream.Close();
                        requestStream = null;
                    }
                }
                catch (Exception e)
                {
                    AppLogger.Log.Error("关闭httppost时，出现异常.", e);
                }
            }
            return retString;
        }

        /// <summary>
        /// 请求汇川API某方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="url"></param>
        /// <param name="postData"></param>
        /// <param name="tryCout">尝试出现异常时重试次数</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> PostAndDeserialize<T>(string url, string postData, int tryCout = 3)
           where T : class, new()
        {
            // Unlike ApiSend, this takes an already encoded body, does no lock check or token
            // refresh, and always expects a gzipped reply.
            if (string.IsNullOrEmpty(postData))
            {
                return new Result<T> { status = ResultStatus.SystemFail };
            }
            Result<T> result = new Result<T>();
            HttpWebRequest requestObj = null;
            Stream requestStream = null;
            try
            {
                requestObj = (HttpWebRequest)WebRequest.Create(url);
                requestObj.ContentType = "application/x-www-form-urlencoded";
                requestObj.Method = "POST";
                requestObj.Headers.Set("Pragma", "no-cache");
                if (Config.TimeOut > 0)
                {
                    requestObj.Timeout = Config.TimeOut;
                }
                if (!Config.IsSysProxy)
                {
                    requestObj.Proxy = Config.Proxy;
                }
                // 输入参数
                byte[] requestData = Encoding.UTF8.GetBytes(postData);
                requestObj.ContentLength = requestData.Length;
                using (requestStream = requestObj.GetRequestStream())
                {
                    requestStream.Write(requestData, 0, requestData.Length);
                }
                using (WebResponse response = requestObj.GetResponse())
                {
                    // ReadGzipResponse returns an empty string on its own errors, so a bad gzip
                    // body lands in the DataIsEmpty branch rather than the catch blocks.
                    string respJson = ReadGzipResponse(response.GetResponseStream(), Encoding.UTF8);
                    if (string.IsNullOrEmpty(respJson))
                    {
                        var log = new StringBuilder();
                        log.AppendLine("汇川API返回空");
                        log.AppendLine("请求地址(url):" + url);
                        log.AppendLine("请求参数(postData):" + postData);
                        AppLogger.Log.Error(log.ToString());
                        result.status = ResultStatus.DataIsEmpty;
                        return result;
                    }
                    // The parsed envelope replaces the preallocated result, so its status is set
                    // only after the null check below.
                    result = Prilarix.Common.MyJson.Deserialize<Result<T>>(respJson);
                    if (result == null)
                    {
                        var log = new StringBuilder();
                        log.AppendLine("汇川API返回不为空,但反序列化" + typeof(T).Name + "时出现错误。");
                        log.AppendLine("请求地址(url):" + url);
                        log.AppendLine("请求参数(postData):" + postData);
                        AppLogger.Log.Error(log.ToString());
                        result = new Result<T> { status = ResultStatus.Fail };
                        return result;
                    }
                    // The numeric header status is cast directly to ResultStatus, as in ApiSend.
                    result.status = (ResultStatus)result.header.status;
                }
            }
            catch (WebException e)
            {
                // Same recursive retry as ApiSend: the default of 3 means up to three requests,
                // and after the last one the result is marked WebException and reaches the final
                // return.
                tryCout--;
                if (tryCout > 0)
                {
                    return PostAndDeserialize<T>(url, postData, tryCout);
                }
                result.status = ResultStatus.WebException;
                var log = new StringBuilder();
                log.AppendLine("请求汇川API异常");
                log.AppendLine("请求地址(url):" + url);
                log.AppendLine("请求参数(postData):" + postData);
                AppLogger.Log.Error(log.ToString(), e);
            }
            catch (Exception e)
            {
                // Non-network errors, including deserialization exceptions, are not retried and
                // come back as Fail.
                result.status = ResultStatus.Fail;
                var log = new StringBuilder();
                log.AppendLine("请求汇川推广接口异常");
                log.AppendLine("请求地址(url):" + url);
                log.AppendLine("请求参数(postData):" + postData);
                AppLogger.Log.Error(log.ToString(), e);
                return result;
            }
            finally
            {
                // Cleanup mirrors SendPostRequest: abort the request, close the stream, log and
                // swallow any error.
                try
                {
                    if (requestObj != null)
                    {
                        requestObj.Abort(); // 中止请求
                        requestObj = null;
                    }
                    if (requestStream != null)
                    {
                        requestStream.Close();
                        requestStream = null;
                    }
                }
                catch (Exception e)
                {
                    AppLogger.Log.Error("关闭httppost时，出现异常.", e);
                }
            }
            return result;
        }
        /// <summary>
        /// 将gzip格式的Stream，以指定字符格式进行解码输出
        /// </summary>
        /// <param name="responseStream">response.GetResponseStream()</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReadGzipResponse(Stream responseStream, Encoding encod)
        {
            try
            {
                string retstring = string.Empty;
                // The using disposes the stream the caller passed in, so callers must not read it
                // again afterwards.
                using (Stream sResponse = responseStream)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // The whole compressed reply is first copied into memory in 2048-byte
                        // chunks, then a second pass decompresses it.
                        byte[] buffer = new byte[2048];
                        int readlen = 0;
                        // Each read waits up to 2000 ms; a timeout throws and ends in the catch
                        // below with an empty string.
                        sResponse.ReadTimeout = 2000;
                        System.Threading.Thread.Sleep(10);
                        while ((readlen = sResponse.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            ms.Write(buffer, 0, readlen);
                        }
                        // An empty body returns an empty string without trying to decompress.
                        if (ms.Length <= 0)
                        {
                            return string.Empty;
                        }
                        buffer = new byte[2048];
                        using (Stream retStream = new MemoryStream(ms.ToArray()))
                        {
                            // SharpZipLib's GZipInputStream expects gzip data; a non-gzip body
                            // throws and the catch turns it into an empty string.
                            using (ICSharpCode.SharpZipLib.GZip.GZipInputStream gzipIn = new ICSharpCode.SharpZipLib.GZip.GZipInputStream(retStream))
                            {
                                using (MemoryStream memStream = new MemoryStream())
                                {
                                    //解压缩读取的数据
                                    int retlen = gzipIn.Read(buffer, 0, buffer.Length);
                                    while (retlen > 0)
                                    {
                                        memStream.Write(buffer, 0, retlen);  // 写入已解压的数据
                                        retlen = gzipIn.Read(buffer, 0, buffer.Length);
                                    }
                                    // The text is decoded with the caller's encoding; both callers
                                    // here pass UTF-8.
                                    retstring = encod.GetString(memStream.ToArray());
                                }
                            }
                        }
                    }
                }
                return retstring;
            }
            catch (Exception e)
            {
                // Every failure here is logged and returned as an empty string, which both callers
                // report as DataIsEmpty.
                AppLogger.Log.Error("读取Stream to 字符串时，出现异常。", e);
                return string.Empty;
            }
        }

        #endregion
    }
}
