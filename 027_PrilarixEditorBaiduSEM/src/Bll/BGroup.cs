/*
 * Reads and rewrites advertising groups for one account in the Sem tables. Every method first
 * turns the platform and account into a table index with DBKeyHelper.GetTableIndex. It then builds
 * a Command from the Sem table definitions, with inner joins and a WhereBuilder filter. Some
 * methods return a DataReader or a scalar. The others stream rows through an ExecuteDataReader
 * callback, collect one command per row, and run the whole list in one BTag.ExequteCommand call.
 * The delete methods write a new local status onto each row rather than removing it, and
 * afterwards recalculate repeat tags for the plans or tags they touched. The static column lists
 * and the group-name MemoryCache are shared by all callers, and a Progress object, when given, is
 * checked for cancellation between stages.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Text;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using QuaveNor;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using EPlatform = Prilarix.Common.EPlatform;
using ELocalStatus = Prilarix.Editor.BaiduSEM.ETagType;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BGroup
    {
        /// <summary>
        /// The keys the progress reports of this class share (BTag.Report locks on them; the log
        /// names its errors by them): each field's own name, as no text of theirs is in the sources.
        /// </summary>
        internal static readonly string TfAj54JJAy = nameof(TfAj54JJAy);
        internal static readonly string dlZjWgFNsk = nameof(dlZjWgFNsk);
        internal static readonly string ReportTitle = nameof(ReportTitle);
        internal static readonly string DuplicateReportTitle = nameof(DuplicateReportTitle);
        internal static readonly string ReportStep = nameof(ReportStep);


        /// <summary>
        /// Columns that GetExSelectedCommand selects. It joins GroupList, PlanList and PlanEditor,
        /// so columns from GroupEditor and GroupList can be mixed here.
        /// </summary>
        public static List<SqlColumn> mTarUrlColumn = new List<SqlColumn>()
        {
            Sem.GroupList.GroupName,
            Sem.GroupList.PlanId,
            Sem.GroupEditor.GroupId,
            Sem.GroupList.Online,
            Sem.GroupList.AddTime,
            Sem.GroupList.Status,

            Sem.GroupEditor.MaxPrice,
            Sem.GroupEditor.PcBidRatio,
            Sem.GroupEditor.MobileBidRatio,

            Sem.GroupEditor.PageLanding,
            Sem.GroupEditor.KwList,
            Sem.GroupEditor.NKwList,
            Sem.GroupEditor.HttpsUrl,
            Sem.GroupEditor.OfflineHttpsUrl,
            Sem.GroupEditor.RepeatTag,
            Sem.GroupEditor.UnionHttpsUrl,
            Sem.GroupEditor.SpecialProtectionPrice,
        };



        /// <summary>
        /// The four columns every delete path needs: group id, plan id, local status and tag. They
        /// are appended to mAllSource when DeleteGroup and DeleteReAddGroup build their join
        /// commands.
        /// </summary>
        private static List<SqlColumn> mDel = new List<SqlColumn>()
        {
            Sem.GroupEditor.GroupId,
            Sem.GroupList.PlanId,
            Sem.GroupEditor.LocalStatus,
            Sem.GroupEditor.Tag
        };

        /// <summary>
        /// The columns Copy reads from GroupEditor to fill a CopyGroup model. Any field added to
        /// that model must also be listed here, or item[...] in Copy has no value to read.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>()
        {
            Sem.GroupEditor.GroupId,
            Sem.GroupList.PlanId,
            Sem.GroupList.GroupName,

            Sem.GroupEditor.KwList,
            Sem.GroupEditor.NKwList,
            Sem.GroupEditor.MaxPrice,
            Sem.GroupEditor.PageLanding,

            Sem.GroupEditor.MobileBidRatio,
            Sem.GroupEditor.PcBidRatio,
            Sem.GroupEditor.HttpsUrl,
            Sem.GroupEditor.OfflineHttpsUrl,
            Sem.GroupEditor.SpecialProtectionPrice,
        };

        private static List<SqlColumn> mExtraColumns;
        private static List<SqlColumn> mReserveColumns;
        private static string mText1;
        private static string mText2;
        private static string mText3;
        /// <summary>
        /// Backs GetGroupName. The static cache is shared by every thread and every account, so
        /// keys must carry the platform and the account as well as the group id.
        /// </summary>
        private static MemoryCache mGroupNameCache = new MemoryCache("BGroupName");
        private static string mText4;
        private static string mText5;
        /// <summary>
        /// Progress text that BTag.Report shows for both selected-range delete methods.
        /// </summary>
        private static string mDeleteReportText = "删除单元";
        private static Column[] mColumnArray;
        public static readonly Dictionary<string, SqlColumn> DisplayColumn;

        /// <summary>
        /// Selects the requested columns from GroupList, joined to PlanEditor on PlanId, so groups
        /// whose plan has no PlanEditor row are left out. GroupIds must not be null, because
        /// ToArray is called on it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader SelectList(int plat, long accId, List<long> GroupIds, params SqlColumn[] columns)
        {
            // The platform and account pick the table index. The same pair must be used by any
            // follow-up query for these rows.
            var index = DBKeyHelper.GetTableIndex(plat, accId);
            var command = Sem.GroupList.Select(columns);
            command.InnerJoin(Sem.PlanEditor, new ColumnPair(Sem.PlanEditor.PlanId, Sem.GroupList.PlanId));
            command.WhereBuilder = Sem.GroupList.GroupId == GroupIds.ToArray();
            return command.ExecuteDataReader(index);
        }

        /// <summary>
        /// Reads one column of one group as a scalar. It returns null when accId is 0, and also
        /// when the database value is DBNull, so callers only need a null check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object GetGroup(int plat, long accId, long groupId, SqlColumn column)
        {
            if (accId == 0)
                return null;
            var index = DBKeyHelper.GetTableIndex(plat, accId);
            var comm = Sem.Group.Select(column);
            comm.WhereBuilder = Sem.Group.GroupId == groupId;
            var obj = comm.ExecuteScalar(index);
            if (obj == DBNull.Value)
                return null;
            return obj;
        }


        /// <summary>
        /// Builds a select of the given column plus group id, plan id, local status and tag. When
        /// aGetGroupId is null or empty, no WhereBuilder is set and the command covers every row in
        /// the table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Command GetCommand(Column column, List<long> aGetGroupId)
        {
            var command = Sem.GroupEditor.Select(column, Sem.GroupEditor.GroupId, Sem.GroupList.PlanId,
                Sem.GroupEditor.LocalStatus, Sem.GroupEditor.Tag);
            if (aGetGroupId != null && aGetGroupId.Count > 0) { command.WhereBuilder = Sem.GroupList.GroupId == aGetGroupId.ToArray(); }
            return command;
        }

        /// <summary>
        /// Selects the mTarUrlColumn set for the groups that a GetExSelectedModel picks. The three
        /// joins tie each group to its plan in both list and editor tables. The filter comes from
        /// BTag.GetExWhere, the same filter the delete methods use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Command GetExSelectedCommand(List<SqlColumn> source, long acc, GetExSelectedModel par)
        {
            var commond = Sem.GroupEditor.Select(mTarUrlColumn.ToArray());
            commond.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupEditor.GroupId));
            commond.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.GroupList.PlanId));
            commond.InnerJoin(Sem.PlanEditor, new ColumnPair(Sem.PlanEditor.PlanId, Sem.PlanList.PlanId));
            commond.WhereBuilder = BTag.GetExWhere(acc, Sem.GroupEditor.GroupId, par);
            return commond;
        }

        /// <summary>
        /// 获取删除单元命令
        /// </summary>
        /// <param name="groupids">推广单元id</param>
        /// <param name="appendColumn">添加的列</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Command GetDeleteCommand(List<long> groupids, List<SqlColumn> appendColumn)
        {
            // A null list is replaced so the required columns can still be appended.
            if (appendColumn == null)
            {
                appendColumn = new List<SqlColumn>();
            }
            // Appends to the list object the caller passed in, not to a copy. A list reused across
            // calls therefore picks up these four columns again on each call.
            appendColumn.Add(Sem.GroupEditor.LocalStatus);
            appendColumn.Add(Sem.GroupEditor.GroupId);
            appendColumn.Add(Sem.GroupList.PlanId);
            appendColumn.Add(Sem.GroupEditor.Tag);
            var command = Sem.GroupEditor.Select(appendColumn.ToArray());
            // As in GetCommand, a null or empty id list leaves the command unfiltered.
            if (groupids != null && groupids.Count > 0)
            {
                command.WhereBuilder = Sem.GroupList.GroupId == groupids.ToArray();
            }
            return command;
        }



        /// <summary>
        /// 查询推广单元
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="accId"></param>
        /// <param name="groupids"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader Selects(int plat, long accId, List<long> groupids, params SqlColumn[] columns)
        {
            // Reads the live Group table, not GroupEditor. The joins walk GroupList, Plan,
            // PlanList and Account, so a group is returned only when that whole chain of rows
            // exists.
            var index = DBKeyHelper.GetTableIndex(plat, accId);
            var command = Sem.Group.Select(columns);
            command.InnerJoin(Sem.GroupList, new ColumnPair(Sem.Group.GroupId, Sem.GroupList.GroupId));
            command.InnerJoin(Sem.Plan, new ColumnPair(Sem.Plan.PlanId, Sem.GroupList.PlanId));
            command.InnerJoin(Sem.PlanList, new ColumnPair(Sem.Plan.PlanId, Sem.PlanList.PlanId));
            command.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            command.WhereBuilder = Sem.Group.GroupId == groupids.ToArray();
            return command.ExecuteDataReader(index);
        }
        /// <summary>
        /// 查询编辑中推广单元
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupids"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader SelectEditors(int plat, long accId, List<long> groupids, params SqlColumn[] columns)
        {
            // The editor counterpart of Selects. It starts from GroupEditor and joins PlanEditor
            // in place of Plan, so it sees pending local edits.
            var index = DBKeyHelper.GetTableIndex(plat, accId);
            var command = Sem.GroupEditor.Select(columns);
            command.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupEditor.GroupId, Sem.GroupList.GroupId));
            command.InnerJoin(Sem.PlanEditor, new ColumnPair(Sem.PlanEditor.PlanId, Sem.GroupList.PlanId));
            command.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanEditor.PlanId, Sem.PlanList.PlanId));
            command.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            command.WhereBuilder = Sem.GroupEditor.GroupId == groupids.ToArray();
            return command.ExecuteDataReader(index);
        }
        /// <summary>
        /// 推广单元复制
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Prilarix.Common.Progress aProgress, bool Name = false)
        {
            // Any exception outside the per-row handler is logged, and the method returns null
            // instead of a builder.
            try
            {
                var _Builder = new StringBuilder();
                // A cancelled progress returns the empty builder before any query runs.
                if (aProgress != null && aProgress.IsCancel) return _Builder;
                var index = DBKeyHelper.GetTableIndex(0, acc);
                // Reads only the mCopyColumn set for the listed group ids, in pages of 10000 rows,
                // as passed to ExecuteDataReader below.
                var command = Sem.GroupEditor.Select(BGroup.mCopyColumn.ToArray());
                command.WhereBuilder = Sem.GroupEditor.GroupId == list.ToArray();
                var _AccountName = AppConfig.AccountList.Find(ma => ma.AccountId == acc)?.AName;

                var i = 0;
                command.ExecuteDataReader(index, item =>
                {
                    try
                    {
                        #region 复制造物料数据
                        // When Name is true, the copy's name is the literal prefix 副本_ plus three
                        // random letters or digits, an underscore, and the source name after
                        // HelperChinese.importText. When Name is false, the source name is kept as
                        // it is.
                        var model = new Prilarix.Editor.BaiduSEM.Model.CopyGroup()
                        {
                            Name = Name ? "副本_" + RandomHelper.GetString(3, RandomType.CharNumber) + "_" + HelperChinese.importText(BGroup.GetColumnText(Sem.GroupEditor.GroupName, item)) : BGroup.GetColumnText(Sem.GroupEditor.GroupName, item),
                            PlanId = MyConvert.ToInt64(GetColumnText(Sem.GroupList.PlanId, item)),
                            MaxPrice = MyConvert.ToDouble(GetColumnText(Sem.GroupEditor.MaxPrice, item)),
                            MobilePriceRatio = MyConvert.ToDouble(GetColumnText(Sem.GroupEditor.MobileBidRatio, item)),
                            PCPriceRatio = MyConvert.ToDouble(GetColumnText(Sem.GroupEditor.PcBidRatio, item)),
                            HttpsUrl = BGroup.GetColumnText(Sem.GroupEditor.HttpsUrl, item),
                            OfflineHttpsUrl = BGroup.GetColumnText(Sem.GroupEditor.OfflineHttpsUrl, item),
                            KwList = SerializeHelper.ConvertStringToList<Keyword>(item[Sem.GroupEditor.KwList.Name].ToString()),
                            NKwList = SerializeHelper.ConvertStringToList<Keyword>(item[Sem.GroupEditor.NKwList.Name].ToString()),
                            SpecialProtectionPrice = MyConvert.ToDouble(item[Sem.GroupEditor.SpecialProtectionPrice.Name].ToString()),
                            OldId = MyConvert.ToInt64(item[Sem.GroupEditor.GroupId.Name].ToString())
                        };

                        #endregion
                        //复制成功ID，将开启状态改为暂停
                        var ids = item[Sem.GroupEditor.GroupId.Name];
                        // Sets Online to 0 on the source group, one single-command batch per row.
                        var updateCommand = Sem.GroupEditor.Update(Sem.GroupEditor.Online == 0);
                        updateCommand.WhereBuilder = Sem.GroupEditor.GroupId == Convert.ToInt64(ids.Value);
                        var List = new List<Command>();
                        List.Add(updateCommand);
                        // This update takes its index from the Baidu platform value, while the
                        // read above used platform 0.
                        var index1 = DBKeyHelper.GetTableIndex((int)EPlatform.Baidu, acc);
                        BTag.ExequteCommand(List, index1, 0, "");
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // A failure on one row is logged, and the callback still returns true, so
                        // the remaining rows are processed.
                        Server.GetCurLogger().Error(ex);
                    }
                    return true;
                }, 10000, true);

                return _Builder;
            }
            catch (Exception ex)
            {
                Server.GetCurLogger().Error("GetColumnText", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取单元中指定的列
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="item"></param>
        /// <returns></returns>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetColumnText(SqlColumn Name, DataReaderItem item)
        {
            // Most columns come back as item[...].ToString(). Three kinds are formatted first, as
            // the branches below show.
            var columnName = Name.Name;

            if (columnName == Sem.GroupEditor.PauseFlag.Name)
            {
                // The pause flag is turned into its description text by CommonTypeManager.
                return CommonTypeManager.GetPauseDesc(item[Name.Name]);
            }
            else if (columnName == Sem.GroupEditor.AttachBinder.Name)
            {
                // The stored int is cast to EAdPlatformOS and turned into text by
                // GetAttachBinderData.
                return ((EAdPlatformOS)((int)item[Name.Name])).GetAttachBinderData();
            }
            else if (columnName == Sem.GroupEditor.MobileBidRatio.Name || columnName == Sem.GroupEditor.PcBidRatio.Name || columnName == Sem.GroupEditor.SpecialProtectionPrice.Name)
            {
                // The two bid ratios and the special protection price are rounded to two decimals,
                // so a stored "1.5" becomes "1.50". The cast to string requires these columns to
                // hold text.
                return MyConvert.ToDouble((string)item[Name.Name]).ToString("F2");

            }
            return item[Name.Name].ToString();
        }

        /// <summary>
        /// 删除单元（彻底删除）
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteGroup(long acc, List<long> list, Prilarix.Common.Progress aProgress = null, bool isBatch = false)
        {
            // Counts the status commands that were built and run. The count is also returned from
            // the catch block, so a failure after execution still reports them.
            var iCount = 0;
            try
            {

                if (aProgress != null && aProgress.IsCancel)
                {
                    return iCount;
                }

                var Index = DBKeyHelper.GetTableIndex(0, acc);
                // Splits the ids into chunks of AppConfig.TaskCount, and each chunk is queried in
                // parallel. ConcurrentBag is used because many threads add to the plan ids and
                // commands at once.
                var Lists = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                var PlanIds = new System.Collections.Concurrent.ConcurrentBag<long>();
                var deleteCommands = new System.Collections.Concurrent.ConcurrentBag<Command>();

                Parallel.ForEach(Lists, item =>
                {
                    // Of the values 4.Divide() yields, only n == 2 has a case, so each chunk is
                    // read once, under that case.
                    System.Threading.Tasks.Parallel.ForEach(4.Divide(), n =>
                    {
                        switch (n)
                        {
                            case 2:
                                {
                                    // Cancellation leaves this chunk without reading it. The
                                    // chunks already collected are still executed below.
                                    if (aProgress != null && aProgress.IsCancel)
                                    {
                                        System.Threading.Tasks.Task.Delay(AppConfig.CancelTaskDelayMS);
                                        return;
                                    }
                                    //更新标签重复状态 根据单元ID或者计划的ID
                                    var command = BGroupEditor.GetJoinCommand(mAllSource.Concat(mDel).ToList());
                                    var list1 = item.ToArray();
                                    command.WhereBuilder = Sem.GroupEditor.GroupId.In(list1);
                                    command.ExecuteDataReader(Index, reader =>
                                    {
                                        // The plan id is read by its literal column name. It is
                                        // collected so that repeat tags can be recomputed for
                                        // these plans after the delete.
                                        PlanIds.Add(reader["推广计划ID"].ToStr().ToInt64());
                                        // An existing group is marked Deleted. A group whose
                                        // status is still Add, meaning it was never uploaded, is
                                        // marked LastDeleted instead.
                                        var refs = (byte)ELocalStatus.Deleted;
                                        if (reader[Sem.GroupEditor.LocalStatus.Name].ToStr() == ((byte)ELocalStatus.Add).ToStr())
                                        {
                                            refs = (byte)ELocalStatus.LastDeleted;
                                        }
                                        // BGroupEditor.LocalStatus builds the update from this
                                        // hashtable. Its keys are the column names, and the tag is
                                        // passed as a string.
                                        var par = new System.Collections.Hashtable();
                                        par[Sem.GroupEditor.LocalStatus.Name] = reader[Sem.GroupEditor.LocalStatus.Name];
                                        par[Sem.GroupEditor.RepeatTag.Name] = reader[Sem.GroupEditor.RepeatTag.Name];
                                        par[Sem.GroupEditor.GroupId.Name] = reader[Sem.GroupEditor.GroupId.Name];
                                        par[Sem.GroupList.PlanId.Name] = reader[Sem.GroupList.PlanId.Name];
                                        par[Sem.GroupEditor.Tag.Name] = reader[Sem.GroupEditor.Tag.Name].ToStr();
                                        deleteCommands.Add(BGroupEditor.LocalStatus(par, refs));
                                        return true;
                                    }, 10000);
                                    break;
                                }
                        }
                    });

                });
                // All commands from every chunk run in one batch, after the parallel loops have
                // finished.
                BTag.ExequteCommand(deleteCommands.ToList(), Index, 0);
                iCount = deleteCommands.Count;
                // A cancel noticed at this point returns 0, even though the status commands have
                // already run. Only the repeat-tag update is skipped.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Repeat tags are recomputed for every plan that had a group in the deleted set.
                // The bag can hold the same plan id more than once.
                BGroupEditor.UpdateTagRepeat(Index, PlanIds.ToList());
                return iCount;
            }
            catch (Exception ex)
            {
                Server.GetCurLogger().Error("删除单元", ex);
                return iCount;
            }
        }
        /// <summary>
        /// 删除单元（彻底删除）
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteGroup(long acc, GetExSelectedModel list, out List<long> planid, Prilarix.Common.Progress aProgress = null)
        {
            // iCount is not changed anywhere in this overload, so it returns 0. The result that
            // matters comes back through planid.
            var iCount = 0;
            planid = new List<long>();
            try
            {

                // Returns at once when the progress is cancelled. It also returns when the
                // selection names other accounts only and is not an "all except selected"
                // selection.
                if (aProgress != null && aProgress.IsCancel || (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected))
                {
                    return iCount;
                }
                var Index = DBKeyHelper.GetTableIndex(0, acc);
                var Plans = new List<long>();
                var PlanIds = new System.Collections.Concurrent.ConcurrentBag<long>();

                //根据条件获取单元记录
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return iCount;
                    }
                    // Reads only the five columns needed to mark deletion and to recompute tags.
                    // The rows are picked by the same GetExWhere filter as GetExSelectedCommand.
                    var command = BGroupEditor.GetJoinCommand(new List<SqlColumn> {
                        Sem.GroupList.PlanId, Sem.GroupEditor.Tag, Sem.GroupEditor.GroupId, Sem.GroupEditor.LocalStatus, Sem.GroupEditor.RepeatTag
                    });
                    command.WhereBuilder = BTag.GetExWhere(acc, Sem.GroupEditor.GroupId, list);
                    var TagParameter = new List<Parameters>();
                    var commands = new List<Command>();
                    var i = 0;
                    command.ExecuteDataReader(Index, dr =>
                    {
                        //获取planid 重新计算重复标记
                        var planId = dr[Sem.GroupList.PlanId.Name].ToStr().ToInt64();
                        var repeatTag = dr[Sem.GroupEditor.RepeatTag.Name].ToStr();
                        var tag = dr[Sem.GroupEditor.Tag.Name].ToStr().ToInt64();
                        // A plan goes into the planid output only when its group carried repeat
                        // tag "1" and the plan id is not already in PlanIds. PlanIds holds tag
                        // values, not plan ids.
                        if (planId != 0 && repeatTag.Equals("1") && !PlanIds.Contains(planId))
                        {
                            Plans.Add(planId);
                        }

                        // Non-zero tag values are collected and passed to UpdateTagRepeat after
                        // the batch has run.
                        if (tag != 0 && tag != 0.ToInt64())
                        {
                            PlanIds.Add(tag);
                        }
                        //移除标记id
                        var refs = (byte)ELocalStatus.Deleted;

                        if (dr[Sem.GroupEditor.LocalStatus.Name].ToStr() == ((byte)ELocalStatus.Add).ToStr())
                        {
                            refs = (byte)ELocalStatus.LastDeleted;
                        }
                        var par = new System.Collections.Hashtable();
                        par[Sem.GroupEditor.LocalStatus.Name] = dr[Sem.GroupEditor.LocalStatus.Name];
                        par[Sem.GroupEditor.RepeatTag.Name] = dr[Sem.GroupEditor.RepeatTag.Name];
                        par[Sem.GroupEditor.GroupId.Name] = dr[Sem.GroupEditor.GroupId.Name];
                        par[Sem.GroupList.PlanId.Name] = dr[Sem.GroupList.PlanId.Name];
                        // For a non-zero tag, the value written back is BTag.TagRemove applied to
                        // the tag with that same tag removed. A zero tag is written back unchanged
                        // as text.
                        par[Sem.GroupEditor.Tag.Name] = dr[Sem.GroupEditor.Tag.Name].ToStr().ToInt64() != 0 ?
                        (tag != 0 ? BTag.TagRemove(tag.ToStr(), new List<string>() { (tag).ToStr() }) : dr[Sem.GroupEditor.Tag.Name].ToStr())
                        : dr[Sem.GroupEditor.Tag.Name].ToStr();

                        if (par[Sem.GroupEditor.Tag.Name].ToStr() != "")
                        {
                            TagParameter.Add(Sem.GroupEditor.Tag.Set(par[Sem.GroupEditor.Tag.Name].ToStr()));
                        }

                        var UpdateCommand = BGroupEditor.LocalStatus(par, refs);
                        Parameters UUidParameter = null;
                        // KeepUUID is cleared only when the name of EPage.Group, read as an
                        // ETreeNodeName, is in TreeNodeItemFactory.UUIDTreeNodeNames. Otherwise
                        // UpdateCommand.Set is called with an empty array.
                        if (TreeNodeItemFactory.UUIDTreeNodeNames.Contains(Enum.GetName(typeof(ETreeNodeName), EPage.Group)))
                        {
                            UUidParameter = Sem.GroupEditor.KeepUUID.Set(string.Empty);
                        }
                        var UUidpar = new List<Parameters>();
                        if (UUidParameter != null)
                        {
                            UUidpar.Add(UUidParameter);
                        }
                        UpdateCommand.Set(UUidpar.ToArray());
                        commands.Add(UpdateCommand);
                        i++;
                        // Returning false stops the reader, so a cancel during the scan executes
                        // only the rows collected so far.
                        if (aProgress != null && aProgress.IsCancel)
                            return false;
                        return true;
                    }, 10000, true);
                    // The commands collected before a cancel are still executed, and i, the number
                    // of rows read, is reported under mDeleteReportText.
                    BTag.ExequteCommand(commands, Index, 0);

                    BTag.Report(aProgress, mDeleteReportText, ref i, 0);
                }
                catch (Exception ex)
                {
                    // A failure while reading or executing is logged here. The method then still
                    // fills planid and recomputes tags from whatever was collected.
                    Server.GetCurLogger().Error("删除单元", ex);
                }

                planid.AddRange(Plans);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return iCount;
                }

                BGroupEditor.UpdateTagRepeat(Index, PlanIds.ToList());
                return iCount;
            }
            catch (Exception ex)
            {
                Server.GetCurLogger().Error("删除单元", ex);
                return iCount;
            }

        }

        /// <summary>
        /// 删除单元，执行重新添加
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteReAddGroup(long acc, GetExSelectedModel list, out List<long> planid, Prilarix.Common.Progress aProgress)
        {
            // Returns 1 when the batch, the report and the UUID step complete. It returns 0 on
            // cancel or on any exception.
            var iCount = 0;
            planid = new List<long>();
            try
            {


                // Uses the same early-out rule as DeleteGroup: a cancelled progress, or an account
                // not in the selection while the selection is not exclusive.
                if (aProgress != null && aProgress.IsCancel || (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected))
                {
                    return iCount;
                }

                var Plans = new List<long>();
                var Index = DBKeyHelper.GetTableIndex(0, acc);
                //根据条件获取单元记录
                var columns = new List<SqlColumn>();
                // mAllSource supplies every column that GetAddSaveOrUpdateGroupCommand and Clear
                // read from the row. mDel adds status, tag, plan id and group id.
                columns.AddRange(mAllSource);
                columns.AddRange(mDel);
                var command = BGroupEditor.GetJoinCommand(columns);
                command.WhereBuilder = BTag.GetExWhere(acc, Sem.GroupEditor.GroupId, list);
                var commands = new List<Command>();
                var GroupIds = new List<long>();
                var i = 0;
                command.ExecuteDataReader(Index, dr =>
                {
                    // Every row's plan id is collected, not only those with repeat tags.
                    // Duplicates are removed at the end.
                    Plans.Add(dr["推广计划ID"].ToStr().ToInt64());
                    Command groupCommand = null;
                    //获取planid 重新计算重复标记
                    if (dr["标识"].ToStr() == ((byte)ELocalStatus.Add).ToStr())
                    {
                        var column = new List<SqlColumn>();
                        column.AddRange(BGroupEditor.mGetAddSaveOrUpdateColumns);
                        groupCommand = BGroupEditor.GetAddSaveOrUpdateGroupCommand(acc, dr, column);
                        BTag.UpdateTagRepeat(acc, Sem.GroupEditor, null, dr, new List<long>(), false);
                    }
                    // A Changed group gets a save-or-update command built from the row. Its repeat
                    // tags are not recalculated here.
                    if (dr[Sem.GroupEditor.LocalStatus.Name].ToStr() == ((byte)ELocalStatus.Changed).ToString())
                    {
                        var column = new List<SqlColumn>();
                        column.AddRange(BGroupEditor.mGetAddSaveOrUpdateColumns);
                        groupCommand = BGroupEditor.GetAddSaveOrUpdateGroupCommand(acc, dr, column);
                    }
                    // An unchanged group is rebuilt the same way, and its repeat tag is
                    // recalculated.
                    if (dr[Sem.GroupEditor.LocalStatus.Name].ToStr() == ((byte)ELocalStatus.None).ToString())
                    {
                        var column = new List<SqlColumn>();
                        column.AddRange(BGroupEditor.mGetAddSaveOrUpdateColumns);
                        groupCommand = BGroupEditor.GetAddSaveOrUpdateGroupCommand(acc, dr, column);

                        BTag.UpdateTagRepeat(acc, Sem.GroupEditor, null, dr, new List<long>(), false);

                    }
                    // Deleted and LastDeleted rows are passed to BGroupEditor.Clear in place of a
                    // rebuild, and each gets a repeat-tag update.
                    if (dr[Sem.GroupEditor.LocalStatus.Name].ToStr() == ((byte)ELocalStatus.Deleted).ToString())
                    {
                        groupCommand = BGroupEditor.Clear(dr);
                        BTag.UpdateTagRepeat(acc, Sem.GroupEditor, null, dr, new List<long>(), false);
                    }

                    if (dr[Sem.GroupEditor.LocalStatus.Name].ToStr() == ((byte)ELocalStatus.LastDeleted).ToString())
                    {
                        groupCommand = BGroupEditor.Clear(dr);
                        BTag.UpdateTagRepeat(acc, Sem.GroupEditor, null, dr, new List<long>(), false);
                    }
                    // The group id is read by its literal column name. GroupIds is filled here but
                    // not read later in this method.
                    GroupIds.Add(Convert.ToInt64(dr["单元ID"].Value));
                    // Holds one command per row. For a row whose status matches none of the five
                    // branches, groupCommand is still null when it is added.
                    commands.Add(groupCommand);
                    i++;
                    return true;
                }, 10000, true);
                BTag.ExequteCommand(commands, Index, 0);
                BTag.Report(aProgress, mDeleteReportText, ref i, 0);
                // Runs after the batch, so AddMaterialID.SetUUID sees the rebuilt rows for this
                // account.
                AddMaterialID.SetUUID(acc);

                if (aProgress != null && aProgress.IsCancel)
                {
                    return iCount;
                }
                //计算需要更新的planid
                planid.AddRange(Plans.Distinct().ToList());
                return 1;
            }
            catch (Exception ex)
            {
                Server.GetCurLogger().Error("删除单元ERROR", ex);
                return 0;
            }
        }




        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetGroupName(int plat, long accId, long groupId, bool isCache = true)
        {
            // An account id of 0 returns an empty name with no query and no cache entry.
            if (accId == 0)
                return string.Empty;
            // Cache key of platform, account and group, for example plat 1, account 42, group 7
            // gives "1_42_7".
            var key = plat + "_" + accId + "_" + groupId;
            // Setting isCache to false skips the lookup only; the fresh name is then stored over
            // the cached one.
            if (isCache)
            {
                var obj = mGroupNameCache.Get(key);
                if (obj != null)
                    return obj.ToString();
            }

            var index = DBKeyHelper.GetTableIndex(plat, accId);

            // Reads the name from GroupList while filtering on Group.GroupId, the same table
            // pairing GetGroup uses.
            var comm = Sem.Group.Select(Sem.GroupList.GroupName);
            comm.WhereBuilder = Sem.Group.GroupId == groupId;
            var obj2 = comm.ExecuteScalar(index);
            // Any non-null scalar is cached with a 300-second sliding expiry. Each read within 300
            // seconds extends the entry's life, and a null result is neither cached nor returned.
            if (obj2 != null)
            {
                mGroupNameCache.Set(key, obj2, new System.Runtime.Caching.CacheItemPolicy()
                {
                    SlidingExpiration = TimeSpan.FromSeconds(300)
                });
                return obj2.ToString();
            }
            return string.Empty;
        }
    }
}
