/*
 * Reads Baidu feed settings for a plan or group out of the local database: the audience targeting
 * of a group, its OCPC conversion settings, package ids and names looked up by name or id, a group
 * found by plan and name, and the creatives of a group. Each method builds a Select command, adds
 * a WhereBuilder filter and sometimes an InnerJoin, and runs it against a store chosen by
 * DBKeyHelper. Most queries use GetTableIndex(9, planId); GetIdeaEdits passes accId to that call,
 * and GetGroupItem uses GetDBIndex(accId). The methods share no state and can be called in any
 * order. Most wrap their work in try/catch, log a numeric code and return null, 0 or an empty
 * list, but GetAudiencePackageName and GetGroupItem let exceptions reach the caller.
 */
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using System;
using System.Collections.Generic;


using log4net;
using Prilarix.Common;
using System.Windows;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using System.Collections;
using System.Linq;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;


namespace Prilarix.Baidu.Feed.Client
{
    using static Prilarix.Data.V3.BaiduFeed;
    internal partial class CommonFunction
    {
        /// 获取需要物料人群.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AudienceType GetMaterialAudience(long planId, long groupId)
        {
            // Any exception from the query or from a converter is logged as "3012" and gives null,
            // so a caller cannot tell a failure from a group that has no targeting row.
            try
            {
                // Every column read in the initializer below must also be listed here, because the
                // reader is indexed by these same SqlColumn keys; adding a field to AudienceType
                // means editing both places.
                var sqlcolums = new SqlColumn[] 
                {
                    MaterialAudience.Age,
                    MaterialAudience.Sex,
                    MaterialAudience.Education,
                    MaterialAudience.Region,
                    MaterialAudience.IntentIntension,
                    MaterialAudience.Keywords, 
                    MaterialAudience.KeywordsExtend, 
                    MaterialAudience.ArticleType,
                    MaterialAudience.Place,
                    MaterialAudience.BizArea,
                    MaterialAudience.CustomArea,
                    MaterialAudience.Useractiontype,
                    MaterialAudience.Device,
                    MaterialAudience.Net,
                    MaterialAudience.App,
                    MaterialAudience.Crowd,
                    MaterialAudience.ExcludeCrowd,
                    MaterialAudience.MediaBindType,
                    MaterialAudience.MediaCategoriesBindType, 
                    MaterialAudience.MediaCategories, 
                    MaterialAudience.MediaidsBindType, 
                    MaterialAudience.MediaPackage,
                    MaterialAudience.Mediaids,
                    MaterialAudience.NewInterests, 
                    MaterialAudience.AndroidVersion, 
                    MaterialAudience.IosVersion,
                    MaterialAudience.LifeStage, 
                    MaterialAudience.CustomMediaPackage,
                    MaterialAudience.CustomAge,
                    MaterialAudience.AutoExpansion,
                    MaterialAudience.DeeplinkOnly,
                    MaterialAudience.ExcludeTrans,
                    MaterialAudience.AndroidBrands,
                    MaterialAudience.MobilePhonePrice,
                    MaterialAudience.Eshopcrowds, 
                    MaterialAudience.Tradecrowds,
                    MaterialAudience.Eldscrowds,
                    MaterialAudience.ExcludeTransFilterTime };

                // The group's targeting row only links to a hash; the audience values are taken
                // from MaterialAudience by joining on TargetMd5, filtered to the one groupId.
                var cmd = GroupTargeting.Select(sqlcolums);
                cmd.WhereBuilder = GroupTargeting.GroupId == groupId;
                cmd.InnerJoin(MaterialAudience,
                    new ColumnPair(MaterialAudience.TargetMd5, GroupTargeting.TargetMd5));
                // The table index comes from planId, so the same planId must be passed that the
                // group was stored under, or the query reads a different table.
                var dataReader = cmd.ExecuteDataReader(Prilarix.Baidu.Feed.DBKeyHelper.GetTableIndex(9, planId));
                // Only the first joined row is used. When the reader is null or has no rows, the
                // expression falls back to a default DataReaderItem, whose Data is null; the check
                // below relies on that.
                var dataReaderItem = dataReader?.Read()?.FirstOrDefault() ?? default;

                if (dataReaderItem.Data == null)
                {
                    return null;
                }

                // Fields are mapped with different converters per type: text fields use ToStr,
                // numeric ones ToInt, CustomAge uses ToText, and CustomArea and App have their own
                // converters, so keep the converter that matches the field's type when editing.
                return new AudienceType
                {
                    Age = ToStr(dataReaderItem[MaterialAudience.Age]),
                    Sex = ToInt(dataReaderItem[MaterialAudience.Sex]),
                    Education = ToStr(dataReaderItem[MaterialAudience.Education]),
                    Region = ToStr(dataReaderItem[MaterialAudience.Region]),
                    IntentIntension = ToInt(dataReaderItem[MaterialAudience.IntentIntension]),
                    Keywords = ToStr(dataReaderItem[MaterialAudience.Keywords]),
                    KeywordsExtend = ToInt(dataReaderItem[MaterialAudience.KeywordsExtend]),
                    ArticleType = ToStr(dataReaderItem[MaterialAudience.ArticleType]),
                    Place = ToStr(dataReaderItem[MaterialAudience.Place]),
                    BizArea = ToStr(dataReaderItem[MaterialAudience.BizArea]),
                    CustomArea = ToCustomAreaText(dataReaderItem[MaterialAudience.CustomArea]),
                    Useractiontype = ToStr(dataReaderItem[MaterialAudience.Useractiontype]),
                    Device = ToStr(dataReaderItem[MaterialAudience.Device]),
                    Net = ToInt(dataReaderItem[MaterialAudience.Net]),
                    App = ToAppValue(dataReaderItem[MaterialAudience.App]),
                    Crowd = ToStr(dataReaderItem[MaterialAudience.Crowd]),
                    ExcludeCrowd = ToStr(dataReaderItem[MaterialAudience.ExcludeCrowd]),
                    MediaBindType = ToInt(dataReaderItem[MaterialAudience.MediaBindType]),
                    MediaCategoriesBindType = ToInt(dataReaderItem[MaterialAudience.MediaCategoriesBindType]),
                    MediaCategories = ToStr(dataReaderItem[MaterialAudience.MediaCategories]),
                    MediaidsBindType = ToInt(dataReaderItem[MaterialAudience.MediaidsBindType]),
                    MediaPackage = ToStr(dataReaderItem[MaterialAudience.MediaPackage]),
                    Mediaids = ToStr(dataReaderItem[MaterialAudience.Mediaids]),
                    NewInterests = ToStr(dataReaderItem[MaterialAudience.NewInterests]),
                    AndroidVersion = ToStr(dataReaderItem[MaterialAudience.AndroidVersion]),
                    IosVersion = ToStr(dataReaderItem[MaterialAudience.IosVersion]),
                    LifeStage = ToStr(dataReaderItem[MaterialAudience.LifeStage]),
                    CustomMediaPackage = ToStr(dataReaderItem[MaterialAudience.CustomMediaPackage]),
                    CustomAge = ToText(dataReaderItem[MaterialAudience.CustomAge]),

                    AutoExpansion = ToInt(dataReaderItem[MaterialAudience.AutoExpansion]),
                    DeeplinkOnly = ToInt(dataReaderItem[MaterialAudience.DeeplinkOnly]),
                    ExcludeTrans = ToInt(dataReaderItem[MaterialAudience.ExcludeTrans]),
                    AndroidBrands = ToStr(dataReaderItem[MaterialAudience.AndroidBrands]),
                    MobilePhonePrice = ToStr(dataReaderItem[MaterialAudience.MobilePhonePrice]),
                    Eshopcrowds = ToStr(dataReaderItem[MaterialAudience.Eshopcrowds]),
                    Eldscrowds = ToStr(dataReaderItem[MaterialAudience.Eldscrowds]),
                    Tradecrowds = ToStr(dataReaderItem[MaterialAudience.Tradecrowds]),
                    ExcludeTransFilterTime = ToInt(dataReaderItem[MaterialAudience.ExcludeTransFilterTime])
                };
            }
            catch (Exception ex)
            {
                LogProvider.Logger.Error("3012", ex);
                return null;
            }
        }
        /// 获取需要物料人群分包名称.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetAudiencePackageName(long planId, long audienceId)
        {
            // Looks up the package name by its AtpFeedId; it is the reverse of
            // GetAudiencePackageId. It has no try/catch, so database errors propagate to the
            // caller.
            WhereBuilder wb = new WhereBuilder();
            wb.And(MaterialAudiencePackage.AtpFeedId == audienceId);
            var index = Prilarix.Baidu.Feed.DBKeyHelper.GetTableIndex(9, planId);
            var cmd = MaterialAudiencePackage.Select(new SqlColumn[] { MaterialAudiencePackage.AtpFeedName });
            cmd.WhereBuilder = wb;
            var audieceName = cmd.ExecuteScalar(index);
            // No matching row gives an empty string, not null.
            return audieceName != null ? audieceName.ToString() : string.Empty;
        }
        /// 获取需要的ocpc设置.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static OCPCType GetOcpcSetting(long planId, long groupId)
        {
            // Failures are logged as "3013" and give null, the same result as a group without OCPC
            // settings.
            try
            {
                var sqlcolums = new SqlColumn[] 
                {
                    GroupOcpcSetting.AppTransId,
                    GroupOcpcSetting.TransFrom,
                    GroupOcpcSetting.OcpcBid,
                    GroupOcpcSetting.LpUrl,
                    GroupOcpcSetting.TransType,  
                    GroupOcpcSetting.OcpcLevel,
                    GroupOcpcSetting.IsSkipStageOne, 
                    GroupOcpcSetting.PayMode, 
                    GroupOcpcSetting.OptimizeDeepTrans, 
                    GroupOcpcSetting.DeepOcpcBid,
                    GroupOcpcSetting.DeepTransType,
                    GroupOcpcSetting.MontiorURL
                };
                // The group list holds an AppTransMd5 link; the settings themselves come from
                // joining GroupOcpcSetting on that hash for the given group.
                var cmd = GroupOcpcList.Select(sqlcolums);
                cmd.WhereBuilder = GroupOcpcList.GroupId == groupId;
                cmd.InnerJoin(GroupOcpcSetting,
                    new ColumnPair(GroupOcpcSetting.AppTransMd5, GroupOcpcList.AppTransMd5));

                string sql = cmd.GetSqlText(Prilarix.Baidu.Feed.DBKeyHelper.GetTableIndex(9, planId));
                var dataReader = cmd.ExecuteDataReader(Prilarix.Baidu.Feed.DBKeyHelper.GetTableIndex(9, planId));
                // As in GetMaterialAudience, only the first row is used, and a missing reader or
                // row yields a default item with null Data.
                var dataReaderItem = dataReader?.Read()?.FirstOrDefault() ?? default;
                if (dataReaderItem.Data == null)
                {
                    return null;
                }

                // IsSkipStageOne and OptimizeDeepTrans are stored as strings and read as flags:
                // the value is parsed with a fallback of 0 and compared with 1, so a stored "1"
                // gives true and "0" gives false.
                return new OCPCType
                {
                    AppTransId = ToStringValue(dataReaderItem[GroupOcpcSetting.AppTransId]),
                    TransFrom = ToInt(dataReaderItem[GroupOcpcSetting.TransFrom]),
                    OcpcBid = ToDecimal(dataReaderItem[GroupOcpcSetting.OcpcBid]),
                    LpUrl = ToText(dataReaderItem[GroupOcpcSetting.LpUrl]),
                    TransType = ToInt(dataReaderItem[GroupOcpcSetting.TransType]),
                    OcpcLevel = ToInt(dataReaderItem[GroupOcpcSetting.OcpcLevel]),
                    IsSkipStageOne = MyConvert.ToInt((string)dataReaderItem[GroupOcpcSetting.IsSkipStageOne], 0) == 1 ? true : false,
                    PayMode = ToInt(dataReaderItem[GroupOcpcSetting.PayMode]),
                    OptimizeDeepTrans = MyConvert.ToInt((string)dataReaderItem[GroupOcpcSetting.OptimizeDeepTrans], 0) == 1,
                    DeepOcpcBid = ToDecimal(dataReaderItem[GroupOcpcSetting.DeepOcpcBid]),
                    DeepTransType = ToInt(dataReaderItem[GroupOcpcSetting.DeepTransType]),
                    MonitorURL = dataReaderItem[GroupOcpcSetting.MontiorURL].ToString()
                };
            }
            catch (Exception ex)
            {
                // Logs code "3013" for any failure in building or reading the OCPC settings.
                LogProvider.Logger.Error("3013", ex);
                return null;
            }
        }
        /// 通过指定分包名称,获取分包id.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<long> GetCrowdPackageIds(long planId, List<string> packageNames)
        {
            try
            {
                // Null or empty input returns null rather than an empty list; names that match
                // nothing give an empty list, so callers must handle both.
                var audieId = new List<long>();
                if (packageNames == null || packageNames.Count == 0)
                {
                    return null;
                }
                // One query runs per name, and every matching row is added. With names ["a","b"],
                // where "a" matches rows with GroupId 11 and 12 and "b" matches none, the result
                // is [11, 12]. Duplicates are kept, and the order follows the input names and then
                // the row order.
                foreach (var audieceName in packageNames)
                {
                    WhereBuilder wb = new WhereBuilder();
                    wb.And(MaterialBfCrowdPackage.GroupName == audieceName);
                    var index = Prilarix.Baidu.Feed.DBKeyHelper.GetTableIndex(9, planId);
                    var cmd = MaterialBfCrowdPackage.Select(new SqlColumn[] { MaterialBfCrowdPackage.GroupId });
                    cmd.WhereBuilder = wb;
                    var dataReader = cmd.ExecuteDataReader(index);
                    IEnumerable<DataReaderItem> readerEnum = dataReader?.Read();
                    // A name with no matching rows adds nothing, so the result can be shorter than
                    // the input list.
                    if (readerEnum?.Count() > 0)
                    {
                        foreach (var dataReaderItem in readerEnum)
                        {
                            // The id is read from the GroupId column of the crowd package table
                            // and converted from its string form.
                            audieId.Add(MyConvert.ToLong((string)dataReaderItem[MaterialBfCrowdPackage.GroupId]));
                        }
                    }
                }

                return audieId;
            }
            catch (Exception ex)
            {
                // An exception on any name discards the ids already gathered for earlier names and
                // returns null.
                LogProvider.Logger.Error("3014", ex);
                return null;
            }
        }
        /// 获取定向包id.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetAudiencePackageId(long planId, string atpFeedName)
        {
            try
            {
                // Maps a package name to its AtpFeedId, the reverse of GetAudiencePackageName. The
                // value 0 means either no match or a logged failure ("3015").
                WhereBuilder wb = new WhereBuilder();
                wb.And(MaterialAudiencePackage.AtpFeedName == atpFeedName);
                var index = Prilarix.Baidu.Feed.DBKeyHelper.GetTableIndex(9, planId);
                var cmd = MaterialAudiencePackage.Select(new SqlColumn[] { MaterialAudiencePackage.AtpFeedId });
                cmd.WhereBuilder = wb;
                var result = cmd.ExecuteScalar(index);
                return result == null ? 0 : MyConvert.ToLong(result);
            }
            catch (Exception ex)
            {
                LogProvider.Logger.Error("3015", ex);
                return 0;
            }
        }
        /// 获取ocpc设置分包id.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetOcpcPackageId(long planId, string transName)
        {
            try
            {
                // Maps a conversion name to its AppTransId in GroupOcpcPackage; 0 stands for both
                // a missing name and a logged failure ("3016").
                WhereBuilder wb = new WhereBuilder();
                wb.And(GroupOcpcPackage.TransName == transName);
                var index = Prilarix.Baidu.Feed.DBKeyHelper.GetTableIndex(9, planId);
                var cmd = GroupOcpcPackage.Select(new SqlColumn[] { GroupOcpcPackage.AppTransId });
                cmd.WhereBuilder = wb;
                var result = cmd.ExecuteScalar(index);
                return result == null ? 0 : MyConvert.ToLong(result);
            }
            catch (Exception ex)
            {
                LogProvider.Logger.Error("3016", ex);

                return 0;
            }
        }
        /// 获取Group的id.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataReaderItem GetGroupItem(long accId, long pid, string randomGroupName)
        {
            // The filter is the plan id ANDed with the exact group name, and only GroupId is
            // selected.
            var cmd = GroupList.Select(new SqlColumn[] { GroupList.GroupId });
            cmd.WhereBuilder = GroupList.PlanId == pid;
            cmd.WhereBuilder.And(GroupList.GroupName == randomGroupName);
            // This lookup uses the database index for the account (GetDBIndex), not the table
            // index from planId used by the other queries here.
            var dataReader = cmd.ExecuteDataReader(Prilarix.Baidu.Feed.DBKeyHelper.GetDBIndex(accId));
            // Returns a default item when nothing matches, so callers check its Data before
            // reading GroupId. There is no try/catch, and errors propagate.
            return dataReader?.Read()?.FirstOrDefault() ?? default;
        }
        /// 获取创意列表的数据.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<IdeaEdit> GetIdeaEdits(long accId, long groupId, long pid)
        {
            try
            {
                List<IdeaEdit> result = new List<IdeaEdit>();
                // The columns come from two tables, IdeaList and Idea, and are joined on IdeaId
                // below, so a creative appears only if it has a row in both.
                var columns = new SqlColumn[] { 
                    IdeaList.IdeaId, 
                    IdeaList.Name, 
                    Idea.MaterialStyle, 
                    Idea.Pause, 
                    Idea.Material, 
                    Idea.IdeaType,
                    Idea.ShowMt
                };
                var cmd = IdeaList.Select(columns);
                cmd.InnerJoin(Idea, new ColumnPair(IdeaList.IdeaId, Idea.IdeaId));
                cmd.WhereBuilder = IdeaList.GroupId == groupId;
                // The table index is taken from accId here, while the other per-plan queries here
                // pass planId.
                var index = Prilarix.Baidu.Feed.DBKeyHelper.GetTableIndex(9, accId);
                var dataReader = cmd.ExecuteDataReader(index);
                var Reader = dataReader?.Read();
                // No reader or no rows gives a new empty list; callers never receive null from
                // this method.
                if (Reader == null || Reader.Count() <= 0)
                {
                    return new List<IdeaEdit>();
                }
                foreach (var dataReaderItem in Reader)
                {
                    long ideaId = MyConvert.ToLong((string)dataReaderItem[IdeaList.IdeaId]);
                    // PlanId and GroupId are copied from the arguments rather than read from the
                    // row, so they are only as correct as the values the caller passes.
                    IdeaEdit item = new IdeaEdit
                    {
                        PlanId = pid,
                        GroupId = groupId,
                        IdeaId = ideaId,
                        IdeaName = ToText(dataReaderItem[IdeaList.Name]),
                        Materialstyle = ToStringValue(dataReaderItem[Idea.MaterialStyle]),
                        Pause = MyConvert.ToInt((string)dataReaderItem[Idea.Pause]) == 1 ? true : false,
                        Material = MyJson.Deserialize<Material>((string)dataReaderItem[Idea.Material]),
                        IdeaType = MyConvert.ToInt((string)dataReaderItem[Idea.IdeaType]),
                        ShowMt = ToInt(dataReaderItem[Idea.ShowMt])
                    };

                    // Rows are added in reader order, and no de-duplication is done on IdeaId.
                    result.Add(item);
                }
                return result;
            }
            catch (Exception ex)
            {
                // An exception on any row, for example a cast or JSON failure, drops all creatives
                // read so far; the failure is logged as "3017" and an empty list is returned.
                LogProvider.Logger.Error("3017", ex);
                return new List<IdeaEdit>();
            }
        }
    }
}
