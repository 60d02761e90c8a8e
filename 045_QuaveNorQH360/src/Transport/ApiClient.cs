/*
 * Sends one JSON payload as an HTTP POST and turns the reply into a typed Result. The key and
 * token from the AuthHeader travel as custom request headers, and Config supplies the timeout and
 * proxy. The reply's rm_code header decides how the body is parsed and which status is set, and
 * the quota headers are copied into the result. Network errors are retried by calling the method
 * again with a smaller count. A failed reply can trigger one resend with a token returned by the
 * Config.VailTokenError callback.
 */
using Prilarix.Common;
using QuaveNor.QH360;
using Diagnostics;
using System;
using System.Text;
using System.Net;
using System.IO;

namespace Transport
{
    internal class ApiClient
    {
        /// <summary>
        /// repeatTime is the number of attempts left for network errors. isReVaildToken marks a
        /// call that is already a token-refresh resend. T must be a class with a parameterless
        /// constructor so the reply body can be deserialized into it.
        /// </summary>
        internal static Result<T> SendRequest<T>(AuthHeader header, string url, string jsonData, int repeatTime = 3, bool isReVaildToken = false) where T : class,new()
        {
            //不为空字符串时发起请求
            if (string.IsNullOrEmpty(jsonData))
            {
                // A null or empty payload returns SystemFailure without opening a connection and
                // without logging.
                return new Result<T>() { status = ResultStatus.SystemFailure };
            }

            Result<T> result = new Result<T>();
            WebRequest request = null;
            Stream requestStream = null;
            try
            {
                request = System.Net.WebRequest.Create(url);
                request.Headers.Add("RequestApiKey", header.apiKey);
                request.Headers.Add("RequestApiToken", header.accessToken);
                request.ContentType = "application/json";
                request.Method = "POST";

                // The timeout is only overridden when Config gives a positive value; otherwise the
                // WebRequest default stays in effect.
                if (Config.TimeOut > 0)
                {
                    request.Timeout = Config.TimeOut;
                }

                if (!Config.IsSysProxy)
                {
                    request.Proxy = Config.Proxy;
                }

                // ContentLength must be the encoded byte count, not the character count. Two
                // common Chinese characters, for example, are 2 chars but 6 UTF-8 bytes.
                byte[] data = Encoding.UTF8.GetBytes(jsonData); //传输数据编码方式使用UTF8
                request.ContentLength = data.Length;
                using (requestStream = request.GetRequestStream())
                {
                    requestStream.Write(data, 0, data.Length);
                }

                using (System.Net.WebResponse rsp = request.GetResponse())
                {
                    if (rsp.Headers != null)
                    {
                        WebHeaderCollection heads = rsp.Headers;
                        int reCode = 0;
                        int cost = 0;
                        int remain = 0;
                        // Header names are compared in lower case, so RM_CODE also matches. A
                        // missing or non-numeric header leaves its value at 0, and a resultCode of
                        // 0 later falls into the Fail branch.
                        foreach (string temp in heads.AllKeys)
                        {
                            if (temp.ToLower().Equals("rm_code"))
                            {
                                int.TryParse(heads[temp], out reCode);
                            }

                            if (temp.ToLower().Equals("rm_quota_cost"))
                            {
                                int.TryParse(heads[temp], out cost);
                            }

                            if (temp.ToLower().Equals("rm_quota_remain"))
                            {
                                int.TryParse(heads[temp], out remain);
                            }
                        }
                        result.resultCode = reCode;
                        result.quotaCost = cost;
                        result.quotaRemain = remain;
                    }

                    //获取返回数据
                    string strOutput = string.Empty;
                    using (StreamReader read = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8))
                    {
                        strOutput = read.ReadToEnd();
                    }

                    //不存在返回数据时
                    if (string.IsNullOrEmpty(strOutput))
                    {
                        // An empty reply ends the call with DataIsEmpty. The result code and quota
                        // figures read above are kept on the returned result.
                        StringBuilder sbLog = new StringBuilder();
                        sbLog.AppendLine("发起API请求获取到网络返回空对象。");
                        sbLog.AppendLine("url:" + url);
                        sbLog.AppendLine("jsonData:" + jsonData);
                        LogHolder.Logger.Error(sbLog.ToString());
                        result.status = ResultStatus.DataIsEmpty;
                        return result;
                    }

                    APIFailures apiFailures = null;
                    //建议：业务数据请使用独立的服务请求工具执行，系统错误服务使用此工具。
                    if (result.resultCode == 10000)
                    {
                        result.status = ResultStatus.Success;
                        // The reply is first read as the shape with an array of affected IDs. The
                        // count shape is only tried when that read yields null.
                        MiddleFailureAffIds failures = MyJson.Deserialize<MiddleFailureAffIds>(strOutput);
                        if (failures != null)
                        {
                            if (failures.failures != null && failures.failures.Length > 0) //部分请求失败
                            {
                                // When failures are listed, a null or non-empty affected array
                                // counts as partial failure. An empty array means nothing
                                // succeeded, which gives Fail.
                                if (failures.affectedRecords == null || failures.affectedRecords.Length > 0)
                                {
                                    result.status = ResultStatus.PartFail; //1,
                                }
                                else
                                {
                                    result.status = ResultStatus.Fail; //2
                                }
                            }
                            else
                            {
                                result.status = ResultStatus.Success; //0
                            }

                            result.failures = failures.failures;
                        }
                        else
                        {
                            MiddleFailureAffCount failures1 = MyJson.Deserialize<MiddleFailureAffCount>(strOutput);
                            if (failures1 != null)
                            {
                                if (failures1.failures != null && failures1.failures.Length > 0) //部分请求失败
                                {
                                    // In the count shape, any positive affected count with
                                    // failures gives PartFail, and zero gives Fail.
                                    if (failures1.affectedRecords > 0)
                                    {
                                        result.status = ResultStatus.PartFail; //1,
                                    }
                                    else
                                    {
                                        result.status = ResultStatus.Fail; //2
                                    }
                                }
                                else
                                {
                                    result.status = ResultStatus.Success; //0
                                }

                                result.failures = failures1.failures;
                            }
                        }

                        // The typed body is parsed from the same text, whatever status the failure
                        // shape produced.
                        result.body = MyJson.Deserialize<T>(strOutput);
                    }
                    else if (result.resultCode == 10001) //部分请求失败
                    {
                        // Codes 10001 and 10002 are handled alike: the body is parsed, the status
                        // is PartFail, and failures are read from the APIFailures shape.
                        result.body = MyJson.Deserialize<T>(strOutput);
                        result.status = ResultStatus.PartFail;//1,
                        apiFailures = MyJson.Deserialize<APIFailures>(strOutput);
                    }
                    else if (result.resultCode == 10002) //部分请求失败
                    {
                        result.body = MyJson.Deserialize<T>(strOutput);
                        result.status = ResultStatus.PartFail;
                        apiFailures = MyJson.Deserialize<APIFailures>(strOutput);
                    }
                    else //请求失败
                    {
                        // Every other code, including 0 from a missing rm_code header, gives Fail.
                        result.body = MyJson.Deserialize<T>(strOutput);
                        result.status = ResultStatus.Fail;
                        apiFailures = MyJson.Deserialize<APIFailures>(strOutput);
                    }

                    //限额问题只会在数据返回集的APIFailures，
                    if (apiFailures != null && apiFailures.failures != null && apiFailures.failures.Length > 0)
                    {
                        // The APIFailures list only replaces result.failures when it is non-empty.
                        // On the 10000 path apiFailures stays null, so failures set there are
                        // kept.
                        result.failures = apiFailures.failures;
                    }

                    //获取请求返回结果对象
                    if (result.body == null) //返回错误对象
                    {
                        StringBuilder sbLog = new StringBuilder();
                        sbLog.AppendLine("发起API请求获取到类型为" + typeof(T).Name + "对象为空");
                        sbLog.AppendLine("url:" + url);
                        sbLog.AppendLine("jsonData:" + jsonData);
                        LogHolder.Logger.Error(sbLog.ToString());
                        // A null body replaces the whole result with a fresh Fail result. The
                        // result code, quota figures and failures gathered so far are dropped.
                        result = new Result<T>() { status = ResultStatus.Fail };
                        return result;
                    }

                    if (!isReVaildToken && result.status != ResultStatus.Success && result.failures != null && result.failures.Length > 0)
                    {
                        // The callback receives 1, the account id and the first failure's code. A
                        // non-empty return is taken as a replacement access token.
                        string reVaildToken = Config.VailTokenError?.Invoke(1, header.accountId, result.failures[0].code);
                        if (!string.IsNullOrEmpty(reVaildToken))
                        {
                            header.accessToken = reVaildToken;
                            // The resend passes true, so a failure on the second reply cannot
                            // trigger another refresh. The current repeatTime is passed through
                            // unchanged.
                            return SendRequest<T>(header, url, jsonData,repeatTime, true);
                        }
                    }

                    if (result.status != ResultStatus.Success)
                    {
                        // Without a failure list, the log shows code -1 and a fixed message.
                        long failCode = -1;
                        string failDesc = "升级刷新Token单元服务异常。";
                        if (result.failures != null && result.failures.Length > 0)
                        {
                            failCode = result.failures[0].code;
                            failDesc = result.failures[0].desc;
                        }
                        StringBuilder sbLog = new StringBuilder();
                        sbLog.AppendLine(string.Format("APi返回失败错误代码：{0}，原因：{1}",failCode , failDesc));
                        sbLog.AppendLine("url:" + url);
                        LogHolder.Logger.Error(sbLog.ToString());
                    }
                }
            }
            catch (WebException ex) //请求网络失败
            {
                // With the default of 3 the request is attempted three times: 3 becomes 2 and
                // retries, 2 becomes 1 and retries, then 1 becomes 0 and gives WebFail.
                // Intermediate attempts return the nested call's result without logging here.
                repeatTime--;
                if (repeatTime > 0)
                {
                    return SendRequest<T>(header, url, jsonData, repeatTime);
                }
                else
                {
                    result.status = ResultStatus.WebFail;
                }
                StringBuilder sbLog = new StringBuilder();
                sbLog.AppendLine("发起API请求遇到未知的错误");
                sbLog.AppendLine("url:" + url);
                sbLog.AppendLine("jsonData:" + jsonData);
                LogHolder.Logger.Error(sbLog.ToString(),ex);
                return result;
            }
            catch (Exception ex) //其他接口错误
            {
                // Any exception other than WebException is not retried and ends with Fail after
                // logging.
                result.status = ResultStatus.Fail;
                StringBuilder sbLog = new StringBuilder();
                sbLog.AppendLine("发起API请求遇到未知的错误");
                sbLog.AppendLine("url:" + url);
                sbLog.AppendLine("jsonData:" + jsonData);
                LogHolder.Logger.Error(sbLog.ToString(), ex);
                return result;
            }
            finally
            {
                try
                {
                    // This block also runs after the early returns above. Errors raised while
                    // aborting or closing are logged and swallowed, so they do not replace the
                    // result being returned.
                    if (request != null)
                    {
                        request.Abort();
                        request = null;
                    }

                    if (requestStream != null)
                    {
                        requestStream.Close();
                        requestStream = null;
                    }
                }
                catch (Exception ex)
                {
                    LogHolder.Logger.Error("关闭网络请求或IO流对象时，发生异常", ex);
                }
            }

            // Reached after a successful reply, or after a non-success reply that has already been
            // logged.
            return result;
        }
    }
}
