using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using Prilarix.Common;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// The signed-in user that the download's log texts name (Download.cs): the user ConfigEvents
    /// reads; the code holds no user name beside it, so the name is the id's text.
    /// </summary>
    internal static class CachedUserInfos
    {
        internal static readonly CachedUserInfo Active = new CachedUserInfo();
    }

    internal class CachedUserInfo
    {
        public long UserId { get { return ConfigEvents.UserId; } }
        public string UserName { get { return ConfigEvents.UserId.ToString(); } }
    }

    /// <summary>The signed-in user's id as the download's log texts read it: ConfigEvents.UserId.</summary>
    internal static class CacheDataInternal
    {
        public static long UserInfoId { get { return ConfigEvents.UserId; } }
    }

    /// <summary>
    /// Gets a Baidu file and reads it into rows (Download.cs). For the account's plans, groups,
    /// keywords and ideas (PlanIndex, GroupIndex, KeywordIndex, IdeaIndex) with the download's auth,
    /// the file is the account's bulk file: requested through the Baidu API client as Download.AllObjects's
    /// bulk job does it (BulkJobService getAllObjects, getFileStatus polled until 3, getFilePath),
    /// once per download auth, then that level's file fetched, unpacked where it comes gzip- or
    /// zip-packed, and read. Any other file (a report's) is the file of the index class's name in
    /// the platform's download folder (Config.GetDownFilePath). Read by CsvManager.ReadFile: each
    /// header title gives its position to the index field of that name (the field the adapters
    /// read; a title that names no field is passed over), each later row is logged through action
    /// and built by func. No file gives no rows.
    /// </summary>
    internal static class CsvConverter
    {
        static readonly Download bulk = new Download();
        static readonly ConditionalWeakTable<Auth, Lazy<Api.BulkJobService.FilePathType>> bulkFiles = new ConditionalWeakTable<Auth, Lazy<Api.BulkJobService.FilePathType>>();

        internal static IEnumerable<T> GetCSVAndConvert<T, TIndex>(string strResultPre, Action<string, int, TIndex> action, Func<int, string[], TIndex, T> func, string platform, Auth auth = null) where TIndex : new()
        {
            string path = Path.Combine(QuaveNor.Config.GetDownFilePath(platform), typeof(TIndex).Name + ".csv");
            string url = auth == null ? null : LevelPath(bulkFiles.GetValue(auth, a => new Lazy<Api.BulkJobService.FilePathType>(() => bulk.GetBulkFile(a))).Value, typeof(TIndex));
            if (url != null)
            {
                path = Path.Combine(QuaveNor.Config.GetDownFilePath(platform), auth.AccountId + "_" + Guid.NewGuid().ToString("N") + "_" + typeof(TIndex).Name + ".csv");
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                Fetch(url, path);
            }
            if (!File.Exists(path))
                return new T[0];
            var rows = CsvManager.ReadFile<T, TIndex>(path, (title, i, index) => typeof(TIndex).GetField(title, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.SetValue(index, i), (row, cells, index) =>
            {
                action?.Invoke(strResultPre, row, index);
                return func(row, cells, index);
            }, ',').ToArray();
            if (url != null)
                File.Delete(path);
            return rows;
        }

        /// <summary>The bulk file's address for the level the index class reads; null for any other.</summary>
        static string LevelPath(Api.BulkJobService.FilePathType paths, Type index)
        {
            if (paths == null) return null;
            if (index == typeof(PlanIndex)) return paths.campaignFilePath;
            if (index == typeof(GroupIndex)) return paths.adgroupFilePath;
            if (index == typeof(KeywordIndex)) return paths.keywordFilePath;
            if (index == typeof(IdeaIndex)) return paths.creativeFilePath;
            return null;
        }

        /// <summary>Fetches the file to path, unpacking a gzip- or zip-packed answer (read by its first bytes).</summary>
        // Not CommonHttp.DownloadFile: its request method and headers are hidden texts, which answer placeholders here.
        static void Fetch(string url, string path)
        {
            byte[] data;
            using (var response = WebRequest.Create(url).GetResponse())
            using (var stream = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(stream);
                data = stream.ToArray();
            }
            using (var file = File.Create(path))
            {
                if (data.Length > 1 && data[0] == 0x1f && data[1] == 0x8b)
                {
                    using (var gz = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
                        gz.CopyTo(file);
                }
                else if (data.Length > 3 && data[0] == (byte)'P' && data[1] == (byte)'K' && data[2] == 3 && data[3] == 4)
                {
                    using (var zip = new ZipArchive(new MemoryStream(data)))
                    using (var entry = zip.Entries[0].Open())
                        entry.CopyTo(file);
                }
                else
                {
                    file.Write(data, 0, data.Length);
                }
            }
        }
    }

    public partial class Download
    {
        /// <summary>
        /// The account's bulk file, as Download.AllObjects's bulk job gets it: getAllObjects for the whole
        /// account, getFileStatus each second until it answers 3, then getFilePath. Null when a call fails.
        /// </summary>
        internal Api.BulkJobService.FilePathType GetBulkFile(Auth auth)
        {
            string fileId = null;
            if (Result(auth, head => bulkJobApi.getAllObjects(head), (Api.BulkJobService.getAllObjectsResponse r) => fileId = r.fileId).Status != EStatus.Success || string.IsNullOrEmpty(fileId))
                return null;
            var status = 0;
            while (status != 3)
            {
                Thread.Sleep(1000);
                if (Result(auth, head => bulkJobApi.getFileStatus(head, fileId), (Api.BulkJobService.getFileStatusResponse r) => status = r.status).Status != EStatus.Success)
                    return null;
            }
            Api.BulkJobService.FilePathType paths = null;
            if (Result(auth, head => bulkJobApi.getFilePath(head, fileId), (Api.BulkJobService.FilePathType r) => paths = r).Status != EStatus.Success)
                return null;
            return paths;
        }
    }
}

namespace QuaveNor
{
    public partial class DataEvents
    {
        // The forms the Baidu Download calls (Download.cs), handing on to the built adds and deletes:
        // an add by batch gives (added, updated), the data layer counting no update apart; a delete
        // of the account's local rows by its id goes through the delete of that account's Auth.
        public Tuple<int, int> PlanInfo_AddArrayGroup(Auth auth, PlanInfo[] infoArray) { return Tuple.Create(PlanInfo_AddArray(auth, infoArray), 0); }
        public Tuple<int, int> GroupInfo_AddArrayGroup(Auth auth, GroupInfo[] infoArray) { return Tuple.Create(GroupInfo_AddArray(auth, infoArray), 0); }
        public Tuple<int, int> KeywordInfo_AddArrayGroup(Auth auth, KeywordInfo[] infoArray) { return Tuple.Create(KeywordInfo_AddArray(auth, infoArray), 0); }

        public int BaiduPlanInfo_DeleteData(long accountId) { return PlanInfo_Delete(Auth.GetAuth(EPlatform.Baidu, accountId), new PlanDelete()); }
        public int BaiduGroupInfo_DeleteData(long accountId) { return GroupInfo_Delete(Auth.GetAuth(EPlatform.Baidu, accountId), new GroupDelete()); }
        public int BaiduKeywordInfo_DeleteData(long accountId) { return KeywordInfo_Delete(Auth.GetAuth(EPlatform.Baidu, accountId), new KeywordDelete()); }
        public int BaiduIdeaInfo_DeleteData(long accountId) { return IdeaInfo_Delete(Auth.GetAuth(EPlatform.Baidu, accountId), new IdeaDelete()); }
    }
}
