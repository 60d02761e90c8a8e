// Prilarix.Data.User: the data-layer entry points that QuaveNor.User (008), the sign-in views (007), the
// Baidu feed client (013) and the platform Base classes call. Written from those callers.
// The session, the default product and the account tokens are DataCache's (026, Prilarix.Data.V3.Ellanix);
// the local sign-in list (MLocalItem) and the "show sign-in" flag are kept in one JSON file under
// Config.UserPath. Passwords arrive already encoded by QuaveNor.User and are stored as given.
namespace Prilarix.Data
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Prilarix.Common;
    using Prilarix.Data.V3.Ellanix;
    using QuaveNor.Ellanix.Model;

    public static class User
    {
        private static readonly object sync = new object();
        private static readonly DataCache cache = new DataCache();

        /// <summary>The file that holds the local sign-in list; a setting may point it elsewhere.</summary>
        public static string LocalFile = Path.Combine(Config.UserPath, "UserLocal.json");

        public static int DefaultProduct
        {
            get { return DataCache.DefaultProduct; }
            set { DataCache.DefaultProduct = value; }
        }

        public static MUserSessionItem GetUserCache() => DataCache.UserCache;

        public static void SetUserCache(MUserSessionItem item) => DataCache.UserCache = item;

        public static MAccountTokenItem GetAccountToken(int plat, long accId) => cache.GetAccountTokenEvent(plat, accId);

        public static void SetAccountToken(List<MAccountTokenItem> datas) => cache.SetAccountTokenEvent(datas);

        public static void ClearAccountToken() => cache.ClearAccountTokenEvent();

        // 013 DownloadSelector/DownloadPlanSelector: the saved "clear local data before download" choice, as the
        // download dialogs keep it (DataManager.Methods).
        public static bool GetDownDataClearFlag() => global::Prilarix.Data.V3.Ellanix.DataManager.Methods.GetDownDataClearFlagEvent();

        public static void SetDownDataClearFlag(bool aValue) => global::Prilarix.Data.V3.Ellanix.DataManager.Methods.SetDownDataClearFlagEvent(aValue);

        /// <summary>The stored sign-ins, most recent first; an empty list when none is stored.</summary>
        public static List<MLocalItem> GetUserLocalList()
        {
            lock (sync)
            {
                return Read().Users.OrderByDescending(u => u.LoginDate).ToList();
            }
        }

        /// <summary>Adds the sign-in, or replaces the stored one of the same user name.</summary>
        public static void SetUserLocalItem(MLocalItem item)
        {
            if (item == null) return;
            lock (sync)
            {
                var store = Read();
                store.Users.RemoveAll(u => u.UserName == item.UserName);
                store.Users.Add(item);
                Write(store);
            }
        }

        /// <summary>Removes the stored sign-in of that user name. The flag's meaning is not shown by the
        /// callers, so the entry is removed in both cases.</summary>
        public static void DeleteUserLocalItem(string userName, bool isDelUserData = false)
        {
            lock (sync)
            {
                var store = Read();
                if (store.Users.RemoveAll(u => u.UserName == userName) > 0)
                    Write(store);
            }
        }

        public static bool GetShowUserLogin()
        {
            lock (sync)
            {
                return Read().ShowUserLogin;
            }
        }

        /// <summary>Stores the flag; false when the file cannot be written.</summary>
        public static bool SetShowUserLogin(bool show)
        {
            lock (sync)
            {
                var store = Read();
                store.ShowUserLogin = show;
                return Write(store);
            }
        }

        private static LocalStore Read()
        {
            try
            {
                if (File.Exists(LocalFile))
                {
                    var store = MyJson.DeserializeObject<LocalStore>(File.ReadAllText(LocalFile));
                    if (store != null)
                    {
                        store.Users = store.Users ?? new List<MLocalItem>();
                        return store;
                    }
                }
            }
            catch (Exception)
            {
                // An unreadable file counts as an empty list.
            }
            return new LocalStore();
        }

        private static bool Write(LocalStore store)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(LocalFile));
                File.WriteAllText(LocalFile, MyJson.SerializeObject(store));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private class LocalStore
        {
            public bool ShowUserLogin { get; set; } = true;
            public List<MLocalItem> Users { get; set; } = new List<MLocalItem>();
        }
    }

    /// <summary>
    /// One stored sign-in, with the members QuaveNor.User and the sign-in views set and read.
    /// </summary>
    [Serializable]
    public class MLocalItem
    {
        public string UserName { get; set; }
        public string Pwd { get; set; }
        public long UmainId { get; set; }
        public long DefaultUid { get; set; }
        public bool IsAutoLogin { get; set; }
        public bool IsRemeberPwd { get; set; }
        public DateTime LoginDate { get; set; }
        public int UserType { get; set; }
        public string UnionId { get; set; }
        public bool IsUserDelete { get; set; }
    }
}
