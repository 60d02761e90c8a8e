/*
 * Reads Baidu Feed data for one account and converts it into values and edit models: image records
 * come from the Image.ImageListByMd5 service call, and plans, groups, ideas and videos come from
 * tables reached through DBKeyHelper.GetTableIndex(9, accountId). GetPlanEdits and GetGroupEdits
 * turn each selected row into a PlanEdit or GroupEdit. They parse string cells with MyConvert
 * fallbacks and JSON cells with MyJson. GetGroupEdits also calls ReadGroupAudience and
 * ReadGroupOcpc once per group row. The single-value lookups return null, 0 or string.Empty when
 * nothing matches. Only the two image lookups and GetGroupEdits catch exceptions; the other
 * methods let them propagate.
 */
using Prilarix.Baidu.Feed;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Model;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ImageFileInfo = QuaveNor.Baidu.Feed.Model.ImageFileInfo;
using AppinfoType = QuaveNor.Baidu.Feed.Model.AppinfoType;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;

namespace BaiduFeedClientData
{
    using static Prilarix.Data.V3.BaiduFeed;
    using static Prilarix.Data.V3.MainDatabase;
    internal partial class BaiduFeedClientQueries
    {
    /// <summary>
    /// Computes the MD5 of the file at FilePath and asks the image service for this account's
    /// images with that hash. It returns the Url of the first match. The result is null when
    /// AccountID is 0, when the path is null or empty, when the status is not EStatus.成功, when
    /// Datas is null or empty, or when any step throws, such as reading a missing file. Negative
    /// account IDs pass the guard.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetImageUrlByFile(long AccountID, string FilePath)
        {
            try
            {
                bool flag = AccountID == 0L || string.IsNullOrEmpty(FilePath);
                if (flag)
                {
                    return null;
                }
                else
                {
                    // The hash is sent as a one-element list, so each call looks up exactly one
                    // file.
                    string fileMD = MyMD5.GetFileMD5(FilePath);
                    ReturnArray<ImageFileInfo> returnArray = QuaveNor.Baidu.Feed.Image.ImageListByMd5(AccountID, new List<string>
                    {
                        fileMD
                    });
                    bool flag2 = returnArray.Status == EStatus.成功 && returnArray.Datas != null;
                    if (flag2)
                    {
                        bool flag3 = returnArray.Datas.Length != 0;
                        if (flag3)
                        {
                            // Datas has at least one element here, so FirstOrDefault returns the
                            // first entry and not a default.
                            return Enumerable.FirstOrDefault<ImageFileInfo>(returnArray.Datas).Url;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // The exception is passed to Error together with this class's type, and control
                // falls through to the final return null.
                LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(typeof(BaiduFeedClientQueries), exception);
            }
            return null;
        }

    /// <summary>
    /// Performs the same MD5 lookup and has the same null cases as GetImageUrlByFile. It returns
    /// the whole first ImageFileInfo instead of only its Url.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ImageFileInfo GetImageInfoByFile(long AccountID, string FilePath)
        {
            try
            {
                bool flag = AccountID == 0L || string.IsNullOrEmpty(FilePath);
                if (flag)
                {
                    return null;
                }
                else
                {
                    string fileMD = MyMD5.GetFileMD5(FilePath);
                    ReturnArray<ImageFileInfo> returnArray = QuaveNor.Baidu.Feed.Image.ImageListByMd5(AccountID, new List<string>
                    {
                        fileMD
                    });
                    bool flag2 = returnArray.Status == EStatus.成功 && returnArray.Datas != null;
                    if (flag2)
                    {
                        bool flag3 = returnArray.Datas.Length != 0;
                        if (flag3)
                        {
                            return returnArray.Datas[0];
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(typeof(BaiduFeedClientQueries), exception);
            }
            return null;
        }

    /// <summary>
    /// Returns the LpUrl stored for one group. The result is null for non-positive IDs or when no
    /// row matches. Unlike the image lookups, exceptions are not caught here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetGroupLpUrl(long accountId, long groupId)
        {
            // Zero or negative IDs return null before any command is built, so no query runs for
            // them.
            bool flag = accountId <= 0L || groupId <= 0L;
            string result;
            if (flag)
            {
                result = null;
            }
            else
            {
                // Only the LpUrl column is selected, and the filter is on GroupOcpcList.GroupId.
                Command command = Prilarix.Data.V3.BaiduFeed.Group.Select(new SqlColumn[]
                {
                    GroupOcpcSetting.LpUrl
                });
                command.WhereBuilder = (WhereBuilder)(GroupOcpcList.GroupId == groupId);
                // The null-conditional chain yields null when the reader is null or returns no
                // rows. GetValueOrDefault then gives a default item whose Data is null, and the
                // next check turns that into a null result. Only the first row is used.
                DataReaderItem? dataReaderItem = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, accountId))?.Read()?.FirstOrDefault<DataReaderItem>();
                DataReaderItem valueOrDefault = dataReaderItem.GetValueOrDefault();
                bool flag2 = valueOrDefault.Data == null;
                if (flag2)
                {
                    result = null;
                }
                else
                {
                    result = (string)valueOrDefault[GroupOcpcSetting.LpUrl];
                }
            }
            return result;
        }

    /// <summary>
    /// Builds a copy item for an account listed in AppConfig.AccountList. It returns null when no
    /// entry matches, and otherwise returns the requested ID with the matched entry's AName.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModuleAccountCopyItem GetAccountCopyItem(long accountId)
        {
            BaiduFeedClientQueries.CopyAccountFilter filter = new BaiduFeedClientQueries.CopyAccountFilter();
            filter.accountId = accountId;
            // Matching is done by the CopyAccountFilter.IsAccount predicate over the configured accounts. When there
            // are several matches, the first one supplies the name.
            List<AccItem> list = AppConfig.AccountList.FindAll(new Predicate<AccItem>(filter.IsAccount));
            bool flag = list == null || list.Count <= 0;
            ModuleAccountCopyItem result;
            if (flag)
            {
                result = null;
            }
            else
            {
                result = new ModuleAccountCopyItem
                {
                    AccountId = filter.accountId,
                    AccountName = list[0].AName
                };
            }
            return result;
        }

    /// <summary>
    /// Loads one PlanEdit for each plan row whose PlanId is among PlanIDs, in the order set by the
    /// PlanId sort. The ID list is still passed to the filter when it is null or empty; it is then
    /// an empty array.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<PlanEdit> GetPlanEdits(long AccountID, List<long> PlanIDs)
        {
            List<Value> list = new List<Value>();
            bool flag = PlanIDs != null && PlanIDs.Count > 0;
            if (flag)
            {
                foreach (long value in PlanIDs)
                {
                    // Each long is added to a List<Value> through Value's conversion from long, so
                    // the IDs can be used in the column comparison below.
                    list.Add(value);
                }
            }
            WhereBuilder whereBuilder = new WhereBuilder();
            // The comparison is made against the whole array at once, so one query covers every
            // requested plan.
            whereBuilder.And(Plan.PlanId == list.ToArray());
            List<PlanEdit> list2 = new List<PlanEdit>();
            Command command = Plan.Select(new SqlColumn[]
            {
                Plan.PlanId,
                PlanList.PlanName,
                Plan.Pause,
                Plan.Subject,
                Plan.Budget,
                Plan.Starttime,
                Plan.Endtime,
                Plan.Schedule,
                Plan.Bgtctltype,
                Plan.Pause,
                Plan.Bstype,
                Plan.CampaignType,
                Plan.Objective,
                Plan.AppName,
                Plan.ApkName,
                Plan.AppUrl,
                Plan.DocId,
                Plan.ChannelId,
                Plan.Openurl,
                Plan.EshopType
            });
            command.WhereBuilder = whereBuilder;
            command.Sort = new Sort(Plan.PlanId, false);
            DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, AccountID));
            IEnumerable<DataReaderItem> enumerable = dataReader?.Read();
            foreach (DataReaderItem item in enumerable)
            {
                // A PlanId cell that cannot be parsed becomes 0. Pause is true only when the cell
                // parses to exactly 1, so null, 0 or any other number gives false.
                long pid = MyConvert.ToLong((string)item[Plan.PlanId], 0L);
                string planName = item[PlanList.PlanName].ToString();
                bool pause = MyConvert.ToInt((string)item[Plan.Pause], 0) == 1;
                // The nullable conversions keep a missing Subject, Budget, StartTime, Bgtctltype,
                // BsType or Objective as null instead of a default number. CampaignType differs:
                // it always gets a value, with 0 as the fallback.
                int? subject = MyConvert.ToNullableInt(item[Plan.Subject]);
                double? budget = MyConvert.ToNullableDouble(item[Plan.Budget]);
                DateTime? starttime = MyConvert.ToNullableDateTime(item[Plan.Starttime]);
                // The Schedule cell is deserialized as a JSON array of PlanSchedule.
                PlanSchedule[] schedule = BaiduFeedClientQueries.ParseSchedule(item[Plan.Schedule]);
                int? bgtctltype = MyConvert.ToNullableInt(item[Plan.Bgtctltype]);
                int? bstype = MyConvert.ToNullableInt(item[Plan.Bstype]);
                int? objective = MyConvert.ToNullableInt(item[Plan.Objective]);
                PlanEdit planEdit = new PlanEdit
                {
                    PlanId = pid,
                    PlanName = planName,
                    Pause = new bool?(pause),
                    Subject = subject,
                    Budget = budget,
                    StartTime = starttime,
                    Schedule = schedule,
                    Bgtctltype = bgtctltype,
                    BsType = bstype,
                    Objective = objective,
                    CampaignType = new int?(MyConvert.ToInt((string)item[Plan.CampaignType], 0))
                };
                int? num = subject;
                // EshopType is read only when Subject is exactly 7. A null Subject or any other
                // value leaves EshopType unset on the edit.
                bool flag2 = num.GetValueOrDefault() == 7 && num != null;
                if (flag2)
                {
                    planEdit.EshopType = item[Plan.EshopType].ToString();
                }
                // An empty Endtime cell gives a null EndTime. Any other text is converted with
                // MyConvert.ToDateTime.
                bool flag3 = item[Plan.Endtime].ToString() == "";
                if (flag3)
                {
                    planEdit.EndTime = null;
                }
                else
                {
                    planEdit.EndTime = new DateTime?(MyConvert.ToDateTime((string)item[Plan.Endtime]));
                }
                // Appinfo is set on every plan, even when the app columns are empty. DocId and
                // ChannelId fall back to 0 when their cells do not parse, so they are never null.
                planEdit.Appinfo = new AppinfoType
                {
                    AppName = item[Plan.AppName].ToString(),
                    ApkName = item[Plan.ApkName].ToString(),
                    AppUrl = item[Plan.AppUrl].ToString(),
                    DocId = new long?(MyConvert.ToLong((string)item[Plan.DocId], 0L)),
                    ChannelId = new long?(MyConvert.ToLong((string)item[Plan.ChannelId], 0L)),
                    Openurl = item[Plan.Openurl].ToString()
                };
                list2.Add(planEdit);
            }
            return list2;
        }

    /// <summary>
    /// Passes the raw cell straight to MyJson.Deserialize with no DBNull check first, unlike
    /// ParseAutoOpt.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        private static PlanSchedule[] ParseSchedule(object value)
        {
            return MyJson.Deserialize<PlanSchedule[]>(value);
        }

    /// <summary>
    /// Finds a plan by exact PlanName and selects only its PlanId. With several same-named plans
    /// only the first row read is returned. With no match it returns a default DataReaderItem whose
    /// Data is null, which callers have to check, the way GetGroupLpUrl does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem GetPlanByName(long AccountID, string PlanName)
        {
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(PlanList.PlanName == PlanName);
            DBIndex tableIndex = DBKeyHelper.GetTableIndex(9, AccountID);
            Command command = Plan.Select(new SqlColumn[]
            {
                Plan.PlanId
            });
            command.WhereBuilder = whereBuilder;
            DataReader dataReader = command.ExecuteDataReader(tableIndex);
            DataReaderItem? dataReaderItem = dataReader?.Read()?.FirstOrDefault<DataReaderItem>();
            return dataReaderItem.GetValueOrDefault();
        }

    /// <summary>
    /// Loads every group of plan PID as a GroupEdit. Group rows are joined to GroupList for the
    /// name and plan filter, and to GroupTargeting for AtpFeedId. Any exception is caught and
    /// turned into an empty list, so callers cannot tell a failure from a plan with no groups.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<GroupEdit> GetGroupEdits(long AccountID, long PID)
        {
            List<GroupEdit> result;
            try
            {
                List<GroupEdit> list = new List<GroupEdit>();
                SqlColumn[] columns = new SqlColumn[]
                {
                    GroupList.GroupId,
                    GroupList.GroupName,
                    Prilarix.Data.V3.BaiduFeed.Group.Ftypes,
                    Prilarix.Data.V3.BaiduFeed.Group.Producttypes,
                    Prilarix.Data.V3.BaiduFeed.Group.Pause,
                    Prilarix.Data.V3.BaiduFeed.Group.Bidtype,
                    Prilarix.Data.V3.BaiduFeed.Group.Bid,
                    Prilarix.Data.V3.BaiduFeed.Group.AutoOpt,
                    GroupTargeting.AtpFeedId,
                    Prilarix.Data.V3.BaiduFeed.Group.Status,
                    Prilarix.Data.V3.BaiduFeed.Group.AExcludeTrans,
                    Prilarix.Data.V3.BaiduFeed.Group.AExcludeTransFilterTime,
                    Prilarix.Data.V3.BaiduFeed.Group.ADeeplinkOnly
                };
                Command command = Prilarix.Data.V3.BaiduFeed.Group.Select(columns);
                command.WhereBuilder = (WhereBuilder)(GroupList.PlanId == PID);
                // The inner join drops any Group row without a matching GroupList row, so such
                // groups never appear in the result.
                command.InnerJoin(GroupList, new ColumnPair[]
                {
                    new ColumnPair(GroupList.GroupId, Prilarix.Data.V3.BaiduFeed.Group.GroupId)
                });
                // The left join keeps groups that have no targeting row. Their AtpFeedId is then
                // missing, which MyConvert turns into 0, so they keep the audience from
                // ReadGroupAudience.
                command.LeftJoin(GroupList, GroupTargeting, new ColumnPair[]
                {
                    new ColumnPair(GroupList.GroupId, GroupTargeting.GroupId)
                });
                DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, AccountID));
                IEnumerable<DataReaderItem> enumerable = dataReader?.Read();
                // A null reader or zero rows returns the empty list without entering the loop.
                bool flag = enumerable == null || Enumerable.Count<DataReaderItem>(enumerable) <= 0;
                if (flag)
                {
                    result = list;
                }
                else
                {
                    foreach (DataReaderItem row in enumerable)
                    {
                        // A GroupId that cannot be parsed becomes 0. That 0 is then also passed to
                        // ReadGroupAudience and ReadGroupOcpc.
                        long id = MyConvert.ToLong((string)row[GroupList.GroupId], 0L);
                        long atpFeedId = MyConvert.ToLong((string)row[GroupTargeting.AtpFeedId], 0L);
                        // The audience from ReadGroupAudience is computed for every row. When the group
                        // has a non-zero AtpFeedId it is replaced by one built only from the three
                        // A* columns on the group row.
                        AudienceType audienceTarget = BaiduFeedClientQueries.ReadGroupAudience(AccountID, id);
                        bool flag3 = atpFeedId != 0L;
                        if (flag3)
                        {
                            audienceTarget = new AudienceType
                            {
                                ExcludeTrans = (int?)row[Prilarix.Data.V3.BaiduFeed.Group.AExcludeTrans],
                                DeeplinkOnly = (int?)row[Prilarix.Data.V3.BaiduFeed.Group.ADeeplinkOnly],
                                ExcludeTransFilterTime = (int?)row[Prilarix.Data.V3.BaiduFeed.Group.AExcludeTransFilterTime]
                            };
                        }
                        // Status, Pause, Bidtype and Bid all fall back to 0 when their cells do
                        // not parse. Pause is true only for exactly 1.
                        int status = MyConvert.ToInt((string)row[Prilarix.Data.V3.BaiduFeed.Group.Status], 0);
                        // ReadGroupOcpc is called once per group row, so each row costs at least
                        // two extra lookups along with ReadGroupAudience.
                        OCPCType ocpcType = BaiduFeedClientQueries.ReadGroupOcpc(AccountID, id);
                        // A JSON cell that deserializes to null gives an empty array, so Ftypes
                        // and Producttypes are never null on the edit. Each cell is deserialized
                        // twice, once for the check and once for the value.
                        int[] ftypes = (MyJson.Deserialize<int[]>((string)row[Prilarix.Data.V3.BaiduFeed.Group.Ftypes]) == null) ? new int[0] : MyJson.Deserialize<int[]>((string)row[Prilarix.Data.V3.BaiduFeed.Group.Ftypes]);
                        int[] producttypes = (MyJson.Deserialize<int[]>((string)row[Prilarix.Data.V3.BaiduFeed.Group.Producttypes]) == null) ? new int[0] : MyJson.Deserialize<int[]>((string)row[Prilarix.Data.V3.BaiduFeed.Group.Producttypes]);
                        bool pause = MyConvert.ToInt((string)row[Prilarix.Data.V3.BaiduFeed.Group.Pause], 0) == 1;
                        int bidtype = MyConvert.ToInt((string)row[Prilarix.Data.V3.BaiduFeed.Group.Bidtype], 0);
                        double bid = MyConvert.ToDouble((string)row[Prilarix.Data.V3.BaiduFeed.Group.Bid], 0d);
                        // AutoOpt is null when the cell is null or DBNull; otherwise it holds the
                        // JSON-decoded AutoOptType.
                        AutoOptType autoOptType = BaiduFeedClientQueries.ParseAutoOpt(row[Prilarix.Data.V3.BaiduFeed.Group.AutoOpt]);
                        // PlanId is taken from the PID argument, not from the row. GroupName goes
                        // through CellText instead of a direct string cast.
                        GroupEdit item = new GroupEdit
                        {
                            PlanId = new long?(PID),
                            GroupId = new long?(id),
                            GroupName = BaiduFeedClientQueries.CellText(row[GroupList.GroupName]),
                            Ftypes = ftypes,
                            Producttypes = producttypes,
                            Pause = new bool?(pause),
                            Audience = audienceTarget,
                            Ocpc = ocpcType,
                            Bidtype = new int?(bidtype),
                            Bid = new double?(bid),
                            Status = status,
                            AutoOpt = autoOptType,
                            AtpFeedId = new long?(atpFeedId)
                        };
                        list.Add(item);
                    }
                    result = list;
                }
            }
            catch (Exception exception)
            {
                LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(typeof(BaiduFeedClientQueries), exception);
                // A fresh empty list is returned, so any groups already built before the exception
                // are discarded.
                result = new List<GroupEdit>();
            }
            return result;
        }

    /// <summary>
    /// Looks up the IdeaId of an idea matching both IdeaName and GroupID. ExecuteScalar gives the
    /// first column of the first row, and no match returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetIdeaId(long AccountID, long GroupID, string IdeaName)
        {
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(Prilarix.Data.V3.BaiduFeed.IdeaList.Name == IdeaName);
            whereBuilder.And(Prilarix.Data.V3.BaiduFeed.IdeaList.GroupId == GroupID);
            DBIndex tableIndex = DBKeyHelper.GetTableIndex(9, AccountID);
            Command command = Prilarix.Data.V3.BaiduFeed.IdeaList.Select(new SqlColumn[]
            {
                Prilarix.Data.V3.BaiduFeed.IdeaList.IdeaId
            });
            command.WhereBuilder = whereBuilder;
            object obj = command.ExecuteScalar(tableIndex);
            bool flag = obj != null;
            long result;
            if (flag)
            {
                result = MyConvert.ToLong(obj, 0L);
            }
            else
            {
                result = 0L;
            }
            return result;
        }

    /// <summary>
    /// Returns the VideoId of the first video whose VideoName matches exactly, or 0 when none does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetVideoIdByName(long AccountID, string VideoName)
        {
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(Prilarix.Data.V3.BaiduFeed.Video.VideoName == VideoName);
            DBIndex tableIndex = DBKeyHelper.GetTableIndex(9, AccountID);
            Command command = Prilarix.Data.V3.BaiduFeed.Video.Select(new SqlColumn[]
            {
                Prilarix.Data.V3.BaiduFeed.Video.VideoId
            });
            command.WhereBuilder = whereBuilder;
            object obj = command.ExecuteScalar(tableIndex);
            bool flag = obj != null;
            long result;
            if (flag)
            {
                result = MyConvert.ToLong(obj, 0L);
            }
            else
            {
                result = 0L;
            }
            return result;
        }

    /// <summary>
    /// Works like GetVideoIdByName but matches on the video Url instead of the name.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetVideoIdByUrl(long AccountID, string Url)
        {
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(Prilarix.Data.V3.BaiduFeed.Video.Url == Url);
            DBIndex tableIndex = DBKeyHelper.GetTableIndex(9, AccountID);
            Command command = Prilarix.Data.V3.BaiduFeed.Video.Select(new SqlColumn[]
            {
                Prilarix.Data.V3.BaiduFeed.Video.VideoId
            });
            command.WhereBuilder = whereBuilder;
            object obj = command.ExecuteScalar(tableIndex);
            bool flag = obj != null;
            long result;
            if (flag)
            {
                result = MyConvert.ToLong(obj, 0L);
            }
            else
            {
                result = 0L;
            }
            return result;
        }

    /// <summary>
    /// Looks up the TargetUrl mapped to SourceUrl for this platform and account. Unlike the other
    /// lookups it queries the main database index and filters on AccountId as a column instead of
    /// choosing a per-account index.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetRelatedVideoUrl(int platId, long AccountID, string SourceUrl)
        {
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(VideoRelation.SourceUrl == SourceUrl);
            whereBuilder.And(VideoRelation.AccountId == AccountID);
            whereBuilder.And(VideoRelation.PlatId == platId);
            Command command = VideoRelation.Select(new SqlColumn[]
            {
                VideoRelation.TargetUrl
            });
            command.WhereBuilder = whereBuilder;
            object obj = command.ExecuteScalar(Prilarix.Data.V3.MainDatabase.GetDBIndex());
            bool flag = obj != null;
            string result;
            if (flag)
            {
                result = obj.ToString();
            }
            else
            {
                // No matching relation returns string.Empty, not null, so callers test for an
                // empty string.
                result = string.Empty;
            }
            return result;
        }

    /// <summary>
    /// Returns the VideoName for a VideoId in the account's index, or string.Empty when no row
    /// exists.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetVideoName(long accountId, long videoId)
        {
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(Prilarix.Data.V3.BaiduFeed.Video.VideoId == videoId);
            DBIndex tableIndex = DBKeyHelper.GetTableIndex(9, accountId);
            Command command = Prilarix.Data.V3.BaiduFeed.Video.Select(new SqlColumn[]
            {
                Prilarix.Data.V3.BaiduFeed.Video.VideoName
            });
            command.WhereBuilder = whereBuilder;
            object obj = command.ExecuteScalar(tableIndex);
            bool flag = obj != null;
            string result;
            if (flag)
            {
                result = obj.ToString();
            }
            else
            {
                result = string.Empty;
            }
            return result;
        }

    /// <summary>
    /// Turns a raw AutoOpt cell into an AutoOptType. Both a null reference and DBNull.Value give
    /// null, so the JSON deserializer only sees real cell values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        private static AutoOptType ParseAutoOpt(object value)
        {
            bool flag = value == null || value == DBNull.Value;
            AutoOptType result;
            if (flag)
            {
                result = null;
            }
            else
            {
                result = MyJson.Deserialize<AutoOptType>(value);
            }
            return result;
        }
    }
}
