/*
 * Reads, copies and deletes ad groups (推广组) in the account's local store, and looks up group
 * names. Every method first turns the account id into a DBIndex with DBKeyHelper.GetTableIndex and
 * runs its Command against that index. The delete and re-add flows stream joined group rows
 * through a callback and queue per-row commands. They run those commands in one
 * BTag.ExequteCommand call after the read, then report a count through BTag.Report and refresh
 * plan repeat tags. Group names are cached in the shared static mCache under a key built from
 * platform, account and group id.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using log4net;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// 推广组逻辑
    /// </summary>
    public partial class BGroup
    {
        /// <summary>
        /// Message passed to BTag.Report by the selection-based delete and re-add flows, together
        /// with the count of rows handled.
        /// </summary>
        private static string _GroupSuccess;
        private static List<SqlColumn> mPlanSource;
        private static List<SqlColumn> mCopyColumns;
        private static List<SqlColumn> mAllAppColumn;
        private static string mGroupID;
        private static string mUnit;
        private static string mkeyword;
        /// <summary>
        /// Shared name cache used by GetGroupName; entries expire five minutes after their last
        /// access.
        /// </summary>
        private static MemoryCache mCache;
        private static string mStringSet;
        private static string mWebListPage;
        private static Column[] _GroupColumns;

        /// <summary>
        /// 查询GroupList
        /// </summary>
        /// <param name="plat">平台</param>
        /// <param name="accId">账户id</param>
        /// <param name="GroupIds">推广组id集合</param>
        /// <param name="columns">字段</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectList(int plat, long accId, List<long> GroupIds, params SqlColumn[] columns)
        {
            // The account id alone picks the database index, so every id in GroupIds must belong
            // to that account's store.
            DBIndex aIndex = DBKeyHelper.GetTableIndex(accId);
            Command command = Sem.GroupList.Select(columns);
            // The inner join with PlanEditor drops groups whose plan has no PlanEditor row, and
            // lets PlanEditor columns appear in columns.
            command.InnerJoin(Sem.PlanEditor, new ColumnPair(Sem.PlanEditor.PlanId, Sem.GroupList.PlanId));
            // GroupIds must not be null because ToArray is called on it; the comparison against an
            // array builds a membership filter on the group id.
            command.WhereBuilder = Sem.GroupList.GroupId == GroupIds.ToArray();
            return command.ExecuteDataReader(aIndex);
        }

        /// <summary>
        /// 根据推广组id拿到column的值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetGroup(int plat, long accId, long groupId, SqlColumn column)
        {
            // An account id of 0 returns null before any database work is done.
            if (accId == 0)
            {
                return null;
            }
            DBIndex aIndex = DBKeyHelper.GetTableIndex(accId);
            Command command = Sem.Group.Select(column);
            command.WhereBuilder = Sem.Group.GroupId == (Value)groupId;
            object ob = command.ExecuteScalar(aIndex);
            // DBNull is mapped to null, so callers check a single "no value" marker instead of
            // two.
            return ob == DBNull.Value ? null : ob;
        }

        /// <summary>
        /// 所有推广组列表 增量部分
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command GetGroupUnitIncrBase(Column aIncrementColumn, List<long> groupId)
        {
            // The increment column comes first, followed by the fixed id, plan, local-status and
            // tag columns that the other list builders in this class also select.
            Command cmd = Sem.GroupEditor.Select(aIncrementColumn, Sem.GroupEditor.GroupId, Sem.GroupList.PlanId, Sem.GroupEditor.LocalStatus, Sem.GroupEditor.Tag);
            // A null or empty groupId leaves WhereBuilder unset, so the command is not narrowed to
            // any group ids.
            if (groupId != null && groupId.Count > 0)
            {
                cmd.WhereBuilder = Sem.GroupList.GroupId == groupId.ToArray();
            }
            return cmd;
        }

        /// <summary>
        /// 获取已选Group 增量部分
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command GetGroupUnitIncPart(List<SqlColumn> aSetSqlCols, long acc, GetExSelectedModel list)
        {
            // The four fixed columns are appended to the caller's list itself. Passing the same
            // list twice therefore adds duplicate columns.
            aSetSqlCols.Add(Sem.GroupEditor.GroupId);
            aSetSqlCols.Add(Sem.GroupList.PlanId);
            aSetSqlCols.Add(Sem.GroupEditor.LocalStatus);
            aSetSqlCols.Add(Sem.GroupEditor.Tag);
            Command command = Sem.GroupEditor.Select(aSetSqlCols.ToArray());
            // The join with GroupList is what makes GroupList.PlanId, added above, available to
            // the select.
            command.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupEditor.GroupId));
            // BTag.GetExWhere builds the group-id filter for this account from the selection
            // model, so it handles both explicit and except-style selections.
            command.WhereBuilder = BTag.GetExWhere(acc, Sem.GroupEditor.GroupId, list);
            return command;
        }

        /// <summary>
        /// 所有推广组列表 公共部分
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command GetGroupUnitPublicPart(List<long> groupId, List<SqlColumn> aSqlCols)
        {
            // A null list is replaced with a new one. A non-null list is changed in place, as in
            // GetGroupUnitIncPart.
            if (aSqlCols == null)
            {
                aSqlCols = new List<SqlColumn>();
            }
            aSqlCols.Add(Sem.GroupEditor.LocalStatus);
            aSqlCols.Add(Sem.GroupEditor.GroupId);
            aSqlCols.Add(Sem.GroupList.PlanId);
            aSqlCols.Add(Sem.GroupEditor.Tag);
            Command cmd = Sem.GroupEditor.Select(aSqlCols.ToArray());
            // As in GetGroupUnitIncrBase, a null or empty id list leaves the command without a
            // filter.
            if (groupId != null && groupId.Count > 0)
            {
                cmd.WhereBuilder = Sem.GroupList.GroupId == groupId.ToArray();
            }
            return cmd;
        }


        /// <summary>
        /// 根据推广组id获取推广组基本信息
        /// </summary>
        /// <param name="accId">账户id</param>
        /// <param name="aGroupID">推广组id</param>
        /// <param name="Columns">Columns</param>
        /// <returns>DataReaderItem 推广组信息</returns> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectSinge(long accId, long aGroupID, List<SqlColumn> Columns)
        {
            DBIndex aIndex = DBKeyHelper.GetTableIndex(accId);
            List<SqlColumn> aSource = new List<SqlColumn>();
            // The plan's mobile and PC bid ratios are aliased to the _BCK keys, so rows expose
            // them under names separate from the caller's columns.
            aSource.Add(Sem.PlanEditor.PriceRatio.As("Mobile_BID_RATIO_BCK"));
            aSource.Add(Sem.PlanEditor.PcPriceRatio.As("PC_BID_RATIO_BCK"));
            aSource.Add(Sem.PlanEditor.BidPrefer);
            aSource.AddRange(Columns);
            // GroupId is always appended after the caller's columns, so the returned row carries
            // the id even when Columns omits it.
            aSource.Add(Sem.GroupEditor.GroupId);
            Command aCmd = Sem.GroupEditor.Select(aSource.ToArray());
            aCmd.WhereBuilder = Sem.GroupEditor.GroupId == (Value)aGroupID;
            DataReader db = aCmd.ExecuteDataReader(aIndex);
            // The method yields the first row of the reader, or null when the reader is null or
            // has no rows.
            if (db != null && db.Read().Count() > 0)
            {
                foreach (DataReaderItem di in db.Read())
                {
                    return di;
                }
            }
            return null;
        }

        /// <summary>
        /// 查询推广组
        /// </summary>
        /// <param name="plat">平台</param>
        /// <param name="accId">账号Id</param>
        /// <param name="groupids">推广组Id集合</param>
        /// <param name="columns">columns</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Selects(int plat, long accId, List<long> groupids, params SqlColumn[] columns)
        {
            DBIndex aIndex = DBKeyHelper.GetTableIndex(accId);

            Command command = Sem.Group.Select(columns);
            // The join chain runs group → group list → plan → plan list → account. A group missing
            // any link in the chain is left out of the result, and columns may be taken from any
            // of these tables.
            command.InnerJoin(Sem.GroupList, new ColumnPair(Sem.Group.GroupId, Sem.GroupList.GroupId));
            command.InnerJoin(Sem.Plan, new ColumnPair(Sem.Plan.PlanId, Sem.GroupList.PlanId));
            command.InnerJoin(Sem.PlanList, new ColumnPair(Sem.Plan.PlanId, Sem.PlanList.PlanId));
            command.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            command.WhereBuilder = Sem.Group.GroupId == groupids.ToArray();
            return command.ExecuteDataReader(aIndex);
        }

        /// <summary>
        /// 查询出复制的推广组信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress, bool Name = false)
        {
            try
            {
                StringBuilder _Builder = new StringBuilder();
                // Cancelling before the query returns an empty builder. Only an exception returns
                // null.
                if (aProgress != null)
                {
                    if (aProgress.IsCancel == true)
                    {
                        return _Builder;
                    }
                }
                DBIndex aIndex = DBKeyHelper.GetTableIndex(acc);
                Command aCommand = Sem.GroupEditor.Select(mCopyColumn.ToArray());
                // The group ids become a membership filter on GroupEditor.GroupId; the builder
                // holds one line per returned row.
                aCommand.WhereBuilder = Sem.GroupEditor.GroupId == list.ToArray();
                string aPlanName = AppConfig.AccountList.Find(p => p.Aid == acc.ToString())?.AName;
                int i = 0;
                // For each row, the values are written in mCopyColumn order with tabs between
                // them, and CRLF after the column equal to the list's last entry. This gives
                // tab-separated text that can be pasted into a spreadsheet. The callback returns
                // true for every row.
                aCommand.ExecuteDataReader(aIndex, (aDr) =>
                {
                    foreach (var item in mCopyColumn)
                    {
                        _Builder.Append(GetCopyValue(item, aDr));
                        if (item == mCopyColumn.Last()) _Builder.Append("\r\n");
                        else _Builder.Append("\t");
                    }
                    return true;
                }, 10000, true);
                return _Builder;

            }
            catch (Exception ex)
            {
                // On any failure the error is logged and null is returned, so callers must handle
                // a null builder.
                AppLog.Logger.Error("余额", ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetCopyValue(SqlColumn item, DataReaderItem aDr)
        {
            // Values are formatted by column name, and names not listed fall through to ToString.
            switch (item.Name)
            {
                // pausevalue is turned into a description by CommonTypeManager.GetPauseDesc
                // instead of being written as the raw stored value.
                case "pausevalue": return CommonTypeManager.GetPauseDesc(aDr[item.Name]);
                // achievementModelData is stored as an int. It is cast to EAdPlatformOS before its
                // attached binder data is read.
                case "achievementModelData": return ((EAdPlatformOS)(int)aDr[item.Name]).GetAttachBinderData();
                case "bidDec":
                case "adcpDec":
                    // The bid and adcp ratio strings are parsed as doubles, and text that fails to
                    // parse becomes 0. The "p" format multiplies by 100 and adds the culture's
                    // percent sign, so "0.15" becomes roughly 15.00 % and bad text becomes 0.00 %.
                    return (MyConvert.ToDouble((string)aDr[item.Name], 0)).ToString("p");
                default:
                    return aDr[item.Name].ToString();
            }
        }

        /// <summary>
        /// 删除推广组
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteGroup(long acc, List<long> list, Progress aProgress = null, bool isBatch = false)
        {
            try
            {
                // A cancelled progress makes the method return before anything is read or deleted.
                if (aProgress != null)
                {
                    if (aProgress.IsCancel == true)
                    {
                        return 0;
                    }
                }
                DBIndex aIndex = DBKeyHelper.GetTableIndex(acc);
                // The id list is split by ListSplitHelper using AppConfig.TaskCount, and each
                // resulting chunk is handled on its own thread by Parallel.ForEach.
                List<List<long>> l = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                ConcurrentBag<long> _PlanIds = new ConcurrentBag<long>();
                Parallel.ForEach(l, (montone) =>
                { 
                    // Each chunk catches and logs its own exception, so a failing chunk does not
                    // stop the others. Rows already deleted by other chunks stay deleted.
                    try
                    {
                        Command command = Sem.GroupEditor.Select(Sem.GroupEditor.GroupId, Sem.GroupEditor.Tag, Sem.GroupList.PlanId, Sem.GroupList.GroupId);
                        command.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupEditor.GroupId, Sem.GroupList.GroupId));
                        command.WhereBuilder = Sem.GroupEditor.GroupId == montone.ToArray();
                        // Joining GroupList supplies each group's plan id. A chunk whose ids match
                        // no rows returns without changing anything.
                        List<DataReaderItem> Lst = command.ExecuteDataReader(aIndex).Read().ToList();
                        if (Lst.Count <= 0)
                            return;

                        List<long> groupids = Lst.Select(p => (long)p[Sem.GroupEditor.GroupId]).Distinct().ToList();
                        if (groupids != null && groupids.Count > 0)
                        {
                            // The distinct plan ids of the chunk are collected, and PlusEqual with
                            // GroupAdd | AdAdd is applied to those plans' status flags before the
                            // groups are deleted.
                            List<long> materialids = Lst.Select(p => (long)p[Sem.GroupList.PlanId]).Distinct().ToList();

                            if (materialids != null && materialids.Count > 0)
                            {
                                Command commands = Sem.Plan.Update(Sem.Plan.PlanStatusFlags.PlusEqual(StatusFlags.GroupAdd | StatusFlags.AdAdd));
                                commands.WhereBuilder = Sem.Plan.PlanId == materialids.ToArray();
                                commands.ExecuteNonQuery(aIndex);
                            }
                            long[] array = groupids.ToArray();
                            // The account's status flags get GroupDel through PlusEqual before the
                            // GroupEditor rows are physically deleted. This is done once per chunk
                            // that found rows.
                            Sem.Account.GetSqlCommandForSet(aIndex).Set(Sem.Account.AccountStatusFlags.PlusEqual(StatusFlags.GroupDel));
                            Command cmd2 = Sem.GroupEditor.Delete();
                            cmd2.WhereBuilder = Sem.GroupEditor.GroupId == array;
                            cmd2.ExecuteNonQuery(aIndex);
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLog.Logger.Error("", ex);
                    }
                });
                // A cancellation noticed here only skips the repeat-tag refresh. Deletions made by
                // the parallel loop are not undone.
                if (aProgress != null)
                {
                    if (aProgress.IsCancel == true)
                    {
                        return 0;
                    }
                }
                BGroupEditor.UpdateTagRepeat(aIndex, _PlanIds.ToList());
                // Every path of this overload returns 0, so the return value carries no count.
                return 0;
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("批量删除推广组出错", ex);
                return 0;
            }
        }

        /// <summary>
        /// 删除推广组
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteGroup(long acc, GetExSelectedModel list, out List<long> planid, Progress aProgress = null)
        {
            int result = 0;
            planid = new List<long>();
            try
            {
                // Returns early when the progress is cancelled, or when the account is absent from
                // the selection dictionary while the model is not in except-selected mode.
                if ((aProgress != null && aProgress.IsCancel == true) || (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected))
                {
                    return 0;
                }
                DBIndex aIndex = DBKeyHelper.GetTableIndex(acc);
                List<long> _plan = new List<long>();
                ConcurrentBag<long> _PlanIds = new ConcurrentBag<long>();
                try
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel == true)
                        {
                            return 0;
                        }
                    }
                    // The join command reads plan id, tag, group id, local status and repeat tag,
                    // which the per-row decision and the queued updates need.
                    Command joincommand = BGroupEditor.GetJoinCommand(new List<SqlColumn>() { Sem.GroupList.PlanId, Sem.GroupEditor.Tag, Sem.GroupEditor.GroupId, Sem.GroupEditor.LocalStatus, Sem.GroupEditor.RepeatTag });
                    joincommand.WhereBuilder = BTag.GetExWhere(acc, Sem.GroupEditor.GroupId, list);
                    List<Parameters> _TagParameter = new List<Parameters>();
                    List<Command> Lstcommands = new List<Command>();
                    int i = 0;
                    joincommand.ExecuteDataReader(aIndex, drp =>
                    {
                        Parameters _parameter1 = new Parameters();
                        Parameters _parameter2 = new Parameters();
                        // The plan id is recorded for every row, including repeats, so the planid
                        // output may contain duplicates.
                        _plan.Add((long)drp[Sem.GroupList.PlanId]);
                        // Rows whose Tag equals EAdLocalStatus.add are only counted in i and get
                        // no command. Every other row queues a local-status update toward delete
                        // plus a repeat-tag update for its plan.
                        if ((long)drp[Sem.GroupEditor.Tag] == (long)EAdLocalStatus.add)
                        {
                            i++;
                        }
                        else
                        {
                            // _TagParameter is shared across all rows, while _parameter1 and
                            // _parameter2 are created fresh for each row.
                            Lstcommands.Add(Sem.GroupEditor.UpdateLocalStatusTagToDel(aIndex, _parameter1, _TagParameter, (long)drp[Sem.GroupEditor.GroupId], (long)drp[Sem.GroupEditor.Tag], (EAdLocalStatus)(long)drp[Sem.GroupEditor.Tag]));
                            Lstcommands.Add(Sem.PlanEditor.UpdateTagRepeat(aIndex, _parameter2, (string)drp[Sem.GroupEditor.RepeatTag], (long)drp[Sem.GroupList.PlanId]));
                        }
                        return true;
                    }, 10000, true);

                    // The queued commands run together only after the whole read has finished.
                    BTag.ExequteCommand(Lstcommands, aIndex, 0);
                    // i, the number of add-tagged rows, is passed by reference to the progress
                    // report with the _GroupSuccess message.
                    BTag.Report(aProgress, _GroupSuccess, ref i);
                }
                catch (Exception ex)
                {
                    AppLog.Logger.Error("批量删除推广组出错", ex);
                }

                planid.AddRange(_plan);
                if (aProgress != null)
                {
                    if (aProgress.IsCancel == true)
                    {
                        return result;
                    }
                }
                BGroupEditor.UpdateTagRepeat(aIndex, _PlanIds.ToList());
                return result;
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("批量删除推广组出错", ex);
                return result;
            }
        }

        /// <summary>
        /// 删除推广组(物料列表删除推广组)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteGroupByParent(long acc, long aPlanId, Progress aProgress)
        {
            try
            {
                int result = 0;
                if (aProgress != null)
                {
                    if (aProgress.IsCancel == true)
                    {
                        return 0;
                    }
                }
                DBIndex aIndex = DBKeyHelper.GetTableIndex(acc);
                Command cmd = BGroupEditor.GetJoinCommand(new List<SqlColumn>()
                    { Sem.GroupList.PlanId,Sem.GroupEditor.Tag,Sem.GroupEditor.GroupId,Sem.GroupEditor.LocalStatus,Sem.GroupEditor.RepeatTag});
                // Only groups under the given plan are read; the per-row rules are the same as in
                // the selection-based DeleteGroup.
                cmd.WhereBuilder = Sem.GroupList.PlanId == (Value)aPlanId;
                List<Command> Lstcommands = new List<Command>();
                int i = 0;
                cmd.ExecuteDataReader(aIndex, drp =>
                {
                    Parameters _parameter1 = new Parameters();
                    Parameters _parameter2 = new Parameters();
                    if ((long)drp[Sem.GroupEditor.Tag] == (long)EAdLocalStatus.add)
                    {
                        i++;
                    }
                    else
                    {
                        // Passing null for the tag parameter list means no shared parameter list
                        // is collected, unlike the selection-based overload.
                        Lstcommands.Add(Sem.GroupEditor.UpdateLocalStatusTagToDel(aIndex, _parameter1, null, (long)drp[Sem.GroupEditor.GroupId], (long)drp[Sem.GroupEditor.Tag], (EAdLocalStatus)(long)drp[Sem.GroupEditor.Tag]));
                        Lstcommands.Add(Sem.PlanEditor.UpdateTagRepeat(aIndex, _parameter2, (string)drp[Sem.GroupEditor.RepeatTag], (long)drp[Sem.GroupList.PlanId]));
                    }
                    return true;
                }, 10000, true);

                BTag.ExequteCommand(Lstcommands, aIndex, 0);
                // A cancellation after the commands have run only skips the repeat-tag refresh of
                // the plan.
                if (aProgress != null)
                {
                    if (aProgress.IsCancel == true)
                    {
                        return 0;
                    }
                }
                BGroupEditor.UpdateTagRepeat(aIndex, aPlanId);
                return result;
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("批量删除推广组出错", ex);
                return 0;
            }
        }

        #region bak                          

        /// <summary>
        /// 初始化粘贴的推广组信息（查询出来的推广组）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAddGroup(long acc, GetExSelectedModel list, out List<long> planid, Progress aProgress)
        {
            int result = 0;
            planid = new List<long>();
            try
            {
                // Applies the same early-exit rule as the selection-based DeleteGroup: a cancelled
                // progress, or an account outside a non-except selection.
                if ((aProgress != null && aProgress.IsCancel == true) || (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected))
                {
                    return 0;
                }
                List<long> _plan = new List<long>();
                DBIndex aIndex = DBKeyHelper.GetTableIndex(acc);
                List<SqlColumn> cls = new List<SqlColumn>();
                // The selected columns are the union of mAllSource and mPlanSource passed to the
                // join command.
                cls.AddRange(mAllSource);
                cls.AddRange(mPlanSource);
                Command joincommand = BGroupEditor.GetJoinCommand(cls);
                joincommand.WhereBuilder = BTag.GetExWhere(acc, Sem.GroupEditor.GroupId, list);
                List<Command> _Command = new List<Command>();
                List<long> GroupIds = new List<long>();
                int i = 0;
                joincommand.ExecuteDataReader(aIndex, drp =>
                {
                    try
                    {
                        Parameters _parameter1 = new Parameters();
                        Parameters _parameter2 = new Parameters();
                        _plan.Add((long)drp[Sem.GroupList.PlanId]);
                        // A group id already handled is skipped after its plan id is recorded.
                        // This way each group gets at most one set of commands even if the join
                        // repeats it.
                        if (GroupIds.Contains((long)drp[Sem.GroupEditor.GroupId]))
                        {
                            return true;
                        }

                        // Add-tagged groups have their GroupEditor row deleted outright and are
                        // counted. Other groups queue a local-status update toward add plus a plan
                        // repeat-tag update.
                        if ((long)drp[Sem.GroupEditor.Tag] == (long)EAdLocalStatus.add)
                        {
                            _Command.Add(Sem.GroupEditor.Delete(Sem.GroupEditor.GroupId == (long)drp[Sem.GroupEditor.GroupId]));
                            i++;
                        }
                        else
                        {
                            _Command.Add(Sem.GroupEditor
                                .UpdateLocalStatusTagToAdd(aIndex, _parameter1, null, (long)drp[Sem.GroupEditor.GroupId], (long)drp[Sem.GroupEditor.Tag],
                                    (EAdLocalStatus)(long)drp[Sem.GroupEditor.Tag]));
                            _Command.Add(Sem.PlanEditor.UpdateTagRepeat(aIndex, _parameter2, (string)drp[Sem.GroupEditor.RepeatTag],
                                (long)drp[Sem.GroupList.PlanId]));
                        }

                        GroupIds.Add((long)drp[Sem.GroupEditor.GroupId]);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // A row that throws is logged and the callback returns false for it,
                        // instead of the true returned for handled rows.
                        AppLog.Logger.Error("", ex);
                        return false;
                    }
                }, 10000, true);

                BTag.ExequteCommand(_Command, aIndex, 0);
                BTag.Report(aProgress, _GroupSuccess, ref i);
                // AddMaterialID.SetUUID runs for the account after the queued commands and the
                // progress report.
                AddMaterialID.SetUUID(acc);
                if (aProgress != null)
                {
                    if (aProgress.IsCancel == true)
                    {
                        return 0;
                    }
                }
                // Distinct plan ids are written to planid only on the path that is not cancelled.
                // This path returns 1, while cancellation and errors return 0.
                planid.AddRange(_plan.Distinct().ToList());

                return 1;
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("批量选择粘贴推广组出错！", ex);
                return 0;
            }
        }
        #endregion
        #region 物料列表父类

        /// <summary>
        /// 根据计划id查询推广组列表(物料页面调用)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectByPlanId(long accId, long materialId, SqlColumn[] groupColumn, Prilarix.Common.EPlatform aPlat = Prilarix.Common.EPlatform.Sogou)
        {
            // This overload of GetTableIndex takes the platform as an int as well as the account
            // id; the platform defaults to Sogou.
            DBIndex aIndex = DBKeyHelper.GetTableIndex((int)aPlat, accId);
            Command command = BGroupEditor.GetJoinCommand(groupColumn);
            command.WhereBuilder = Sem.GroupList.PlanId == (Value)materialId;
            return command.ExecuteDataReader(aIndex);
        }

        /// <summary>
        /// 根据计划id查询推广组列表(导入的时候调用)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectByPlanIdImport(long accId, long materialId, SqlColumn[] groupColumn, Prilarix.Common.EPlatform aPlat = Prilarix.Common.EPlatform.Sogou)
        {
            DBIndex aIndex = DBKeyHelper.GetTableIndex((int)aPlat, accId);
            Command command = BGroupEditor.GetJoinCommand(groupColumn);
            // The extra join with PlanEditor lets groupColumn include PlanEditor columns during
            // import, and drops groups whose plan has no PlanEditor row.
            command.InnerJoin(Sem.PlanEditor, new ColumnPair(Sem.PlanEditor.PlanId, Sem.GroupList.PlanId));
            command.WhereBuilder = Sem.GroupList.PlanId == (Value)materialId;
            return command.ExecuteDataReader(aIndex);
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetGroupName(int plat, long accId, long groupId, bool isCache = true)
        {
            // An account id of 0 returns an empty string without using the cache or the database.
            if (accId == 0)
            {
                return string.Empty;
            }
            // The key joins platform, account and group id with underscores, e.g. plat 1, account
            // 42, group 7 gives "1_42_7".
            string key = plat + "_" + accId + "_" + groupId;
            // When isCache is false the cache read is skipped, but a name fetched from the
            // database is still stored below.
            if (isCache)
            {

                object aName = mCache.Get(key);
                if (aName != null)
                {
                    return aName.ToString();
                }
            }

            DBIndex aIndex = DBKeyHelper.GetTableIndex(accId);
            Command command = Sem.Group.Select(Sem.GroupList.GroupName);
            command.WhereBuilder = Sem.Group.GroupId == (Value)groupId;
            object objectGroupName = command.ExecuteScalar(aIndex);
            // A null result is not cached, so a missing group is queried again on each call. A
            // DBNull result passes this check, is cached, and gives an empty string from ToString.
            if (objectGroupName != null)
            {
                // Set replaces an existing entry; the sliding expiry is five minutes (300
                // seconds) from last access.
                mCache.Set(key, objectGroupName, new CacheItemPolicy { SlidingExpiration = TimeSpan.FromSeconds(5 * 60) });
                return objectGroupName.ToString();
            }
            return string.Empty;
        }
    }
}
