using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using log4net;
using Prilarix.Common;
using QuaveNor.Model;

namespace QuaveNor.Baidu.Feed
{
    // The instance forms the Baidu feed Download calls on the group, image and video APIs, handing
    // on to the lists they already hold.

    public partial class Group
    {
        internal ReturnArray<GroupBfInfo> ListByIds(Auth auth, long[] ids)
        {
            return ListGroups(auth, EIdType.Group, ids);
        }
    }

    public partial class Image
    {
        internal ReturnArray<Model.ImageInfo> GetList(Auth auth, Model.ImageList data)
        {
            return GetImages(auth, data);
        }
    }

    public partial class Video
    {
        internal ReturnArray<Model.VideoInfo> GetList(Auth auth, Model.VideoList data)
        {
            return ListVideo(auth, data);
        }
    }

    /// <summary>
    /// Reads the Baidu feed bulk and report files (Download): a .gz file (the bulk files are
    /// .tar.gz) is unpacked beside itself first, every file it holds being read in turn; the header
    /// row gives each column's title and position to action, every later row goes with that index to
    /// func (CsvManager.ReadFile with the given separator).
    /// </summary>
    internal static class CsvFileReader
    {
        internal static IEnumerable<T> Read<T, Index>(string path, Action<string, int, Index> action, Func<int, string[], Index, T> func, char split) where Index : new()
        {
            if (!path.EndsWith(".gz", StringComparison.OrdinalIgnoreCase))
            {
                foreach (T item in CsvManager.ReadFile<T, Index>(path, action, func, split))
                {
                    yield return item;
                }
                yield break;
            }
            string dir = path + "_unzip";
            Directory.CreateDirectory(dir);
            using (var gz = new GZipInputStream(File.OpenRead(path)))
            using (var tar = TarArchive.CreateInputTarArchive(gz, System.Text.Encoding.UTF8))
            {
                tar.ExtractContents(dir);
            }
            foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
            {
                foreach (T item in CsvManager.ReadFile<T, Index>(file, action, func, split))
                {
                    yield return item;
                }
            }
        }
    }

    internal partial class LogHelper
    {
        // The download and error logs the Baidu feed Download writes to: the Feed.Sdk log.
        internal static ILog DownLogger => Log;
        internal static ILog ErrorLogger => Log;
    }

    public partial class Config
    {
        /// <summary>
        /// The separator of the Baidu feed Download: between a material file's name and its
        /// extension, and between the columns of the files it reads (a choice: '.' is what the file
        /// names need; no file shows the value).
        /// </summary>
        public const char MdieaSplit = '.';

        /// <summary>
        /// The folder name under which the Baidu feed Download keeps its temporary files (a choice,
        /// no file shows it).
        /// </summary>
        public static string ImageTempPath = "BaiduFeed";

        /// <summary>
        /// The folder of the Baidu feed bulk and report files: the SDK's download folder of that name.
        /// </summary>
        public static string GetDownBFFilePath(string name)
        {
            return QuaveNor.Config.GetDownFilePath(name);
        }

        /// <summary>
        /// The folder of downloaded materials: the SDK's material folder of that name.
        /// </summary>
        public static string GetDownMaterialFilePath(string name)
        {
            return QuaveNor.Config.GetDownMaterialFilePath(name);
        }
    }
}

namespace QuaveNor
{
    /// <summary>
    /// How a file is written when it is downloaded (the Baidu feed Download): ReadOnly for the bulk
    /// files it reads, Create and CreateNew for the materials it keeps (numbered in order, a choice).
    /// </summary>
    public enum FileOperType
    {
        ReadOnly = 0,
        Create = 1,
        CreateNew = 2
    }

    public partial class FileManager
    {
        /// <summary>
        /// Downloads a file in a progress step (the Baidu feed Download): CommonHttp.DownloadFile,
        /// which retries and shows the bytes read.
        /// </summary>
        public static ProgressState down(Progress progress, string url, string path, FileOperType type, int tryNumber)
        {
            return CommonHttp.DownloadFile(progress, url, path, FkmgRayW9kybm6iVoR.BqeZ0s7fo4YNKnsBV8.Auto, tryNumber);
        }

        /// <summary>
        /// Downloads a file outside a progress (the Baidu feed material downloads): CommonHttp.DownloadFile.
        /// </summary>
        public static bool down(string url, string path, FileOperType type)
        {
            return CommonHttp.DownloadFile(url, path);
        }
    }
}
