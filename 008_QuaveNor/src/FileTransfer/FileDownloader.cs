/*
 * Sends a request body to a URL, saves the response stream to a local file and reports the running
 * byte count to a Progress object; it can then unpack the saved file into a folder beside it.
 * Download creates the target folder if needed, writes the body, copies the response in chunks and
 * aborts the request at the end. Any exception becomes ProgressState.Fail after the progress text
 * is set. DownloadAndExtract calls Download first and unpacks only when it succeeded.
 */
using System;
using System.IO;
using System.Net;
using eyJeTAnyPivby6usMP;
using Prilarix.Common;
using QuaveNor.Velsalix;
using j2t7m43cTDWuqdpUTSZ;

namespace FileTransfer
{
    internal class FileDownloader
    {
        internal static ProgressState Download(
            Progress progress,
            byte[] body,
            string url,
            string filePath)
        {
            WebRequest webRequest = null;
            try
            {
                var fileInfo = new FileInfo(filePath);

                // 目标目录不存在则创建
                if (!fileInfo.Exists && !Directory.Exists(fileInfo.DirectoryName))
                {
                    Directory.CreateDirectory(fileInfo.DirectoryName);
                }

                webRequest = WebRequest.Create(url);

                webRequest.Method = Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(181706);

                webRequest.Headers.Set(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135578), Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(303148));
                webRequest.ContentType = Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(303184);

                // 使用系统代理
                if (!Config.IsSysProxy)
                {
                    webRequest.Proxy = Config.Proxy;
                }

                var saveProgress = 0;

                // The whole body is written and its stream closed before GetResponse is called, so
                // body must be non-null.
                using (var requestStream = webRequest.GetRequestStream())
                {
                    requestStream.Write(body, 0, body.Length);
                }

                using (var response = (HttpWebResponse)webRequest.GetResponse())
                {
                    using (var ns = response.GetResponseStream())
                    {
                        // FileMode.Create truncates any existing file at filePath, so a failed
                        // transfer can leave a partial file.
                        using (var fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                        {
                            // The buffer holds 102,400 bytes. If every read fills it, a
                            // 250,000-byte response takes reads of 102,400, 102,400 and 45,200,
                            // and progress is set to 102,400, 204,800 and 250,000.
                            var bBytes = new byte[1024 * 100];
                            while (true)
                            {
                                var nReadSize = ns.Read(bBytes, 0, bBytes.Length);
                                if (nReadSize <= 0) break;

                                saveProgress += nReadSize;
                                fs.Write(bBytes, 0, nReadSize);

                                progress.SetValue(saveProgress);
                            }
                        }
                    }
                }

                progress.SetValue(saveProgress);
            }
            catch (WebException ex)
            {
                // WebException is caught before the general handler so that its Status can be put
                // into the progress text.
                progress.SetText(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135886) + ex.Status.ToString() + Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135900));

                XZFNyqDoZBBe0qPjqa.y9w67KYk8Q.Error(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135664) + url, ex);
                return ProgressState.Fail;
            }
            catch (Exception ex)
            {
                progress.SetText(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135906));

                XZFNyqDoZBBe0qPjqa.y9w67KYk8Q.Error(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135744) + url, ex);
                return ProgressState.Fail;
            }
            finally
            {
                // Abort runs on success and failure alike, and its own try keeps an exception from
                // Abort from escaping the method.
                try
                {
                    if (webRequest != null)
                    {
                        webRequest.Abort();
                        webRequest = null;
                    }
                }
                catch (Exception ex)
                {
                    XZFNyqDoZBBe0qPjqa.y9w67KYk8Q.Error(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135818), ex);
                }
            }

            // This is reached only when no exception was caught.
            return ProgressState.Success;
        }

		internal static ProgressState DownloadAndExtract(
            Progress progress,
            byte[] body,
            string url,
            string filePath,
            out string extractPath)
        {
            // extractPath stays empty whenever the download fails.
            extractPath = string.Empty;

            var state = Download(progress, body, url, filePath);
            try
            {
                if (state == ProgressState.Success)
                {
                    // For filePath "dir/pkg.zip" the target folder is "dir/pkg". The path is
                    // assigned before unpacking, so if UnZipFile throws, extractPath still holds
                    // it while Fail is returned.
                    extractPath = Path.Combine(Path.GetDirectoryName(filePath), Path.GetFileNameWithoutExtension(filePath));
                    QuaveNor.UnZipHelper.UnZipFile(filePath, extractPath);
                }
            }
            catch (Exception ex)
            {
                XZFNyqDoZBBe0qPjqa.y9w67KYk8Q.Error(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(303248), ex);
                return ProgressState.Fail;
            }

            // When Download did not succeed, its own state is passed through unchanged.
            return state;
        }
	}
}
