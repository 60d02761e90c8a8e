/*
 * Downloads a file by POSTing a prepared request body and streaming the response to disk while
 * reporting progress. getHttpFile returns ProgressState.Success or Fail and reports failures
 * through the Progress text and the log rather than throwing.
 */
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Logging;
using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
namespace QuaveNor.Lanmenia
{
    internal class Common
    {
        /// <summary>
        /// filebytes is sent unchanged as the request body, so the caller must already have encoded
        /// it to match the multipart content type. The parent directory is created only when both
        /// the file and its directory are absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ProgressState getHttpFile(Progress progress, byte[] filebytes, string savefilepath)
        {
            WebRequest request = null;
            try
            {
                System.IO.FileInfo file = new System.IO.FileInfo(savefilepath);
                if (!file.Exists && !System.IO.Directory.Exists(file.DirectoryName))
                {
                    System.IO.Directory.CreateDirectory(file.DirectoryName);
                }
                request = WebRequest.Create("https://api.e.qq.com/get_download_link");
                request.Method = "POST";
                request.Headers.Set("Accept-Encoding", "gzip, deflate");
                ((HttpWebRequest)request).AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                request.ContentType = "multipart/form-data";
                // Config.Proxy is applied only when the system proxy is not selected; otherwise
                // the request keeps its default proxy.
                if (!Config.IsSysProxy)
                {
                    request.Proxy = Config.Proxy;
                }
                using (System.IO.Stream req = request.GetRequestStream())
                {
                    req.Write(filebytes, 0, filebytes.Length);
                }
                int now = 0;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (System.IO.Stream resStream = response.GetResponseStream())
                    {
                        using (System.IO.FileStream fs1 = new System.IO.FileStream(savefilepath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                        {
                            // Reads in 102400-byte chunks, and progress gets the running byte
                            // total: a 250000-byte body reports 102400, then 204800, then 250000.
                            // FileMode.Create overwrites any existing file.
                            byte[] bytes = new byte[102400];
                            while (true)
                            {
                                int readLength = resStream.Read(bytes, 0, bytes.Length);
                                if (readLength <= 0) break;
                                now += readLength;
                                fs1.Write(bytes, 0, readLength);
                                progress.SetValue(now);
                            }
                        }
                    }
                }

                progress.SetValue(now);
                return ProgressState.Success;
            }
            catch (WebException webex)
            {
                // Network failures put the WebException status in the progress text, and any other
                // exception, including one from a null filebytes, gets a generic text. Both paths
                // return Fail.
                progress.SetText("下载文件失败,HttpStatusCode:" + webex.Status + ",请重新下载");
                LogHelper.Log.Error("TencentCommon.getHttpFile:" + savefilepath, webex);
                return ProgressState.Fail;
            }
            catch (Exception ex)
            {
                progress.SetText("下载媒体文件异常,请重新下载");
                LogHelper.Log.Error("TencentCommon.getHttpFile:" + savefilepath, ex);
                return ProgressState.Fail;
            }
            finally
            {
                // Aborting in finally releases the request on every path. An exception from Abort
                // is logged and swallowed, so it cannot replace the returned state.
                try
                {
                    if (request != null)
                    {
                        request.Abort();
                        request = null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Log.Error("TencentCommon.Error", ex);
                }
            }
        }
    }

}
