/*
 * Downloads files over HTTP with WebRequest, streams the response bytes to disk, reports the
 * running byte count to a Progress object and returns Success or Failed. DownloadFiles handles a
 * batch: it saves each URL under a generated name in a download folder, extracts it as a ZIP
 * through UnZip and hands back the first extracted file per URL. DownloadFile handles one URL at a
 * caller-given path and picks DownloadRaw or DownloadGzip by the requested type or by the response
 * content type. Both entry points set up the request, choose the proxy, handle errors and abort
 * the request in finally in the same way.
 */
namespace QuaveNor.FileDownload
{
    /// <summary>
    /// Holds no state; every call builds its own request and streams, so concurrent calls share
    /// nothing here.
    /// </summary>
    internal class FileDownloader
    {
        #region 下载文件(多文件下载)
        /// <summary>
        /// Any exception returns Failed with _outpath allocated but only partly filled. If UnZip
        /// returns false the loop stops, later entries stay null, and the method still returns
        /// Success.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Prilarix.Common.ProgressState DownloadFiles(Prilarix.Common.Progress _progress, string[] _urls, out string[] _outpath)
        {
            // Sized to match the input so _outpath[i] pairs with _urls[i]; a null _urls throws
            // here, before the try, so the caller gets the exception instead of Failed.
            _outpath = new string[_urls.Length];
            // Declared outside the try so finally can abort it; it is reassigned per URL, so only
            // the last request created is aborted.
            System.Net.WebRequest myReq = null;
            try
            {
                // Kept outside the loop, so progress is cumulative across all URLs: files of 300
                // and 200 bytes end with a reported 500.
                int readSize = 0;
                for (int i = 0; i < _urls.Length; i++)
                {
                    // A fresh GUID per download keeps files in the shared download folder from
                    // colliding.
                    var fileName = Prilarix.Common.MyGuid.NewGuid(); ;
                    // Despite its name, response holds the local file path: the configured
                    // download folder plus the GUID plus a fixed suffix.
                    var response = System.IO.Path.Combine(QuaveNor.Config.GetDownFilePath(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(169754)), fileName + j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(302830));
                    var fileInfo = new System.IO.FileInfo(response);
                    if (!fileInfo.Directory.Exists)
                    {
                        System.IO.Directory.CreateDirectory(fileInfo.Directory.FullName);
                    }
                    myReq = System.Net.WebRequest.Create(_urls[i]);
                    myReq.Method = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135568);
                    myReq.Headers.Set(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135578), j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135612));
                    // Only when the system proxy is not selected is the proxy from Sogou.Config
                    // assigned; otherwise WebRequest keeps its default proxy.
                    if (!QuaveNor.Sogou.Config.IsSysProxy)
                    {
                        myReq.Proxy = QuaveNor.Sogou.Config.Proxy;
                    }
                    // The as cast yields null for a non-HTTP response, which then fails at
                    // ContentLength and lands in the general catch as Failed.
                    using (System.Net.WebResponse myRsp = myReq.GetResponse() as System.Net.HttpWebResponse)
                    {
                        long totalBytes = myRsp.ContentLength;
                        using (System.IO.Stream st = myRsp.GetResponseStream())
                        {
                            // The GUID name is new, so OpenOrCreate in practice starts an empty
                            // file.
                            using (System.IO.FileStream so = new System.IO.FileStream(response, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write))
                            {
                                // Reads up to 100 KB at a time; Read returning 0 marks the end of
                                // the body.
                                byte[] by = new byte[1024 * 100];
                                while (true)
                                {
                                    int osize = st.Read(by, 0, by.Length);
                                    if (osize <= 0)
                                    { break; }
                                    readSize = readSize + osize;
                                    so.Write(by, 0, osize);
                                    // The progress value is a byte count, not a percentage.
                                    _progress.SetValue(readSize);
                                }
                            }
                        }
                    }
                    // Extracts beside the download into a folder named after it without extension,
                    // e.g. D/G.ext goes to D/G.
                    var unZipPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(response), System.IO.Path.GetFileNameWithoutExtension(response));
                    // UnZip returns false only when the downloaded file is missing; a corrupt
                    // archive throws instead and reaches the general catch.
                    if (!UnZip(response, unZipPath))
                    {
                        _progress.SetText(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(302842));
                        break;
                    }
                    else
                    {
                        // Takes the first file of the folder's top level; an archive with no
                        // top-level file throws IndexOutOfRangeException, which returns Failed.
                        _outpath[i] = System.IO.Directory.GetFiles(unZipPath)[0];
                    }
                }
                _progress.SetValue(readSize);
            }
            catch (System.Net.WebException ex)
            {
                // The WebException status goes into the progress text, and the URLs joined by
                // commas go with the exception to Error.
                _progress.SetText(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135886) + ex.Status.ToString() + j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135900));
                eyJeTAnyPivby6usMP.XZFNyqDoZBBe0qPjqa.koG6gVbVyR.Error(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135664) + string.Join(",", _urls), ex);
                return Prilarix.Common.ProgressState.Failed;
            }
            catch (System.Exception ex)
            {
                _progress.SetText(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135906));
                eyJeTAnyPivby6usMP.XZFNyqDoZBBe0qPjqa.koG6gVbVyR.Error(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135744) + string.Join(",", _urls), ex);
                return Prilarix.Common.ProgressState.Failed;
            }
            finally
            {
                // Abort has its own try so a failure here is only logged and never replaces the
                // return value or a pending return.
                try
                {
                    if (myReq != null)
                    {
                        myReq.Abort();
                        myReq = null;
                    }
                }
                catch (System.Exception ex)
                {
                    eyJeTAnyPivby6usMP.XZFNyqDoZBBe0qPjqa.koG6gVbVyR.Error(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135818), ex);
                }
            }

            return Prilarix.Common.ProgressState.Success;
        }
        #endregion
        #region 下载文件(单文件)
        /// <summary>
        /// Writes straight to _localPath; _fileDownLoadType decides how the body is decoded or
        /// whether it is saved.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Prilarix.Common.ProgressState DownloadFile(Prilarix.Common.Progress _progress, string _url, string _localPath, sRgSw6L2HRxbZoq0nQl.FQlXhsL1RpIOstjkfoT _fileDownLoadType)
        {
            System.Net.WebRequest myReq = null;
            try
            {
                var fileInfo = new System.IO.FileInfo(_localPath);
                // The folder is created only when neither the file nor its folder exists; an
                // existing file implies its folder exists.
                if (!fileInfo.Exists && !System.IO.Directory.Exists(fileInfo.DirectoryName))
                {
                    System.IO.Directory.CreateDirectory(fileInfo.DirectoryName);
                }
                myReq = System.Net.WebRequest.Create(_url);
                myReq.ContentType = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(302870);
                myReq.Method = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135568);
                myReq.Headers.Set(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135578), j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135612));
                if (!QuaveNor.Sogou.Config.IsSysProxy)
                {
                    myReq.Proxy = QuaveNor.Sogou.Config.Proxy;
                }
                int readSize = 0;
                // As in DownloadFiles, a non-HTTP response becomes null here and fails in the
                // chosen branch.
                using (System.Net.WebResponse myRsp = myReq.GetResponse() as System.Net.HttpWebResponse)
                {
                    // OnlyDown saves bytes as received, Zip gunzips them, NoDown sends the request
                    // but writes nothing and leaves readSize at 0, and any other value sniffs the
                    // response content type.
                    switch (_fileDownLoadType)
                    {
                        case sRgSw6L2HRxbZoq0nQl.FQlXhsL1RpIOstjkfoT.OnlyDown:
                            readSize = DownloadRaw(_progress, myRsp, _localPath);
                            break;
                        case sRgSw6L2HRxbZoq0nQl.FQlXhsL1RpIOstjkfoT.Zip:
                            readSize = DownloadGzip(_progress, myRsp, _localPath);
                            break;
                        case sRgSw6L2HRxbZoq0nQl.FQlXhsL1RpIOstjkfoT.NoDown:
                            break;
                        default:
                            // A null ContentType counts as no match, so the body is saved raw.
                            if (myRsp.ContentType?.Contains(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135624)) ?? false)
                            {
                                readSize = DownloadGzip(_progress, myRsp, _localPath);
                            }
                            else
                            {
                                readSize = DownloadRaw(_progress, myRsp, _localPath);
                            }
                            break;
                    }
                    // For gzip this is the decompressed byte count, not the bytes sent over the
                    // wire.
                    _progress.SetValue(readSize);
                }
            }
            catch (System.Net.WebException ex)
            {
                _progress.SetText(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135886) + ex.Status.ToString() + j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135900));
                eyJeTAnyPivby6usMP.XZFNyqDoZBBe0qPjqa.koG6gVbVyR.Error(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135664) + _url, ex);
                return Prilarix.Common.ProgressState.Failed;
            }
            catch (System.Exception ex)
            {
                _progress.SetText(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135906));
                eyJeTAnyPivby6usMP.XZFNyqDoZBBe0qPjqa.koG6gVbVyR.Error(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135744) + _url, ex);
                return Prilarix.Common.ProgressState.Failed;
            }
            finally
            {
                try
                {
                    if (myReq != null)
                    {
                        myReq.Abort();
                        myReq = null;
                    }
                }
                catch (System.Exception ex)
                {
                    eyJeTAnyPivby6usMP.XZFNyqDoZBBe0qPjqa.wtf6qF7H2w.Error(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135818), ex);
                }
            }

            return Prilarix.Common.ProgressState.Success;
        }
        #endregion
        #region 下载文件(GZIP压缩)
        /// <summary>
        /// Returns the number of decompressed bytes written; FileMode.Create truncates an existing
        /// file at _localPath.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int DownloadGzip(Prilarix.Common.Progress _progress, System.Net.WebResponse myRsp, string _localPath)
        {
            int readSize = 0;
            long totalBytes = myRsp.ContentLength;
            using (System.IO.Stream st = myRsp.GetResponseStream())
            {
                // Disposing the GZipStream also disposes the response stream beneath it, and the
                // outer using then disposes it again without effect.
                using (System.IO.Stream so = new System.IO.Compression.GZipStream(st, System.IO.Compression.CompressionMode.Decompress))
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(_localPath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                    {
                        // A 1 KB buffer means progress is reported at least every 1024
                        // decompressed bytes.
                        byte[] by = new byte[1024];
                        while (true)
                        {
                            // Polls every 10 ms until the stream reports it can be read.
                            if (!so.CanRead)
                            {
                                System.Threading.Thread.Sleep(10);
                                continue;
                            }
                            int osize = so.Read(by, 0, by.Length);
                            if (osize <= 0)
                            { break; }
                            readSize = readSize + osize;
                            fs.Write(by, 0, osize);
                            _progress.SetValue(readSize);
                        }
                    }
                }
            }
            return readSize;
        }
        #endregion
        #region 下载文件(原文下载)
        /// <summary>
        /// Returns the number of bytes written; FileMode.Create truncates an existing file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int DownloadRaw(Prilarix.Common.Progress _progress, System.Net.WebResponse myRsp, string _localPath)
        {
            int readSize = 0;
            long totalBytes = myRsp.ContentLength;
            using (System.IO.Stream st = myRsp.GetResponseStream())
            {
                using (System.IO.FileStream so = new System.IO.FileStream(_localPath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                {
                    // ContentLength is -1 when unknown, giving a 100 KB buffer; a 5000-byte body
                    // gets a 5000-byte buffer, and a 0 length gives an empty buffer whose first
                    // Read returns 0, leaving an empty file.
                    byte[] by = new byte[totalBytes >= 0 ? totalBytes : 1024 * 100];
                    while (true)
                    {
                        if (!st.CanRead)
                        {
                            System.Threading.Thread.Sleep(10);
                            continue;
                        }
                        int osize = st.Read(by, 0, by.Length);
                        if (osize <= 0)
                        { break; }
                        readSize = readSize + osize;
                        so.Write(by, 0, osize);
                        _progress.SetValue(readSize);
                    }
                }
            }

            return readSize;
        }
        #endregion
        #region ZIP解压
        /// <summary>
        /// Returns false only when the archive file is missing; otherwise it extracts every file
        /// entry that stays inside saveDir and returns true, letting read errors propagate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool UnZip(string file, string saveDir)
        {
            if (System.IO.File.Exists(file) == false)
            {
                return false;
            }
            using (var s = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(System.IO.File.OpenRead(file)))
            {
                if (System.IO.Directory.Exists(saveDir) == false)
                {
                    System.IO.Directory.CreateDirectory(saveDir);
                }
                // A trailing separator keeps the prefix check below from accepting a sibling
                // folder, e.g. saveDir "out" must not match "out2".
                string baseDir = System.IO.Path.GetFullPath(saveDir);
                if (!baseDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                {
                    baseDir += System.IO.Path.DirectorySeparatorChar;
                }
                ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    // Directory entries and empty names are skipped; folders are created on demand
                    // from each file's path.
                    if (!string.IsNullOrEmpty(theEntry.Name) && theEntry.IsFile)
                    {
                        string fileName = System.IO.Path.GetFullPath(System.IO.Path.Combine(saveDir, theEntry.Name));
                        // Entries whose resolved path leaves saveDir, such as "../x.txt", are
                        // skipped; the comparison ignores case.
                        if (!fileName.StartsWith(baseDir, System.StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        var fileInfo = new System.IO.FileInfo(fileName);
                        if (!System.IO.Directory.Exists(fileInfo.DirectoryName))
                        {
                            System.IO.Directory.CreateDirectory(fileInfo.DirectoryName);
                        }
                        // Runs on the target path before File.Create, so an entry replaces any
                        // file already there.
                        QuaveNor.FileManager.DeleteFile(fileName);
                        using (System.IO.FileStream streamWriter = System.IO.File.Create(fileName))
                        {
                            int size = 1024;
                            byte[] data = new byte[size];
                            while (true)
                            {
                                // Reads the current entry's data only; 0 marks the end of that
                                // entry, and GetNextEntry then moves on.
                                size = s.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                    break;
                            }

                            streamWriter.Close();
                        }
                    }
                }
                s.Close();
                return true;
            }
        }
        #endregion
    }
}
