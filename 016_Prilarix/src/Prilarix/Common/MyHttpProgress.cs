/*
 * Downloads an HTTP response body to a file and reports the bytes as they arrive, with optional
 * gzip decompression, and builds URL query strings from objects. The four public GET/POST methods
 * only choose the verb, whether a body is sent and the transfer mode, then hand off to HttpTask.
 * HttpTask runs in two phases: it builds and sends the request, then reads the response into
 * saveFile. Any exception in either phase is logged and turned into ProgressState.Fail, so callers
 * only check the returned state. TimeOut, IsSysProxy and Proxy are instance fields, so every call
 * on the same instance shares them.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.IO.Compression;
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography.X509Certificates;
using Prilarix.Common;
using App.Logging;

namespace Prilarix.Common
{
    public partial class MyHttpProgress
    {
        /// <summary>
        /// web请求超时时间
        /// </summary>
        public int TimeOut = 60 * 1000;
        /// <summary>
        /// 是否走浏览器代理
        /// </summary>
        public bool IsSysProxy = false;
        /// <summary>
        /// 代理类
        /// </summary>
        public IWebProxy Proxy = null;

         
        /// <summary>
        /// Neither phase lets an exception escape; each catch aborts what exists and returns Fail.
        /// The encoding argument is accepted but not read here.
        /// </summary>
        private ProgressState HttpTask(Progress progress, string method, TransferMode httpTaskType, string url, Encoding encoding, Action<WebRequest> action, byte[] postData, string saveFile, Action<WebResponse> resAction = null)
        {
            WebRequest request = null;

            try
            {
                request = WebRequest.Create(url);
                request.Method = method;
                // A TimeOut of zero or below leaves the request's default timeout in place.
                if (TimeOut > 0) { request.Timeout = TimeOut; }
                // When IsSysProxy is false the Proxy field is applied even if it is null, which
                // for WebRequest means connecting without a proxy; when true, the default system
                // proxy is kept.
                if (!IsSysProxy)
                {
                    request.Proxy = Proxy;
                }
                // The caller's hook runs after method, timeout and proxy are set, so it can
                // override them, but before the body is written, because headers cannot change
                // once the request stream is open.
                if (action != null) { action(request); }
                if (postData != null)
                {
                    // ContentLength must be set before GetRequestStream, and it must match the
                    // bytes written below, or the request fails.
                    request.ContentLength = postData.Length;
                    using (Stream reqstream = request.GetRequestStream())
                    {
                        reqstream.Write(postData, 0, postData.Length);
                    }
                }

            }
            catch (WebException wex)
            {
                // The request may still be null if WebRequest.Create itself threw, hence the
                // null-conditional.
                request?.Abort();
                LogHolder.GeneralLog.Error(" HTTP访问失败 " + url + " 域名不能访问?", wex);
                return ProgressState.Fail;
            }
            catch (Exception ex)
            {
                request?.Abort();
                LogHolder.GeneralLog.Error(" HTTP访问失败 " + url + " 域名不能访问?", ex);
                return ProgressState.Fail;
            }
            WebResponse response = null;
            try
            {
                // iTotal is declared outside the using blocks so the final progress report after
                // the switch can still read it.
                int iTotal = 0;
                using (response = request.GetResponse())
                {
                    // resAction sees the response before its stream is read, for example to
                    // inspect headers.
                    if (resAction != null) { resAction(response); }
                    long contentLangth = response.ContentLength;
                    using (Stream datastream = response.GetResponseStream())
                    {
                        switch (httpTaskType)
                        {
                            case TransferMode.DownFile:

                                // The check runs only after the response has arrived; returning
                                // here still disposes the response through the enclosing using.
                                if (string.IsNullOrEmpty(saveFile))
                                {
                                    LogHolder.GeneralLog.Error(" HTTP访问失败 " + url + " 域名不能访问?");
                                    return ProgressState.Fail;
                                }
                                FileInfo writefi = new FileInfo(saveFile);
                                // The directory is created only when it is missing.
                                // FileMode.Create below truncates an existing file, so a failed
                                // download leaves a partial file behind.
                                if (!writefi.Exists && !Directory.Exists(writefi.DirectoryName))
                                {
                                    Directory.CreateDirectory(writefi.DirectoryName);
                                }
                                using (FileStream writestream = new FileStream(saveFile, FileMode.Create, FileAccess.Write))
                                {
                                    // The buffer is 100 KB; Read may return fewer bytes, so only
                                    // realLength bytes are written and counted.
                                    byte[] bytes = new byte[1024 * 100];
                                    while (true)
                                    {
                                        int realLength = datastream.Read(bytes, 0, bytes.Length);
                                        if (realLength <= 0) { break; };
                                        iTotal += realLength;
                                        writestream.Write(bytes, 0, realLength);
                                        // Example with chunks of 102400 and 30720 bytes: append
                                        // mode receives 102400 then 30720, while total mode
                                        // receives 102400 then 133120, plus the final 133120 after
                                        // the loop.
                                        progress?.SetValue((progress.IsAppend) ? realLength : iTotal);
                                    }
                                }



                                break;
                            case TransferMode.DownFileGzip:

                                if (string.IsNullOrEmpty(saveFile))
                                {
                                    LogHolder.GeneralLog.Error(" HTTP访问失败 " + url + " 域名不能访问?");
                                    return ProgressState.Fail;
                                }
                                FileInfo writefi2 = new FileInfo(saveFile);
                                if (!writefi2.Exists && !Directory.Exists(writefi2.DirectoryName))
                                {
                                    Directory.CreateDirectory(writefi2.DirectoryName);
                                }
                                // Decompression wraps the network stream, so iTotal and progress
                                // count decompressed bytes written to disk, not bytes received.
                                using (GZipStream zipStream = new GZipStream(datastream, CompressionMode.Decompress))
                                {
                                    using (FileStream writestream = new FileStream(saveFile, FileMode.Create, FileAccess.Write))
                                    {
                                        byte[] bytes = new byte[1024 * 100];
                                        while (true)
                                        {
                                            int realLength = zipStream.Read(bytes, 0, bytes.Length);
                                            if (realLength <= 0) { break; };
                                            iTotal += realLength;
                                            writestream.Write(bytes, 0, realLength);
                                            progress?.SetValue((progress.IsAppend) ? realLength : iTotal);
                                        }
                                    }
                                }


                                break;


                        }
                    }
                }
                // After the loop the full byte count is reported once more unless IsAppend is
                // set, because append mode has already reported every chunk.
                if (progress != null && !progress.IsAppend) { progress.SetValue(iTotal); }
            }
            catch (WebException wex)
            {
                // The response is null here when GetResponse itself threw, for example on an HTTP
                // error status. The request is not null because the first phase succeeded.
                if (response != null) { response.Close(); }
                response?.Dispose();
                response = null;
                request.Abort();
                LogHolder.GeneralLog.Error(" HTTP " + method + " 访问失败 " + url + " 域名不能访问?", wex);
                return ProgressState.Fail;
            }
            catch (Exception ex)
            {
                if (response != null) { response.Close(); }
                response?.Dispose();
                response = null;
                request.Abort();

                LogHolder.GeneralLog.Error(" HTTP " + method + " 访问失败 " + url + " StackTrace:", ex);
                return ProgressState.Fail;
            }
            // Success is returned only after the whole body was written. If the switch matched
            // neither mode, nothing is read and Success is still returned.
            return ProgressState.Success;
        }



        /// <summary>
        ///  Http Get访问
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="url"></param>
        /// <param name="encoding"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public ProgressState Get(Progress progress, string url, Encoding encoding, Action<WebRequest> action, string saveFile, Action<WebResponse> resAction = null)
        {
            // With no post data, no request body or ContentLength is sent; the response is saved
            // unchanged.
            return HttpTask(progress, "GET", TransferMode.DownFile, url, encoding, action, null, saveFile, resAction);
        }
        /// <summary>
        /// Http Get访问 有Gzip压缩
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="url"></param>
        /// <param name="encoding"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public ProgressState GetGzip(Progress progress, string url, Encoding encoding, Action<WebRequest> action, string saveFile, Action<WebResponse> resAction = null)
        {
            // Same as Get, but the response body is gunzipped while it is written to saveFile.
            return HttpTask(progress, "GET", TransferMode.DownFileGzip, url, encoding, action,  null, saveFile, resAction);
        }




        /// <summary>
        /// Http Post访问
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="url"></param>
        /// <param name="encoding"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public ProgressState Post(Progress progress, string url, Encoding encoding, byte[] postData, Action<WebRequest> action, string saveFile, Action<WebResponse> resAction = null)
        {
            // postData is written as the request body with a matching ContentLength; passing null
            // sends a POST without a body.
            return HttpTask(progress, "POST", TransferMode.DownFile, url, encoding, action, postData, saveFile, resAction);
        }
        /// <summary>
        /// Http Post访问 有Gzip压缩
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="url"></param>
        /// <param name="encoding"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public ProgressState PostGzip(Progress progress, string url, Encoding encoding, byte[] postData, Action<WebRequest> action, string saveFile, Action<WebResponse> resAction = null)
        {
            // Combines a POST body with gzip decompression of the response into saveFile.
            return HttpTask(progress, "POST", TransferMode.DownFileGzip, url, encoding, action, postData, saveFile, resAction);
        }




        //a=1&b=2 对对象进行Url参数转换
        public string UrlQuerys(object data, string top = "")
        {
            // The JSON round trip flattens the object's non-null members into a string map. A null
            // result returns an empty string, and top is not added.
            Dictionary<string, string> dics = MyJson.Deserialize<Dictionary<string, string>>(MyJson.SerializeObjectIgnoreNull(data, ""));
            if (dics == null)
            {
                return string.Empty;
            }
            else
            {
                var str = new StringBuilder();
                foreach (var item in dics)
                {
                    // Only values are URL-encoded; keys are appended as they are. Example: {a="1",
                    // b="x y"} gives "&a=1&b=x+y".
                    str.Append("&" + item.Key + "=" + HttpUtility.UrlEncode(item.Value));
                }
                if (str.Length > 1)
                {
                    // The leading "&" is removed and top is put in front, so top "?" gives
                    // "?a=1&b=x+y". An empty map returns an empty string without top.
                    return top + str.Remove(0, 1).ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }
    }
}
