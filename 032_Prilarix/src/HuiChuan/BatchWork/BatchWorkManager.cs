/*
 * Resolves app details for an account into JSON strings and keeps them in static per-account
 * caches: Android entries by app name and channel name, iOS entries by app id. Each public getter
 * walks its cache level by level and, at the first missing level, calls the matching maker with
 * that level. The maker builds the JSON and adds exactly the missing branch. Android data comes
 * from a joined app and channel-package query. iOS data comes from a local table, or from the
 * Lanmenia material service when the table has no row. Misses are cached as null, and Clear
 * discards both caches.
 */
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.BatchWork
{
    /// <summary>
    /// Plain data holder; OldDeliveryMode is nullable, so a condition can carry no previous
    /// delivery mode at all.
    /// </summary>
    public class UpdateCondition
    {
        public long ID { get; set; }
        public long Repeat { get; set; }
        public QuaveNor.Feed.Lanmenia.EDeliveryMode? OldDeliveryMode { get; set; }

        public ETagType EditorTag { get; set; }

        public string LocalStatus { get; set; }
    }

    public class BatchWorkManager
    {
        /// <summary>
        /// Nested as account id, then app name, then channel name, mapping to the serialized
        /// AppInfo JSON; a null value records that no matching row was found.
        /// </summary>
        private static Dictionary<long, Dictionary<string, Dictionary<string, string>>> AndroidAppInfos = new Dictionary<long, Dictionary<string, Dictionary<string, string>>>();
        /// <summary>
        /// Nested as account id, then app id (kept as a string), mapping to AppInfo JSON or null
        /// for a recorded miss.
        /// </summary>
        private static Dictionary<long, Dictionary<string, string>> IosAppInfos = new Dictionary<long, Dictionary<string, string>>();
        /// <summary>
        /// A hit returns the stored value even when it is null, so a combination that once found
        /// nothing is never queried again until Clear runs. For example, a first call for account
        /// 5, app "A", channel "c1" misses at the account level and passes ID. A later call with
        /// channel "c2" finds 5 and "A" and passes Channel.
        /// </summary>
        public static string GetAndroidAppInfo(long _accId, string _appName, string _channelName)
        {
            Dictionary<string, Dictionary<string, string>> _name;
            if (AndroidAppInfos.TryGetValue(_accId, out _name))
            {
                Dictionary<string, string> _channelId;
                if (_name.TryGetValue(_appName, out _channelId))
                {
                    string _appInfo;
                    if (_channelId.TryGetValue(_channelName, out _appInfo))
                    {
                        return _appInfo;
                    }
                    else
                    {
                        return AndroidJsonMake(_accId, _appName, _channelName, CacheLevel.Channel);
                    }
                }
                else
                {
                    return AndroidJsonMake(_accId, _appName, _channelName, CacheLevel.Name);
                }
            }
            else
            {
                return AndroidJsonMake(_accId, _appName, _channelName, CacheLevel.ID);
            }
        }

        /// <summary>
        /// Replaces the dictionaries instead of emptying them, so later lookups start from fresh,
        /// empty caches and rebuild every entry on demand.
        /// </summary>
        public static void Clear()
        {
            AndroidAppInfos = new Dictionary<long, Dictionary<string, Dictionary<string, string>>>();
            IosAppInfos = new Dictionary<long, Dictionary<string, string>>();
        }

        /// <summary>
        /// Precondition: level must name the first cache level the caller found missing. Each
        /// branch uses Add, which throws on an existing key, and indexes the levels above it, which
        /// must already exist.
        /// </summary>
        private static string AndroidJsonMake(long accountId, string appName, string channelName, CacheLevel level)
        {
            var _command = Prilarix.Data.V3.HuiChuan.MaterialAndroidApp.Select
            (
                Prilarix.Data.V3.HuiChuan.MaterialAndroidApp.AppId,
                Prilarix.Data.V3.HuiChuan.MaterialAndroidApp.AppName,
                Prilarix.Data.V3.HuiChuan.MaterialAndroidApp.Developers,
                Prilarix.Data.V3.HuiChuan.MaterialAndroidApp.PrivacyPolicyUrl,
                Prilarix.Data.V3.HuiChuan.MaterialAndroidApp.PackageName,
                Prilarix.Data.V3.HuiChuan.MaterialAndroidApp.PackageVersion,
                Prilarix.Data.V3.HuiChuan.MaterialAndroidApp.PermissionDetailUrl,
                Prilarix.Data.V3.HuiChuan.MaterialAndroidAppChannelPackage.PackageKey,
                Prilarix.Data.V3.HuiChuan.MaterialAndroidAppChannelPackage.ChannelName,
                Prilarix.Data.V3.HuiChuan.MaterialAndroidAppChannelPackage.ChannelId,
                Prilarix.Data.V3.HuiChuan.MaterialAndroidAppChannelPackage.AndroidDownloadUrl,
                Prilarix.Data.V3.HuiChuan.MaterialAndroidAppChannelPackage.OnlineTime,
                Prilarix.Data.V3.HuiChuan.MaterialAndroidAppChannelPackage.AppIcon
            );
            // The inner join pairs every channel package with its app on AppId, so one row carries
            // both the app-wide columns and the channel-specific ones.
            _command.InnerJoin(Prilarix.Data.V3.HuiChuan.MaterialAndroidAppChannelPackage, new Data.V3.ColumnPair(Prilarix.Data.V3.HuiChuan.MaterialAndroidAppChannelPackage.AppId, Prilarix.Data.V3.HuiChuan.MaterialAndroidApp.AppId));
            // Matches on app name and channel name, not on ids; when several rows match, only the
            // first row read is used.
            _command.WhereBuilder = Prilarix.Data.V3.HuiChuan.MaterialAndroidApp.AppName == appName &
            Prilarix.Data.V3.HuiChuan.MaterialAndroidAppChannelPackage.ChannelName == channelName;
            // The database is chosen per account through GetDBIndex. The null-conditional chain
            // makes a null reader or a null Read result end up as null here.
            var _dbReader = _command.ExecuteDataReader(Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(accountId))?.Read()?.First();
            if (_dbReader == null)
            {
                // The miss is cached with the same level-specific insertion as a hit, so the next
                // lookup for this combination returns null from the cache.
                switch (level)
                {
                    case CacheLevel.ID:
                        AndroidAppInfos.Add(accountId, new Dictionary<string, Dictionary<string, string>> { { appName, new Dictionary<string, string>() { { channelName, null } } } });
                        break;
                    case CacheLevel.Name:
                        AndroidAppInfos[accountId].Add(appName, new Dictionary<string, string>() { { channelName, null } });
                        break;
                    case CacheLevel.Channel:
                        AndroidAppInfos[accountId][appName].Add(channelName, null);
                        break;
                }
                return null;
            }
            // The casts need the stored values to be exactly these types: the two id columns unbox
            // to long, and the rest are strings.
            var _appJson = Prilarix.Common.MyJson.SerializeObject(new AppInfo
            {
                AppDeveloper = (string)_dbReader.Value[Prilarix.Data.V3.HuiChuan.MaterialAndroidApp.Developers],
                AppDownLoadUrl = (string)_dbReader.Value[Prilarix.Data.V3.HuiChuan.MaterialAndroidAppChannelPackage.AndroidDownloadUrl],
                AppId = (long)_dbReader.Value[Prilarix.Data.V3.HuiChuan.MaterialAndroidApp.AppId],
                AppPermission = (string)_dbReader.Value[Prilarix.Data.V3.HuiChuan.MaterialAndroidApp.PermissionDetailUrl],
                AppName = (string)_dbReader.Value[Prilarix.Data.V3.HuiChuan.MaterialAndroidApp.AppName],
                AppPic = (string)_dbReader.Value[Prilarix.Data.V3.HuiChuan.MaterialAndroidAppChannelPackage.AppIcon],
                AppPrivacy = (string)_dbReader.Value[Prilarix.Data.V3.HuiChuan.MaterialAndroidApp.PrivacyPolicyUrl],
                AppVerSionName = (string)_dbReader.Value[Prilarix.Data.V3.HuiChuan.MaterialAndroidApp.PackageVersion],
                ChannelId = (string)_dbReader.Value[Prilarix.Data.V3.HuiChuan.MaterialAndroidAppChannelPackage.ChannelId],
                PackageKey = (long)_dbReader.Value[Prilarix.Data.V3.HuiChuan.MaterialAndroidAppChannelPackage.PackageKey],
                PackageName = (string)_dbReader.Value[Prilarix.Data.V3.HuiChuan.MaterialAndroidApp.PackageName]
            });
            // Adds only the branch that was missing: a whole account subtree for ID, an app-name
            // entry under an existing account for Name, or one channel entry for Channel.
            switch (level)
            {
                case CacheLevel.ID:
                    AndroidAppInfos.Add(accountId, new Dictionary<string, Dictionary<string, string>> { { appName, new Dictionary<string, string>() { { channelName, _appJson } } } });
                    break;
                case CacheLevel.Name:
                    AndroidAppInfos[accountId].Add(appName, new Dictionary<string, string>() { { channelName, _appJson } });
                    break;
                case CacheLevel.Channel:
                    AndroidAppInfos[accountId][appName].Add(channelName, _appJson);
                    break;
            }
            return _appJson;
        }

        /// <summary>
        /// Same cache-first walk as the Android getter with two levels. A stored null is returned
        /// as a cached miss rather than triggering a new lookup.
        /// </summary>
        public static string GetIosAppInfo(long _accId, string _appid)
        {
            Dictionary<string, string> _name;
            if (IosAppInfos.TryGetValue(_accId, out _name))
            {
                string _appInfo;
                if (_name.TryGetValue(_appid, out _appInfo))
                {
                    return _appInfo;
                }
                else
                {
                    return IosJsonMake(_accId, _appid, CacheLevel.Name);
                }
            }
            else
            {
                return IosJsonMake(_accId, _appid, CacheLevel.ID);
            }
        }

        /// <summary>
        /// Tries the local table first and falls back to the remote app listing. Either source
        /// yields an AppInfo with only download URL, id, name and icon set.
        /// </summary>
        private static string IosJsonMake(long accountId, string appId, CacheLevel level)
        {
            string _appJson = null;
            var _command = Prilarix.Data.V3.HuiChuan.MaterialIosApp.Select
            (
                Prilarix.Data.V3.HuiChuan.MaterialIosApp.AppId,
                Prilarix.Data.V3.HuiChuan.MaterialIosApp.AppName,
                Prilarix.Data.V3.HuiChuan.MaterialIosApp.AppIcon,
                Prilarix.Data.V3.HuiChuan.MaterialIosApp.TargetUrl,
                Prilarix.Data.V3.HuiChuan.MaterialIosApp.IosDownloadUrl,
                Prilarix.Data.V3.HuiChuan.MaterialIosApp.IosTargetUrl
            );
            // The app id is compared as the string given by the caller. The explicit cast turns
            // the comparison result into the WhereBuilder the command expects.
            _command.WhereBuilder = (Prilarix.Data.V3.WhereBuilder)(Prilarix.Data.V3.HuiChuan.MaterialIosApp.AppId == appId);
            var _dbReader = _command.ExecuteDataReader(Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(accountId))?.Read()?.First();
            if (_dbReader == null)
            {
                // The remote call needs a numeric id, so appId is converted with 0 as the default
                // value.
                var _sdkIosAppInfos = QuaveNor.Feed.Lanmenia.Material.ListIosApp(accountId, Prilarix.Common.MyConvert.ToLong(appId, 0));
                // A failed status, a null list and an empty list are all treated as a miss.
                if (_sdkIosAppInfos.Status != QuaveNor.EStatus.Success || _sdkIosAppInfos.Datas == null || !_sdkIosAppInfos.Datas.Any())
                {
                    // A miss is cached only on this path, so the remote service is not asked again
                    // for this id. Only ID and Name occur here, since iOS caching has no channel
                    // level.
                    switch (level)
                    {
                        case CacheLevel.ID:
                            IosAppInfos.Add(accountId, new Dictionary<string, string> { { appId, null } });
                            break;
                        case CacheLevel.Name:
                            IosAppInfos[accountId].Add(appId, null);
                            break;
                    }
                    // Logs the whole serialized response, status included, to show why no app data
                    // came back.
                    Diagnostics.AppLogger.Logger.Error(string.Concat("应用库拉取数据不完整，AppId:", Prilarix.Common.MyJson.SerializeObject(_sdkIosAppInfos)));
                    return null;
                }
                // When the service returns several entries, only the first one is used. Its AppId
                // goes through the same long conversion with default 0.
                _appJson = Prilarix.Common.MyJson.SerializeObject(new AppInfo
                {
                    AppDownLoadUrl = _sdkIosAppInfos.Datas[0].IosDownloadUrl,
                    AppId = Prilarix.Common.MyConvert.ToLong(_sdkIosAppInfos.Datas[0].AppId, 0),
                    AppName = _sdkIosAppInfos.Datas[0].AppName,
                    AppPic = _sdkIosAppInfos.Datas[0].AppIcon
                });
            }
            else
            {
                // The row's AppId is unboxed as long, while the filter above compared it against a
                // string.
                _appJson = Prilarix.Common.MyJson.SerializeObject(new AppInfo
                {
                    AppDownLoadUrl = (string)_dbReader.Value[Prilarix.Data.V3.HuiChuan.MaterialIosApp.IosDownloadUrl],
                    AppId = (long)_dbReader.Value[Prilarix.Data.V3.HuiChuan.MaterialIosApp.AppId],
                    AppName = (string)_dbReader.Value[Prilarix.Data.V3.HuiChuan.MaterialIosApp.AppName],
                    AppPic = (string)_dbReader.Value[Prilarix.Data.V3.HuiChuan.MaterialIosApp.AppIcon]
                });
            }
            // Caches the JSON from whichever source produced it, using the same level-specific Add
            // as the miss path.
            switch (level)
            {
                case CacheLevel.ID:
                    IosAppInfos.Add(accountId, new Dictionary<string, string> { { appId, _appJson } });
                    break;
                case CacheLevel.Name:
                    IosAppInfos[accountId].Add(appId, _appJson);
                    break;
            }
            return _appJson;
        }
    }

    /// <summary>
    /// Shared result shape for both platforms. The Android path fills all eleven properties, while
    /// the iOS path sets only AppId, AppName, AppPic and AppDownLoadUrl and leaves the rest at
    /// their defaults.
    /// </summary>
    [System.Serializable]
    public class AppInfo
    {
        public long AppId { get; set; }
        public string AppName { get; set; }
        public string ChannelId { get; set; }
        public string AppPic { get; set; }
        public string AppDownLoadUrl { get; set; }
        public string AppVerSionName { get; set; }
        public string AppDeveloper { get; set; }
        public string AppPrivacy { get; set; }
        public string AppPermission { get; set; }
        public long PackageKey { get; set; }
        public string PackageName { get; set; }
    }
}
