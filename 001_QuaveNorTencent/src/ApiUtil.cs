/*
 * Sends calls to the Tencent API through WebRequest and turns each JSON reply into a Result<T>
 * whose status the code sets itself. Both senders take a URL template and format the caller's
 * AccessToken, a timestamp from GetTimestamp and a fresh GUID into slots {0}, {1} and {2}.
 * MyDoService picks GET or POST from the parameter's type, retries network failures and can swap
 * in a new token through Config.VailTokenError. DoServiceUpload streams a prepared multipart body
 * once. Both map an empty reply, an unparsable reply and a nonzero code to distinct statuses and
 * log failures through MLog.
 */
using Prilarix.Common;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace QuaveNor.Tencent
{
    internal class ApiUtil
    {
        /// <summary>
        /// A string param means GET with the string appended to the URL, an MUploadFileParam means
        /// a raw multipart POST, and any other object is posted as JSON with null properties left
        /// out. trycount is the number of attempts left for network errors. yzToken marks a call
        /// made after a token refresh, which then asks for no further refresh. Failures come back
        /// as a status, never as a thrown exception or a null result.
        /// </summary>
        internal static Result<T> MyDoService<T>(AuthHeader o, string url, object param, int trycount = 3, bool yzToken = false) where T : class, new()
        {
            // A missing header or parameter gets SystemFail before anything is sent, while an
            // empty string is still a valid GET parameter.
            if (o == null || param == null)
            {
                return new Result<T> { status = ResultStatus.SystemFail };
            }
            // Keeps the unformatted template, so retries and the post-refresh call format in the
            // new token, timestamp and GUID.
            string strReqUrl = url;

            Result<T> res = new Result<T>();
            WebRequest request = null;
            Stream stream = null;
            try
            {

                // A template without slots passes through unchanged, while a stray brace makes
                // string.Format throw, which ends in the general catch as Fail.
                url = string.Format(url, o.AccessToken, GetTimestamp(), Prilarix.Common.MyGuid.NewGuid());

                byte[] bData = new byte[0];
                string contentType = "application/json";
                string method = "GET";
                // The query text is appended verbatim, so the caller supplies any leading
                // separator and escaping.
                if (param is string paramAsStr)
                {
                    url = string.IsNullOrEmpty(paramAsStr) ? url : url + paramAsStr;
                }
                else
                {
                    method = "POST";
                    if (param is MUploadFileParam paramAsMUploadFileParam)
                    {
                        contentType = "multipart/form-data; boundary=" + paramAsMUploadFileParam.boundary;
                        bData = paramAsMUploadFileParam.data;
                    }
                    else
                    {
                        bData = Encoding.UTF8.GetBytes(Prilarix.Common.MyJson.SerializeObjectIgnoreNull(param));
                    }
                }

                request = WebRequest.Create(url);
                request.Method = method;
                // A TimeOut of zero or less keeps the WebRequest default.
                if (Config.TimeOut > 0)
                {
                    request.Timeout = Config.TimeOut;
                }
                // Unless the system proxy is chosen, Config.Proxy replaces it, so a null
                // Config.Proxy means no proxy at all.
                if (!Config.IsSysProxy)
                {
                    request.Proxy = Config.Proxy;
                }
                request.ContentType = contentType;

                // A GET, or a POST with a null or empty body, opens no request stream.
                if (bData != null && bData.Length > 0)
                {
                    request.ContentLength = bData.Length;

                    using (stream = request.GetRequestStream())
                    {
                        stream.Write(bData, 0, bData.Length);
                    }
                }
                // GetResponse throws WebException for transport failures and HTTP error statuses
                // alike, so both reach the retry branch instead of this parsing.
                using (WebResponse response = request.GetResponse())
                {
                    string data = string.Empty;
                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        data = sr.ReadToEnd();
                    }
                    // DataIsEmpty skips the code check and the token refresh.
                    if (string.IsNullOrEmpty(data))
                    {
                        StringBuilder sb1 = new StringBuilder();
                        sb1.AppendLine($"<--------/数据为空--------->");
                        sb1.AppendLine($"URL: {strReqUrl}");
                        sb1.AppendLine($"Form Value: {param?.ToString()}");
                        MLog.MyiLog.Error(sb1.ToString());
                        res.status = ResultStatus.DataIsEmpty;
                        return res;
                    }
                    // The deserializer returns null when the JSON does not fit Result<T>. Any
                    // status in the reply is overwritten from code just below, where only code 0
                    // counts as success.
                    res = Prilarix.Common.MyJson.Deserialize<Result<T>>(data);
                    if (res == null)//转换异常会返回空
                    {
                        StringBuilder sb1 = new StringBuilder();
                        sb1.AppendLine($"<--------/转换异常:{data} To /{typeof(T).Name}/ --------->");
                        sb1.AppendLine($"URL: {strReqUrl}");
                        sb1.AppendLine($"Form Value: {param?.ToString()}");
                        MLog.MyiLog.Error(sb1.ToString());
                        return new Result<T> { status = ResultStatus.Fail };
                    }
                    if (res.code == 0)
                    {
                        res.status = ResultStatus.Success;
                    }
                    else
                    {
                        res.status = ResultStatus.Fail;
                    }
                    #region 处理Token异常的情况

                    // On a failed code the callback gets 4, the header's accountId and the code. A
                    // non-empty string it returns becomes the new token, is written into the
                    // caller's AuthHeader and is used to repeat the whole call. A null callback or
                    // an empty answer falls through to the logging.
                    if (!yzToken && res.status != ResultStatus.Success)
                    {
                        string newToken = Config.VailTokenError?.Invoke(4, o.accountId, res.code);
                        if (!string.IsNullOrEmpty(newToken))
                        {
                            o.AccessToken = newToken;
                            return MyDoService<T>(o, strReqUrl, param, trycount, true);
                        }
                    }
                    #endregion

                    // Only the first entry of errors is logged; with none, the type stays empty
                    // and a default description is used.
                    if (res.status != ResultStatus.Success)
                    {
                        string resError = "";
                        string resDesc = "无返回信息";
                        if (res.errors != null && res.errors.Count > 0)
                        {
                            resError = res.errors[0].type;
                            resDesc = res.errors[0].description;
                        }
                        StringBuilder sb2 = new StringBuilder();
                        sb2.AppendLine($"错误描述:{resError} + {resDesc}");
                        sb2.AppendLine($"URL: {strReqUrl}");
                        MLog.MyiLog.Error(sb2.ToString());

                    }
                }

            }
            catch (WebException webEx)
            {
                // Each WebException uses one attempt. With the default 3, trycount goes from 3 to
                // 2 and retries, then from 2 to 1 and retries, then from 1 to 0 and stops, so at
                // most three requests go out.
                trycount--;
                if (trycount > 0)
                {
                    return MyDoService<T>(o, strReqUrl, param, trycount);
                }
                res.status = ResultStatus.WebException;
                StringBuilder sb3 = new StringBuilder();
                sb3.AppendLine($"<--------/网络异常/--------->");
                sb3.AppendLine($"URL: {strReqUrl}");
                sb3.AppendLine($"Form Value: {param?.ToString()}");
                MLog.MyiLog.Error(sb3.ToString(), webEx);
            }
            catch (Exception ex)
            {
                // Any other exception, such as a serialization or format error, ends as Fail with
                // no retry.
                res.status = ResultStatus.Fail;
                StringBuilder sb4 = new StringBuilder();
                sb4.AppendLine($"<--------/系统异常/--------->");
                sb4.AppendLine($"URL: {strReqUrl}");
                sb4.AppendLine($"Form Value: {param?.ToString()}");
                MLog.MyiLog.Error(sb4.ToString(), ex);

            }
            finally
            {
                // Runs on every exit, including early returns. After a retry it runs only once the
                // nested call has finished. Errors here are logged, not thrown, so they cannot
                // replace the result.
                try
                {
                    //将请求所占用的资源释放掉
                    if (request != null)
                    {
                        request.Abort();
                        request = null;
                    }
                    //重置stream，以备下次循环时请求流不利用被重复写入
                    if (stream != null)
                    {
                        stream.Close();
                        stream = null;
                    }
                }
                catch (Exception ex)
                {
                    MLog.MyiLog.Error($"<--------/资源释放异常/--------->", ex);
                }
            }
            return res;
        }

        /// <summary>
        /// Counts seconds since the Unix epoch in UTC, and Convert.ToInt64 rounds rather than
        /// truncates, so 12.6 elapsed seconds gives 13.
        /// </summary>
        internal static long GetTimestamp()
        {
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds);
        }

        internal static Result<T> DoServiceUpload<T>(AuthHeader o, string url, HttpUpload param) where T : class, new()
        {
            if (o == null || param == null)
            {
                return new Result<T> { status = ResultStatus.SystemFail };
            }
            string strReqUrl = url;

            Result<T> res = new Result<T>();

            WebRequest request = null;
            Stream stream = null;
            try
            {

                url = string.Format(url, o.AccessToken, GetTimestamp(), Prilarix.Common.MyGuid.NewGuid());

                request = WebRequest.Create(url);
                request.ContentType = "multipart/form-data; boundary=" + param.Boundary;
                request.Method = "POST";
                request.Headers.Set("Pragma", "no-cache");
                request.Timeout = 600000;
                if (!Config.IsSysProxy)
                {
                    request.Proxy = Config.Proxy;
                }
                // The length is declared before writing, so the chunks from Content() must add up
                // to exactly this many bytes, or HttpWebRequest rejects the body.
                request.ContentLength = param.ContentLength;

                using (stream = request.GetRequestStream())
                {
                    // The body is the chunks concatenated in the order Content() yields them, with
                    // nothing added in between.
                    foreach (var item in param.Content())
                    {
                        stream.Write(item, 0, item.Length);
                    }
                }
                using (WebResponse response = request.GetResponse())
                {
                    string data = string.Empty;
                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        data = sr.ReadToEnd();
                    }
                    if (string.IsNullOrEmpty(data))
                    {
                        StringBuilder sb1 = new StringBuilder();
                        sb1.AppendLine($"<--------/数据为空--------->");
                        sb1.AppendLine($"URL: {strReqUrl}");
                        sb1.AppendLine($"Form Value: {param?.ToString() }");
                        MLog.MyiLog.Error(sb1.ToString());
                        res.status = ResultStatus.DataIsEmpty;
                        return res;
                    }
                    res = Prilarix.Common.MyJson.Deserialize<Result<T>>(data);
                    if (res == null)//转换异常会返回空
                    {
                        StringBuilder sb1 = new StringBuilder();
                        sb1.AppendLine($"<--------/转换异常:{data} To /{typeof(T).Name}/ --------->");
                        sb1.AppendLine($"URL: {strReqUrl}");
                        sb1.AppendLine($"Form Value: {param?.ToString()}");
                        MLog.MyiLog.Error(sb1.ToString());
                        return new Result<T> { status = ResultStatus.Fail };
                    }
                    if (res.code == 0)
                    {
                        res.status = ResultStatus.Success;
                    }
                    else
                    {
                        res.status = ResultStatus.Fail;
                    }
                    if (res.status != ResultStatus.Success)
                    {
                        string resError = "";
                        string resDesc = "无返回信息";
                        if (res.errors != null && res.errors.Count > 0)
                        {
                            resError = res.errors[0].type;
                            resDesc = res.errors[0].description;
                        }
                        StringBuilder sb2 = new StringBuilder();
                        sb2.AppendLine($"错误描述:{resError} + {resDesc}");
                        sb2.AppendLine($"URL: {strReqUrl}");
                        MLog.MyiLog.Error(sb2.ToString());

                    }
                }

            }
            catch (WebException webEx)
            {
                // A network failure or HTTP error status is reported at once, with no second
                // attempt.
                res.status = ResultStatus.WebException;
                StringBuilder sb3 = new StringBuilder();
                sb3.AppendLine($"<--------/网络异常/--------->");
                sb3.AppendLine($"URL: {strReqUrl}");
                sb3.AppendLine($"Form Value: {param?.ToString()}");
                MLog.MyiLog.Error(sb3.ToString(), webEx);
            }
            catch (Exception ex)
            {
                res.status = ResultStatus.Fail;
                StringBuilder sb4 = new StringBuilder();
                sb4.AppendLine($"<--------/系统异常/--------->");
                sb4.AppendLine($"URL: {strReqUrl}");
                sb4.AppendLine($"Form Value: {param?.ToString()}");
                MLog.MyiLog.Error(sb4.ToString(), ex);

            }
            finally
            {
                try
                {
                    //将请求所占用的资源释放掉
                    if (request != null)
                    {
                        request.Abort();
                        request = null;
                    }
                    //重置stream，以备下次循环时请求流不利用被重复写入
                    if (stream != null)
                    {
                        stream.Close();
                        stream = null;
                    }
                }
                catch (Exception ex)
                {
                    MLog.MyiLog.Error($"<--------/资源释放异常/--------->", ex);
                }
            }
            return res;
        }
    }
}
