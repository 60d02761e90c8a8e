// BIdea's app lists for 033 ModuleAndroidIOSApp (the app picker the senior iOS/Android screens open): the account's
// Android apps, their channel packages and its iOS apps from the local material tables, and the Android app whose
// channel download link the typed URL is.
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BIdea
    {
        /// <summary>
        /// The account's Android apps (Key the app id, Value its name, Tag its details as the picker reads them);
        /// a non-empty name keeps only that app.
        /// </summary>
        public static List<KeyValueItem> GetAndroid(long accId, string appName)
        {
            List<KeyValueItem> source = new List<KeyValueItem>();
            try
            {
                Command cmd = HuiChuan.MaterialAndroidApp.Select(new SqlColumn[] { HuiChuan.MaterialAndroidApp.AppId, HuiChuan.MaterialAndroidApp.AppName, HuiChuan.MaterialAndroidApp.AppIcon,
                    HuiChuan.MaterialAndroidApp.PackageName, HuiChuan.MaterialAndroidApp.PackageVersion, HuiChuan.MaterialAndroidApp.Developers,
                    HuiChuan.MaterialAndroidApp.PermissionDetailUrl, HuiChuan.MaterialAndroidApp.PrivacyPolicyUrl });
                if (!string.IsNullOrEmpty(appName))
                {
                    cmd.WhereBuilder = HuiChuan.MaterialAndroidApp.AppName == appName;
                }
                foreach (DataReaderItem item in cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId)).Read())
                {
                    long appId = MyConvert.ToLong(item[HuiChuan.MaterialAndroidApp.AppId].ToString());
                    string name = item[HuiChuan.MaterialAndroidApp.AppName].ToString();
                    var app = new Prilarix.HuiChuan.Client.Controls.ModuleAndroidIOSAppItem()
                    {
                        appKey = appId,
                        appName = name,
                        appLogo = item[HuiChuan.MaterialAndroidApp.AppIcon].ToString(),
                        packageName = item[HuiChuan.MaterialAndroidApp.PackageName].ToString(),
                        versionName = item[HuiChuan.MaterialAndroidApp.PackageVersion].ToString(),
                        developer = item[HuiChuan.MaterialAndroidApp.Developers].ToString(),
                        permission = item[HuiChuan.MaterialAndroidApp.PermissionDetailUrl].ToString(),
                        privacy = item[HuiChuan.MaterialAndroidApp.PrivacyPolicyUrl].ToString()
                    };
                    source.Add(new KeyValueItem() { Key = appId.ToString(), Value = name, Tag = app });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("GetAndroid", ex);
            }
            return source;
        }

        /// <summary>
        /// An Android app's channel packages (Key the package key, Value the channel name, Tag the target url, the
        /// download url and the online time in milliseconds, as the picker reads them).
        /// </summary>
        public static List<KeyValueItem> GetAndroidChannel(long accId, long appId)
        {
            List<KeyValueItem> source = new List<KeyValueItem>();
            try
            {
                Command cmd = HuiChuan.MaterialAndroidAppChannelPackage.Select(new SqlColumn[] { HuiChuan.MaterialAndroidAppChannelPackage.PackageKey,
                    HuiChuan.MaterialAndroidAppChannelPackage.ChannelName, HuiChuan.MaterialAndroidAppChannelPackage.TargetUrl,
                    HuiChuan.MaterialAndroidAppChannelPackage.AndroidDownloadUrl, HuiChuan.MaterialAndroidAppChannelPackage.OnlineTime });
                cmd.WhereBuilder = HuiChuan.MaterialAndroidAppChannelPackage.AppId == appId;
                foreach (DataReaderItem item in cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId)).Read())
                {
                    List<string> tag = new List<string>()
                    {
                        item[HuiChuan.MaterialAndroidAppChannelPackage.TargetUrl].ToString(),
                        item[HuiChuan.MaterialAndroidAppChannelPackage.AndroidDownloadUrl].ToString(),
                        item[HuiChuan.MaterialAndroidAppChannelPackage.OnlineTime].ToString()
                    };
                    source.Add(new KeyValueItem() { Key = item[HuiChuan.MaterialAndroidAppChannelPackage.PackageKey].ToString(), Value = item[HuiChuan.MaterialAndroidAppChannelPackage.ChannelName].ToString(), Tag = tag });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("GetAndroidChannel", ex);
            }
            return source;
        }

        /// <summary>
        /// The account's iOS apps (Key the app id, Value its name, Tag its logo, download url and detail url, as the
        /// picker reads them).
        /// </summary>
        public static List<KeyValueItem> GetIOSApp(long accId)
        {
            List<KeyValueItem> source = new List<KeyValueItem>();
            try
            {
                Command cmd = HuiChuan.MaterialIosApp.Select(new SqlColumn[] { HuiChuan.MaterialIosApp.AppId, HuiChuan.MaterialIosApp.AppName, HuiChuan.MaterialIosApp.AppIcon,
                    HuiChuan.MaterialIosApp.IosDownloadUrl, HuiChuan.MaterialIosApp.PpIosDetailUrl });
                foreach (DataReaderItem item in cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId)).Read())
                {
                    List<string> tag = new List<string>()
                    {
                        item[HuiChuan.MaterialIosApp.AppIcon].ToString(),
                        item[HuiChuan.MaterialIosApp.IosDownloadUrl].ToString(),
                        item[HuiChuan.MaterialIosApp.PpIosDetailUrl].ToString()
                    };
                    source.Add(new KeyValueItem() { Key = item[HuiChuan.MaterialIosApp.AppId].ToString(), Value = item[HuiChuan.MaterialIosApp.AppName].ToString(), Tag = tag });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("GetIOSApp", ex);
            }
            return source;
        }

        /// <summary>
        /// The Android app one of whose channel packages has this download (or target) url; 0 when none has.
        /// </summary>
        public static long FuzzyMatchAppByUrl(long accId, string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    return 0;
                }
                string trimmed = url.Trim();
                Command cmd = HuiChuan.MaterialAndroidAppChannelPackage.Select(new SqlColumn[] { HuiChuan.MaterialAndroidAppChannelPackage.AppId,
                    HuiChuan.MaterialAndroidAppChannelPackage.AndroidDownloadUrl, HuiChuan.MaterialAndroidAppChannelPackage.TargetUrl });
                foreach (DataReaderItem item in cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId)).Read())
                {
                    string download = item[HuiChuan.MaterialAndroidAppChannelPackage.AndroidDownloadUrl].ToString();
                    string target = item[HuiChuan.MaterialAndroidAppChannelPackage.TargetUrl].ToString();
                    if (string.Equals(download, trimmed, StringComparison.OrdinalIgnoreCase) || string.Equals(target, trimmed, StringComparison.OrdinalIgnoreCase))
                    {
                        return MyConvert.ToLong(item[HuiChuan.MaterialAndroidAppChannelPackage.AppId].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("FuzzyMatchAppByUrl", ex);
            }
            return 0;
        }
    }
}
