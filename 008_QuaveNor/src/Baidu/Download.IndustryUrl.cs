using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
    public partial class Download
    {
        /// <summary>
        /// The local data older than the days kept (DownloadAccountFull's delete step): the files of
        /// the Baidu download folder (Config.GetDownFilePath("baidu"), where the report files are read
        /// from) last written before the cut-off. The folder is shared by the accounts downloaded on
        /// this machine, so userId is not needed to find it.
        /// </summary>
        private string delLocalData(long userId, DateTime time)
        {
            string folder = QuaveNor.Config.GetDownFilePath("baidu");
            if (Directory.Exists(folder))
                FileManager.DeleteFile(Directory.GetFiles(folder).Where(a => File.GetLastWriteTime(a) < time).ToArray());
            return $"删除完成";
        }
    }

    /// <summary>The form DownloadAccountFull calls on the industry URL API.</summary>
    public static class DownloadIndustryUrlExtensions
    {
        /// <summary>
        /// The account's industry URLs (Download.cs): List, which also stores them; answers whether it
        /// succeeded, the URLs and the text the step shows.
        /// </summary>
        public static Tuple<bool, string[], string> GetUrlList(this IndustryUrl api, Auth auth)
        {
            var r = api.List(auth, new IndustryUrlList());
            var urls = (r.Datas ?? new IndustryUrlInfo[0]).Select(a => a.Url).Where(a => !string.IsNullOrEmpty(a)).Distinct().ToArray();
            return Tuple.Create(r.Status == EStatus.Success, urls, r.Status == EStatus.Success ? $"下载完成" : r.Message);
        }
    }
}

namespace QuaveNor.Model
{
    public partial class IndustryUrlInfo
    {
        static readonly List<string> urls = new List<string>();

        /// <summary>The industry domains every download has read (Download.cs), kept in memory.</summary>
        public static void AddRange(IEnumerable<string> industryUrls)
        {
            lock (urls)
                urls.AddRange(industryUrls.Except(urls).ToArray());
        }
    }

    /// <summary>One industry domain of an account, as the Baidu Download caches it (DataManager.IndustryUrl5).</summary>
    public class IndustryUrlConfig
    {
        public string IndustryUrl { get; set; }
    }
}

namespace QuaveNor
{
    public static partial class DataManager
    {
        /// <summary>
        /// The industry domains the Baidu Download keeps per account (Download.cs DownloadAccountFull):
        /// New(auth).AddArray(configs) replaces the account's list, in memory.
        /// </summary>
        public static readonly IndustryUrlStore IndustryUrl5 = new IndustryUrlStore();
    }

    public class IndustryUrlStore
    {
        internal readonly ConcurrentDictionary<long, Model.IndustryUrlConfig[]> Accounts = new ConcurrentDictionary<long, Model.IndustryUrlConfig[]>();

        public IndustryUrlEntry New(Auth auth)
        {
            return new IndustryUrlEntry(this, auth);
        }
    }

    public class IndustryUrlEntry
    {
        readonly IndustryUrlStore store;
        readonly Auth auth;

        public IndustryUrlEntry(IndustryUrlStore store, Auth auth)
        {
            this.store = store;
            this.auth = auth;
        }

        public int AddArray(Model.IndustryUrlConfig[] configs)
        {
            store.Accounts[auth.AccountId] = configs;
            return configs.Length;
        }
    }
}
