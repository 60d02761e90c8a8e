/*
 * Downloads one report file for an account from the agp download endpoint and writes it to
 * filePath, reporting bytes written through the given Progress. The request carries the account id
 * and file id in the query and the access token in a header. The body is copied to disk in 100 KB
 * chunks. Any failure is logged, shown as progress text and returned as Error, and the request is
 * aborted on every path.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace QuaveNor.Toutiao {
    internal class ReportFileDownloader
    {
        internal static Prilarix.Common.ProgressState DownloadFile(QuaveNor.Auth auth, long fileId, string accessToken, Prilarix.Common.Progress progress, string filePath)
        {
            WebRequest webRequest = null;
            try
            {
                FileInfo fileInfo = new FileInfo(filePath);
                // The directory is created only when it is missing; an existing file skips the
                // check, since its directory must already exist.
                if (!fileInfo.Exists && !Directory.Exists(fileInfo.DirectoryName))
                {
                    Directory.CreateDirectory(fileInfo.DirectoryName);
                }
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("https://agp.oceanengine.com/api/agp_download/download_file");
                stringBuilder.Append("?account_id=" + auth.AccountId.ToString());
                stringBuilder.Append("&file_id=" + fileId.ToString());
                webRequest = WebRequest.Create(stringBuilder.ToString());
                webRequest.Headers.Add("Access-Token", accessToken);
                webRequest.Method = "GET";
                // With the system proxy turned off in Config, the configured Proxy is set;
                // otherwise the request keeps the default proxy.
                if (!QuaveNor.Toutiao.Config.IsSysProxy)
                {
                    webRequest.Proxy = QuaveNor.Toutiao.Config.Proxy;
                }
                int num = 0;
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse())
                {
                    long contentLength = httpWebResponse.ContentLength;
                    using (Stream responseStream = httpWebResponse.GetResponseStream())
                    {
                        // FileMode.Create truncates an existing file, so a new download replaces
                        // it, and a copy that fails midway leaves a partial file behind.
                        using (FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                        {
                            byte[] array = new byte[102400];
                            for (;;)
                            {
                                int num2 = responseStream.Read(array, 0, array.Length);
                                // Read returns 0 only at the end of the stream.
                                if (num2 <= 0)
                                {
                                    break;
                                }
                                num += num2;
                                fileStream.Write(array, 0, num2);
                                // The progress value is the cumulative byte count, not a
                                // percentage.
                                progress.SetValue(num);
                            }
                        }
                    }
                }
                progress.SetValue(num);
            }
            catch (WebException ex)
            {
                progress.SetText("回话失败！" + ex.Status.ToString() + "，无可用文件下载！");
                Logger.Log.Error("头条报表文件下载失败", ex);
                return Prilarix.Common.ProgressState.Error;
            }
            catch (Exception ex2)
            {
                progress.SetText("无可用文件下载！");
                Logger.Log.Error("单文件SKU报表文件下载失败", ex2);
                return Prilarix.Common.ProgressState.Error;
            }
            finally
            {
                // Abort is wrapped so an exception from it is only logged and cannot replace the
                // Success or Error result already chosen.
                try
                {
                    if (webRequest != null)
                    {
                        webRequest.Abort();
                        webRequest = null;
                    }
                }
                catch (Exception ex3)
                {
                    Logger.Log.Error("单文件SKU报表查询流关闭异常", ex3);
                }
            }
            return Prilarix.Common.ProgressState.Success;
        }
    }
}
