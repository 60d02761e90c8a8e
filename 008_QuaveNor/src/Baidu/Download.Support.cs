using System;
using System.Collections.Generic;
using System.IO;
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
    /// Reads a downloaded Baidu file into rows (Download.cs): the file of the index class's name in
    /// the platform's download folder (Config.GetDownFilePath), read by CsvManager.ReadFile; the
    /// header row is skipped, each later row is logged through action and built by func. No file
    /// gives no rows.
    /// </summary>
    internal static class CsvConverter
    {
        internal static IEnumerable<T> GetCSVAndConvert<T, TIndex>(string strResultPre, Action<string, int, TIndex> action, Func<int, string[], TIndex, T> func, string platform) where TIndex : new()
        {
            string path = Path.Combine(QuaveNor.Config.GetDownFilePath(platform), typeof(TIndex).Name + ".csv");
            if (!File.Exists(path))
                return new T[0];
            return CsvManager.ReadFile<T, TIndex>(path, (title, i, index) => { }, (row, cells, index) =>
            {
                action?.Invoke(strResultPre, row, index);
                return func(row, cells, index);
            }, ',');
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
