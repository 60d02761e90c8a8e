/*
 * Provides read, export, soft-delete, delete-and-re-add and move operations for idea records, each
 * working on the database that DBKeyHelper.GetTableIndex picks for an account id. Reads build a
 * Command against Sem.Idea, Sem.IdeaEditor, Sem.IdeaList or Sem.TabsEditor, then either return
 * rows or stream them through a per-row callback that returns false to stop once the Progress is
 * cancelled. The row-by-row delete and move methods share one shape. Each row's update goes
 * straight to BIdeaEditor.ExequteCommand, while the commands from BTag.ChangeUtoPplus are gathered
 * and run in one BTag.ExequteCommand batch after the read ends. A final BTag.Report call then
 * closes the progress. The static column lists and mProgressText are shared by all of these
 * methods.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using static Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BIdea
    {
        /// <summary>
        /// Holds IdeaId and UnionMarkCountAdd. It is appended to the WhereKey list in the id-list
        /// DeleteIdea and to the read columns in DeleteReAddIdea and MoveIdea.
        /// </summary>
        private static List<SqlColumn> mMaxCountColumn = new List<SqlColumn>()
        {
                Sem.IdeaEditor.IdeaId,Sem.IdeaEditor.UnionMarkCountAdd
        };
        private static List<SqlColumn> mMaxCountColumnReplace = new List<SqlColumn>()
        {
                Sem.IdeaEditor.UnionMarkCountAdd
        };
        /// <summary>
        /// The order of this list is the field order of every line that Copy writes, so adding,
        /// removing or moving an entry changes that tab-separated layout.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>()
        {
                Sem.IdeaEditor.GroupId,
                Sem.IdeaEditor.PlanId,
                Sem.IdeaEditor.AccountId,
                Sem.IdeaEditor.Status,
                Sem.IdeaEditor.Addtime,
                Sem.IdeaEditor.Editorid,
                Sem.IdeaEditor.EditorSrc,
                Sem.IdeaEditor.Title,
                Sem.IdeaEditor.BackupTitle,
                Sem.IdeaEditor.BackupTitleOrder,
                Sem.IdeaEditor.Title2,
                Sem.IdeaEditor.BackupTitle2,
                Sem.IdeaEditor.BackupTitle2Order,
                Sem.IdeaEditor.Title3,
                Sem.IdeaEditor.BackupTitle3,
                Sem.IdeaEditor.BackupTitle3Order,
                Sem.IdeaEditor.Description1,
                Sem.IdeaEditor.Description2,
                Sem.IdeaEditor.Description3,
                Sem.IdeaEditor.Url,
                Sem.IdeaEditor.Positive,
                Sem.IdeaEditor.BackupPositive,
                Sem.IdeaEditor.BackupPositiveOrder,
                Sem.IdeaEditor.Positive2,
                Sem.IdeaEditor.BackupPositive2,
                Sem.IdeaEditor.BackupPositive2Order,
                Sem.IdeaEditor.Negative,
                Sem.IdeaEditor.BackupNegative,
                Sem.IdeaEditor.BackupNegativeOrder,
                Sem.IdeaEditor.Negative2,
                Sem.IdeaEditor.BackupNegative2,
                Sem.IdeaEditor.BackupNegative2Order,
                Sem.IdeaEditor.JumpTitle,
                Sem.IdeaEditor.BackupJumpTitle,
                Sem.IdeaEditor.BackupJumpTitleOrder,
                Sem.IdeaEditor.JumpTitle2,
                Sem.IdeaEditor.BackupJumpTitle2,
                Sem.IdeaEditor.BackupJumpTitle2Order,
                Sem.IdeaEditor.JumpTitle3,
                Sem.IdeaEditor.BackupJumpTitle3,
                Sem.IdeaEditor.BackupJumpTitle3Order,
                Sem.IdeaEditor.MobileUrl,
                Sem.IdeaEditor.MonitorUrl,
                Sem.IdeaEditor.ReferrerUrl,
                Sem.IdeaEditor.Adaptation,
                Sem.IdeaEditor.Creativeid,
                Sem.IdeaEditor.LocalStatus
        };

        /// <summary>
        /// Holds the same content fields as mCopyColumn, starting at EditorSrc. It leaves out the
        /// group, plan, account, status, time, editor id and LocalStatus columns.
        /// </summary>
        private static List<SqlColumn> mColumnChkSame = new List<SqlColumn>()
        {
                Sem.IdeaEditor.EditorSrc,
                Sem.IdeaEditor.Title,
                Sem.IdeaEditor.BackupTitle,
                Sem.IdeaEditor.BackupTitleOrder,
                Sem.IdeaEditor.Title2,
                Sem.IdeaEditor.BackupTitle2,
                Sem.IdeaEditor.BackupTitle2Order,
                Sem.IdeaEditor.Title3,
                Sem.IdeaEditor.BackupTitle3,
                Sem.IdeaEditor.BackupTitle3Order,
                Sem.IdeaEditor.Description1,
                Sem.IdeaEditor.Description2,
                Sem.IdeaEditor.Description3,
                Sem.IdeaEditor.Url,
                Sem.IdeaEditor.Positive,
                Sem.IdeaEditor.BackupPositive,
                Sem.IdeaEditor.BackupPositiveOrder,
                Sem.IdeaEditor.Positive2,
                Sem.IdeaEditor.BackupPositive2,
                Sem.IdeaEditor.BackupPositive2Order,
                Sem.IdeaEditor.Negative,
                Sem.IdeaEditor.BackupNegative,
                Sem.IdeaEditor.BackupNegativeOrder,
                Sem.IdeaEditor.Negative2,
                Sem.IdeaEditor.BackupNegative2,
                Sem.IdeaEditor.BackupNegative2Order,
                Sem.IdeaEditor.JumpTitle,
                Sem.IdeaEditor.BackupJumpTitle,
                Sem.IdeaEditor.BackupJumpTitleOrder,
                Sem.IdeaEditor.JumpTitle2,
                Sem.IdeaEditor.BackupJumpTitle2,
                Sem.IdeaEditor.BackupJumpTitle2Order,
                Sem.IdeaEditor.JumpTitle3,
                Sem.IdeaEditor.BackupJumpTitle3,
                Sem.IdeaEditor.BackupJumpTitle3Order,
                Sem.IdeaEditor.MobileUrl,
                Sem.IdeaEditor.MonitorUrl,
                Sem.IdeaEditor.ReferrerUrl,
                Sem.IdeaEditor.Adaptation,
                Sem.IdeaEditor.Creativeid
        };
        /// <summary>
        /// Serves as the WhereKey for ExequteCommand and as the column list for BTag.ChangeUtoPplus
        /// in every row loop below. Each call passes Tag.ToList(), a new list, so a callee that
        /// alters its list does not change this shared static one.
        /// </summary>
        private static List<SqlColumn> Tag = new List<SqlColumn>()
        {
                Sem.IdeaEditor.Tag,
                Sem.IdeaEditor.IdeaId,
                Sem.IdeaEditor.LocalStatus,
                Sem.IdeaEditor.RepeatTag
        };

        private static List<Column> idDeleteColumn = new List<Column>()
        {
                Sem.IdeaEditor.IdeaId,
                Sem.IdeaEditor.IsDel,
        };

        /// <summary>
        /// Static text passed to every BTag.Report call in this class, so all operations running at
        /// the same time report with the same value.
        /// </summary>
        private static string mProgressText;


        /// <summary>
        /// Inner-joins IdeaEditor to IdeaList on IdeaId, so an editor row with no matching list row
        /// is left out of the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command GetJoinCommand(List<SqlColumn> aColumns)
        {
            Command command = Sem.IdeaEditor.Select(aColumns.ToArray());
            command.InnerJoin(Sem.IdeaList, new ColumnPair[]
                { new ColumnPair(Sem.IdeaEditor.IdeaId, Sem.IdeaList.IdeaId) });
            return command;
        }

        /// <summary>
        /// Reads one column of one idea from Sem.Idea, using the platform-aware GetTableIndex
        /// overload. An account id of 0 returns null without a query, and a DBNull value is also
        /// turned into null, so a caller cannot tell these two cases apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetIdea(int plat, long accId, long ideaId, SqlColumn column)
        {
            if (accId == 0)
            {
                return null;
            }

            DBIndex index = DBKeyHelper.GetTableIndex(plat, accId);
            Command command = Sem.Idea.Select(new SqlColumn[] { column });
            command.WhereBuilder = Sem.Idea.IdeaId == ideaId;
            object value = command.ExecuteScalar(index);
            if (value == DBNull.Value)
            {
                return null;
            }

            return value;
        }

        /// <summary>
        /// Returns the tabs shared by every selected idea. Each row's Tabs column holds a JSON
        /// string list, and the lists are intersected row by row. For example, ["a","b","c"] and
        /// then ["b","c","d"] leave ["b","c"], and a third row of ["d"] gives an empty
        /// intersection, so the method returns null. It also returns null when no rows are read,
        /// when any row deserializes to null, and when an exception is logged, for example a failed
        /// cast or a missing dictionary key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetSameTabs(long accId, GetExSelectedModel Accs)
        {
            try
            {
                List<List<string>> data = new List<List<string>>();
                Command command = Sem.IdeaEditor.Select(new SqlColumn[] { (SqlColumn)Sem.IdeaEditor.Tabs });
                // With a null or empty GetDic no filter is set, so every IdeaEditor row in the
                // account's database is read.
                if (Accs.GetDic != null && Accs.GetDic.Count > 0)
                {
                    // In except mode the stored condition is used and the ideas listed for this
                    // account are excluded. Otherwise only the listed ids are read.
                    if (Accs.IsExceptSelected)
                    {
                        command.WhereBuilder = Accs.Condition.Where;
                        if (Accs.GetDic.TryGetValue(accId, out var selectedIds))
                            command.WhereBuilder.And(Sem.IdeaEditor.IdeaId != selectedIds.ToArray());

                    }
                    else
                    {
                        // The indexer throws when accId has no entry. The catch below turns that
                        // into null.
                        command.WhereBuilder = Sem.IdeaEditor.IdeaId == Accs.GetDic[accId].ToArray();
                    }
                }

                DataReader items = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(accId));
                List<string> originData = null;
                foreach (DataReaderItem item in items.Read())
                {
                    string ds = (string)item[Sem.IdeaEditor.Tabs];
                    var tmpData = MyJson.Deserialize<List<string>>(ds);

                    if (tmpData == null)
                    {
                        return null;
                    }

                    if (originData == null)
                    {
                        originData = new List<string>(tmpData);
                    }
                    else if (!(originData == null && tmpData == null))
                    {
                        if (originData == null || tmpData == null)
                        {
                            return null;
                        }

                        // Intersect keeps the order of originData and drops duplicates, so the
                        // result follows the first row's tab order.
                        List<string> orderedData = originData.Intersect(tmpData).ToList();

                        if (orderedData != null && orderedData.Count != 0)
                        {
                            originData.Clear();
                            originData.AddRange(orderedData);
                        }

                        // An empty intersection returns null at once instead of an empty list, and
                        // the remaining rows are not read.
                        if (orderedData.Count == 0)
                        {
                            return null;
                        }
                    }
                }

                return originData;
            }
            catch (Exception ex)
            {
                MyLogger.ErrorLog.Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(95234),
                    ex);
                return null;
            }
        }

        /// <summary>
        /// Selects with an empty column array for a single idea id. The null check covers only a
        /// null sequence. An empty result makes First throw, and nothing here catches that
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aIdeaId)
        {
            DBIndex index = DBKeyHelper.GetTableIndex(aAccId);
            Command command = Sem.IdeaEditor.Select(new SqlColumn[] { });
            command.WhereBuilder = Sem.IdeaEditor.IdeaId == aIdeaId;
            var obj = command.ExecuteDataReader(index).Read();
            if (obj == null) return null;

            return obj.ToList().First();
        }

        /// <summary>
        /// Returns the first TabsEditor row with this tab id and IdType 7, or null when there is
        /// none. GetSelectTabItem and GetSelectTab use the same IdType filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedTabsItem(long aAccId, int aTabsId)
        {
            DBIndex index = DBKeyHelper.GetTableIndex(aAccId);
            var Command = Sem.TabsEditor.Select();
            Command.WhereBuilder = (Sem.TabsEditor.TabId == aTabsId) & (Sem.TabsEditor.IdType == 7);
            var data = Command.ExecuteDataReader(index).Read();
            if (data != null)
            {
                if (data.Count() > 0)
                    return data.ToList().First();
            }

            return null;
        }

        /// <summary>
        /// Returns the open reader for all IdType 7 rows whose TabId is in aTabs. The caller reads
        /// the rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetSelectTabItem(long aAccId, List<int> aTabs)
        {
            DBIndex index = DBKeyHelper.GetTableIndex(aAccId);
            var Command = Sem.TabsEditor.Select();
            Command.WhereBuilder = (Sem.TabsEditor.TabId == aTabs.ToArray()) & (Sem.TabsEditor.IdType == 7);
            return Command.ExecuteDataReader(index);
        }
        /// <summary>
        /// Returns a reader over every IdType 7 row in the account's TabsEditor table, with no tab
        /// id filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetSelectTab(long aAccId)
        {
            DBIndex index = DBKeyHelper.GetTableIndex(aAccId);
            var Command = Sem.TabsEditor.Select();
            Command.WhereBuilder = (Sem.TabsEditor.IdType == 7);
            return Command.ExecuteDataReader(index);
        }
        /// <summary>
        /// Builds clipboard-style text with one line per idea, its fields separated by tabs in
        /// mCopyColumn order. A cancel before the start returns an empty builder. A cancel during
        /// the read stops it and returns the lines written so far. An exception returns null
        /// instead of an empty builder, so callers see a difference between those cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress, bool Title = false)
        {

            StringBuilder _Builder = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _Builder;
                }

                DBIndex index = DBKeyHelper.GetTableIndex(acc);
                int i = 0;
                Command command = Sem.IdeaEditor.Select(mCopyColumn.ToArray());
                command.WhereBuilder = Sem.IdeaEditor.IdeaId == list.ToArray();
                // Null-conditional access leaves _AccountName null when the account is not in
                // AppConfig.AccountList.
                string _AccountName = AppConfig.AccountList.Find((QuaveNor.Ellanix.V4.Account.AccItem x) => x.AccId == acc)
                    ?.AName;
                command.ExecuteDataReader(index, delegate(DataReaderItem aDataReaderItem)
                {
                    StringBuilder row = new StringBuilder();
                    foreach (SqlColumn columns in mCopyColumn)
                    {
                        row.Append(BIdea.GetCopyText(columns, aDataReaderItem));
                        row.Append("\t");
                    }

                    // Every field is followed by a tab, so the last one is trimmed. For
                    // "a","b","c" the row "a\tb\tc\t" becomes "a\tb\tc". Because mCopyColumn is
                    // not empty, there is always a tab to remove.
                    row.Remove(row.Length - "\t".Length, "\t".Length);
                    // Line breaks inside values are cleaned after joining so each idea stays on
                    // one line. "x\r\ny" becomes "x y", and a bare "\r" is dropped with no space.
                    row.Replace("\r", "").Replace("\n", " ");
                    _Builder.Append(row);
                    _Builder.AppendLine();
                    // Returning false stops ExecuteDataReader, which is how a cancel ends the
                    // export partway.
                    return (aProgress == null || !aProgress.IsCancel);
                }, 10000, true);
                return _Builder;
            }
            catch (Exception ee1d)
            {
                MyLogger.ErrorLog.Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(15382), ee1d);
                return null;
            }
        }

        /// <summary>
        /// Only the column named "Status" is translated through CommonTypeManager.GetPauseDesc.
        /// Every other value is written with ToString, and DBNull.Value.ToString() gives an empty
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetCopyText(SqlColumn column, DataReaderItem row)
        {
            string name = column.Name;

            if (name == "Status")
            {
                return CommonTypeManager.GetPauseDesc(row[column.Name]);
            }

            return row[column.Name].ToString();
        }

        /// <summary>
        /// Marks the given ideas deleted through IsDel updates without reading them first. The ids
        /// are split with ListSplitHelper.SplitByCount using AppConfig.TaskCount, and the chunks
        /// run in parallel, each sending one update for all its ids. The result is 0 on every path.
        /// An exception in a chunk reaches the catch as an AggregateException from
        /// Parallel.ForEach.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteIdea(long acc, List<long> list, Progress aProgress = null, bool isBatch = false)
        {
            int id = 0;
            try { 
                
                if (aProgress != null && aProgress.IsCancel)
                {
                    return id;
                }

                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                List<SqlColumn> _NeedColumn = new List<SqlColumn>()
            {
                Sem.IdeaEditor.Tag,
                Sem.IdeaEditor.IdeaId,
                Sem.IdeaEditor.LocalStatus,
                Sem.IdeaEditor.RepeatTag,
            };
                // The base columns already include IdeaId, so after this AddRange IdeaId appears
                // twice in _NeedColumn.
                _NeedColumn.AddRange(mMaxCountColumn);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), delegate(List<long> aIdeaIds)
                {
                    // Only chunks that have not started yet skip their update on cancel. Chunks
                    // already running finish their update.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    Command command = Sem.IdeaEditor.Update(new SqlColumn[] { Sem.IdeaEditor.IsDel });
                    command.WhereBuilder = Sem.IdeaEditor.IdeaId == aIdeaIds.ToArray();
                    // isBatch is passed as IsProcess. The row loops further down always pass
                    // false.
                    BIdeaEditor.ExequteCommand(new List<Command>() { command }, Have_TabsPlat_Id: 0, WhereKey: _NeedColumn, ExequteTabChange: false, index: _Index, IsProcess: isBatch, aInfo: 1);
                });

                return id;
            }
            catch (Exception ee1d)
            {
                MyLogger.ErrorLog.Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(95494), ee1d);
                return id;
            }
        }
        /// <summary>
        /// Soft-deletes the ideas the selection model picks for one account, one row at a time, and
        /// syncs each idea's tags. It reports the distinct plan ids it touched through planId. The
        /// method returns 1 when the read completes, and 0 on an early exit, a cancel or an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteIdea(long acc, GetExSelectedModel list, out List<long> planId, Progress aProgress = null)
        {
            // planId is assigned before the try, so it is never null, even after an early return
            // or an exception.
            planId = new List<long>();
            try
            {

                // && binds tighter than ||, so this exits when the run is cancelled, or when the
                // account has no entry and except mode is off.
                if (aProgress != null && aProgress.IsCancel || !list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected)
                {
                    return 0;
                }
                DBIndex index = DBKeyHelper.GetTableIndex(acc);
                
                
                List<long> _plan = new List<long>();
                List<long> _ParentIds = new List<long>();
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                Command GetCommand = BIdeaEditor.GetJoinCommand(new List<SqlColumn>()
                {
                    Sem.IdeaList.PlanId, Sem.IdeaList.GroupId, Sem.IdeaEditor.Tag, Sem.IdeaEditor.IdeaId,
                    Sem.IdeaEditor.LocalStatus, Sem.IdeaEditor.RepeatTag
                });
                // BTag.GetExWhere builds the filter from the selection model, covering both the
                // listed-ids mode and the except mode.
                GetCommand.WhereBuilder = BTag.GetExWhere(acc, Sem.IdeaEditor.IdeaId, list);
                var commands = new List<Command>();
                
                int i = 0;
                GetCommand.ExecuteDataReader(index, delegate(Prilarix.Data.V3.DataReaderItem item)
                {
                    Command command = Sem.IdeaEditor.Update(new SqlColumn[] { Sem.IdeaEditor.IsDel });
                    command.WhereBuilder = Sem.IdeaEditor.IdeaId == item[Sem.IdeaEditor.IdeaId];
                    // A DBNull Tag leaves the tag column unchanged. Otherwise the split tags go
                    // through BTag.SyncTable, and the result is saved back as JSON.
                    if (item[Sem.IdeaEditor.Tag] != DBNull.Value)
                    {
                        string[] tags = ItemSplitHelper.Split(item[Sem.IdeaEditor.Tag].ToString());
                        var updatedTags =  BTag.SyncTable(acc, index, tags, item[Sem.IdeaEditor.IdeaId]);

                        command.Columns.Add((SqlColumn)Sem.IdeaEditor.Tag);
                        command.Datas.Add(tags == null
                            ? DBNull.Value
                            : MyJson.Serialize(updatedTags));
                    }
                    // The casts to long throw when GroupId or PlanId is DBNull. That ends the read
                    // and lands in the catch, which returns 0.
                    var iOperateIdeaParams = new OperateIdeaParmas(0,"1", (long)item[Sem.IdeaList.IdeaId], (long)item[Sem.IdeaList.GroupId], (long)item[Sem.IdeaList.PlanId]);
                    // These commands are only collected here. They run together in one batch after
                    // the whole read, while the IsDel update below runs right away for each row.
                    var upgradetagtaskCommands = BTag.ChangeUtoPplus(index, Tag.ToList(), item, iOperateIdeaParams);
                    if (upgradetagtaskCommands.Count> 0)
                        commands.AddRange(upgradetagtaskCommands);
                    BIdeaEditor.ExequteCommand(new List<Command>() { command }, Have_TabsPlat_Id: 0,WhereKey: Tag.ToList(),ExequteTabChange: false, index: index, IsProcess: false, aInfo: 1);
                    // The counter is passed by ref so BTag.Report can track progress across rows.
                    // The extra 0 argument is used only in the final call after the loop.
                    BTag.Report(aProgress, mProgressText, ref i);
                    // List.Contains keeps planId free of duplicates, with the plan ids in
                    // first-seen order.
                    if (item[Sem.IdeaList.PlanId] != DBNull.Value &&
                        !_plan.Contains((long)item[Sem.IdeaList.PlanId]))
                    {
                        _plan.Add((long)item[Sem.IdeaList.PlanId]);
                    }

                    return (aProgress == null || !aProgress.IsCancel);
                }, 10000, true);
                BTag.ExequteCommand(commands, index, 0);

                BTag.Report(aProgress, mProgressText, ref i, 0);
                // planId is filled before the cancel check, so even a cancelled run that returns 0
                // reports the plans it touched.
                planId.AddRange(_plan);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                return 1;
            }
            catch (Exception ee1d)
            {
                MyLogger.ErrorLog.Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(95494), 
                ee1d);

                return 0;
            }
        }
        /// <summary>
        /// Applies the same per-row soft delete and tag sync as the selection-based DeleteIdea to
        /// every idea whose IdeaList.GroupId matches aSourceGroupId. It does not collect plan ids.
        /// The result is 0 on every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteIdeaByParent(long acc, long aSourceGroupId, Progress aProgress = null)
        {
            int id = 0;
            try
            {


                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);


                Command GetCommand = BIdeaEditor.GetJoinCommand(new List<SqlColumn>()
                {
                    Sem.IdeaList.PlanId, Sem.IdeaList.GroupId, Sem.IdeaEditor.Tag, Sem.IdeaEditor.IdeaId,
                    Sem.IdeaEditor.LocalStatus, Sem.IdeaEditor.RepeatTag
                });

                GetCommand.WhereBuilder = (Sem.IdeaList.GroupId == aSourceGroupId);

                var Parameters = new List<Parameters>();

                var commands = new List<Command>();

                int i = 0;
                GetCommand.ExecuteDataReader(_Index, delegate(Prilarix.Data.V3.DataReaderItem aDataReaderItem)
                {
                    Command command = Sem.IdeaEditor.Update(new SqlColumn[] { Sem.IdeaEditor.IsDel });
                    command.WhereBuilder = Sem.IdeaEditor.IdeaId == aDataReaderItem[Sem.IdeaEditor.IdeaId];
                    if (aDataReaderItem[Sem.IdeaEditor.Tag] != DBNull.Value)
                    {
                        string[] tags = ItemSplitHelper.Split(aDataReaderItem[Sem.IdeaEditor.Tag].ToString());
                        var updatedTags = BTag.SyncTable(acc, _Index, tags, aDataReaderItem[Sem.IdeaEditor.IdeaId]);
                        command.Columns.Add((SqlColumn)Sem.IdeaEditor.Tag);
                        command.Datas.Add(tags == null
                            ? DBNull.Value
                            : MyJson.Serialize(updatedTags));
                    }

                    var iOperateIdeaParams = new OperateIdeaParmas(0, "1", (long)aDataReaderItem[Sem.IdeaList.IdeaId],
                     (long)aDataReaderItem[Sem.IdeaList.GroupId], (long)aDataReaderItem[Sem.IdeaList.PlanId]);
                    var upgradetagtaskCommands = BTag.ChangeUtoPplus(_Index, Tag.ToList(), aDataReaderItem, iOperateIdeaParams);
                    if (upgradetagtaskCommands.Count > 0)
                        commands.AddRange(upgradetagtaskCommands);
                    BIdeaEditor.ExequteCommand(new List<Command>() {command}, Have_TabsPlat_Id: 0, WhereKey: Tag.ToList(), ExequteTabChange: false, index: _Index, IsProcess: false, aInfo: 1);
                    BTag.Report(aProgress, mProgressText, ref i);

                    return (aProgress == null || !aProgress.IsCancel);
                }, 10000, true);
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, mProgressText, ref i, 0);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return id;
                }
                // Runs only when the read was not cancelled, after the deferred tag commands have
                // been executed for the group.
                BIdeaEditor.UpdateTagRepeat(_Index, aSourceGroupId);
                return id;
            }
            catch (Exception ee1d)
            {
                MyLogger.ErrorLog.Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(95494), 
                ee1d);
                return id;
            }
        }

        /// <summary>
        /// Marks each selected idea deleted and inserts a copy of it in a single ExequteCommand
        /// call, with tab changes turned on. It records the source group and plan from IdeaList on
        /// the copy, and its target is the IdeaEditor group and plan. Unlike DeleteIdea, there is
        /// no cancel check after the read, so a cancelled run that does not throw still returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAddIdea(long acc, GetExSelectedModel list, out List<long> planid,
            Progress aProgress = null)
        {
            planid = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel || !list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected)
                {
                    return 0;
                }
                var _plan = new List<long>();
                DBIndex index = DBKeyHelper.GetTableIndex(acc);
                var aColumn = new List<SqlColumn>();
                aColumn.AddRange(mAllColumn);
                aColumn.AddRange(mMaxCountColumn);
                Command GetCommand = BIdeaEditor.GetJoinCommand(aColumn);
                GetCommand.WhereBuilder = BTag.GetExWhere(acc, Sem.IdeaEditor.IdeaId, list);
                var _Command = new List<Command>();
                var _ParentIds = new List<long>();

                int i = 0;

                GetCommand.ExecuteDataReader(index, delegate(Prilarix.Data.V3.DataReaderItem item)
                {
                    Command command = Sem.IdeaEditor.Update(new SqlColumn[] { Sem.IdeaEditor.IsDel });
                    command.WhereBuilder = Sem.IdeaEditor.IdeaId == item[Sem.IdeaEditor.IdeaId];
                    if (item[Sem.IdeaEditor.Tag] != DBNull.Value)
                    {
                        string[] tags = ItemSplitHelper.Split(item[Sem.IdeaEditor.Tag].ToString());
                        var updatedTags = BTag.SyncTable(acc, index, tags, item[Sem.IdeaEditor.IdeaId]);
                        command.Columns.Add((SqlColumn)Sem.IdeaEditor.Tag);

                        command.Datas.Add(tags == null
                            ? DBNull.Value
                            : MyJson.Serialize(updatedTags));
                    }

                    // IdeaList's GroupId and PlanId are read through their alias names because
                    // IdeaEditor's GroupId and PlanId are read from the same row. DBNull is mapped
                    // to 0 here, but the IdeaEditor values passed to Copy are cast directly.
                    long sourceGroup = item[Sem.IdeaList.GroupId.AliasName] == DBNull.Value
                        ? 0
                        : (long)item[Sem.IdeaList.GroupId.AliasName];
                    long sourcePlan = item[Sem.IdeaList.PlanId.AliasName] == DBNull.Value
                        ? 0
                        : (long)item[Sem.IdeaList.PlanId.AliasName];
                    Command Copy = BIdeaEditor.Copy(acc, new OperateIdeaParmas(acc, Language.GetText("bll_delete"),
                     (long)item[Sem.IdeaEditor.IdeaId], sourceGroup, sourcePlan), (long)item[Sem.IdeaEditor.GroupId],
                     (long)item[Sem.IdeaEditor.PlanId]);
                    var iOperateIdeaParams = new OperateIdeaParmas(0, "1", (long)item[Sem.IdeaList.IdeaId],
                     (long)item[Sem.IdeaList.GroupId], (long)item[Sem.IdeaList.PlanId]);
                    var upgradetagtaskCommands =
                     BTag.ChangeUtoPplus(index, Tag.ToList(), item, iOperateIdeaParams);
                    if (upgradetagtaskCommands.Count > 0)
                        _Command.AddRange(upgradetagtaskCommands);
                    // The delete update comes before the copy in the same list, and both are sent
                    // with the account id as Have_TabsPlat_Id.
                    BIdeaEditor.ExequteCommand(new List<Command>() { command, Copy }, Have_TabsPlat_Id: acc
                        ,WhereKey: Tag.ToList(), ExequteTabChange: true, index: index, IsProcess: false, aInfo: 1);


                    if (item[Sem.IdeaList.PlanId] != DBNull.Value &&
                        !_plan.Contains((long)item[Sem.IdeaList.PlanId]))
                    {
                        _plan.Add((long)item[Sem.IdeaList.PlanId]);
                    }

                    BTag.Report(aProgress, mProgressText, ref i);
                    return (aProgress == null || !aProgress.IsCancel);
                }, 10000, true);
                BTag.ExequteCommand(_Command, index, 0);
                BTag.Report(aProgress, mProgressText, ref i, 0);
                // Called once after all copies and the deferred batch, not once per row.
                AddMaterialID.SetUUID(acc);
                planid.AddRange(_plan);

                return 1;
            }
            catch (Exception ee1d)
            {
                MyLogger.ErrorLog.Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(95518), 
                ee1d);
                return 0;
            }
        }

        /// <summary>
        /// Moves every idea in iGroupId to a new group and plan by copying first and deleting
        /// afterwards. It collects all the group's idea ids from IdeaList before reading their
        /// IdeaEditor rows. It copies each row with aInfo 3, runs the deferred tag commands, and
        /// only then soft-deletes the originals. A cancel during the copy keeps the copies already
        /// made and skips the delete. Exceptions are only logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveIdea(long acc, long iGroupId, long aNewGroupId, long aNewPlanId,
            Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                var aColumn = new List<SqlColumn>();
                aColumn.AddRange(mAllColumn);
                aColumn.AddRange(mMaxCountColumn);
                Command GetCommand = Sem.IdeaList.Select();
                GetCommand.WhereBuilder = Sem.IdeaList.GroupId == iGroupId;
                DataReader items = GetCommand.ExecuteDataReader(_Index);
                List<long> ideaIdList = new List<long>();
                foreach (DataReaderItem item in items.Read())
                {
                    ideaIdList.Add((long)item[Sem.IdeaList.IdeaId]);
                }

                Command command = Sem.IdeaEditor.Select();
                command.WhereBuilder = Sem.IdeaEditor.IdeaId == ideaIdList.ToArray();
                List<Command> _Command = new List<Command>();
                int i = 0;
                command.ExecuteDataReader(_Index, delegate(Prilarix.Data.V3.DataReaderItem item)
                {
                    // The source group and plan given to the copy come from the IdeaEditor row.
                    // DeleteReAddIdea takes them from IdeaList instead.
                    Command command1 = BIdeaEditor.Copy(acc, new OperateIdeaParmas(acc, Language.GetText("bll_delete"),
                     (long)item[Sem.IdeaEditor.IdeaId], (long)item[Sem.IdeaEditor.GroupId],
                     (long)item[Sem.IdeaEditor.PlanId]), aNewGroupId, aNewPlanId);

                    var iOperateIdeaParams = new OperateIdeaParmas(0, "1", (long)item[Sem.IdeaList.IdeaId],
                     (long)item[Sem.IdeaList.GroupId], (long)item[Sem.IdeaList.PlanId]);
                    var upgradetagtaskCommands =
                     BTag.ChangeUtoPplus(_Index, Tag.ToList(), item, iOperateIdeaParams);
                    if (upgradetagtaskCommands.Count > 0)
                        _Command.AddRange(upgradetagtaskCommands);
                    // ExequteTabChange is left out here, so the callee's default value applies.
                    BIdeaEditor.ExequteCommand(new List<Command>() { command1 }, Have_TabsPlat_Id: acc
                        ,WhereKey: Tag.ToList(), index: _Index, IsProcess: false, aInfo: 3);
                    BTag.Report(aProgress, mProgressText, ref i);
                    return (aProgress == null || !aProgress.IsCancel);
                }, 10000, true);
                BTag.ExequteCommand(_Command, _Index, 0);
                BTag.Report(aProgress, mProgressText, ref i, 0);
                AddMaterialID.SetUUID(acc);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // Uses the parallel id-list DeleteIdea overload, which reports no progress and
                // takes no Progress object, so it cannot be cancelled once it starts.
                DeleteIdea(acc, ideaIdList);
            }
            catch (Exception ee1d)
            {
                MyLogger.ErrorLog.Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(54912), ee1d);
            }
        }
    }
}
