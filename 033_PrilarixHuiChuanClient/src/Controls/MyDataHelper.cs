/*
 * Static lookups read advertising material records for one account: app names, channel packages,
 * conversion names, logos, site pages, targeting packages, audiences, and image or video records
 * matched by MD5. Every query picks its database through DBKeyHelper.GetDBIndex with the account
 * id, so callers always pass the account first. The two logo lookups share a process-wide cache
 * that maps a logo URL to a local file path. ConvertImages joins a cloud file-info call, two local
 * table lookups and an upload fallback to turn any image reference into a hosted URL. On failure
 * it falls back to the input URL.
 */
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Feed.Lanmenia.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// Holds only static members, so all callers share logoCache and the logger.
    /// </summary>
    public class MyDataHelper
    {
        /// <summary>
        /// Written to only by ConvertImages, on a failed upload and on any exception.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(MyDataHelper));

        // New(number): the hidden texts (prefixes, folder, log texts), answered as the client's hidden-string lookups do.
        private static string New(int key) => "#" + key;

        /// <summary>
        /// Maps a logo URL to the local path that LogoCache.Instance returned for it; the logo
        /// methods add entries here and nothing in this class removes them. Only non-empty URLs are
        /// added.
        /// </summary>
        private static Dictionary<string, string> logoCache = new Dictionary<string, string>();

        /// <summary>
        /// Runs two queries: it finds the app by name, then its channel packages by app id. When no
        /// app matches, the returned reader is the empty app reader, not a package reader, and both
        /// out values are empty strings. When several apps share the name, the first row wins.
        /// </summary>
        internal static DataReader GetAppChannelPackages(long accountId, string appName, out string developers, out string privacyPolicyUrl)
        {
            Command appCommand = HuiChuan.MaterialAndroidApp.Select(new SqlColumn[] { HuiChuan.MaterialAndroidApp.AppId, HuiChuan.MaterialAndroidApp.PackageName, HuiChuan.MaterialAndroidApp.Developers, HuiChuan.MaterialAndroidApp.PrivacyPolicyUrl });
            appCommand.WhereBuilder = HuiChuan.MaterialAndroidApp.AppName == appName;
            DataReader appReader = appCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
            if (appReader.Count < 1)
            {
                developers = "";
                privacyPolicyUrl = "";
                return appReader;
            }
            developers = (string)appReader.Read().First()[HuiChuan.MaterialAndroidApp.Developers];
            privacyPolicyUrl = (string)appReader.Read().First()[HuiChuan.MaterialAndroidApp.PrivacyPolicyUrl];
            // The id is cast straight to long, so the AppId column must come back as a long value.
            long appId = (long)appReader.Read().First()[HuiChuan.MaterialAndroidApp.AppId];
            Command packageCommand = HuiChuan.MaterialAndroidAppChannelPackage.Select(new SqlColumn[] { HuiChuan.MaterialAndroidAppChannelPackage.AppId, HuiChuan.MaterialAndroidAppChannelPackage.PackageKey });
            packageCommand.WhereBuilder = HuiChuan.MaterialAndroidAppChannelPackage.AppId == (Value)appId;
            return packageCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
        }

        /// <summary>
        /// Returns null, not an empty string, when no app has this id.
        /// </summary>
        internal static string GetAppPackageName(long accountId, long appId)
        {
            Command command = HuiChuan.MaterialAndroidApp.Select(new SqlColumn[] { HuiChuan.MaterialAndroidApp.PackageName });
            command.WhereBuilder = HuiChuan.MaterialAndroidApp.AppId == (Value)appId;
            object result = command.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
            if (result != null)
            {
                return result.ToString();
            }
            return null;
        }

        /// <summary>
        /// Reads the name from the ad-convert table when adConvertId is positive; otherwise it
        /// reads the convert-monitor table by convertMonitorId. Example: adConvertId null or 0
        /// gives GetValueOrDefault() = 0, so the monitor branch runs.
        /// </summary>
        internal static string GetConvertName(long accountId, int convertMonitorId, long? adConvertId)
        {
            if (adConvertId.GetValueOrDefault() > 0L && adConvertId.HasValue)
            {
                Command convertCommand = HuiChuan.MaterialAdConvert.Select(new SqlColumn[] { HuiChuan.MaterialAdConvert.Name });
                convertCommand.WhereBuilder = HuiChuan.MaterialAdConvert.Id == (Value)adConvertId;
                object convertName = convertCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
                // Null when no ad-convert row exists; there is no fallback to the monitor table in
                // that case.
                return convertName?.ToString();
            }
            Command monitorCommand = HuiChuan.MaterialConvertMonitor.Select(new SqlColumn[] { HuiChuan.MaterialConvertMonitor.Name });
            monitorCommand.WhereBuilder = HuiChuan.MaterialConvertMonitor.Id == (Value)convertMonitorId;
            object monitorName = monitorCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
            return monitorName?.ToString();
        }

        /// <summary>
        /// Returns the local path of logo Id and passes its remote URL through Url. When there is
        /// no row, both are null.
        /// </summary>
        public static string GetIdeaLogoById(long AccId, long Id, out string Url)
        {
            Command command = HuiChuan.MaterialMcLogo.Select(new SqlColumn[] { HuiChuan.MaterialMcLogo.LocalStatus, HuiChuan.MaterialMcLogo.LogoUrl });
            command.WhereBuilder = HuiChuan.MaterialMcLogo.LogoId == (Value)Id;
            DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(AccId));
            if (dataReader == null || dataReader.Count == 0)
            {
                Url = null;
                return null;
            }
            DataReaderItem item = dataReader.Read().First();
            Url = item[HuiChuan.MaterialMcLogo.LogoUrl].ToString();
            string text = string.Empty;
            // On a miss TryGetValue sets text to null and replaces the string.Empty start value,
            // so an empty URL makes the method return null.
            if (logoCache.TryGetValue(Url, out text))
            {
                return text;
            }
            if (Url.Length > 0)
            {
                // The result is cached by URL, so a second logo id with the same URL gets the
                // first id's path.
                text = LogoCache.Instance.GetLocalPath(item[HuiChuan.MaterialMcLogo.LogoUrl].ToString(), Id, New(28486));
                logoCache.Add(Url, text);
            }
            return text;
        }

        /// <summary>
        /// Unlike GetIdeaLogoById, this query has no filter, so it takes whichever logo row the
        /// reader gives first. An empty result sets LogoId to 0, not null.
        /// </summary>
        public static string GetOneIdeaLogo(long AccId, out long? LogoId, out string Url)
        {
            DataReader dataReader = HuiChuan.MaterialMcLogo.Select(new SqlColumn[] { HuiChuan.MaterialMcLogo.LogoId, HuiChuan.MaterialMcLogo.LogoUrl }).ExecuteDataReader(DBKeyHelper.GetDBIndex(AccId));
            if (dataReader == null || dataReader.Count < 1)
            {
                LogoId = new long?(0L);
                Url = null;
                return null;
            }
            DataReaderItem item = dataReader.Read().First();
            string text = "";
            long num = (long)item[HuiChuan.MaterialMcLogo.LogoId];
            LogoId = new long?(num);
            Url = item[HuiChuan.MaterialMcLogo.LogoUrl].ToString();
            // Same cache rule as GetIdeaLogoById: a miss leaves text null, so an empty URL returns
            // null.
            if (logoCache.TryGetValue(Url, out text))
            {
                return text;
            }
            if (Url.Length > 0)
            {
                text = LogoCache.Instance.GetLocalPath(item[HuiChuan.MaterialMcLogo.LogoUrl].ToString(), num, New(28486));
                logoCache.Add(Url, text);
            }
            return text;
        }

        /// <summary>
        /// Returns an empty string when the page is missing, where most sibling lookups return null
        /// or 0.
        /// </summary>
        internal static string GetSitePageName(long accountId, long pageId)
        {
            Command command = HuiChuan.MaterialSitePage.Select(new SqlColumn[] { HuiChuan.MaterialSitePage.Name });
            command.WhereBuilder = HuiChuan.MaterialSitePage.Id == (Value)pageId;
            object result = command.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
            if (result == null)
            {
                return "";
            }
            return result.ToString();
        }

        /// <summary>
        /// Joins the MD5 table to the upload table on the shared Id, so the hash only yields a URL
        /// once the image has an upload row.
        /// </summary>
        internal static string GetImageUrlByMd5(long accountId, string md5)
        {
            Command command = HuiChuan.ImagesMd5.Select(new SqlColumn[] { HuiChuan.MaterialUploadImage.HcImageUrl });
            command.InnerJoin(HuiChuan.MaterialUploadImage, new ColumnPair[] { new ColumnPair(HuiChuan.ImagesMd5.Id, HuiChuan.MaterialUploadImage.Id) });
            command.WhereBuilder = HuiChuan.ImagesMd5.MD5 == md5;
            object result = command.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
            if (result == null)
            {
                return null;
            }
            return result.ToString();
        }

        /// <summary>
        /// Only videos with AuditState 0 match. 0 means both no match and a failed conversion.
        /// </summary>
        internal static long GetVideoIdByMd5(long accountId, string md5)
        {
            Command command = HuiChuan.VideosMd5.Select(new SqlColumn[] { HuiChuan.VideosMd5.HcVideoId });
            command.InnerJoin(HuiChuan.MaterialMcVideo, new ColumnPair[] { new ColumnPair(HuiChuan.VideosMd5.HcVideoId, HuiChuan.MaterialMcVideo.HcVideoId) });
            command.WhereBuilder = HuiChuan.VideosMd5.MD5 == md5 & HuiChuan.MaterialMcVideo.AuditState == (Value)0;
            object result = command.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
            if (result == null)
            {
                return 0L;
            }
            return Prilarix.Common.MyConvert.ToLong(result, 0L);
        }

        /// <summary>
        /// 0 stands for a plan with no targeting row.
        /// </summary>
        public static long GetTargetingPackageIdByPlanId(long aAccId, long aPlanId)
        {
            Command command = HuiChuan.PlanEditorTargeting.Select(new SqlColumn[] { HuiChuan.PlanEditorTargeting.TargetingPackageId });
            command.WhereBuilder = HuiChuan.PlanEditorTargeting.PlanId == (Value)aPlanId;
            object result = command.ExecuteScalar(DBKeyHelper.GetDBIndex(aAccId));
            if (result != null)
            {
                return Prilarix.Common.MyConvert.ToLong(result, 0L);
            }
            return 0L;
        }

        /// <summary>
        /// An empty string stands for an unknown package id.
        /// </summary>
        public static string GetTargetingPackageName(long aAccId, long aPackId)
        {
            Command command = HuiChuan.MaterialTargetingPackage.Select(new SqlColumn[] { HuiChuan.MaterialTargetingPackage.Name });
            command.WhereBuilder = HuiChuan.MaterialTargetingPackage.PackageId == (Value)aPackId;
            object result = command.ExecuteScalar(DBKeyHelper.GetDBIndex(aAccId));
            if (result != null)
            {
                return result.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns null when no package has this name, so a caller can tell it apart from an id of
        /// 0.
        /// </summary>
        public static long? GetTargetingPackageIdByName(long aAccId, string aPackName)
        {
            Command command = HuiChuan.MaterialTargetingPackage.Select(new SqlColumn[] { HuiChuan.MaterialTargetingPackage.PackageId });
            command.WhereBuilder = HuiChuan.MaterialTargetingPackage.Name == aPackName;
            object result = command.ExecuteScalar(DBKeyHelper.GetDBIndex(aAccId));
            if (result != null)
            {
                return new long?(Prilarix.Common.MyConvert.ToLong(result, 0L));
            }
            return null;
        }

        /// <summary>
        /// A null list returns an empty list without a query. The names are collected from the rows
        /// the reader returns.
        /// </summary>
        public static List<string> GetAudiencesPackageName(long accId, List<long> packIds)
        {
            if (packIds == null)
            {
                return new List<string>();
            }
            // Each long is converted to Value one at a time so that the column can be compared
            // with the whole array in one query.
            List<Value> list = new List<Value>();
            foreach (long num in packIds)
            {
                list.Add(num);
            }
            List<string> list2 = new List<string>();
            Command command = HuiChuan.MaterialAudience.Select(new SqlColumn[] { HuiChuan.MaterialAudience.Name });
            command.WhereBuilder = HuiChuan.MaterialAudience.Id == list.ToArray();
            DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (dataReader != null)
            {
                foreach (DataReaderItem item in dataReader.Read())
                {
                    list2.Add(item[HuiChuan.MaterialAudience.Name].ToString());
                }
            }
            return list2;
        }

        /// <summary>
        /// Builds one AudienceType for each audience row whose name is in packNames, and sets the
        /// same mode on each of them.
        /// </summary>
        public static List<AudienceType> GetAudiencesByPackageName(long accId, List<string> packNames, int mode)
        {
            List<AudienceType> list = new List<AudienceType>();
            if (packNames == null)
            {
                return list;
            }
            List<Value> list2 = new List<Value>();
            foreach (string str in packNames)
            {
                list2.Add(str);
            }
            Command command = HuiChuan.MaterialAudience.Select(new SqlColumn[] { HuiChuan.MaterialAudience.Id, HuiChuan.MaterialAudience.Name });
            command.WhereBuilder = HuiChuan.MaterialAudience.Name == list2.ToArray();
            DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (dataReader != null)
            {
                foreach (DataReaderItem item in dataReader.Read())
                {
                    AudienceType audienceType = new AudienceType();
                    // The Id is cast to string and then parsed, falling back to 0, so the column
                    // must come back as text.
                    long value = Prilarix.Common.MyConvert.ToLong((string)item[HuiChuan.MaterialAudience.Id], 0L);
                    string audienceName = (string)item[HuiChuan.MaterialAudience.Name];
                    audienceType.Audience = new long?(value);
                    audienceType.AudienceName = audienceName;
                    audienceType.Mode = new int?(mode);
                    list.Add(audienceType);
                }
            }
            return list;
        }

        /// <summary>
        /// Resolves an image reference to a hosted URL in steps. A URL with either of the two New
        /// prefixes is returned unchanged. Otherwise it looks up the file's MD5 locally, and if
        /// that finds no hosted URL it uploads the file.
        /// </summary>
        public static string ConvertImages(string aUrl, long aAccountID)
        {
            string result;
            try
            {
                if (aUrl.StartsWith(New(8102)) || aUrl.StartsWith(New(8122)))
                {
                    result = aUrl;
                }
                else
                {
                    QuaveNor.Ellanix.Cloud.MFileInfo mfileInfo = QuaveNor.Ellanix.Cloud.GetFileInfo(aUrl);
                    if (mfileInfo != null)
                    {
                        Command command = HuiChuan.ImagesMd5.Select(new SqlColumn[] { HuiChuan.ImagesMd5.Id });
                        command.WhereBuilder = HuiChuan.ImagesMd5.MD5 == mfileInfo.MD5;
                        // Converted with a fallback of 0 when the MD5 is unknown, so the next
                        // query then looks for upload id 0.
                        long image_loc_id = Prilarix.Common.MyConvert.ToLong(command.ExecuteScalar(DBKeyHelper.GetDBIndex(aAccountID)), 0L);
                        Command urlCommand = HuiChuan.MaterialUploadImage.Select(new SqlColumn[] { HuiChuan.MaterialUploadImage.HcImageUrl });
                        urlCommand.WhereBuilder = HuiChuan.MaterialUploadImage.Id == (Value)image_loc_id;
                        object obj = urlCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(aAccountID));
                        if (obj != null)
                        {
                            // This return inside the try skips the upload, so a known image costs
                            // two lookups and no network upload.
                            return obj.ToString();
                        }
                    }
                    QuaveNor.Return<QuaveNor.MFileInfo> imageByFile = QuaveNor.Feed.Lanmenia.Material.UploadImageByFile(aAccountID, aUrl);
                    // A null response or null Data both log the message (if any) and keep the
                    // input URL.
                    if (imageByFile == null || imageByFile.Data == null)
                    {
                        Log.Error(New(95700) + imageByFile?.Message);
                        result = aUrl;
                    }
                    else
                    {
                        result = imageByFile.Data.FileUrl;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(New(19058), ex);
                result = aUrl;
            }

            return result;
        }
    }

    /// <summary>
    /// Groups an optimisation target, a conversion record and a bid type into one object; OptTarget
    /// is nullable, so it may be left unset.
    /// </summary>
    public class ConvertAndBidInfo
    {
        public int? OptTarget { get; set; }

        public AdConvertInfo AdConvertInfo { get; set; }

        public BidType BidType { get; set; }
    }
}
