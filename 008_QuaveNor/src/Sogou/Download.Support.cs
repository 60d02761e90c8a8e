using System;
using System.Collections.Generic;
using System.IO;
using Prilarix.Common;

namespace QuaveNor.Sogou.Helpers
{
    /// <summary>
    /// The HTTP method of a Sogou file download (Download's report steps).
    /// </summary>
    public enum EHttpMethod
    {
        GET = 0
    }

    /// <summary>
    /// The file downloads of the Sogou Download, in the forms it calls: the multi-file and the
    /// single-file download of QuaveNor.FileDownload.FileDownloader (which already names the Sogou
    /// proxy settings), handing on to them.
    /// </summary>
    internal static class HttpHelper
    {
        internal static ProgressState DownloadHttpFiles(Progress progress, string[] urls, out string[] files)
        {
            return FileDownload.FileDownloader.DownloadFiles(progress, urls, out files);
        }

        internal static ProgressState DownloadHttpFile(Progress progress, string url, string path, EHttpMethod method)
        {
            return FileDownload.FileDownloader.DownloadFile(progress, url, path, sRgSw6L2HRxbZoq0nQl.FQlXhsL1RpIOstjkfoT.OnlyDown);
        }
    }
}

namespace QuaveNor.Sogou
{
    /// <summary>
    /// Reads the rows of a downloaded Sogou file (Download's entity and report steps): the header
    /// row gives each column's title and position to action, every later row goes with that index
    /// to func (CsvManager.ReadFile, comma-separated). A zipped report (isZip) is unpacked beside
    /// itself first and each of its files read in turn.
    /// </summary>
    internal static class FileParser
    {
        internal static IEnumerable<T> Parse<T, TIndex>(string file, Action<string, int, TIndex> action, Func<int, string[], TIndex, T> func, bool isZip = false) where TIndex : new()
        {
            if (!isZip)
            {
                foreach (T item in CsvManager.ReadFile<T, TIndex>(file, action, func, ','))
                {
                    yield return item;
                }
                yield break;
            }
            string dir = file + "_unzip";
            if (!UnZipHelper.UnZipFile(file, dir))
            {
                yield break;
            }
            foreach (string path in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
            {
                foreach (T item in CsvManager.ReadFile<T, TIndex>(path, action, func, ','))
                {
                    yield return item;
                }
            }
        }
    }
}
