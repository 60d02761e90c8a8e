/*
 * Runs batch operations on SEM senior article detail records in one account's database: soft or
 * hard deletion, delete-and-re-add, single-value lookup, tab-separated copy, single-column editor
 * updates, and word and URL bulk edits. Each batch method gets the account's database index from
 * DBKeyHelper.GetDBIndex, splits the id list with ListSplitHelper.SplitByCount using
 * AppConfig.TaskCount, and processes the chunks with Parallel.ForEach. In each chunk it reads the
 * rows, skips those whose state or repeat tag rules them out, and picks a BCommandHelper routine
 * by the row's EditorTag value (Normal, Update, Conflict or Empty). That routine appends commands
 * to a list owned by the chunk. The list is run through ExCommandNoProgress whenever it grows past
 * AppConfig.LargeTaskCount and once more when the chunk ends, while counters shared across chunks
 * change only through Interlocked.
 */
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
using SemArticleSync;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorArticleDetails
    {


        /// <summary>
        /// Progress text fetched once from STR.Get when the type initialises.
        /// DeleteSEMSeniorArticleDetails reports it once for every row it reads.
        /// </summary>
        static string mDeleteProgress = STR.Get(58038);
        /// <summary>
        /// Fixed set of four details-table columns: Title, GoalsId, Desctext and Nogoods. It is
        /// built once as a static array, so callers that read it get the same instance each time.
        /// </summary>
        static SqlColumn[] ColumnArray = new SqlColumn[]
        {
           HuiChuan.SEMSeniorArticleDetails.Title,
            HuiChuan.SEMSeniorArticleDetails.GoalsId,
            HuiChuan.SEMSeniorArticleDetails.Desctext,
            HuiChuan.SEMSeniorArticleDetails.Nogoods
        };
        #region ///--增
        #endregion

        #region ///--删
        /// <summary>
        /// Deletes the details rows for the given idea ids and returns a count. Rows whose State is
        /// not Enable add one without queuing anything. Rows whose RepeatTag is neither Original
        /// nor Repeated are skipped and not counted. Every other row adds whatever its
        /// BCommandHelper delete routine returns. Each id that is read is removed from the caller's
        /// list, so after the call the list holds only the ids the join did not return. On an
        /// exception the count reached so far is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteSEMSeniorArticleDetails(long acc, List<long> list, Progress aProgress = null)
        {
            // Shared by all parallel chunks, so it is changed only through Interlocked.Increment
            // and Interlocked.Add, never with a plain assignment inside the lambda.
            int _Count = 0;
            try
            {
                // Cancellation before any work returns 0, and the database is not touched.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _Count;
                }
                // Every read and write in this call goes to this single database index, which is
                // chosen by the account id.
                var _Index = DBKeyHelper.GetDBIndex(acc);
                // The row loop below reads these editor-table columns: EditorTag, IdeaId,
                // LocalStatus, RepeatTag, State and Title. Removing one of them would make the
                // matching row lookup fail.
                List<SqlColumn> _NeedColumn = new List<SqlColumn>() { HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag, HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId
                    , HuiChuan.SEMSeniorArticleDetailsEditor.LocalStatus , HuiChuan.SEMSeniorArticleDetailsEditor.RepeatTag
                    , HuiChuan.SEMSeniorArticleDetailsEditor.State , HuiChuan.SEMSeniorArticleDetailsEditor.Title};
                // ExtraSelectColumns is appended after the fixed columns, so any extra columns it
                // names come back in the same reader rows.
                _NeedColumn.AddRange(ExtraSelectColumns);
                // Each chunk runs on its own and ForEach blocks until all chunks finish, so the
                // count returned at the end includes every chunk that was not cancelled.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), aIds =>
                {
                    // Returning from the lambda ends only this chunk. Chunks already running keep
                    // going until they reach their own cancellation checks.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // The command list belongs to this chunk alone, so it needs no lock, and its
                    // commands run against the same database index.
                    List<Command> Commands = new List<Command>();
                    // The filter compares the idea id column against the given ids, joining the
                    // idea list to the editor table on the idea id.
                    DataReader _Reader = HuiChuan.IdeaList.Select(_NeedColumn.ToArray()).InnerJoin
                    (HuiChuan.SEMSeniorArticleDetailsEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId))
                    .Where(HuiChuan.IdeaList.IdeaId == aIds.ToArray()).ExecuteDataReader(_Index);
                    // Rows come from the joined idea list and editor table. An id with no editor
                    // row produces no row here, so it is neither counted nor removed from the
                    // caller's list.
                    foreach (var item in _Reader.Read())
                    {
                        // A cancellation found inside the row loop leaves the lambda at once.
                        // Commands queued in this chunk since the last flush are then not run,
                        // because the final ExCommandNoProgress call is skipped.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // The direct casts require IdeaId to come back as long and Title as
                        // string. A DBNull title would throw InvalidCastException, which
                        // Parallel.ForEach wraps in an AggregateException that reaches the catch
                        // below.
                        var _IdeaId = (long)item[HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId];
                        var _Title = (string)item[HuiChuan.SEMSeniorArticleDetailsEditor.Title];
                        // Progress moves by one for each row read, before the state and repeat
                        // checks. Rows that are skipped still advance it.
                        BCommandHelper.ReportProgress(aProgress, 1, mDeleteProgress);
                        // Several chunks remove from the same caller list at once, and List<T> is
                        // not thread-safe, so the removal is done under a lock on that list.
                        lock (list)
                        {
                            list.Remove(_IdeaId);
                        }

                        ///--已暂停的
                        if ((byte)item[HuiChuan.SEMSeniorArticleDetails.State] != (byte)EState.Enable)
                        {
                            Interlocked.Increment(ref _Count);
                            continue;
                        }
                        // Only rows tagged Original or Repeated reach the delete logic. Any other
                        // repeat tag is skipped without counting, so the returned total can be
                        // smaller than the number of rows read.
                        if ((short)item[HuiChuan.SEMSeniorArticleDetails.RepeatTag] != (short)ERepeat.Original
                            && (short)item[HuiChuan.SEMSeniorArticleDetails.RepeatTag] != (short)ERepeat.Repeated)
                        {
                            continue;
                        }
                        ETemplateType EType = ETemplateType.SEMSeniorArticleDetails;
                        // The local status text is an STR.Get template filled with the row title.
                        // It is written to LocalStatus by the soft-delete update and also passed
                        // to the helper.
                        string Status = string.Format(STR.Get(57937), _Title);
                        int _State;
                        // Rows whose EditorTag is Normal, Update or Empty take the soft-delete
                        // path, which keeps the row and marks it. Every other tag value goes to
                        // the hard-delete helper.
                        if ((short)item[HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag] == (short)OpType.Normal
                            || (short)item[HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag] == (short)OpType.Update
                            || (short)item[HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag] == (short)OpType.Empty)
                        {
                            // In this query builder, column == value inside Update is an
                            // assignment. The row is flagged with IsDelete set to Ishave, stamped
                            // with the current time, given the status text, and re-tagged with
                            // EditorTag Delete.
                            Command UpdateAccount = HuiChuan.SEMSeniorArticleDetailsEditor.Update(HuiChuan.SEMSeniorArticleDetailsEditor.IsDelete == (byte)EIsDelete.Ishave,
                                HuiChuan.SEMSeniorArticleDetailsEditor.GmtModified == DateTime.Now, HuiChuan.SEMSeniorArticleDetailsEditor.LocalStatus == Status,
                                HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag == (short)OpType.Delete);
                            // The helper receives the prepared update, the InsertTagRecord query,
                            // the title and the status. It appends its commands to the chunk list
                            // and returns the amount added to the shared count.
                            _State = BCommandHelper.IdeaDeleteUpdataByParent(Commands, _IdeaId, EType, UpdateAccount,
                                SemArticleQueries.InsertTagRecord, _Title, Status);
                        }
                        else
                        {
                            // Only the idea id is passed here, and no status text is built into an
                            // update for this path.
                            _State = BCommandHelper.IdeaDeleteDelByParent(Commands, _IdeaId);
                        }
                        // The list is flushed when it is strictly larger than LargeTaskCount. For
                        // example, with a limit of 500 the flush happens when the list reaches 501
                        // commands, and clearing the list afterwards keeps those commands from
                        // running twice.
                        if (Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommandNoProgress(_Index, Commands);
                            Commands.Clear();
                        }
                        // The helper's return value is added after the possible flush, so the
                        // count includes rows whose commands were just run.
                        Interlocked.Add(ref _Count, _State);
                    }
                    // Runs whatever the chunk has queued since the last flush. This call is made
                    // even when the list is empty.
                    BCommandHelper.ExCommandNoProgress(_Index, Commands);
                });
                // Reached only after every chunk has finished or returned early, because ForEach
                // blocks until then.
                return _Count;
            }
            catch (Exception ex)
            {
                // Errors from inside the chunks arrive here wrapped in one AggregateException.
                // They are logged under code 73, and the partial count is returned instead of the
                // exception being thrown again.
                AppLogger.Logger.Error(73, ex);
                return _Count;
            }
        }
        #endregion


        #region ///--查
        /// <summary>
        /// 获取百度SEM高级图文（依赖的父节点）的属性值
        /// </summary>
        /// <param name="accId">百度账户</param>
        /// <param name="SEMSeniorArticleDetailsId">需要获取属性值的百度SEM高级图文（依赖的父节点）id</param>
        /// <param name="column">需要获取属性值的列</param>
        /// <returns>属性值</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetSEMSeniorArticleDetails(int plat, long accId, long SEMSeniorArticleDetailsId, SqlColumn column)
        {
            // An account id of 0 returns null straight away, without any database lookup.
            if (accId == 0)
            {
                return null;
            }
            var TEMP_DBIndex = DBKeyHelper.GetDBIndex(accId);
            // Reads the single requested column of the details row whose IdeaId matches, as a
            // scalar, from the account's database.
            var mV = HuiChuan.SEMSeniorArticleDetails.Select(column).Where(HuiChuan
                .SEMSeniorArticleDetails.IdeaId == SEMSeniorArticleDetailsId).ExecuteScalar(TEMP_DBIndex);
            // A database null becomes a plain null, so a caller checks only for null to see a
            // missing value.
            if (mV == DBNull.Value)
            {
                return null;
            }
            return mV;
        }

        /// <summary>
        /// 获取一条百度SEM高级图文（依赖的父节点）
        /// </summary>
        /// <param name="aAccId">账户id</param>
        /// <param name="aId">百度SEM高级图文（依赖的父节点）id</param>
        /// <returns>百度SEM高级图文（依赖的父节点）</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            // Reads every editor-table column for the one idea id from the account's database.
            var _Index = DBKeyHelper.GetDBIndex(aAccId);
            var Items = HuiChuan.SEMSeniorArticleDetailsEditor.Select().Where(HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId == aId).ExecuteDataReader(_Index).Read();
            // A null result from Read means no row set, and the method then returns null instead
            // of an item.
            if (Items == null)
            {
                return null;
            }
            // Returns only the first row. If Read gives back an empty sequence rather than null,
            // First throws InvalidOperationException, and this method does not catch it.
            return Items.ToList().First();
        }
        #endregion

        #region ///--复制
        /// <summary>
        /// 获得复制数据
        /// </summary>
        /// <param name="acc">账户id</param>
        /// <param name="list">百度SEM高级图文（依赖的父节点）id</param>
        /// <param name="aProgress">更新进度</param>
        /// <returns>复制得到的数据</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            // Builds tab-separated text for pasting. Each row starts with a line break, then the
            // account name and a tab, then each mCopyColumn value followed by a tab. For example,
            // two columns with values a and b under account X give a line break followed by X,
            // tab, a, tab, b, tab.
            System.Text.StringBuilder mCopyStringBuilder = new StringBuilder();
            try
            {
                // Cancellation before reading returns the empty builder, not null.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return mCopyStringBuilder;

                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                // The rows carry only the columns in mCopyColumn, which FormatColumnValue also
                // walks in the same order, so the output columns follow that list.
                var mDataReader = HuiChuan.SEMSeniorArticleDetailsEditor.Select(mCopyColumn.ToArray()).Where(HuiChuan
                    .SEMSeniorArticleDetailsEditor.IdeaId == list.ToArray()).ExecuteDataReader(_Index);
                // If no account in AppConfig.AccountList has this AId, the name is null.
                // StringBuilder.Append then adds nothing, and each line starts directly with a
                // tab.
                string mAccName = AppConfig.AccountList.Find(ac => ac.AId == acc)?.AName;
                foreach (var item in mDataReader.Read())
                {
                    // Cancellation in the middle of the loop returns null, unlike the empty
                    // builder returned before the loop. Callers must handle both results.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;

                    }
                    BCommandHelper.ReportProgress(aProgress, 1, ProgressMessage);
                    // The line break comes before each row, so the text begins with a line break
                    // and has none after the last row.
                    mCopyStringBuilder.AppendLine();
                    mCopyStringBuilder.Append(mAccName);
                    mCopyStringBuilder.Append("\t");
                    foreach (var mColumn in mCopyColumn)
                    {
                        mCopyStringBuilder.Append(FormatColumnValue(mColumn, item));
                        mCopyStringBuilder.Append("\t");
                    }
                }
                return mCopyStringBuilder;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(92, ex);
                // On an exception the rows appended so far are returned, and the error is logged
                // under code 92.
                return mCopyStringBuilder;
            }

        }

        /// <summary>
        /// Turns one column value into copy text. The column whose lower-cased name equals the
        /// STR.Get string is passed to GetPauseDesc, and every other value uses ToString. Only the
        /// column name is lower-cased, so the STR.Get string must itself be lower case to match. A
        /// DBNull value becomes an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatColumnValue(SqlColumn a, DataReaderItem b)
        {
            if (a.Name.ToLower() == STR.Get(57805))
            {
                return QuaveNor.CommonTypeManager.GetPauseDesc(b[a.Name]);
            }
            return b[a.Name].ToString();
        }
        #endregion


        /// <summary>
        /// Runs, for each chunk, AddIdeaDetailsByParent for the ids and then
        /// DeleteSEMSeniorArticleDetails for the same ids. Within a chunk the delete starts only
        /// after the add has returned, and is skipped if cancellation was requested meanwhile. The
        /// delete call splits its chunk again and runs its own parallel loop, and it removes the
        /// ids it reads from the chunk list under a lock on that list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAddSEMSeniorArticleDetails(long acc, List<long> list, Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                // Cancellation before starting returns 0 without splitting the list or adding
                // anything.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;

                }
                // The caller's list is split here, and each resulting chunk is what the add and
                // delete calls receive and what the delete call removes ids from.
                var mPAList = Prilarix.Common.ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> _NeedColumns = new List<SqlColumn>();
                _NeedColumns.AddRange(ArticleColumns);
                _NeedColumns.AddRange(ExtraSelectColumns);
                Parallel.ForEach(mPAList, mList =>
                {
                    AddIdeaDetailsByParent(acc, ETemplateType.SEMSeniorArticleDetails, mList, aProgress);
                    // Checked after the add, so a cancellation raised during the add stops the
                    // delete for this chunk, while the added rows stay as they are.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;


                    }
                    DeleteSEMSeniorArticleDetails(acc, mList, aProgress);
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // Logged under code 130. The value returned is the same variable as on the success
                // path.
                AppLogger.Logger.Error(130, ex);
                return _SuccessCount;
            }

        }


        //编辑器


        /// <summary>
        /// 编辑器修改
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            // Writes one value into one column for the given ids and returns the number of rows
            // counted as handled. Rows not in Enable state, and rows that
            // BCommandHelper.PauseOrSetBid rejects, are counted without being changed. Each
            // remaining row gets commands chosen by its EditorTag, and the helper's return value
            // is added to the count.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    // Cancellation before any work returns 0.
                    return 0;
                }
                // Validates the column and value for this account before the split and the
                // parallel loop start.
                var _Valid = SEMSeniorArticleDetailsValid.ValidColumn(aColumn, aValue, accId);
                var _Index = DBKeyHelper.GetDBIndex(accId);
                var mPList = Prilarix.Common.ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                System.Threading.Tasks.Parallel.ForEach(mPList, Id =>
                {
                    // Each chunk has its own command list, so no lock is needed, and its commands
                    // go to the account's database index.
                    List<Command> Commands = new List<Command>();
                    // Only the six editor-table columns used in the loop below are read. Adding a
                    // new row read in the loop means adding its column here as well.
                    DataReader mReader = HuiChuan.SEMSeniorArticleDetailsEditor.Select(HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId,
                        HuiChuan.SEMSeniorArticleDetailsEditor.Title, HuiChuan.SEMSeniorArticleDetailsEditor.LocalStatus,
                        HuiChuan.SEMSeniorArticleDetailsEditor.State, HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag, HuiChuan.SEMSeniorArticleDetailsEditor.RepeatTag)
                        .Where(HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId == Id.ToArray()).ExecuteDataReader(_Index);
                    foreach (var item in mReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            // Returning here leaves this chunk without flushing the commands it
                            // queued since the last flush.
                            return;
                        }
                        // A row not in Enable state counts as handled with no command, the same
                        // rule used by the delete method.
                        if ((byte)item[HuiChuan.SEMSeniorArticleDetailsEditor.State] != (byte)EState.Enable)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }
                        // When PauseOrSetBid returns false, the row is also counted as handled
                        // with nothing queued, so the count can include rows that were not
                        // changed.
                        bool IsUse = BCommandHelper.PauseOrSetBid(item);
                        if (!IsUse)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }
                        long mIdeaId = (long)item[HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId];
                        string mTitle = (string)item[HuiChuan.SEMSeniorArticleDetailsEditor.Title];
                        // The boxed EditorTag is unboxed straight to OpType. This works only if
                        // the stored value's type matches the enum's underlying type; otherwise it
                        // throws InvalidCastException, which is caught below.
                        OpType opType = (OpType)item[HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag];
                        // The status text is the title, then one of two STR.Get markers, then the
                        // new value. The first marker applies when RepeatTag is OriginalRepeat or
                        // Repeated and the second applies otherwise. Note that this test uses
                        // OriginalRepeat, where the delete method uses Original.
                        string mLocalStatus = mTitle + (((short)item[HuiChuan.SEMSeniorArticleDetailsEditor.RepeatTag] == (short)ERepeat.OriginalRepeat ||
                            (short)item[HuiChuan.SEMSeniorArticleDetailsEditor.RepeatTag] == (short)ERepeat.Repeated) ?
                         STR.Get(57870) : STR.Get(57769)) + aValue;
                        int mYUpdateNum = 0;
                        // Normal rows hand the column, value and status to IdeaUpdate, which
                        // builds its own commands, so no update is prepared here.
                        if (opType == OpType.Normal)
                        {
                            mYUpdateNum = BCommandHelper.IdeaUpdate(Commands, mIdeaId, aColumn, aValue, mLocalStatus);
                        }
                        else if (opType == OpType.Update)
                        {
                            // Sets the target column, the modified time and the status, and
                            // IdeaUpdateUpdate receives the prepared command together with the
                            // title and status.
                            Command NeedUpdataCommand = HuiChuan.SEMSeniorArticleDetailsEditor.Update(aColumn == aValue, HuiChuan.SEMSeniorArticleDetailsEditor.GmtModified == DateTime.Now,
                                               HuiChuan.SEMSeniorArticleDetailsEditor.LocalStatus == mLocalStatus);
                            mYUpdateNum = BCommandHelper.IdeaUpdateUpdate(Commands, mIdeaId, ETemplateType.SEMSeniorArticleDetails, NeedUpdataCommand, mTitle, mLocalStatus);
                        }
                        else if (opType == OpType.Conflict)
                        {
                            // The same three assignments are built as for Update, but they go to
                            // IdeaUpdateConflict.
                            Command NeedUpdataCommand = HuiChuan.SEMSeniorArticleDetailsEditor.Update(aColumn == aValue,
                                HuiChuan.SEMSeniorArticleDetailsEditor.GmtModified == DateTime.Now,
                                 HuiChuan.SEMSeniorArticleDetailsEditor.LocalStatus == mLocalStatus);
                            mYUpdateNum = BCommandHelper.IdeaUpdateConflict(Commands, mIdeaId, ETemplateType.SEMSeniorArticleDetails, NeedUpdataCommand, mTitle, mLocalStatus);
                        }
                        else if (opType == OpType.Empty)
                        {
                            // For Empty rows the update also sets EditorTag to Update, so a later
                            // edit of the same row takes the Update branch.
                            Command NeedUpdataCommand = HuiChuan.SEMSeniorArticleDetailsEditor.Update(aColumn == aValue,
                                HuiChuan.SEMSeniorArticleDetailsEditor.GmtModified == DateTime.Now, HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag == (byte)OpType.Update,
                                 HuiChuan.SEMSeniorArticleDetailsEditor.LocalStatus == mLocalStatus);
                            mYUpdateNum = BCommandHelper.IdeaUpdateEmpty(Commands, mIdeaId, ETemplateType.SEMSeniorArticleDetails, NeedUpdataCommand, mTitle, mLocalStatus);
                        }
                        // Any EditorTag value not handled above leaves mYUpdateNum at 0 and queues
                        // nothing for that row.
                        if (Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommandNoProgress(_Index, Commands);
                            Commands.Clear();
                        }
                        // The helper's result is added after the possible flush.
                        Interlocked.Add(ref _SuccessCount, mYUpdateNum);
                    }
                    BCommandHelper.ExCommandNoProgress(_Index, Commands);
                });
                // A cancellation found after all chunks have ended returns 0, even though some
                // chunks may already have run their commands.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // Logged under code 120, and 0 is returned, so a failure cannot be told apart from
                // a run with no updates.
                AppLogger.Logger.Error(120, ex);
                return 0;
            }
        }

        #region 编辑

        /// <summary>
        /// Applies a common word edit to the titles of the given ids in the details table, with at
        /// most four chunks running at once. The edit model is cast with as, so a model of another
        /// type becomes null. Reading its Columns then throws NullReferenceException, which the
        /// catch logs under code 511. Rows in Pause state are skipped, and every other state is
        /// edited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var mEditModel = (aEditMode as WordCommonEditModel);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // CheckColumn gets the model's columns before any database access.
                CheckColumn(mEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var mIDs = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // The PlanId of every edited row is collected here. ConcurrentBag is used because
                // all chunks add to it at the same time.
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                // MaxDegreeOfParallelism limits this edit to four chunks in flight at once, no
                // matter how many chunks the split produced.
                Parallel.ForEach(mIDs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, mIds =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    List<Command> Commands = new List<Command>();
                    // Every details-table column is read, because the switch below builds updates
                    // that touch Title, LocalStatus and EditorTag.
                    var reader =
                        HuiChuan
                        .SEMSeniorArticleDetails
                        .Select()
                        .Where(HuiChuan.SEMSeniorArticleDetails.IdeaId == mIds.ToArray()).ExecuteDataReader(_Index);
                    foreach (var theItem in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Only the Pause state is skipped here, unlike the editor update, which
                        // skips every state other than Enable.
                        if ((byte)theItem[HuiChuan.SEMSeniorArticleDetails.State] == (byte)EState.Pause)
                        {
                            continue;
                        }
                        long _Id = (long)theItem[HuiChuan.SEMSeniorArticleDetails.IdeaId];
                        long _PlanId = (long)theItem[HuiChuan.SEMSeniorArticleDetails.PlanId];
                        object Title = theItem[HuiChuan.SEMSeniorArticleDetails.Title];
                        string mTitle = Title.ToString();
                        #region local
                        // GetSourceWord returns the text to edit from the model and the current
                        // title. WordEdit then writes the edited text to mModifyContent and
                        // returns false when the row should be left alone.
                        var mSource = GetSourceWord(mEditModel, mTitle);
                        string mModifyContent;
                        if (Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEdit(mEditModel, mSource, out mModifyContent) == false)
                        {
                            continue;
                        }
                        #endregion
                        // mDCL is the first of two STR.Get markers when RepeatTag is
                        // OriginalRepeat or Repeated, and the second marker otherwise.
                        string mDCL = (((short)theItem[HuiChuan.SEMSeniorArticleDetails.RepeatTag] == (short)ERepeat.OriginalRepeat ||
                                           (short)theItem[HuiChuan.SEMSeniorArticleDetails.RepeatTag] == (short)ERepeat.Repeated) ? STR.Get(57877) : STR.Get(57780));
                        // The status text is built in this order: the current title, the marker,
                        // the model's title, a separator, the old title, a second separator, and
                        // finally the new title.
                        string localStatus = theItem[HuiChuan.SEMSeniorArticleDetails.Title] + mDCL + mEditModel.Title + STR.Get(57773) +
                            Title + STR.Get(57791) + mModifyContent;
                        int myUpdataNum = 0;
                        OpType OperType = (OpType)theItem[HuiChuan.SEMSeniorArticleDetails.EditorTag];

                        Command MyNeedUpdata;
                        // Each case rewrites Title and GmtModified. Update and Conflict also write
                        // LocalStatus, and Empty also moves EditorTag to Update. Every helper gets
                        // false as its last argument, and any other tag value leaves the row with
                        // no command.
                        switch (OperType)
                        {
                            case OpType.Normal:
                                MyNeedUpdata = HuiChuan.SEMSeniorArticleDetails.Update(HuiChuan.SEMSeniorArticleDetails.Title == mModifyContent,
                                HuiChuan.SEMSeniorArticleDetails.GmtModified == DateTime.Now);
                                // NormalUpdata receives the status text but not the title, unlike
                                // the other three helpers.
                                myUpdataNum = BCommandHelper.NormalUpdata(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, localStatus, false);
                                break;
                            case OpType.Update:
                                MyNeedUpdata = HuiChuan.SEMSeniorArticleDetails.Update(HuiChuan.SEMSeniorArticleDetails.Title == mModifyContent,
                                HuiChuan.SEMSeniorArticleDetails.GmtModified == DateTime.Now, HuiChuan.SEMSeniorArticleDetails.LocalStatus == localStatus);
                                myUpdataNum = BCommandHelper.UpdateUpdate(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, mTitle, localStatus, false);
                                break;
                            case OpType.Conflict:
                                MyNeedUpdata = HuiChuan.SEMSeniorArticleDetails.Update(HuiChuan.SEMSeniorArticleDetails.Title == mModifyContent,
                                HuiChuan.SEMSeniorArticleDetails.GmtModified == DateTime.Now, HuiChuan.SEMSeniorArticleDetails.LocalStatus == localStatus);
                                myUpdataNum = BCommandHelper.UpdateConflict(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, mTitle, localStatus, false);
                                break;
                            case OpType.Empty:
                                MyNeedUpdata = HuiChuan.SEMSeniorArticleDetails.Update(HuiChuan.SEMSeniorArticleDetails.Title == mModifyContent,
                                HuiChuan.SEMSeniorArticleDetails.GmtModified == DateTime.Now, HuiChuan.SEMSeniorArticleDetails.EditorTag == (byte)OpType.Update,
                                HuiChuan.SEMSeniorArticleDetails.LocalStatus == localStatus);
                                myUpdataNum = BCommandHelper.EmptyNeedUpdata(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, mTitle, localStatus, false);
                                break;
                        }
                        // The PlanId is recorded even when the switch matched no case for the row.
                        _ParentIds.Add(_PlanId);
                        if (Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommandNoProgress(_Index, Commands);
                            Commands.Clear();
                        }
                    }
                    // The final flush for the chunk, after which the list is cleared.
                    BCommandHelper.ExCommandNoProgress(_Index, Commands);
                    Commands.Clear();
                });

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(511, ex);
            }
        }
        /// <summary>
        /// Same flow as the common word edit, with a delete edit model. The difference is that a
        /// row is skipped whenever BCommandHelper.PauseOrSetBid returns false, instead of being
        /// skipped only in Pause state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // A model of another type becomes null here, and the Columns access below then
                // throws an exception that the catch logs under code 511.
                var mEditModel = (aEditMode as WordDeleteEditModel);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                CheckColumn(mEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var mIDs = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(mIDs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, mIds =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    List<Command> Commands = new List<Command>();
                    var reader =
                        HuiChuan
                        .SEMSeniorArticleDetails
                        .Select()
                        .Where(HuiChuan.SEMSeniorArticleDetails.IdeaId == mIds.ToArray()).ExecuteDataReader(_Index);
                    // The rows are read with every details-table column, as in the common edit.
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            // A cancellation here leaves this chunk without flushing its pending
                            // commands.
                            return;
                        }
                        // Each reader row is cast to DataReaderItem so that PauseOrSetBid receives
                        // the type it takes.
                        var theItem = (DataReaderItem)item;
                        // PauseOrSetBid alone decides which rows are edited. Unlike the editor
                        // update, a rejected row is not counted anywhere.
                        if (!BCommandHelper.PauseOrSetBid(theItem))
                        {
                            continue;
                        }


                        long _Id = (long)theItem[HuiChuan.SEMSeniorArticleDetails.IdeaId];
                        long _PlanId = (long)theItem[HuiChuan.SEMSeniorArticleDetails.PlanId];
                        object Title = theItem[HuiChuan.SEMSeniorArticleDetails.Title];
                        string mTitle = Title.ToString();
                        #region local
                        // The delete model goes through the same GetSourceWord and WordEdit steps,
                        // so a false result leaves the row untouched.
                        var mSource = GetSourceWord(mEditModel, mTitle);
                        string mModifyContent;
                        if (Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEdit(mEditModel, mSource, out mModifyContent) == false)
                        {
                            continue;
                        }
                        #endregion
                        string mDCL = (((short)theItem[HuiChuan.SEMSeniorArticleDetails.RepeatTag] == (short)ERepeat.OriginalRepeat ||
                                           (short)theItem[HuiChuan.SEMSeniorArticleDetails.RepeatTag] == (short)ERepeat.Repeated) ? STR.Get(57877) : STR.Get(57780));
                        // The status text uses the same layout as the common word edit, with the
                        // delete model's title.
                        string localStatus = theItem[HuiChuan.SEMSeniorArticleDetails.Title] + mDCL + mEditModel.Title + STR.Get(57773) +
                            Title + STR.Get(57791) + mModifyContent;
                        int myUpdataNum = 0;
                        OpType OperType = (OpType)theItem[HuiChuan.SEMSeniorArticleDetails.EditorTag];

                        Command MyNeedUpdata;
                        // The case bodies match the common word edit exactly: the same columns and
                        // helpers per EditorTag, and false as the last argument.
                        switch (OperType)
                        {
                            case OpType.Normal:
                                MyNeedUpdata = HuiChuan.SEMSeniorArticleDetails.Update(HuiChuan.SEMSeniorArticleDetails.Title == mModifyContent,
                                HuiChuan.SEMSeniorArticleDetails.GmtModified == DateTime.Now);
                                myUpdataNum = BCommandHelper.NormalUpdata(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, localStatus, false);
                                break;
                            case OpType.Update:
                                MyNeedUpdata = HuiChuan.SEMSeniorArticleDetails.Update(HuiChuan.SEMSeniorArticleDetails.Title == mModifyContent,
                                HuiChuan.SEMSeniorArticleDetails.GmtModified == DateTime.Now, HuiChuan.SEMSeniorArticleDetails.LocalStatus == localStatus);
                                myUpdataNum = BCommandHelper.UpdateUpdate(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, mTitle, localStatus, false);
                                break;
                            case OpType.Conflict:
                                MyNeedUpdata = HuiChuan.SEMSeniorArticleDetails.Update(HuiChuan.SEMSeniorArticleDetails.Title == mModifyContent,
                                HuiChuan.SEMSeniorArticleDetails.GmtModified == DateTime.Now, HuiChuan.SEMSeniorArticleDetails.LocalStatus == localStatus);
                                myUpdataNum = BCommandHelper.UpdateConflict(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, mTitle, localStatus, false);
                                break;
                            case OpType.Empty:
                                MyNeedUpdata = HuiChuan.SEMSeniorArticleDetails.Update(HuiChuan.SEMSeniorArticleDetails.Title == mModifyContent,
                                HuiChuan.SEMSeniorArticleDetails.GmtModified == DateTime.Now, HuiChuan.SEMSeniorArticleDetails.EditorTag == (byte)OpType.Update,
                                HuiChuan.SEMSeniorArticleDetails.LocalStatus == localStatus);
                                myUpdataNum = BCommandHelper.EmptyNeedUpdata(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, mTitle, localStatus, false);
                                break;
                        }
                        // Each edited row's PlanId goes into the shared bag.
                        _ParentIds.Add(_PlanId);
                        if (Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommandNoProgress(_Index, Commands);
                            Commands.Clear();
                        }
                    }
                    // The final flush for this chunk, followed by clearing the list.
                    BCommandHelper.ExCommandNoProgress(_Index, Commands);
                    Commands.Clear();
                });

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(511, ex);
            }
        }
        /// <summary>
        /// Same flow as the common word edit, with a replace edit model. Rows in Pause state are
        /// skipped, and all other states are edited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var mEditModel = (aEditMode as WordReplaceEditModel);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                CheckColumn(mEditModel.Columns);
                // A regex is built from the model's FindString and ROpt once, before the parallel
                // loop, instead of once per row.
                var mLocalReg = WordEditHelper.GetWordEditRegex(mEditModel.FindString, mEditModel.ROpt);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var mIDs = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(mIDs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, mIds =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    List<Command> Commands = new List<Command>();
                    var reader =
                        HuiChuan
                        .SEMSeniorArticleDetails
                        .Select()
                        .Where(HuiChuan.SEMSeniorArticleDetails.IdeaId == mIds.ToArray()).ExecuteDataReader(_Index);
                    foreach (var theItem in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // As in the common edit, only the Pause state is excluded.
                        if ((byte)theItem[HuiChuan.SEMSeniorArticleDetails.State] == (byte)EState.Pause)
                        {
                            continue;
                        }

                        long _Id = (long)theItem[HuiChuan.SEMSeniorArticleDetails.IdeaId];
                        long _PlanId = (long)theItem[HuiChuan.SEMSeniorArticleDetails.PlanId];
                        object Title = theItem[HuiChuan.SEMSeniorArticleDetails.Title];
                        string mTitle = Title.ToString();

                        #region local
                        // The replacement is applied through GetSourceWord and WordEdit with the
                        // replace model, and a false result skips the row.
                        var mSource = GetSourceWord(mEditModel, mTitle);
                        string mModifyContent;
                        if (Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEdit(mEditModel, mSource, out mModifyContent) == false)
                        {
                            continue;
                        }
                        #endregion
                        string mDCL = (((short)theItem[HuiChuan.SEMSeniorArticleDetails.RepeatTag] == (short)ERepeat.OriginalRepeat ||
                                           (short)theItem[HuiChuan.SEMSeniorArticleDetails.RepeatTag] == (short)ERepeat.Repeated) ? STR.Get(57877) : STR.Get(57780));
                        // The status text layout is the same as in the other word edits, with the
                        // replace model's title.
                        string localStatus = theItem[HuiChuan.SEMSeniorArticleDetails.Title] + mDCL + mEditModel.Title + STR.Get(57773) +
                            Title + STR.Get(57791) + mModifyContent;
                        int myUpdataNum = 0;
                        OpType OperType = (OpType)theItem[HuiChuan.SEMSeniorArticleDetails.EditorTag];

                        Command MyNeedUpdata;
                        // The EditorTag branching is the same as in the other word edits: Title
                        // and GmtModified always, LocalStatus for Update and Conflict, and
                        // EditorTag moved to Update for Empty.
                        switch (OperType)
                        {
                            case OpType.Normal:
                                MyNeedUpdata = HuiChuan.SEMSeniorArticleDetails.Update(HuiChuan.SEMSeniorArticleDetails.Title == mModifyContent,
                                HuiChuan.SEMSeniorArticleDetails.GmtModified == DateTime.Now);
                                myUpdataNum = BCommandHelper.NormalUpdata(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, localStatus, false);
                                break;
                            case OpType.Update:
                                MyNeedUpdata = HuiChuan.SEMSeniorArticleDetails.Update(HuiChuan.SEMSeniorArticleDetails.Title == mModifyContent,
                                HuiChuan.SEMSeniorArticleDetails.GmtModified == DateTime.Now, HuiChuan.SEMSeniorArticleDetails.LocalStatus == localStatus);
                                myUpdataNum = BCommandHelper.UpdateUpdate(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, mTitle, localStatus, false);
                                break;
                            case OpType.Conflict:
                                MyNeedUpdata = HuiChuan.SEMSeniorArticleDetails.Update(HuiChuan.SEMSeniorArticleDetails.Title == mModifyContent,
                                HuiChuan.SEMSeniorArticleDetails.GmtModified == DateTime.Now, HuiChuan.SEMSeniorArticleDetails.LocalStatus == localStatus);
                                myUpdataNum = BCommandHelper.UpdateConflict(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, mTitle, localStatus, false);
                                break;
                            case OpType.Empty:
                                MyNeedUpdata = HuiChuan.SEMSeniorArticleDetails.Update(HuiChuan.SEMSeniorArticleDetails.Title == mModifyContent,
                                HuiChuan.SEMSeniorArticleDetails.GmtModified == DateTime.Now, HuiChuan.SEMSeniorArticleDetails.EditorTag == (byte)OpType.Update,
                                HuiChuan.SEMSeniorArticleDetails.LocalStatus == localStatus);
                                myUpdataNum = BCommandHelper.EmptyNeedUpdata(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, mTitle, localStatus, false);
                                break;
                        }
                        // Recorded in the shared ConcurrentBag, because several chunks add to it
                        // at once.
                        _ParentIds.Add(_PlanId);
                        if (Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommandNoProgress(_Index, Commands);
                            Commands.Clear();
                        }
                    }
                    // Runs the commands still pending for the chunk and clears the list.
                    BCommandHelper.ExCommandNoProgress(_Index, Commands);
                    Commands.Clear();
                });

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(511, ex);
            }
        }
        /// <summary>
        /// Same flow as the word delete edit, with an insert edit model. A row is skipped whenever
        /// BCommandHelper.PauseOrSetBid returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // A model of another type becomes null, and the following Columns access throws an
                // exception that is logged under code 511.
                var mEditModel = (aEditMode as WordInsertEditModel);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                CheckColumn(mEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var mIDs = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(mIDs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, mIds =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    List<Command> Commands = new List<Command>();
                    var reader =
                        HuiChuan
                        .SEMSeniorArticleDetails
                        .Select()
                        .Where(HuiChuan.SEMSeniorArticleDetails.IdeaId == mIds.ToArray()).ExecuteDataReader(_Index);
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // The row is cast to DataReaderItem for PauseOrSetBid, as in the word
                        // delete edit.
                        var theItem = (DataReaderItem)item;
                        if (!BCommandHelper.PauseOrSetBid(theItem))
                        {
                            continue;
                        }


                        long _Id = (long)theItem[HuiChuan.SEMSeniorArticleDetails.IdeaId];
                        long _PlanId = (long)theItem[HuiChuan.SEMSeniorArticleDetails.PlanId];
                        object Title = theItem[HuiChuan.SEMSeniorArticleDetails.Title];
                        string mTitle = Title.ToString();

                        #region local
                        // The insertion text is produced by WordEdit from GetSourceWord's result,
                        // and rows for which WordEdit returns false are left unchanged.
                        var mSource = GetSourceWord(mEditModel, mTitle);
                        string mModifyContent;
                        if (Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEdit(mEditModel, mSource, out mModifyContent) == false)
                        {
                            continue;
                        }
                        #endregion
                        string mDCL = (((short)theItem[HuiChuan.SEMSeniorArticleDetails.RepeatTag] == (short)ERepeat.OriginalRepeat ||
                                           (short)theItem[HuiChuan.SEMSeniorArticleDetails.RepeatTag] == (short)ERepeat.Repeated) ? STR.Get(57877) : STR.Get(57780));
                        // The status text uses the same seven-part layout as the other word edits,
                        // with the insert model's title.
                        string localStatus = theItem[HuiChuan.SEMSeniorArticleDetails.Title] + mDCL + mEditModel.Title + STR.Get(57773) +
                            Title + STR.Get(57791) + mModifyContent;
                        int myUpdataNum = 0;
                        OpType OperType = (OpType)theItem[HuiChuan.SEMSeniorArticleDetails.EditorTag];

                        Command MyNeedUpdata;
                        // The EditorTag cases and helpers are the same as in the other word edits.
                        switch (OperType)
                        {
                            case OpType.Normal:
                                MyNeedUpdata = HuiChuan.SEMSeniorArticleDetails.Update(HuiChuan.SEMSeniorArticleDetails.Title == mModifyContent,
                                HuiChuan.SEMSeniorArticleDetails.GmtModified == DateTime.Now);
                                myUpdataNum = BCommandHelper.NormalUpdata(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, localStatus, false);
                                break;
                            case OpType.Update:
                                MyNeedUpdata = HuiChuan.SEMSeniorArticleDetails.Update(HuiChuan.SEMSeniorArticleDetails.Title == mModifyContent,
                                HuiChuan.SEMSeniorArticleDetails.GmtModified == DateTime.Now, HuiChuan.SEMSeniorArticleDetails.LocalStatus == localStatus);
                                myUpdataNum = BCommandHelper.UpdateUpdate(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, mTitle, localStatus, false);
                                break;
                            case OpType.Conflict:
                                MyNeedUpdata = HuiChuan.SEMSeniorArticleDetails.Update(HuiChuan.SEMSeniorArticleDetails.Title == mModifyContent,
                                HuiChuan.SEMSeniorArticleDetails.GmtModified == DateTime.Now, HuiChuan.SEMSeniorArticleDetails.LocalStatus == localStatus);
                                myUpdataNum = BCommandHelper.UpdateConflict(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, mTitle, localStatus, false);
                                break;
                            case OpType.Empty:
                                MyNeedUpdata = HuiChuan.SEMSeniorArticleDetails.Update(HuiChuan.SEMSeniorArticleDetails.Title == mModifyContent,
                                HuiChuan.SEMSeniorArticleDetails.GmtModified == DateTime.Now, HuiChuan.SEMSeniorArticleDetails.EditorTag == (byte)OpType.Update,
                                HuiChuan.SEMSeniorArticleDetails.LocalStatus == localStatus);
                                myUpdataNum = BCommandHelper.EmptyNeedUpdata(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, mTitle, localStatus, false);
                                break;
                        }
                        // Added to the shared bag for every row that reached this point.
                        _ParentIds.Add(_PlanId);
                        if (Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommandNoProgress(_Index, Commands);
                            Commands.Clear();
                        }
                    }
                    // The chunk's final flush and clear.
                    BCommandHelper.ExCommandNoProgress(_Index, Commands);
                    Commands.Clear();
                });

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(511, ex);
            }
        }
        /// <summary>
        /// Rewrites the Nofollow column of the given ids through URLEditModel.GetNewValue, with at
        /// most four chunks running at once. Rows in Pause state are skipped. A single update that
        /// sets Nofollow and GmtModified is built for each row and passed to the helper chosen by
        /// EditorTag. Errors are logged under code 615.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The columns returned by CheckColumn are the only ones selected. The loop reads
                // State, IdeaId, PlanId, Title, Nofollow, RepeatTag and EditorTag, so all of them
                // must be in the returned list.
                var Columns = CheckColumn(aModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var mIDs = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(mIDs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, mIds =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    List<Command> Commands = new List<Command>();
                    var reader =
                        HuiChuan
                        .SEMSeniorArticleDetails
                        .Select(Columns.ToArray())
                        .Where(HuiChuan.SEMSeniorArticleDetails.IdeaId == mIds.ToArray()).ExecuteDataReader(_Index);
                    foreach (var theItem in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Only the Pause state excludes a row, as in the common and replace word
                        // edits.
                        if ((byte)theItem[HuiChuan.SEMSeniorArticleDetails.State] == (byte)EState.Pause)
                        {
                            continue;
                        }
                        long _Id = (long)theItem[HuiChuan.SEMSeniorArticleDetails.IdeaId];
                        long _PlanId = (long)theItem[HuiChuan.SEMSeniorArticleDetails.PlanId];
                        object Title = theItem[HuiChuan.SEMSeniorArticleDetails.Title];
                        string mTitle = Title.ToString();
                        // ToString turns a DBNull value into an empty string, so GetNewValue
                        // always receives a string.
                        string destUrl = theItem[HuiChuan.SEMSeniorArticleDetails.Nofollow].ToString();
                        destUrl = aModel.GetNewValue(destUrl);
                        string mDCL = (((short)theItem[HuiChuan.SEMSeniorArticleDetails.RepeatTag] == (short)ERepeat.OriginalRepeat ||
                                           (short)theItem[HuiChuan.SEMSeniorArticleDetails.RepeatTag] == (short)ERepeat.Repeated) ? STR.Get(57877) : STR.Get(57780));
                        // The status text is the title, the repeat marker, the model's title, a
                        // separator, the old Nofollow value, a second separator and the new value.
                        // The old value is read again from the row, because destUrl already holds
                        // the new value.
                        string localStatus = theItem[HuiChuan.SEMSeniorArticleDetails.Title] + mDCL + aModel.Title + STR.Get(57773) +
                            theItem[HuiChuan.SEMSeniorArticleDetails.Nofollow].ToString() + STR.Get(57791) + destUrl;
                        int myUpdataNum = 0;
                        OpType OperType = (OpType)theItem[HuiChuan.SEMSeniorArticleDetails.EditorTag];

                        // One command, built before the switch, serves all four cases. Unlike the
                        // word edits, it never writes LocalStatus or EditorTag itself and leaves
                        // that to the helpers.
                        var MyNeedUpdata = HuiChuan.SEMSeniorArticleDetails.Update(HuiChuan.SEMSeniorArticleDetails.Nofollow == destUrl,
                                HuiChuan.SEMSeniorArticleDetails.GmtModified == DateTime.Now);
                        // Any EditorTag value other than these four queues nothing, although the
                        // PlanId below is still recorded.
                        switch (OperType)
                        {
                            case OpType.Normal:
                                myUpdataNum = BCommandHelper.NormalUpdata(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, localStatus, false);
                                break;
                            case OpType.Update:
                                myUpdataNum = BCommandHelper.UpdateUpdate(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, mTitle, localStatus, false);
                                break;
                            case OpType.Conflict:
                                myUpdataNum = BCommandHelper.UpdateConflict(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, mTitle, localStatus, false);
                                break;
                            case OpType.Empty:
                                myUpdataNum = BCommandHelper.EmptyNeedUpdata(Commands, _Id, ETemplateType.SEMSeniorArticleDetails, MyNeedUpdata, mTitle, localStatus, false);
                                break;
                        }
                        // Recorded in the concurrent bag shared across chunks.
                        _ParentIds.Add(_PlanId);
                        if (Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommandNoProgress(_Index, Commands);
                            Commands.Clear();
                        }
                    }
                    // The final flush of this chunk's pending commands, then the list is cleared.
                    BCommandHelper.ExCommandNoProgress(_Index, Commands);
                    Commands.Clear();
                });

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(615, ex);

            }
        }
        #endregion
    }
}
