/*
 * Static helpers that read OCPC conversion records from the GroupOcpcPackage table and return
 * fixed lists of conversion type codes. Every query method first turns the account ID into a
 * database index with DBKeyHelper.GetDBIndex, so the account decides which database is read, not
 * which rows match. Each row becomes an OcpcTransFeedInfo or OcpcTransFeedEdit, with TransTypes
 * and DeepTransTypes stored as JSON and read back as int[]. An account ID of 0 and an empty result
 * both give null, never an empty object or list, so callers cannot tell the two cases apart from
 * the return value. The type lists are built in memory and never touch the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using static Prilarix.Data.V3.BaiduFeed;
namespace Prilarix.Baidu.Feed.Bll
{
    /// <summary>
    /// Holds only static methods and keeps no state, so calls need no set-up and no particular
    /// order.
    /// </summary>
    public class BAdConvert
    {
        /// <summary>
        /// 获取转化详情
        /// </summary>
        /// <param name="accId">账户ID</param>        /// <param name="convertId">转化ID</param>
        /// <returns></returns>
        public static OcpcTransFeedInfo GetAdConvert(long accId,long convertId)
        {
            // Returns before any query is built, so accId 0 never reaches DBKeyHelper.GetDBIndex.
            if (accId == 0) return null;
            var cmd = GroupOcpcPackage.Select(
                GroupOcpcPackage.AppTransId
                ,GroupOcpcPackage.ChannelId
                ,GroupOcpcPackage.TransName
                ,GroupOcpcPackage.TransTypes
                ,GroupOcpcPackage.DeepTransTypes
                ,GroupOcpcPackage.DownloadUrl
                ,GroupOcpcPackage.MonitorUrl
                ,GroupOcpcPackage.AppName
                ,GroupOcpcPackage.AppType
                ,GroupOcpcPackage.ApkName
                ,GroupOcpcPackage.Appid
                ,GroupOcpcPackage.SdkAppId
                ,GroupOcpcPackage.TransStatus
                ,GroupOcpcPackage.Mode
                ,GroupOcpcPackage.ExposureUrl
                , GroupOcpcPackage.TransFrom
                ,GroupOcpcPackage.Docid);
            // Rows are filtered on AppTransId only, and the account takes part only through the
            // database index chosen below.
            cmd.WhereBuilder = GroupOcpcPackage.AppTransId == convertId;
            // Limit(1) keeps the result to a single row even if several rows share the same
            // AppTransId.
            cmd.Limit = new Limit(1);
            var reader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));

            // A null reader and a zero-row reader are handled the same way, so a missing
            // conversion yields null just like accId 0.
            if (reader == null || reader.Count <= 0)
                return null;

            // Columns are read straight from the reader, which holds at most one row because of
            // Limit(1). Numeric columns go through MyConvert to nullable values, while text
            // columns use ToString(). Appid, SdkAppId and ExposureUrl are selected but not copied
            // into the result.
            return new OcpcTransFeedInfo
            {
                AppTransId = MyConvert.ToNullableLong(reader[GroupOcpcPackage.AppTransId])
                ,ChannelId = MyConvert.ToNullableLong(reader[GroupOcpcPackage.ChannelId])
                ,
                TransName = reader[GroupOcpcPackage.TransName].ToString()
                ,
                ApkName = reader[GroupOcpcPackage.ApkName].ToString()
                ,
                DownloadUrl = reader[GroupOcpcPackage.DownloadUrl].ToString(),
                MonitorUrl = reader[GroupOcpcPackage.MonitorUrl].ToString(),
                AppType = MyConvert.ToNullableInt(reader[GroupOcpcPackage.AppType]),Mode= MyConvert.ToNullableInt(reader[GroupOcpcPackage.Mode]),
                Docid = MyConvert.ToNullableInt(reader[GroupOcpcPackage.Docid]),
                AppName = reader[GroupOcpcPackage.AppName].ToString(),
                TransFrom = MyConvert.ToNullableInt(reader[GroupOcpcPackage.TransFrom]),
                TransStatus = MyConvert.ToNullableInt(reader[GroupOcpcPackage.TransStatus]),
                TransTypes= MyJson.Deserialize<int[]>(reader[GroupOcpcPackage.TransTypes]),
                DeepTransTypes= MyJson.Deserialize<int[]>(reader[GroupOcpcPackage.DeepTransTypes])
            };
        }

        /// <summary>
        /// 获取OCPC转化列表
        /// </summary>
        /// <param name="accId">账户ID</param>
        /// <returns></returns>
        public static List<OcpcTransFeedInfo> GetAdConvertListNo1(long accId)
        {
            // As in GetAdConvert, accId 0 yields null rather than an empty list.
            if (accId == 0) return null;
            // The list exists before the query runs but is returned only if at least one row comes
            // back; a zero-row result still returns null.
            var adConverts = new List<OcpcTransFeedInfo>();

            var cmd = GroupOcpcPackage.Select(
                GroupOcpcPackage.AppTransId
                ,GroupOcpcPackage.ChannelId
                ,GroupOcpcPackage.TransName
                ,GroupOcpcPackage.TransTypes
                ,GroupOcpcPackage.DeepTransTypes
                ,GroupOcpcPackage.DownloadUrl
                ,GroupOcpcPackage.MonitorUrl
                ,GroupOcpcPackage.AppName
                ,GroupOcpcPackage.AppType
                ,GroupOcpcPackage.ApkName
                ,GroupOcpcPackage.Appid
                ,GroupOcpcPackage.SdkAppId
                ,GroupOcpcPackage.TransStatus
                ,GroupOcpcPackage.Mode
                ,GroupOcpcPackage.ExposureUrl
                , GroupOcpcPackage.TransFrom
                ,GroupOcpcPackage.Docid);
            // Rows are ordered by AppTransId, with the false argument choosing the direction of
            // the sort.
            cmd.Sort = new Sort(GroupOcpcPackage.AppTransId,false);
            DataReader reader;
            // No WhereBuilder is set, so every row of the table in this account's database is
            // read.
            reader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (reader == null || reader.Count <= 0)
                return null;
            // reader.Read() walks the result rows one by one, and each row becomes one list entry
            // in the sorted order.
            foreach (var dataReaderItem in reader.Read())
            {
                adConverts.Add(new OcpcTransFeedInfo
                {
                    AppTransId = dataReaderItem[GroupOcpcPackage.AppTransId],
                    ChannelId = MyConvert.ToNullableLong(dataReaderItem[GroupOcpcPackage.ChannelId]),
                    TransName = dataReaderItem[GroupOcpcPackage.TransName].ToString()
                    ,
                    ApkName = dataReaderItem[GroupOcpcPackage.ApkName].ToString(),
                    DownloadUrl = dataReaderItem[GroupOcpcPackage.DownloadUrl].ToString(),
                    MonitorUrl = dataReaderItem[GroupOcpcPackage.MonitorUrl].ToString(),
                    AppType = MyConvert.ToNullableInt(dataReaderItem[GroupOcpcPackage.AppType]),
                    Mode = MyConvert.ToNullableInt(dataReaderItem[GroupOcpcPackage.Mode]),
                    Docid = MyConvert.ToNullableInt(dataReaderItem[GroupOcpcPackage.Docid]),
                    AppName = dataReaderItem[GroupOcpcPackage.AppName].ToString(),
                    TransFrom = MyConvert.ToNullableInt(dataReaderItem[GroupOcpcPackage.TransFrom]),
                    TransStatus = MyConvert.ToNullableInt(dataReaderItem[GroupOcpcPackage.TransStatus]),
                    TransTypes = MyJson.Deserialize<int[]>(dataReaderItem[GroupOcpcPackage.TransTypes]),
                    DeepTransTypes = MyJson.Deserialize<int[]>(dataReaderItem[GroupOcpcPackage.DeepTransTypes])
                });
            }

            return adConverts;
        }

        /// <summary>
        /// 获取转化详情
        /// </summary>
        /// <param name="accId">账户ID</param>        /// <param name="convertId">转化ID</param>
        /// <returns></returns>
        public static string GetAdConvertName(long accId, long convertId)
        {
            // Same guard as the other lookups, so accId 0 returns null rather than a name.
            if (accId == 0) return null;
            // Only the ID and name columns are selected, because the name is all this method
            // returns.
            var cmd = GroupOcpcPackage.Select(GroupOcpcPackage.AppTransId, GroupOcpcPackage.TransName);
            cmd.WhereBuilder = GroupOcpcPackage.AppTransId == convertId;
            cmd.Limit = new Limit(1);
            var reader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));

            if (reader == null || reader.Count <= 0)
                return null;

            // The name comes from the single row that Limit(1) allows, converted with ToString().
            return reader[GroupOcpcPackage.TransName].ToString();

        }


        /// <summary>
        /// 获取转化列表
        /// </summary>
        /// <param name="accId">账户ID</param>
        /// <returns></returns>
        public static List<OcpcTransFeedInfo> GetAdConvertList(long accId)
        {
            // Same null-on-zero-account rule as GetAdConvertListNo1.
            if (accId == 0) return null;
            var adgroups = new List<OcpcTransFeedInfo>();
            // The column list and the sort below are the same as in GetAdConvertListNo1.
            var cmd = GroupOcpcPackage.Select(
                GroupOcpcPackage.AppTransId
                ,GroupOcpcPackage.ChannelId
                ,GroupOcpcPackage.TransName
                ,GroupOcpcPackage.TransTypes
                ,GroupOcpcPackage.DeepTransTypes
                ,GroupOcpcPackage.DownloadUrl
                ,GroupOcpcPackage.MonitorUrl
                ,GroupOcpcPackage.AppName
                ,GroupOcpcPackage.AppType
                ,GroupOcpcPackage.ApkName
                ,GroupOcpcPackage.Appid
                ,GroupOcpcPackage.SdkAppId
                ,GroupOcpcPackage.TransStatus
                ,GroupOcpcPackage.Mode
                ,GroupOcpcPackage.ExposureUrl
                ,GroupOcpcPackage.TransFrom
                ,GroupOcpcPackage.Docid);
            cmd.Sort = new Sort(GroupOcpcPackage.AppTransId,false);
            DataReader reader;
            reader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (reader == null || reader.Count <= 0)
                return null;
            foreach (var dataReaderItem in reader.Read())
            {
                // Unlike GetAdConvertListNo1, almost every field is assigned straight from the row
                // value. Only the text fields pass through ToString(), and only the two type
                // arrays go through JSON. The result therefore relies on each row value converting
                // on its own to the matching property type.
                adgroups.Add(new OcpcTransFeedInfo 
                {
                     AppTransId = dataReaderItem[GroupOcpcPackage.AppTransId],
                    ChannelId = dataReaderItem[GroupOcpcPackage.ChannelId],
                    TransName = dataReaderItem[GroupOcpcPackage.TransName].ToString()
                    ,
                    ApkName = dataReaderItem[GroupOcpcPackage.ApkName].ToString(),
                    DownloadUrl = dataReaderItem[GroupOcpcPackage.DownloadUrl].ToString(),
                    MonitorUrl = dataReaderItem[GroupOcpcPackage.MonitorUrl].ToString(),
                    AppType = dataReaderItem[GroupOcpcPackage.AppType],
                    Mode = dataReaderItem[GroupOcpcPackage.Mode],
                    Docid = dataReaderItem[GroupOcpcPackage.Docid],
                    AppName = dataReaderItem[GroupOcpcPackage.AppName],
                    TransFrom = dataReaderItem[GroupOcpcPackage.TransFrom],
                    TransStatus = dataReaderItem[GroupOcpcPackage.TransStatus],
                    TransTypes= MyJson.Deserialize<int[]>(dataReaderItem[GroupOcpcPackage.TransTypes]),
                    DeepTransTypes= MyJson.Deserialize<int[]>(dataReaderItem[GroupOcpcPackage.DeepTransTypes])
                });
            }

            return adgroups;
        }


        /// <summary>
        /// 获取转转化类型列表
        /// </summary>
        /// <param name="accid">账户ID</param>
        /// <returns></returns>
        public static List<KeyValueItem> getConvType(long accid)
        {
            // accid is not used, so every account gets the same four entries. Each KeyValueItem is
            // built from a numeric type code, a display name and null as the third argument.
            List<KeyValueItem> list = new List<KeyValueItem>()
            {
                new KeyValueItem(4, "推广组转化", null),
                new KeyValueItem(45, "应用转化表", null),
                new KeyValueItem(20, "码表转化", null),
                new KeyValueItem(71, "信思转化", null)
            };

            return list;
        }

        /// <summary>
        /// 获取转转化类型列表,不重复获取
        /// </summary>
        /// <param name="accid">账户ID</param>
        /// <returns></returns>
        public static List<KeyValueItem> getConvType2(long accid)
        {
            // accid is not used, and the list holds only the code 4 entry from getConvType.
            List<KeyValueItem> list = new List<KeyValueItem>()
            {
                new KeyValueItem(4, "推广组转化", null)
            };

            return list;
        }


        /// <summary>
        /// 获取深度转转化类型列表
        /// </summary>
        /// <param name="accid">账户ID</param>
        /// <returns></returns>
        public static List<KeyValueItem> getDeepConvType(long accid)
        {
            // Codes in this list are not unique: 54 appears twice with different names. Code 45
            // also appears in getConvType. Anything that maps a code to a name here can therefore
            // find more than one match.
            List<KeyValueItem> list = new List<KeyValueItem>()
            {
                new KeyValueItem(10, "次留", null),
                new KeyValueItem(18, "应用内付费", null),
                new KeyValueItem(25, "应用内下单", null),
                new KeyValueItem(26, "应用内完成所有教育关系认证", null),
                new KeyValueItem(27, "应用内完成学区关系认证", null),
                new KeyValueItem(28, "完成应用内订阅关系认证", null),
                new KeyValueItem(42, "应用内玩卡抽卡", null),
                new KeyValueItem(45, "应用转化表", null),
                new KeyValueItem(53, "7日应用内付费", null),
                new KeyValueItem(54, "应用内获取优惠券(领取优惠券)", null),
                new KeyValueItem(54, "应用内通过商品详情页购买(商详页支付)", null),
                new KeyValueItem(72, "回调游戏登录角色(回调游戏登陆角色)", null),
                new KeyValueItem(73, "当前应用存在用户激活事件,且激活后的第一次有效点击才回传。", null),
                new KeyValueItem(74, "当前应用存在用户访问事件,且访问后的第一次有效点击才回传。", null),
                new KeyValueItem(75, "当前应用存在用户注册事件,且注册后的第一次有效点击才回传", null),
                new KeyValueItem(76, "当前应用存在用户付费事件,且付费后的第一次有效点击才回传。", null),
                new KeyValueItem(77, "当前应用存在用户表单事件,且表单后的第一次有效点击才回传。", null),
                new KeyValueItem(79, "当前应用存在用户点击”获取验证码”,且获取验证码后的第一次有效点击才回传。", null),


            };
            // The list is rebuilt on every call, so a caller that changes it does not affect later
            // calls.
            return list;
        }


        /// <summary>
        /// 获取转化详情
        /// </summary>
        /// <param name="accId">账户ID</param>        /// <param name="convertId">转化ID</param>
        /// <returns></returns>
        public static OcpcTransFeedEdit GetAdConvertbyConid(long accId, long? convertId)
        {
            // convertId is nullable here, while the other lookups take a plain long for the
            // conversion ID.
            if (accId == 0) return null;
            var cmd = GroupOcpcPackage.Select(
                GroupOcpcPackage.AppTransId
                ,GroupOcpcPackage.ChannelId
                ,GroupOcpcPackage.TransName
                ,GroupOcpcPackage.TransTypes
                ,GroupOcpcPackage.DeepTransTypes
                ,GroupOcpcPackage.DownloadUrl
                ,GroupOcpcPackage.MonitorUrl
                ,GroupOcpcPackage.AppName
                ,GroupOcpcPackage.AppType
                ,GroupOcpcPackage.ApkName
                ,GroupOcpcPackage.Appid
                ,GroupOcpcPackage.SdkAppId
                ,GroupOcpcPackage.TransStatus
                ,GroupOcpcPackage.Mode
                ,GroupOcpcPackage.ExposureUrl
                ,GroupOcpcPackage.TransFrom
                ,GroupOcpcPackage.Docid);
            // No Limit is set, so the query can return several rows; only the first one is used
            // below.
            cmd.WhereBuilder = GroupOcpcPackage.AppTransId == convertId;
            var reader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));

            // If the reader or its rows are null, the ?. chain yields null, and FirstOrDefault
            // yields a default value when there are no rows. GetValueOrDefault then gives a
            // default row whose Data is null. The check that follows therefore covers a null
            // reader and an empty result in one test.
            var info = (reader?.Read()?.FirstOrDefault()).GetValueOrDefault();
            if (info.Data == null)
            {
                return null;
            }

            // OcpcTransFeedEdit is the only result in this class that copies ExposureUrl. It maps
            // TransStatus, AppType, Docid, TransFrom and Mode through MyConvert, as GetAdConvert
            // does.
            return new OcpcTransFeedEdit
            {
                AppTransId = MyConvert.ToNullableLong(info[GroupOcpcPackage.AppTransId]),
                 ChannelId = MyConvert.ToNullableLong(info[GroupOcpcPackage.ChannelId])
                 ,
                TransName = info[GroupOcpcPackage.TransName].ToString()
                 ,
                ApkName = info[GroupOcpcPackage.ApkName].ToString(),
                TransStatus = MyConvert.ToNullableInt(info[GroupOcpcPackage.TransStatus]),
                 AppType = MyConvert.ToNullableInt(info[GroupOcpcPackage.AppType]),
                Docid = MyConvert.ToNullableInt(info[GroupOcpcPackage.Docid]),
                TransFrom = MyConvert.ToNullableInt(info[GroupOcpcPackage.TransFrom]),
                Mode = MyConvert.ToNullableInt(info[GroupOcpcPackage.Mode]),
                TransTypes= MyJson.Deserialize<int[]>(info[GroupOcpcPackage.TransTypes]),
                DeepTransTypes= MyJson.Deserialize<int[]>(info[GroupOcpcPackage.DeepTransTypes]),
                DownloadUrl  = info[GroupOcpcPackage.DownloadUrl].ToString(),
                MonitorUrl  = info[GroupOcpcPackage.MonitorUrl].ToString(),
                AppName = info[GroupOcpcPackage.AppName].ToString(),
                ExposureUrl = info[GroupOcpcPackage.ExposureUrl].ToString(),

            };
        }
    }
}
