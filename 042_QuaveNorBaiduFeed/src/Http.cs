/*
 * Sends POST requests to a remote JSON API and turns each reply into a Result<Tresult>, mapping
 * empty replies, failed deserialisation, server-reported failures and exceptions onto ResultStatus
 * values. HttpPost builds its body either from the parameter's ToString text or, for an
 * HttpUploadItem, from a multipart body made by getUploadFileParam, while HttpUpload streams the
 * chunks of an HttpUpload item. Both share the Config timeout and proxy settings, read the reply
 * as UTF-8, deserialise it with MyJson, recompute the status with GetResultStatus and log the
 * first server failure. Only HttpPost retries, by calling itself with a smaller count.
 */
using Prilarix.Common;
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;

namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// http请求（普通请求）
    /// </summary>
    internal static class Http
    {
        /// <summary>
        /// 普通的httppost请求 (json数据)
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="param"></param>
        /// <param name="retryCount">重试次数</param>
        /// <returns></returns>
        internal static Result<Tresult> HttpPost<Tresult>(string url, object param, int retryCount = 3) where Tresult : class, new()
        {
            // A null parameter returns SysFail at once, with no request and no log entry.
            if (param == null)
            {
                return new Result<Tresult>() { status = ResultStatus.SysFail };
            }

            // Returned at the end of the method: either the deserialised reply from the success
            // path, or this fresh instance marked WebFail once network retries run out.
            Result<Tresult> result = new Result<Tresult>();

            // Declared outside the try block so the finally block can abort the request and close
            // the stream on every exit path.
            WebRequest req = null;

            Stream reqStream = null;

            try
            {
                req = HttpWebRequest.Create(url);
                req.ContentType = "application/json;charset=utf-8";
                byte[] data = null;

                HttpUploadItem upload = param as HttpUploadItem;

                // The type test picks the body format; any object that is not an HttpUploadItem is
                // sent as text.
                if (upload != null)
                {
                    MUploadFileParam m = getUploadFileParam(upload);
                    req.ContentType = "multipart/form-data; boundary=" + m.boundary;
                    data = m.data;
                }
                else
                {
                    // The body is param.ToString(), so the caller must pass an object whose
                    // ToString already yields the JSON text, such as a serialised string; the JSON
                    // content type set above is kept.
                    data = Encoding.UTF8.GetBytes(param.ToString());
                }

                req.Method = "POST";
                req.Headers.Set("Pragma", "no-cache");
                // A new value is generated on every call, so each retry sends a different
                // signature header.
                req.Headers.Set("BDSignature", MyGuid.NewGuid());

                // Zero or a negative value leaves the HttpWebRequest default timeout in place.
                if (Config.TimeOut > 0)
                {
                    //默认的控制
                    req.Timeout = Config.TimeOut;
                }

                // When the system proxy is not wanted, Config.Proxy replaces it for this request.
                if (!Config.IsSysProxy)
                {
                    req.Proxy = Config.Proxy;
                }

                req.ContentLength = data.Length;
                using (reqStream = req.GetRequestStream())
                {
                    reqStream.Write(data, 0, data.Length);
                }

                // GetResponse throws WebException for HTTP error statuses as well as for
                // connection failures, so both reach the retry branch below.
                using (WebResponse response = req.GetResponse())
                {
                    string strResult = string.Empty;

                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        strResult = reader.ReadToEnd();
                    }

                    // An empty body is logged with the URL and parameter and reported as
                    // DataIsEmpty.
                    if (string.IsNullOrEmpty(strResult))
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("网络请求返回数据为空,请检查网络连接");
                        sb.AppendLine("[url]" + url);
                        sb.AppendLine("[param]" + param);
                        LogHelper.Log.Error(sb.ToString());

                        result.status = ResultStatus.DataIsEmpty;
                        return result;
                    }

                    // An exception thrown while deserialising lands in the general catch and
                    // becomes Fail.
                    result = MyJson.Deserialize<Result<Tresult>>(strResult);


                    if (result == null)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("反序列化之后返回是空,反序列化类型" + typeof(Tresult).Name + "(请检查返回的数据和反序列话类型是否是一致的)");
                        sb.AppendLine("[url]" + url);
                        sb.AppendLine("[param]" + param);
                        LogHelper.Log.Error(sb.ToString());

                        result = new Result<Tresult>() { status = ResultStatus.Fail };

                        return result;
                    }

                    // The status field is overwritten with the value derived by GetResultStatus,
                    // so callers see that rather than whatever the JSON carried.
                    result.status = result.GetResultStatus();


                    if (result.status != ResultStatus.Success)
                    {
                        long errCode = -1;
                        string errMsg = "无法反序列化返回数据信息";

                        // Only the first failure is reported; without a header or failures the log
                        // shows -1 and the default message, and the failed result is still
                        // returned with whatever data it holds.
                        if (result.header != null && result.header.failures != null && result.header.failures.Length > 0)
                        {
                            errCode = result.header.failures[0].code;
                            errMsg = result.header.failures[0].message;
                        }
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(string.Format("Result,请求出现失败返回值(代码:{0},信息:{1})", errCode, errMsg));
                        sb.AppendLine("[url]" + url);
                        LogHelper.Log.Error(sb.ToString());

                        return result;
                    }

                }
            }
            catch (WebException err)
            {
                // With the default count of 3 this gives three attempts in total: 3 becomes 2 and
                // retries, 2 becomes 1 and retries, 1 becomes 0 and gives up; a count of 1 or less
                // gives a single attempt. This frame's finally aborts the old request only after
                // the nested attempt returns.
                retryCount--;

                if (retryCount > 0)
                {//重试
                    return HttpPost<Tresult>(url, param, retryCount);
                }

                // No return here: control passes through finally to the final return with status
                // WebFail.
                result.status = ResultStatus.WebFail;

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[网络链接错误]");
                sb.AppendLine("[url]" + url);
                LogHelper.Log.Error(sb.ToString(), err);
            }
            catch (Exception err)
            {
                // Other exceptions are retried only when the inner exception is a SocketException
                // with code 10054, the Winsock connection-reset code; anything else becomes Fail
                // at once.
                if (err.InnerException != null && err.InnerException is System.Net.Sockets.SocketException)
                {
                    var syserr = err.InnerException as System.Net.Sockets.SocketException;

                    if (syserr.ErrorCode == 10054)
                    {
                        retryCount--;
                        if (retryCount > 0)
                        {//重试
                            return HttpPost<Tresult>(url, param, retryCount);
                        }
                    }

                }

                result.status = ResultStatus.Fail;

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[执行出现异常]");
                sb.AppendLine("[url]" + url);
                LogHelper.Log.Error(sb.ToString(), err);

                return result;
            }
            finally
            {
                // Runs on every exit, including the returns inside the using blocks and after a
                // retry; errors during cleanup are only logged so they never replace the result
                // being returned.
                try
                {
                    if (req != null)
                    {
                        req.Abort();
                        req = null;
                    }

                    if (reqStream != null)
                    {
                        reqStream.Close();
                        reqStream = null;
                    }
                }
                catch (Exception err)
                {
                    LogHelper.Log.Error("关闭流失败", err);
                }
            }


            return result;
        }

        /// <summary>
        /// 转换成上传的数据
        /// </summary>
        /// <param name="upload"></param>
        /// <returns></returns>
        private static MUploadFileParam getUploadFileParam(HttpUploadItem upload)
        {
            // Returns null for a null item, though HttpPost only calls this after its type test
            // succeeds.
            if (upload == null)
            {
                return null;
            }

            // Pairs the boundary with the merged body so the boundary in the content type matches
            // the one inside the body.
            return new MUploadFileParam(upload.Boundary, upload.MergeContent());
        }

        /// <summary>
        /// 普通的httppost请求 (用于文件上传模式，暂无重试机制)
        /// 存在 KnowledgeBase 依赖
        /// </summary> 
        /// <param name="url">请求地址</param>
        /// <param name="item"></param>
        /// <returns></returns>
        internal static Result<Tresult> HttpUpload<Tresult>(string url, HttpUpload item) where Tresult : class, new()
        {
            // Same SysFail guard as HttpPost; this method has no retry path.
            if (item == null)
            {
                return new Result<Tresult>() { status = ResultStatus.SysFail };
            }

            Result<Tresult> result = new Result<Tresult>();

            WebRequest req = null;

            Stream reqStream = null;

            try
            {
                req = HttpWebRequest.Create(url);

                req.ContentType = "multipart/form-data; boundary=" + item.Boundary;

                req.Method = "POST";
                req.Headers.Set("Pragma", "no-cache");
                req.Headers.Set("BDSignature", MyGuid.NewGuid());

                // A fixed ten-minute timeout is used here and Config.TimeOut is ignored.
                req.Timeout = 600000;

                if (!Config.IsSysProxy)
                {
                    req.Proxy = Config.Proxy;
                }

                // The declared length must equal the total of the chunks written below, since
                // HttpWebRequest rejects a body whose length differs from ContentLength.
                req.ContentLength = item.ContentLength;
                using (reqStream = req.GetRequestStream())
                {
                    // Chunks are written one after another in the order Content returns them,
                    // forming one continuous multipart body.
                    var conentList = item.Content();

                    foreach (var data in conentList)
                    {
                        reqStream.Write(data, 0, data.Length);
                    }
                }

                using (WebResponse response = req.GetResponse())
                {
                    string strResult = string.Empty;

                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        strResult = reader.ReadToEnd();

                    }

                    // Empty, null and non-success replies are handled as in HttpPost, except that
                    // the upload item is logged in place of the parameter.
                    if (string.IsNullOrEmpty(strResult))
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("网络请求返回数据为空,请检查网络连接");
                        sb.AppendLine("[url]" + url);
                        sb.AppendLine("[upload]" + item);
                        LogHelper.Log.Error(sb.ToString());

                        result.status = ResultStatus.DataIsEmpty;
                        return result;
                    }

                    result = MyJson.Deserialize<Result<Tresult>>(strResult);

                    if (result == null)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("反序列化之后返回是空,反序列化类型" + typeof(Tresult).Name + "(请检查返回的数据和反序列话类型是否是一致的)");
                        sb.AppendLine("[url]" + url);
                        sb.AppendLine("[upload]" + item);
                        LogHelper.Log.Error(sb.ToString());

                        result = new Result<Tresult>() { status = ResultStatus.Fail };

                        return result;
                    }

                    result.status = result.GetResultStatus();

                    if (result.status != ResultStatus.Success)
                    {

                        StringBuilder sb = new StringBuilder();
                        long errCode = -1;
                        string errMsg = "无法反序列化返回数据信息";

                        if (result.header != null && result.header.failures != null && result.header.failures.Length > 0)
                        {
                            errCode = result.header.failures[0].code;
                            errMsg = result.header.failures[0].message;
                        }
                        sb.AppendLine(string.Format("Result,请求出现失败返回值(代码:{0},信息:{1})", errCode, errMsg));
                        sb.AppendLine("[url]" + url);

                        LogHelper.Log.Error(sb.ToString());

                        return result;
                    }

                }
            }
            catch (WebException err)
            {
                // A network error is not retried; the result marked WebFail is returned by the
                // final return after cleanup.
                result.status = ResultStatus.WebFail;

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[网络链接错误]");
                sb.AppendLine("[url]" + url);
                LogHelper.Log.Error(sb.ToString(), err);
            }
            catch (Exception err)
            {
                result.status = ResultStatus.Fail;

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[执行出现异常]");
                sb.AppendLine("[url]" + url);
                LogHelper.Log.Error(sb.ToString(), err);

                return result;
            }
            finally
            {
                // Same cleanup as HttpPost: abort the request and close the stream, logging but
                // swallowing any error.
                try
                {
                    if (req != null)
                    {
                        req.Abort();
                        req = null;
                    }

                    if (reqStream != null)
                    {
                        reqStream.Close();
                        reqStream = null;
                    }
                }
                catch (Exception err)
                {
                    LogHelper.Log.Error("关闭流失败", err);
                }
            }


            return result;
        }


    }
}
