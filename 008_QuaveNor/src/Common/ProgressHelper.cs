using Prilarix.Common;

namespace QuaveNor.Common
{
    /// <summary>
    /// How a report file is fetched (008 Ellanix Download): from its address.
    /// </summary>
    public enum DownLoadType
    {
        Url = 0
    }

    /// <summary>
    /// The file download step of 008's Ellanix Download, in the form it calls (progress, address,
    /// local path, kind, tries): CommonHttp.DownloadFile, which retries and shows the bytes read.
    /// </summary>
    internal static class ProgressHelper
    {
        internal static ProgressState DownLoadFile(Progress progress, string url, string path, DownLoadType type, int tryNumber)
        {
            return CommonHttp.DownloadFile(progress, url, path, FkmgRayW9kybm6iVoR.BqeZ0s7fo4YNKnsBV8.Auto, tryNumber);
        }
    }

    /// <summary>
    /// Reads the rows of a downloaded zipped report (008 Ellanix Download): the archive is unpacked
    /// beside itself, and every entry whose name ends with ext (all, when ext is empty) is read as a
    /// comma-separated file through CsvManager.ReadFile (header row to action, each row to func).
    /// </summary>
    internal static class ExcelManager
    {
        internal static System.Collections.Generic.IEnumerable<T> ZipReadFileArrayStringArray<T, Index>(string path, System.Action<string, int, Index> action, System.Func<int, string[], Index, T> func, string ext) where Index : new()
        {
            string dir = path + "_unzip";
            if (!UnZipHelper.UnZipFile(path, dir))
            {
                yield break;
            }
            foreach (string file in System.IO.Directory.GetFiles(dir, "*", System.IO.SearchOption.AllDirectories))
            {
                if (!string.IsNullOrEmpty(ext) && !file.EndsWith(ext))
                {
                    continue;
                }
                foreach (T item in CsvManager.ReadFile<T, Index>(file, action, func, ','))
                {
                    yield return item;
                }
            }
        }
    }
}
