/*
 * Sends one form-encoded POST to the Baidu API and turns the reply into a Result<T>. The body is
 * written as UTF-8 and the reply is read whole, deserialized with MyJson and given a status
 * through GetResultStatus. Empty, undecodable and unsuccessful replies are logged together with
 * the URL. Timeout and proxy come from the static Config settings. A WebException makes the method
 * call itself with one attempt fewer, while any other exception ends the call at once with Fail.
 */
using System;
using System.Text;
using System.Net;
using Prilarix.Common;
using System.IO;
using QuaveNor.Baidu;
using QuaveNor.Logging;

namespace Transport
{
    /// <summary>
    /// 本类面相于百度jsapi数据格式
    /// </summary>
    internal class HttpPoster
    {
        /// <summary>
        /// 对返回百度推广数据库，进行格式转换，解析封部分通过本方法进行
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static Result<T> PostWithRetry<T>(string url, string data, int times = 3)
            where T : class, new()
        {
            // No request is made for null or empty data; the result carries SysFail and no header.
            if (string.IsNullOrEmpty(data))
            {
                return new Result<T>() { status = ResultStatus.SysFail };
            }

            var result = new Result<T>();
            WebRequest request = null;
            Stream reqStream = null;
            try
            {
                request = WebRequest.Create(url);
                request.ContentType = "application/x-www-form-urlencoded;charset=utf-8"; //百度推广API需要application/x-www-form-urlencoded
                request.Headers.Set("passCode", "<PASS_CODE>");
                request.Method = "POST";
                request.Headers.Set("Authorization", "<AUTHORIZATION>");
                // Each attempt, retries included, calls MyGuid.NewGuid again for this header.
                request.Headers.Set("X-DP-TRANSID", MyGuid.NewGuid());
                //设置超时
                if (Config.TimeOut > 0)
                {
                    // Only a positive Config.TimeOut is applied; zero or less keeps WebRequest's
                    // own default timeout.
                    request.Timeout = Config.TimeOut;
                }
                //设置代理
                if (!Config.IsSysProxy)
                {
                    // The Config proxy replaces the system one only when IsSysProxy is false.
                    request.Proxy = Config.Proxy;
                }

                var requestByteData = Encoding.UTF8.GetBytes(data);
                // ContentLength must be the byte count, not the string length: a Chinese character
                // takes three UTF-8 bytes, so "中a" gives 4 bytes from 2 chars.
                request.ContentLength = requestByteData.Length;

                // The stream is closed before GetResponse is called, and reqStream stays assigned
                // so that finally can close it if writing throws.
                using (reqStream = request.GetRequestStream())
                {
                    reqStream.Write(requestByteData, 0, requestByteData.Length);
                }


                using (WebResponse response = request.GetResponse())
                {
                    string res = string.Empty;
                    using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        res = sr.ReadToEnd();
                    }
                    // An empty reply returns DataIsEmpty with a null header and body.
                    if (string.IsNullOrEmpty(res))
                    {
                        StringBuilder error = new StringBuilder();
                        error.AppendLine("[JwWebRequest.HttpPostForTschema] | 请求百度推广API返回空值.");
                        error.AppendLine("url=" + url);
                        LogHolder.Log.Error(error.ToString());
                        result.status = ResultStatus.DataIsEmpty;
                        return result;
                    }

                    result = MyJson.Deserialize<Result<T>>(res);
                    if (result == null)
                    {
                        StringBuilder error = new StringBuilder();
                        error.AppendLine("[JwWebRequest.HttpPostForTschema] | 请求百度推广API，反序列化为:" + typeof(T).Name + "时候，返回值为null.");
                        error.AppendLine("url=" + url);

                        LogHolder.Log.Error(error.ToString());
                        // A null decode is replaced by a fresh result marked Fail, so callers
                        // never receive null from this path.
                        result = new Result<T>() { status = ResultStatus.Fail };
                        return result;
                    }
                    // Overwrites any status the JSON may have carried with the one derived from
                    // header desc or header status.
                    result.status = result.GetResultStatus();

                    if (result.status != ResultStatus.Success)
                    {
                        // Without failures the log shows code -1 and the default message;
                        // otherwise it shows the first failure's code and message. The result is
                        // still returned, so callers can test it, for example with
                        // GetAccessTokenExpires.
                        long jwErrorCode = -1;
                        string jwErrorMessage = "返回值ErrorCode:1, ErrorMessage未知.";
                        if (result.header != null &&
                            result.header.failures != null &&
                            result.header.failures.Length > 0)
                        {
                            jwErrorCode = result.header.failures[0].code;
                            jwErrorMessage = result.header.failures[0].message;
                        }

                        StringBuilder error = new StringBuilder();
                        error.AppendLine(string.Format("[JwWebRequest.HttpPostForTschema] | 请求百度返回状态不成功 ErrorCode:{0}, ErrorMessage:{1}", jwErrorCode, jwErrorMessage));
                        error.AppendLine("url=" + url);

                        LogHolder.Log.Error(error.ToString());
                        return result;
                    }
                }
            }
            catch (WebException webEx)
            {
                //请求百度出现网络异常时，进行重试。
                if ((--times) > 0)
                {
                    // With the default times of 3, the method makes at most three attempts: 3
                    // becomes 2 and retries, 2 becomes 1 and retries, 1 becomes 0 and stops. The
                    // retry's result is returned unchanged, and this attempt's finally block still
                    // runs.
                    return PostWithRetry<T>(url, data, times);
                }
                // Reached when attempts run out; this attempt's own result object is marked
                // WebFail and falls through to the final return.
                result.status = ResultStatus.WebFail;
                StringBuilder error = new StringBuilder();
                error.AppendLine("[JwWebRequest.HttpPostForTschema] | 请求百度推广API因网络原因处理异常.");
                error.AppendLine("url=" + url);
                LogHolder.Log.Error(error.ToString(), webEx);

            }
            catch (Exception e)
            {
                // Any other exception, such as one from WebRequest.Create on a malformed URL, ends
                // without retry and returns Fail.
                result.status = ResultStatus.Fail;
                StringBuilder error = new StringBuilder();
                error.AppendLine("[JwWebRequest.HttpPostForTschema] | 请求百度推广API出现异常.");
                error.AppendLine("url=" + url);
                LogHolder.Log.Error(error.ToString(), e);
                return result;
            }
            finally
            {
                // Cleanup has its own try, so an error while aborting or closing is logged and
                // swallowed instead of replacing the result already chosen. Finally also runs
                // after the returns inside the using block.
                try
                {
                    if (request != null)
                    {
                        request.Abort();
                        request = null;
                    }
                    if (reqStream != null)
                    {
                        reqStream.Close();
                        reqStream = null;
                    }
                }
                catch (Exception e)
                {
                    LogHolder.Log.Error("[JwWebRequest.HttpPostForTschema] Finally 异常,已屏蔽", e);
                }

            }
            // Reached after a successful decode, and after WebFail once retries are exhausted.
            return result;
        }
    }
}
