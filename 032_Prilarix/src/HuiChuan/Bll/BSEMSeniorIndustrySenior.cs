/*
 * Runs batch operations on creatives kept in an editor table: adding creatives under plan/adgroup
 * pairs, reading one value or row, copying rows as text, re-adding creatives under new local ids
 * before deleting the originals, editing one column, and starting text and URL edit jobs. Most
 * write paths resolve a DBIndex from the account id, split the id list into chunks of
 * AppConfig.TaskCount and run one job-object method per chunk with Parallel.ForEach. The job
 * object carries the shared inputs, which are set before the parallel run, and a success counter
 * updated with Interlocked. Inside a chunk, commands are queued and flushed through
 * BCommandHelper.ExCommand whenever more than AppConfig.LargeTaskCount are pending, and once more
 * at the end. Re-add paths write all copies and save the id counter with AddMaterialID.SetUUID
 * before deleting any original, and most public entry points log exceptions and return a fallback
 * value instead of throwing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using Advertising.IdeaSync;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Prilarix.SDKV3.Ellanix;
using log4net;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorIndustrySenior
    {
        #region Parameters


        private static List<SqlColumn> otherColumns;



        /// <summary>
        /// Text sent with each progress step while Copy reads rows.
        /// </summary>
        private static string NotifyInfo;

        private static SqlColumn[] defaultColumns;

        /// <summary>
        /// The columns the batch jobs read: the editing columns, then the creative's group and plan.
        /// </summary>
        private static List<SqlColumn> NeedColumns
        {
            get
            {
                // A fresh list is built on every get, so a caller may add to or reorder it without
                // changing BaseColumns or ExtraColumns.
                List<SqlColumn> columns = new List<SqlColumn>(BaseColumns);
                columns.AddRange(ExtraColumns);
                return columns;
            }
        }
        #endregion

        /// <summary>
        /// Runs aBatch in parallel over the creative ids in chunks of AppConfig.TaskCount and returns
        /// when all chunks are done. Without aIds, the ids are those of the editor rows (joined with
        /// the creative list over aColumns) that match aWhere, or all of them when aWhere is null.
        /// </summary>
        private static void queryByBuilder(DBIndex aIndex, List<SqlColumn> aColumns, WhereBuilder aWhere, List<long> aIds, Action<List<long>> aBatch)
        {
            // Ids passed in are used as they are. Only a null list triggers the query, so an empty
            // list returns at once without touching the database.
            if (aIds == null)
            {
                Command command = IdeaSyncQueries.SelectIdeaEditors(aColumns);
                if (aWhere != null)
                {
                    command.WhereBuilder = aWhere;
                }
                aIds = new List<long>();
                foreach (DataReaderItem item in command.ExecuteDataReader(aIndex).Read())
                {
                    // Each id is read from the editor table's IdeaId column and cast to long, so
                    // that column must hold a non-null 64-bit value for every matching row.
                    aIds.Add((long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId]);
                }
            }
            if (aIds.Count == 0)
            {
                return;
            }
            // Parallel.ForEach returns only after every chunk has run. Nothing here catches, so an
            // exception thrown by aBatch reaches the caller as an AggregateException.
            Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aIds, AppConfig.TaskCount), aBatch);
        }

        #region 报表显示列

        
        #endregion

        #region 导出excel初始化列

        #endregion

        #region 复制创意选中列


        #endregion

        #region 添加创意业务
        /// <summary>
        /// 添加创意
        /// </summary>
        /// <param name="AccId">用户Id</param>
        /// <param name="aParent"></param>
        /// <param name="aColumnDic"></param>
        /// <param name="_Progress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent,
            Dictionary<SqlColumn, object> aColumnDic, Progress _Progress)
        {

            try
            {
                // Sums the values IdeaAdd returns for each idea; this sum is compared with
                // _TotalCount at the end.
                int _SuccessCount = 0;
                //校验
                string aLocalStatus = SEMSeniorIndustrySeniorValid.ValidColumns(aColumnDic, AccId);

                // The database is chosen by account id, so every command built below runs against
                // that account's store.
                DBIndex aIndex = DBKeyHelper.GetDBIndex(AccId);
                int _TotalCount = 0;
                // The shared column parameters are built once. Each idea then copies them into its
                // own list, so the per-idea IdeaId, tag, state and status are never appended to
                // the shared array.
                var aParameterArray = BuildParameters(aColumnDic);
                List<Command> mCommands = new List<Command>();
                //子账户
                foreach (var aplanid in aParent.Keys)
                {

                    //子账户 list
                    foreach (var AdgroupId in aParent[aplanid])
                    {
                        // Each plan/adgroup pair gets its own new local id, so a plan with two
                        // adgroups yields two new creatives that share the same column values.
                        long aadd_ID = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
                        List<Parameter> mParameterList = new List<Parameter>();
                        foreach (var item in aParameterArray.ToArray())
                        {
                            mParameterList.Add(item);
                        }
                        if (mParameterList == null || mParameterList.Count == 0)
                        {
                            continue;
                        }
                        mParameterList.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == aadd_ID);
                        mParameterList.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag == (int)ETagType.KeyWordAdd);
                        mParameterList.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.State == (int)EIdea.Add);
                        // Every new row carries the same status string, the one ValidColumns
                        // computed once before the loops.
                        mParameterList.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus == aLocalStatus);

                        var cmd1 = Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Insert(mParameterList.ToArray());
                        string title = "";
                        bool flag = false, flag2 = false;
                        // The title is looked up in aColumnDic by column name and stays empty when
                        // it is absent. The scan stops early once both the title and the
                        // description columns have been seen.
                        foreach (var kvp in aColumnDic)
                        {
                            if (kvp.Key.Column.Name == Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title.Name)
                            {
                                title = kvp.Value.ToString();
                                flag = true;
                            }
                            if (kvp.Key.Column.Name == Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext.Name)
                            {
                                kvp.Value.ToString();
                                flag2 = true;
                            }
                            if (flag && flag2)
                            {
                                break;
                            }
                        }

                        // IdeaAdd queues this idea's commands, including cmd1, into mCommands and
                        // returns the value added to _SuccessCount.
                        int i = BCommandHelper.IdeaAdd(mCommands, aadd_ID, aplanid, AdgroupId, ETemplateType.SEMSeniorIndustrySenior, title, aLocalStatus, cmd1, IdeaSyncQueries.CreateTagInsert);
                        // Flushing once more than LargeTaskCount commands are pending limits the
                        // size of one execution. ExCommand receives a third of the pending count,
                        // e.g. 3 for 9 queued commands.
                        if (mCommands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(aIndex, mCommands, _Progress, progressTitle, mCommands.Count / 3);
                            mCommands.Clear();
                        }
                        _SuccessCount += i;
                        _TotalCount++;
                    }
                }
                // The final flush sends whatever is left. The list may be empty when the last idea
                // triggered a flush.
                BCommandHelper.ExCommand(aIndex, mCommands, _Progress, progressTitle, mCommands.Count / 3);
                // True only when the summed IdeaAdd results equal the number of pairs processed.
                // With an empty aParent both are 0 and the result is true.
                return _SuccessCount == _TotalCount;
            }
            catch (Exception ex)
            {
                // Any failure, including one during a flush, is logged and reported as false.
                // Commands that were already executed stay applied.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120114), ex);
                return false;
            }
        }


        /// <summary>
        /// 批量添加创意数据表Command构造
        /// </summary>
        /// <param name="aColumnDic"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> aColumnDic)
        {
            ParameterArray _Parameter = new ParameterArray();
            foreach (var item in aColumnDic)
            {
                // One column, whose name matches resource message 137938, is left out. Every other
                // entry becomes a parameter through BTag.GetParameter with its final flag set to
                // false.
                if (item.Key.Column.Name == StringResources.StringLookup.GetMessage(137938))
                {
                    continue;
                }
                BTag.GetParameter(item.Key.Column, item.Value, ref _Parameter, false);
            }
            return _Parameter;
        }
        #endregion

        #region 获取&复制
        /// <summary>
        /// 获取数据库中的创意数据
        /// </summary>
        /// <param name="plat">平台</param>
        /// <param name="accId">用户Id</param>
        /// <param name="SEMSeniorIndustrySeniorId">创意Id</param>
        /// <param name="column">数据库Column</param>
        /// <returns>创意数据</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetSEMSeniorIndustrySenior(int plat, long accId, long SEMSeniorIndustrySeniorId, SqlColumn column)
        {
            // Account id 0 returns null at once, without resolving a database.
            if (accId == 0)
            {
                return null;
            }
            DBIndex aIndex = DBKeyHelper.GetDBIndex(accId);

            Command aCommand = Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.Select(column);
            aCommand.WhereBuilder =
                (Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySenior.IdeaId == SEMSeniorIndustrySeniorId);
            // Reads a single value: the given column of the row whose IdeaId matches.
            var aTable2 = aCommand.ExecuteScalar(aIndex);
            // A database null is turned into a C# null, so callers only need to test for null.
            if (aTable2 == DBNull.Value)
            {
                return null;
            }
            return aTable2;
        }

        /// <summary>
        /// 获取选中创意
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="aId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            var aIndex = DBKeyHelper.GetDBIndex(aAccId);
            var aCommand = Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Select();
            aCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == aId;
            var idataReaderItems = aCommand.ExecuteDataReader(aIndex).Read();
            // Null when the reader gives no result or no row.
            return idataReaderItems?.Cast<DataReaderItem?>().FirstOrDefault();
        }


        /// <summary>
        /// 复制创意
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            AccountMatcher aMatcher = new AccountMatcher();
            aMatcher.AccountId = acc;
            StringBuilder mStringBuilder = new StringBuilder();
            try
            {
                // A cancel before the query returns an empty builder. A cancel while reading
                // returns null, so callers must handle both results.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return mStringBuilder;
                }
                DBIndex aIndex = DBKeyHelper.GetDBIndex(acc);
                Prilarix.Data.V3.Command aCommand =
                    Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Select(mCopyColumn.ToArray());
                // All requested ids go into one query; rows come back in whatever order the reader
                // returns them.
                aCommand.WhereBuilder =
                    (Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == list.ToArray());
                var aTable = aCommand.ExecuteDataReader(aIndex);
                // The account name comes from AppConfig.AccountList. When no account matches, name
                // is null, Append adds nothing and the line starts with the separator.
                var name = AppConfig.AccountList.Find(aMatcher.MatchesAccount)?.AName;
                foreach (var aRow in aTable.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }
                    // One progress step is reported for each row read.
                    BCommandHelper.ReportProgress(aProgress, 1, NotifyInfo);

                    //加上方案和账户
                    mStringBuilder.AppendLine();
                    // Each row becomes one line: the account name, the separator from message
                    // 26018, then each copy column's text followed by the separator, so every line
                    // ends with a separator. The line break is written before each row, so the
                    // text begins with an empty line.
                    mStringBuilder.Append(name);
                    mStringBuilder.Append(StringResources.StringLookup.GetMessage(26018));
                    foreach (var item in mCopyColumn)
                    {
                        mStringBuilder.Append(GetColumnText(item, aRow));
                        mStringBuilder.Append(StringResources.StringLookup.GetMessage(26018));
                    }
                }
                return mStringBuilder;
            }
            catch (Exception ex)
            {
                // An exception returns the rows built so far rather than null.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
                return mStringBuilder;
            }
        }

        /// <summary>
        /// 获取数据项对应值(用于复制)
        /// </summary>
        /// <param name="c"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetColumnText(SqlColumn c, DataReaderItem row)
        {
            // The column name is lowercased before it is compared with resource message 25744.
            // That column is rendered through GetPauseDesc, and every other column through
            // ToString.
            if (c.Name.ToLower() == StringResources.StringLookup.GetMessage(25744))
            {
                return CommonTypeManager.GetPauseDesc(row[c.Name]);
            }

            return row[c.Name].ToString();
        }

        #endregion

        /// <summary>
        /// Re-adds batches of creatives under new local ids, then deletes the originals.
        /// </summary>
        private sealed class DeleteReAddState
        {
            public Progress aProgress;

            public long AccountId;

            /// <summary>
            /// Updated with Interlocked because several batches run ReAddIdeas at the same time.
            /// </summary>
            public int _SuccessCount;

            /// <summary>
            /// Columns read for each creative; set once before the parallel run and only read
            /// afterwards.
            /// </summary>
            public List<SqlColumn> _NeedColumns;

            /// <summary>
            /// Resolved before the parallel run and used by every batch for both reads and writes.
            /// </summary>
            public DBIndex _Index;

            internal void ReAddIdeas(List<long> ids)
            {
                // Each batch checks for a cancel before its query and again for each row it reads.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DataReader dataReader = IdeaSyncQueries.SelectReader(_Index, _NeedColumns.ToArray(), (WhereBuilder)(Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == ids.ToArray()));
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    // A cancel inside the loop returns at once. The commands this batch has queued
                    // are not executed, the id counter is not saved and no original is deleted.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    long newId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    // The title is cast to string, so a row needs a non-null title to be re-added.
                    string title = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title];
                    BCommandHelper.IdeaDeleteAdd(commands, newId, item, IdeaSyncQueries.CreateIdeaInsert, IdeaSyncQueries.CreateTagInsertFromReader, title);
                    // Success is counted when a row's commands are queued, before they are
                    // executed.
                    System.Threading.Interlocked.Increment(ref _SuccessCount);
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        // As in AddNew, ExCommand gets a third of the pending command count.
                        BCommandHelper.ExCommand(_Index, commands, aProgress, exCommandTag, commands.Count / 3);
                        commands.Clear();
                    }
                }
                // Flushes the rest of the batch; this must finish before SetUUID and the delete
                // below.
                BCommandHelper.ExCommand(_Index, commands, aProgress, exCommandTag, commands.Count / 3);
                // The id counter is saved once, after all GetAddID calls of the batch.
                AddMaterialID.SetUUID(AccountId);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Every id of the batch is passed for deletion, including ids the query returned
                // no row for, but only after all copies of the batch were written.
                DeleteSEMSeniorIndustrySenior(AccountId, ids, null);
            }
        }

        /// <summary>
        /// Sets one column to aValue on batches of creatives by id.
        /// </summary>
        private sealed class IdeaEditJob
        {
            public Progress aProgress;

            public Column aColumn;

            public object aValue;

            public long AccountId;

            /// <summary>
            /// Validation result for the new value, computed once and merged into each row's local
            /// status.
            /// </summary>
            public ValidResult _Valid;

            public DBIndex _Index;

            /// <summary>
            /// Shared by all batches and changed only through Interlocked.Add.
            /// </summary>
            public int _SuccessCount;

            internal void ApplyIdeaEdits(List<long> ids)
            {
                // A batch that starts after a cancel does nothing.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Each returned row must expose the edited column, LocalStatus, EditorTag and
                // IdeaList.IdeaId, because all of them are read below.
                DataReader dataReader = BuildIdeaStatusQuery(aColumn, ids).ExecuteDataReader(_Index);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    // A cancel here returns without flushing, so the updates this batch has queued
                    // are not executed.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // The equality check runs only when both the old and the new value are
                    // non-null. If either one is null, the row is always updated.
                    object oldValue = item[aColumn];
                    // A row that already holds the value is skipped but still counts toward progress.
                    if (oldValue != null && aValue != null && BTag.CheckValue(aColumn, oldValue, aValue))
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, exCommandTag);
                        continue;
                    }
                    // LocalStatus is stored as JSON. It is deserialized, updated for this column
                    // with _Valid, and the resulting string goes into both the update and the tag
                    // commands.
                    List<LocalStatusModel> localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus]);
                    string status = UpdateLocalStatus(_Valid, localStatus, aColumn.Name);
                    int editorTag = (int)item[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag];
                    Command command = Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Update();
                    // BuildEditorParameters receives the tag as it is stored, because the change
                    // from Default to Update happens below and only affects what IdeaEdit
                    // receives.
                    command.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, editorTag, status, null) };
                    // The id is read through IdeaList.IdeaId, so the query must expose that
                    // column, not only the editor's IdeaId.
                    long ideaId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId];
                    command.WhereBuilder = (WhereBuilder)(Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == ideaId);
                    // An untouched row (tag 0) is sent as an update; Add and Delete tags stay.
                    if (editorTag == (int)ETagType.Default)
                    {
                        editorTag = (int)ETagType.Update;
                    }
                    BCommandHelper.IdeaEdit(commands, command, ideaId, item, (ETagType)editorTag, status, IdeaSyncQueries.CreateTagInsertFromReader);
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        // Success grows by half the number of flushed commands, not by rows; e.g.
                        // 10 flushed commands add 5. Skipped rows add nothing.
                        BCommandHelper.ExCommand(_Index, commands, aProgress, exCommandTag, commands.Count / 2);
                        System.Threading.Interlocked.Add(ref _SuccessCount, commands.Count / 2);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, exCommandTag, commands.Count / 2);
                // Runs even when nothing is queued. Half of zero adds nothing to the count.
                System.Threading.Interlocked.Add(ref _SuccessCount, commands.Count / 2);
            }
        }

        #region 删除重推


        /// <summary>
        /// 删除后会自动重推
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAddSEMSeniorIndustrySenior(long acc, List<long> list, Progress aProgress)
        {
            // The state object carries the inputs into the parallel batches. Every field the
            // batches read is set before Parallel.ForEach starts.
            DeleteReAddState aState = new DeleteReAddState();
            aState.aProgress = aProgress;
            aState.AccountId = acc;
            aState._SuccessCount = 0;
            try
            {
                if (aState.aProgress != null && aState.aProgress.IsCancel)
                {
                    return aState._SuccessCount;
                }
                List<List<long>> mListAll = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                aState._Index = DBKeyHelper.GetDBIndex(aState.AccountId);
                // Same column set as NeedColumns: BaseColumns followed by ExtraColumns.
                aState._NeedColumns = new List<SqlColumn>();
                aState._NeedColumns.AddRange(BaseColumns);
                aState._NeedColumns.AddRange(ExtraColumns);

                // Runs ReAddIdeas once per chunk and waits for all of them. The returned count
                // includes rows that were queued by batches that later stopped on a cancel.
                Parallel.ForEach(mListAll, aState.ReAddIdeas);
                return aState._SuccessCount;
            }
            catch (Exception ex)
            {
                // If any batch throws, the AggregateException is caught here and the count reached
                // so far is returned.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(138036), ex);
                return aState._SuccessCount;
            }
        }

        /// <summary>
        /// 将方案下的创意重推到指定父级后删除原创意
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="aPlanId"></param>
        /// <param name="aParentPlanId"></param>
        /// <param name="aParentAdgroupId"></param>
        /// <param name="aProgress"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteIdeasByPlan(long acc, long aPlanId, long aParentPlanId, long aParentAdgroupId, Progress aProgress)
        {
            try
            {
                // No database work is done when a cancel is already pending.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                var _NeedColumns = new List<SqlColumn>();
                _NeedColumns.AddRange(BaseColumns);
                _NeedColumns.AddRange(ExtraColumns);
                // Reads every creative of plan aPlanId by joining IdeaList with the editor table
                // on IdeaId.
                Command aCommand = Prilarix.Data.V3.HuiChuan.IdeaList.Select(_NeedColumns.ToArray());
                aCommand.InnerJoin(Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor,
                    new ColumnPair[] { new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId) });
                aCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaList.PlanId == aPlanId;
                List<long> aIdeaIds = new List<long>();
                DataReader aTable = aCommand.ExecuteDataReader(_Index);
                List<Command> Commands = new List<Command>();
                foreach (DataReaderItem _Row in aTable.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        break;
                    }
                    // The original id is recorded before its copy is queued. The list then holds
                    // exactly the rows visited, which are deleted later.
                    aIdeaIds.Add((long)_Row[Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId]);
                    // Each row gets a fresh local id and is queued as a copy under aParentPlanId
                    // and aParentAdgroupId.
                    long aAddId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    string aTitle = (string)_Row[Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title];
                    BCommandHelper.IdeaDeleteAddByParent(Commands, aAddId, aParentPlanId, aParentAdgroupId, _Row,
                        IdeaSyncQueries.CreateIdeaInsert, IdeaSyncQueries.CreateTagInsert, aTitle, 10113);
                    if (Commands.Count > AppConfig.LargeTaskCount)
                    {
                        // Flushes here and below report no progress; only the cancel flag is
                        // checked.
                        BCommandHelper.ExCommandNoProgress(_Index, Commands);
                        Commands.Clear();
                    }
                }
                // The order matters: all copies are written and the UUID is set before any
                // original is deleted. A cancel stops reading further ideas, but the originals of
                // every copy written are still deleted.
                BCommandHelper.ExCommandNoProgress(_Index, Commands);
                AddMaterialID.SetUUID(acc);
                if (aProgress != null && aProgress.IsCancel && aIdeaIds.Count == 0)
                {
                    return;
                }
                DeleteSEMSeniorIndustrySenior(acc, aIdeaIds, null);
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the caller gets no sign of failure. Copies already
                // written stay even if the delete never ran.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120594), ex);
            }
        }

        #endregion

        #region 编辑业务

        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aId"></param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            // The inputs go into the job object so that every parallel batch shares them.
            IdeaEditJob aJob = new IdeaEditJob();
            aJob.aProgress = aProgress;
            aJob.aColumn = aColumn;
            aJob.aValue = aValue;
            aJob.AccountId = accId;
            try
            {
                if (aJob.aProgress != null && aJob.aProgress.IsCancel)
                {
                    return 0;
                }
                // Validation runs once for the column and value, not once per row, and its result
                // is stored for the batches.
                aJob._Valid = SEMSeniorIndustrySeniorValid.ValidColumn(aJob.aColumn, aJob.aValue, aJob.AccountId);
                aJob._Index = DBKeyHelper.GetDBIndex(aJob.AccountId);
                // The ids are split into chunks of AppConfig.TaskCount; each chunk becomes one
                // ApplyIdeaEdits call.
                List<List<long>> mListAll = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                aJob._SuccessCount = 0;
                Parallel.ForEach(mListAll, aJob.ApplyIdeaEdits);
                // A cancel during the run returns 0 even when some batches have already written
                // their updates.
                if (aJob.aProgress != null && aJob.aProgress.IsCancel)
                {
                    return 0;
                }
                return aJob._SuccessCount;
            }
            catch (Exception ex)
            {
                // Any exception, including an AggregateException from the batches, is logged and
                // reported as 0 edits.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
                return 0;
            }
        }


        #region 文本替换 

        /// <summary>
        ///  (数据库版) 文本替换
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // The job object holds the model, the database index and the parent-id bag that
            // ApplyWordCommonEdits uses for each batch.
            WordCommonEditJob aJob = new WordCommonEditJob();
            aJob.aProgress = aProgress;
            aJob.AccountId = acc;
            try
            {
                // A model of another type becomes null. Reading its Columns then throws, and the
                // catch logs the error and the method returns.
                aJob.wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aJob.aProgress != null && aJob.aProgress.IsCancel)
                {
                    return;
                }
                // MergeColumns is given the model's columns, and its return value is not kept
                // here, unlike in UrlEdit.
                MergeColumns(aJob.wordCommonEditModel.Columns);
                aJob._Index = DBKeyHelper.GetDBIndex(aJob.AccountId);
                List<List<long>> mListAll = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // A concurrent bag is used because several batches run at once and may add to it
                // together.
                aJob._ParentIds = new System.Collections.Concurrent.ConcurrentBag<long>();
                // At most four batches run at the same time, unlike the edit and re-add paths,
                // which use the default degree of parallelism.
                Parallel.ForEach(mListAll, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, aJob.ApplyWordCommonEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
            }
        }

        /// <summary>
        ///  (数据库版) 文本替换 删除选中
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordDeleteEditJob aJob = new WordDeleteEditJob();
            aJob.aProgress = aProgress;
            aJob.AccountId = acc;
            try
            {
                // As in WordEditCommon, a model of the wrong type leads to a logged exception when
                // its Columns is read.
                aJob.wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aJob.aProgress != null && aJob.aProgress.IsCancel)
                {
                    return;
                }
                MergeColumns(aJob.wordDeleteEditModel.Columns);
                aJob._Index = DBKeyHelper.GetDBIndex(aJob.AccountId);
                List<List<long>> mListAll = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // A fresh bag is created for each call, so parent ids from one delete run never
                // mix with another.
                aJob._ParentIds = new System.Collections.Concurrent.ConcurrentBag<long>();
                // The same limit of four concurrent batches applies as for the other text edits.
                Parallel.ForEach(mListAll, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, aJob.ApplyWordDeleteEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
            }
        }

        /// <summary>
        ///  (数据库版)  文本替换(查找替换)
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            ReplaceEditContext aContext = new ReplaceEditContext();
            aContext.aProgress = aProgress;
            aContext.AccountId = acc;
            try
            {
                // The edit model is cast first; the cancel check only runs after the cast.
                aContext.wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aContext.aProgress != null && aContext.aProgress.IsCancel)
                {
                    return;
                }
                MergeColumns(aContext.wordReplaceEditModel.Columns);
                // The find string and options become one regex before the parallel run, and every
                // batch uses that same instance.
                aContext._Regex = WordEditHelper.GetWordEditRegex(aContext.wordReplaceEditModel.FindString, aContext.wordReplaceEditModel.ROpt);
                aContext._Index = DBKeyHelper.GetDBIndex(aContext.AccountId);
                List<List<long>> mListAll = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                aContext._ParentIds = new System.Collections.Concurrent.ConcurrentBag<long>();
                // Each chunk goes to ProcessReplaceBatch with at most four running at once.
                Parallel.ForEach(mListAll, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, aContext.ProcessReplaceBatch);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
            }
        }

        /// <summary>
        ///  (数据库版) 文本插入
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            InsertEditContext aContext = new InsertEditContext();
            aContext.aProgress = aProgress;
            aContext.AccountId = acc;
            try
            {
                // A model that is not a WordInsertEditModel leaves the field null, and the Columns
                // access below throws into the catch.
                aContext.wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (aContext.aProgress != null && aContext.aProgress.IsCancel)
                {
                    return;
                }
                MergeColumns(aContext.wordInsertEditModel.Columns);
                aContext._Index = DBKeyHelper.GetDBIndex(aContext.AccountId);
                List<List<long>> mListAll = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                aContext._ParentIds = new System.Collections.Concurrent.ConcurrentBag<long>();
                // Each chunk goes to ProcessInsertBatch, at most four at a time.
                Parallel.ForEach(mListAll, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, aContext.ProcessInsertBatch);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
            }
        }
        #endregion

        /// <summary>
        ///  (数据库版) 创意层级修改网址
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, Prilarix.ExControl.URLEditModel aModel)
        {
            UrlEditContext aContext = new UrlEditContext();
            aContext.aProgress = aProgress;
            aContext.AccountId = acc;
            // The model is stored before the try block, so it is already set when ProcessUrlBatch
            // reads it.
            aContext.aModel = aModel;
            try
            {
                if (aContext.aProgress != null && aContext.aProgress.IsCancel)
                {
                    return;
                }
                // The merged column list is kept on the context so that ProcessUrlBatch can use
                // it.
                aContext._Columns = MergeColumns(aContext.aModel.Columns);
                aContext._Index = DBKeyHelper.GetDBIndex(aContext.AccountId);
                List<List<long>> mListAll = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                aContext._ParentIds = new System.Collections.Concurrent.ConcurrentBag<long>();
                // Runs ProcessUrlBatch once per chunk with at most four batches at once, and
                // returns only after all of them finish.
                Parallel.ForEach(mListAll, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, aContext.ProcessUrlBatch);
            }
            catch (Exception ex)
            {
                // Failures from any batch are logged here, and the caller is not told.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), ex);
            }
        }
        #endregion
    }
}
