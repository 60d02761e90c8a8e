/*
 * Downloads a zip file by HTTP GET to a local path, reporting the running byte count to a
 * Progress. It then extracts the file into a folder beside it and returns the path of the first
 * extracted file through accountImgLocal. Web and other errors are logged, shown as progress text
 * and returned as STATUS.Fail. The request is aborted whether the download succeeds or fails.
 */
using System;
using System.IO;
using System.Net;
using Prilarix.Common;
using STATUS = Prilarix.Common.ProgressState;
using ICSharpCode.SharpZipLib.Zip;
namespace QuaveNor.QH360
{
    internal class ZipDownloader
    {
        #region 公共方法

        /// <summary>
        /// accountImgLocal stays empty unless extraction succeeds; a failed unzip still returns
        /// Success.
        /// </summary>
        internal static STATUS DownloadZip(Progress progress, string url, string localpath, out string accountImgLocal)
        {
            accountImgLocal = string.Empty;

            WebRequest request = null;
            try
            {
                //目录不存在则创建
                FileInfo finfo = new FileInfo(localpath);
                // The directory is created only when neither the file nor its directory exists
                // yet.
                if (!finfo.Exists && !Directory.Exists(finfo.DirectoryName))
                {
                    Directory.CreateDirectory(finfo.DirectoryName);
                }
                //创建HttpWeb连接            实例化连接信息
                request = WebRequest.Create(url);
                //请求方式是GET
                request.Method = "GET";
                //关闭长链接
                request.Headers.Set("Connection", "Close");
                //是否开启Keep_alive状态
                request.Headers.Set("Keep-Alive", "False");

                //判断是否需要使用代理IP
                if (Config.IsSysProxy == false)
                {
                    // Config.Proxy is applied only when the system proxy is not in use; otherwise
                    // the request keeps its default proxy.
                    request.Proxy = Config.Proxy;
                }
                int rSize = 0;
                //发送Download请求
                using (var WebResponse = (HttpWebResponse)request.GetResponse())
                {
                    var totalLength = WebResponse.ContentLength;
                    //读取响应的数据流
                    using (var stream = WebResponse.GetResponseStream())
                    {
                        using (FileStream fs = new FileStream(localpath, FileMode.Create, FileAccess.Write))
                        {

                            // The buffer holds 100 KB (102400 bytes). After each chunk, progress
                            // gets the running total in bytes, not a percentage.
                            byte[] nbytes = new byte[1024 * 100];
                           
                            while (true)
                            {
                                //读取内容
                                int read = stream.Read(nbytes, 0, nbytes.Length);
                                if (read <= 0)
                                {
                                    break;
                                }
                                rSize += read;
                                fs.Write(nbytes, 0, read);
                                progress.SetValue(rSize);
                            }
                        }

                    }
                }
                //强制进度到100%
                progress.SetValue(rSize);

                // The target is the zip's folder joined with its name without extension, so
                // a\b\x.zip extracts into a\b\x.
                string tmpfilepath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(localpath),
                    System.IO.Path.GetFileNameWithoutExtension(localpath));
                //将文件解压
                if (ZipHelper.UnZipFile(localpath, tmpfilepath))
                {
                    // Takes the first entry Directory.GetFiles returns; if the folder has no
                    // files, the index throws and the general catch returns Fail.
                    accountImgLocal = Directory.GetFiles(tmpfilepath)[0];
                }
                //查看是否完成
                progress.SetValue(rSize);
            }
            catch (WebException wex)
            {
                //进度关闭
                progress.SetText("网络连接" + wex.Status.ToString() + "失败，请重试...");
                //写入信息
                Log.Daily.Error("下载图片出错 " + url, wex);
                return STATUS.Fail;
            }
            catch (Exception ex)
            {
                //进度关闭
                progress.SetText("访问异常，请重试...");
                //写入信息
                Log.Daily.Error("下载图片出错 " + url, ex);
                return STATUS.Fail;
            }
            //关闭访问
            finally
            {
                try
                {
                    // Runs after both success and failure; errors from Abort are only logged, so
                    // they cannot change the return value.
                    if (request != null)
                    {
                        request.Abort();
                        request = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.Daily.Error("断开网络出错", ex);
                }
            }
            return STATUS.Success;
        }
        #endregion


    }
}
