/*
 * Reads conversion records, conversion-monitor types and SDK/app rows for one account, and maps
 * each row into model objects. Every method follows the same path. It builds a select on a table
 * with only the needed columns and adds any filter, sort, limit or grouping. It then runs the
 * query on the database index that DBKeyHelper.GetDBIndex derives from the account id, and copies
 * each column through MyConvert or ToString. The methods are static and independent, and all but
 * getSDK return null for a zero account or an empty result, so callers must check for null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using System.Runtime.CompilerServices;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using SdkInfo = QuaveNor.Feed.Lanmenia.Model.SdkInfo;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// Holds no fields, so the methods share no state and can be called in any order.
    /// </summary>
    public class BAdConvert
    {

        /// <summary>
        /// Loads one conversion by id. accId only chooses which database to query and is not part
        /// of the filter. The result is null when accId is 0 or no row matches convertId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AdConvertInfo GetAdConvert(long accId, long convertId)
        {
            // A zero account id is treated as absent, so the method returns before any query runs.
            if (accId == 0)
            {
                return null;
            }
            // Only these columns are fetched and mapped below, so ConnectState, chain name and
            // passed convert types are left unset on the result.
            var command = MaterialAdConvert.Select(new SqlColumn[] { MaterialAdConvert.Id, MaterialAdConvert.IosAppId, MaterialAdConvert.Name, MaterialAdConvert.PackageName, MaterialAdConvert.Platform, MaterialAdConvert.TrackMode, MaterialAdConvert.CallbackUrl, MaterialAdConvert.ConvertType, MaterialAdConvert.DeepConvertType, MaterialAdConvert.DownloadUrl, MaterialAdConvert.FeedbackUrl});
            command.WhereBuilder = MaterialAdConvert.Id == convertId;
            // Caps the result at one row, so at most one record is read even if several rows share
            // the id.
            command.Limit = new Limit(1);
            // The database index comes from accId, so the same convertId under two accounts is
            // looked up in whichever databases those accounts map to.
            DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            // An empty result gives null rather than an object with empty fields.
            if (dataReader == null || dataReader.Count <= 0)
            {
                return null;
            }
            // The count check above means at least one row exists here, so item is the first (and,
            // with the limit, only) row.
            var item = dataReader.Read().FirstOrDefault();
            // Numeric columns go through the nullable converters, so a missing value stays null,
            // while string columns use ToString directly. TrackMode casts the nullable int to
            // ETrackMode?, so null stays null and any other integer is kept even if it matches no
            // named member.
            AdConvertInfo adConvert = new AdConvertInfo()
            {
                Id = MyConvert.ToNullableLong(item[MaterialAdConvert.Id]),
                AppId = MyConvert.ToNullableLong(item[MaterialAdConvert.IosAppId]),
                Name = item[MaterialAdConvert.Name].ToString(),
                PackageName = item[MaterialAdConvert.PackageName].ToString(),
                Platform = MyConvert.ToNullableInt(item[MaterialAdConvert.Platform]),
                TrackMode = (ETrackMode?)MyConvert.ToNullableInt(item[MaterialAdConvert.TrackMode]),
                CallbackUrl = item[MaterialAdConvert.CallbackUrl].ToString(),
                ConvertType = MyConvert.ToNullableInt(item[MaterialAdConvert.ConvertType]),
                DeepConvertType = MyConvert.ToNullableInt(item[MaterialAdConvert.DeepConvertType]),
                DownloadUrl = item[MaterialAdConvert.DownloadUrl].ToString(),
                FeedbackUrl = item[MaterialAdConvert.FeedbackUrl].ToString()
            };
            return adConvert;
        }

        /// <summary>
        /// Lists the account's conversions whose ConnectState is 0, ordered by Id. Unlike
        /// GetAdConvertList, it skips every other state and does not read chain or passed-type
        /// columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<AdConvertInfo> GetAdConvertListNo1(long accId)
        {
            if (accId == 0)
            {
                return null;
            }
            List<AdConvertInfo> lst = new List<AdConvertInfo>();
            var command = MaterialAdConvert.Select(new SqlColumn[] { MaterialAdConvert.Id, MaterialAdConvert.IosAppId, MaterialAdConvert.Name, MaterialAdConvert.PackageName, MaterialAdConvert.Platform, MaterialAdConvert.TrackMode, MaterialAdConvert.CallbackUrl, MaterialAdConvert.ConvertType, MaterialAdConvert.DeepConvertType, MaterialAdConvert.DownloadUrl, MaterialAdConvert.FeedbackUrl,MaterialAdConvert.ConnectState });
            // Only rows with ConnectState 0 pass, so the ConnectState mapped below comes out as 0
            // for every entry.
            command.WhereBuilder = MaterialAdConvert.ConnectState == 0;
            command.Sort = new Sort(MaterialAdConvert.Id);
            DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (dataReader == null || dataReader.Count <= 0)
            {
                // No matching rows gives null, not the empty list allocated above.
                return null;
            }
            foreach (var item in dataReader.Read())
            {
                lst.Add(new AdConvertInfo()
                {
                    Id = MyConvert.ToNullableLong(item[MaterialAdConvert.Id]),
                    AppId = MyConvert.ToNullableLong(item[MaterialAdConvert.IosAppId]),
                    Name = item[MaterialAdConvert.Name].ToString(),
                    PackageName = item[MaterialAdConvert.PackageName].ToString(),
                    Platform = MyConvert.ToNullableInt(item[MaterialAdConvert.Platform]),
                    TrackMode = (ETrackMode?)MyConvert.ToNullableInt(item[MaterialAdConvert.TrackMode]),
                    CallbackUrl = item[MaterialAdConvert.CallbackUrl].ToString(),
                    ConvertType = MyConvert.ToNullableInt(item[MaterialAdConvert.ConvertType]),
                    DeepConvertType = MyConvert.ToNullableInt(item[MaterialAdConvert.DeepConvertType]),
                    DownloadUrl = item[MaterialAdConvert.DownloadUrl].ToString(),
                    FeedbackUrl = item[MaterialAdConvert.FeedbackUrl].ToString(),
                    ConnectState = MyConvert.ToInt(item[MaterialAdConvert.ConnectState], 0),
                });
            }
            return lst;
        }




        /// <summary>
        /// Lists every conversion of the account with no state filter, ordered by Id. It adds the
        /// chain name and the passed-and-optimal convert types to the fields the other readers map.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<AdConvertInfo> GetAdConvertList(long accId)
        {
            if (accId == 0)
            {
                return null;
            }
            List<AdConvertInfo> lst = new List<AdConvertInfo>();
            
                var command= MaterialAdConvert.Select(new SqlColumn[] { MaterialAdConvert.Id, MaterialAdConvert.IosAppId, MaterialAdConvert.Name, MaterialAdConvert.PackageName, MaterialAdConvert.Platform, MaterialAdConvert.TrackMode, MaterialAdConvert.CallbackUrl, MaterialAdConvert.ConvertType, MaterialAdConvert.DeepConvertType, MaterialAdConvert.DownloadUrl, MaterialAdConvert.FeedbackUrl, MaterialAdConvert.ConnectState, MaterialAdConvert.ConvertChainId, MaterialAdConvert.ConvertChainName, MaterialAdConvert.PassedAndOptimalConvertTypes });
            command.Sort = new Sort(MaterialAdConvert.Id);
            DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            // An empty table gives null instead of an empty list.
            if (dataReader == null || dataReader.Count <= 0)
            {
                return null;
            }
            foreach (var item in dataReader.Read())
            {
                // PassedConvertTypes is parsed from the JSON text stored in
                // PassedAndOptimalConvertTypes into a ConvertTypeInfo array, so that column must
                // hold JSON of that shape for the parse to work.
                lst.Add(new AdConvertInfo()
                {
                    Id = MyConvert.ToNullableLong(item[MaterialAdConvert.Id]),
                    AppId = MyConvert.ToNullableLong(item[MaterialAdConvert.IosAppId]),
                    Name = item[MaterialAdConvert.Name].ToString(),
                    PackageName = item[MaterialAdConvert.PackageName].ToString(),
                    Platform = MyConvert.ToNullableInt(item[MaterialAdConvert.Platform]),
                    TrackMode = (ETrackMode?)MyConvert.ToNullableInt(item[MaterialAdConvert.TrackMode]),
                    CallbackUrl = item[MaterialAdConvert.CallbackUrl].ToString(),
                    ConvertType = MyConvert.ToNullableInt(item[MaterialAdConvert.ConvertType]),
                    DeepConvertType = MyConvert.ToNullableInt(item[MaterialAdConvert.DeepConvertType]),
                    DownloadUrl = item[MaterialAdConvert.DownloadUrl].ToString(),
                    FeedbackUrl = item[MaterialAdConvert.FeedbackUrl].ToString(),
                    ConnectState = MyConvert.ToInt(item[MaterialAdConvert.ConnectState], 0),
                    ConvertChainName = item[MaterialAdConvert.ConvertChainName].ToString(),
                    PassedConvertTypes = MyJson.Deserialize<ConvertTypeInfo[]>(item[MaterialAdConvert.PassedAndOptimalConvertTypes].ToString()),
                });
            }
            return lst;
        }

        /// <summary>
        /// Returns monitor types with Id below 1000. getDeepConvType takes Id 1000 and up, so the
        /// two split the table at that boundary: Id 999 lands here and Id 1000 lands there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ConvertMonitorType> getConvType(long accid)
        {
            List<ConvertMonitorType> typeList = new List<ConvertMonitorType>();
            if (accid == 0)
            {
                return null;
            }
            var command = MaterialConvertMonitor.Select(new SqlColumn[] { MaterialConvertMonitor.Id, MaterialConvertMonitor.Name, MaterialConvertMonitor.LanKey, MaterialConvertMonitor.ObjType});
            // A strict less-than keeps Id 1000 out of this list so it appears only in the deep
            // list.
            command.WhereBuilder = MaterialConvertMonitor.Id < 1000;
            command.Sort = MaterialConvertMonitor.Id;
            DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accid));
            if (dataReader == null || dataReader.Count <= 0)
            {
                return null;
            }
            foreach (var item in dataReader.Read())
            {
                // Id and ObjType fall back to 0 when the column cannot be converted.
                typeList.Add(new ConvertMonitorType
                {
                    Id = MyConvert.ToInt(item[MaterialConvertMonitor.Id], 0),
                    ObjType = MyConvert.ToInt(item[MaterialConvertMonitor.ObjType], 0),
                    Name = item[MaterialConvertMonitor.Name].ToString(),
                    LanKey = item[MaterialConvertMonitor.LanKey].ToString()
                });
            }
            return typeList;
        }

        /// <summary>
        /// Returns monitor types with Id 1000 or above, the range getConvType excludes. Its mapping
        /// is identical to that method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ConvertMonitorType> getDeepConvType(long accid)
        {
            List<ConvertMonitorType> typeList = new List<ConvertMonitorType>();
            if (accid == 0)
            {
                return null;
            }
            var command = MaterialConvertMonitor.Select(new SqlColumn[] { MaterialConvertMonitor.Id, MaterialConvertMonitor.Name, MaterialConvertMonitor.LanKey, MaterialConvertMonitor.ObjType });
            // Greater-or-equal makes 1000 the first deep type, so the two queries neither overlap
            // nor leave a gap.
            command.WhereBuilder = MaterialConvertMonitor.Id >= 1000;
            command.Sort = MaterialConvertMonitor.Id;
            DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accid));
            if (dataReader == null || dataReader.Count <= 0)
            {
                return null;
            }
            foreach (var item in dataReader.Read())
            {
                typeList.Add(new ConvertMonitorType
                {
                    Id = MyConvert.ToInt(item[MaterialConvertMonitor.Id], 0),
                    ObjType = MyConvert.ToInt(item[MaterialConvertMonitor.ObjType], 0),
                    Name = item[MaterialConvertMonitor.Name].ToString(),
                    LanKey = item[MaterialConvertMonitor.LanKey].ToString()
                });
            }
            return typeList;
        }

        /// <summary>
        /// Collects apps from plan objectives that have a download URL, one entry per AppKey.
        /// AppKey becomes the SdkInfo Id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<SdkInfo> getSDK(long accid)
        {
            List<SdkInfo> sdkList = new List<SdkInfo>();
            if (accid == 0)
            {
                return null;
            }
            var command = PlanObjective.Select(new SqlColumn[] { PlanObjective.AppName, PlanObjective.PackageName, PlanObjective.DownloadUrl, PlanObjective.AppKey});
            // Rows whose DownloadUrl is the empty string are excluded.
            command.WhereBuilder = PlanObjective.DownloadUrl != "";
            // Grouping by AppKey collapses all plan rows that share a key into one row, so one
            // SdkInfo is produced per distinct key.
            command.Group= new GroupBy(new Column[] { PlanObjective.AppKey });
            DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accid));
            // There is no empty check here, so when no rows match, the loop adds nothing and an
            // empty list is returned rather than null.
            foreach (var item in dataReader.Read())
            {
                // AppKey is converted to long with 0 as the fallback, so a missing key yields Id
                // 0.
                sdkList.Add(new SdkInfo
                {
                    AppNameCn = item[PlanObjective.AppName].ToString(),
                    PackageName = item[PlanObjective.PackageName].ToString(),
                    Id = MyConvert.ToLong(item[PlanObjective.AppKey], 0)
                });
            }
            return sdkList;
        }

        /// <summary>
        /// Looks up one conversion like GetAdConvert but returns an AdConvertEdit and accepts a
        /// nullable convertId. accId again only chooses the database.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AdConvertEdit GetAdConvertbyConid(long accId, long? convertId)
        {
            if (accId == 0)
            {
                return null;
            }
            var command = MaterialAdConvert.Select(new SqlColumn[] { MaterialAdConvert.Id, MaterialAdConvert.IosAppId, MaterialAdConvert.Name, MaterialAdConvert.PackageName, MaterialAdConvert.Platform, MaterialAdConvert.TrackMode, MaterialAdConvert.CallbackUrl, MaterialAdConvert.ConvertType, MaterialAdConvert.DeepConvertType, MaterialAdConvert.DownloadUrl, MaterialAdConvert.FeedbackUrl});
            // No limit is set, so every matching row is read, but only the first is mapped.
            command.WhereBuilder = MaterialAdConvert.Id == convertId;
            DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (dataReader == null || dataReader.Count <= 0)
            {
                return null;
            }
            // The earlier count check guarantees a row exists, so item is not null here.
            var item = dataReader.Read().FirstOrDefault();
            AdConvertEdit adConvert = new AdConvertEdit()
            {
                Id = MyConvert.ToNullableLong(item[MaterialAdConvert.Id]),
                AppId = MyConvert.ToNullableLong(item[MaterialAdConvert.IosAppId]),
                Name = item[MaterialAdConvert.Name].ToString(),
                PackageName = item[MaterialAdConvert.PackageName].ToString(),
                Platform = MyConvert.ToNullableInt(item[MaterialAdConvert.Platform]),
                TrackMode = (ETrackMode?)MyConvert.ToNullableInt(item[MaterialAdConvert.TrackMode]),
                ConvertType = MyConvert.ToNullableInt(item[MaterialAdConvert.ConvertType]),
                DeepConvertType = MyConvert.ToNullableInt(item[MaterialAdConvert.DeepConvertType]),
                DownloadUrl = item[MaterialAdConvert.DownloadUrl].ToString(),
                FeedbackUrl = item[MaterialAdConvert.FeedbackUrl].ToString()
            };
            return adConvert;
        }

        /// <summary>
        /// Reads the account's SDK entries from the SdkInfo table. Here accid both chooses the
        /// database and filters on AccountId, unlike the other readers, which use it only for
        /// routing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<SdkInfo> GetSdksInfo(long accid)
        {
            if (accid == 0)
            {
                return null;
            }
           List<SdkInfo> _Sdklist = new List<SdkInfo>();
            // The using alias at the top makes SdkInfo mean the model type, so the table has to be
            // reached through its full Data.V3.HuiChuan path and held in this local.
            var SdkInfoTable = Data.V3.HuiChuan.SdkInfo;
            var command = SdkInfoTable.Select(new SqlColumn[] { SdkInfoTable.Id, SdkInfoTable.AppName, SdkInfoTable.AppNameCn, SdkInfoTable.ConnectState, SdkInfoTable.PackageName, SdkInfoTable.Owner, SdkInfoTable.AccountId});
            command.WhereBuilder = SdkInfoTable.AccountId == accid;
            string sql = command.GetSqlText(DBKeyHelper.GetDBIndex(accid));
            DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accid));
            // An empty result gives null, as in the other readers.
            if (dataReader == null || dataReader.Count == 0)
            {
                return null;
            }
            foreach (var item in dataReader.Read())
            {
                // Numeric fields fall back to 0 and Owner falls back to false when the column
                // cannot be converted.
                _Sdklist.Add(new SdkInfo()
                {
                    Id = MyConvert.ToLong(item[SdkInfoTable.Id], 0),
                    AppName = item[SdkInfoTable.AppName].ToString(),
                    AppNameCn = item[SdkInfoTable.AppNameCn].ToString(),
                    PackageName = item[SdkInfoTable.PackageName].ToString(),
                    AccountId = MyConvert.ToLong(item[SdkInfoTable.AccountId], 0),
                    ConnectState = MyConvert.ToInt(item[SdkInfoTable.ConnectState], 0),
                    Owner = MyConvert.ToBool(item[SdkInfoTable.Owner], false)
                });
            }
            return _Sdklist;
        }
    }
}
