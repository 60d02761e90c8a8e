/*
 * Runs single-row reads and bulk edits against panorama idea records in the database shard chosen
 * by the account id. Each bulk method follows the same pattern: it checks the progress object for
 * cancellation, then resolves the shard index with DBKeyHelper.GetDBIndex. It then splits the id
 * list by AppConfig.TaskCount and hands each chunk to a method of one shared context or worker
 * object under Parallel.ForEach. That object carries the index, the progress, the edit model and
 * the counters that every chunk writes into. Exceptions are caught and logged through
 * StringResources message ids, so callers get a partial count, zero or nothing rather than an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;

using System.Threading.Tasks;
using System.Collections.Concurrent;

using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;

using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Helper;

using Prilarix.HuiChuan.Common;

using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.ExControl;

using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorPanorama
    {


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetSEMSeniorPanorama(int plat, long accId, long SEMSeniorPanoramaId, SqlColumn column)
        {
            // An account id of 0 returns null without resolving a shard or querying.
            if (accId == 0) return null;
            var index = DBKeyHelper.GetDBIndex(accId);

            // Selects only the requested column, filtered on IdeaId, so ExecuteScalar yields that
            // one value.
            var command = HuiChuan.SEMSeniorPanorama.Select(column);
            command.WhereBuilder = (HuiChuan.SEMSeniorPanorama.IdeaId == SEMSeniorPanoramaId);
            var res = command.ExecuteScalar(index);
            // A database NULL comes back as DBNull.Value and is mapped to null, so callers test
            // only for null.
            if (res == DBNull.Value) return null;
            return res;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            // This method has no zero-account guard, so the shard lookup runs for any account id.
            var index = DBKeyHelper.GetDBIndex(aAccId);
            var command = HuiChuan.SEMSeniorPanoramaEditor.Select();
            command.WhereBuilder = (HuiChuan.SEMSeniorPanoramaEditor.IdeaId == aId);
            // The null-conditional makes a null Read() result and an empty result both end in the
            // null return below. When several rows match, only the first is used.
            var reader = command.ExecuteDataReader(index).Read()?.ToList();
            if (reader != null && reader.Count > 0)
            {
                return reader.First();
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            // The builder is created before the try so the catch can return whatever was appended
            // before a failure.
            StringBuilder s = new StringBuilder();
            try
            {
                // A cancel before the query returns an empty builder, but a cancel inside the row
                // loop returns null, so callers must handle both.
                if (aProgress != null && aProgress.IsCancel) return s;
                var index = DBKeyHelper.GetDBIndex(acc);

                var commandCopy = HuiChuan.SEMSeniorPanoramaEditor.Select(mCopyColumn.ToArray());
                // The whole id array goes into one filter, so a single query reads every requested
                // id.
                commandCopy.WhereBuilder = (HuiChuan.SEMSeniorPanoramaEditor.IdeaId == list.ToArray());

                var reader = commandCopy.ExecuteDataReader(index);
                // If the account is not in AppConfig.AccountList, AccName is null and Append(null)
                // adds nothing, so that row starts with a bare tab.
                var AccName = AppConfig.AccountList.Find(x => x.AId == acc)?.AName;
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return null;
                    BCommandHelper.ReportProgress(aProgress, 1, ProgressText);
                    // The line break is written before each row, so the text starts with a newline
                    // and has none at the end. With two copy columns a row reads
                    // "\nName\tv1\tv2\t", with a trailing tab.
                    s.AppendLine();
                    s.Append(AccName);
                    s.Append("\t");
                    foreach (var col in mCopyColumn)
                    {
                        s.Append(FormatColumnValue(col, item));
                        s.Append("\t");
                    }
                }
                return s;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
                return s;
            }
        }

        /// <summary>
        /// The column name is compared case-insensitively; "iflag" values are turned into a pause
        /// description, and every other value is written with ToString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatColumnValue(SqlColumn a, DataReaderItem b)
        {
            if (a.Name.ToLower() == "iflag")
            {
                return QuaveNor.CommonTypeManager.GetPauseDesc(b[a.Name]);
            }
            else
                return b[a.Name].ToString();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Int32 DeleteSEMSeniorPanorama(long acc, List<long> list, Progress aProgress = null)
        {
            // One context is shared by all parallel chunks, so its _Count accumulates across
            // threads and is still returned as a partial count if an exception is caught.
            var context = new DeleteContext();
            context.aProgress = aProgress;
            context._Count = 0;
            try
            {
                if (aProgress!=null && aProgress.IsCancel) return context._Count;
                context._Index = DBKeyHelper.GetDBIndex(acc);
                // The four fixed columns come first and EditorColumns are appended after them to
                // form the column set that ApplyIdeaChanges works with.
                context._NeedColumn = new List<SqlColumn>()
                {
                    HuiChuan.SEMSeniorPanoramaEditor.EditorTag,
                    HuiChuan.SEMSeniorPanoramaEditor.IdeaId,
                    HuiChuan.SEMSeniorPanoramaEditor.LocalStatus,
                    HuiChuan.SEMSeniorPanoramaEditor.RepeatTag
                };
                context._NeedColumn.AddRange(EditorColumns);
                //并发
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _List =>
                {
                    context.ApplyIdeaChanges(_List);
                });
                return context._Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(140042), ex);
                return context._Count;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAddSEMSeniorPanorama(long acc, List<long> list, Progress aProgress)
        {
            // Same shape as the delete: one shared context, with _SuccessCount summed by CopyIdeas
            // across chunks and returned even after a logged exception.
            var context = new DeleteReAddContext();
            context.aProgress = aProgress;
            context.AccountId = acc;
            context._SuccessCount = 0;
            try
            {
                if (aProgress!=null && aProgress.IsCancel) return context._SuccessCount;
                var _SplitByCount = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                context._Index = DBKeyHelper.GetDBIndex(acc);
                context._NeedColumns = new List<SqlColumn>();
                // BaseColumns2 is followed by EditorColumns, the same combined list that
                // DeleteByPlan builds for its join query.
                context._NeedColumns.AddRange(BaseColumns2);
                context._NeedColumns.AddRange(EditorColumns);
                Parallel.ForEach(_SplitByCount, _List =>
                {
                    context.CopyIdeas(_List);
                });
                return context._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(140092), ex);
                return context._SuccessCount;
            }
        }

        /// <summary>
        /// Moves every panorama idea of a plan under targetParentId/targetChildId. It reads the
        /// ideas, queues insert commands for copies with newly allocated ids, writes them in
        /// batches, and then deletes the originals through DeleteSEMSeniorPanorama.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteByPlan(long accId, long planId, long targetParentId, long targetChildId, Progress aProgress)
        {
            try
            {
                // Cancellation is only checked here and inside the row loop; the batch writes
                // themselves run without progress.
                if (aProgress != null)
                    if (aProgress.IsCancel) return;

                var index = DBKeyHelper.GetDBIndex(accId);
                List<SqlColumn> cols = new List<SqlColumn>();
                cols.AddRange(BaseColumns2);
                cols.AddRange(EditorColumns);
                var command = HuiChuan.IdeaList.Select(cols.ToArray());
                // The inner join limits the read to IdeaList rows that have a matching editor row,
                // selected by plan id.
                command.InnerJoin(HuiChuan.SEMSeniorPanoramaEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorPanoramaEditor.IdeaId));
                command.WhereBuilder = (HuiChuan.IdeaList.PlanId == planId);

                List<long> BackList = new List<long>();
                var dataReader = command.ExecuteDataReader(index);
                List<Command> commandLis = new List<Command>();

                foreach (var item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) break;
                    // The original id is recorded first so that exactly the rows read here are
                    // deleted once their copies are written.
                    BackList.Add((long)(item[HuiChuan.SEMSeniorPanoramaEditor.IdeaId]));

                    // Each row gets a fresh local idea id from AddMaterialID; SetUUID is called
                    // only once, after all ids for this run are allocated.
                    long NewId = AddMaterialID.GetAddID(accId, ELocalMateriayType.Idea);
                    string Title = (string)item[HuiChuan.SEMSeniorPanoramaEditor.Title];

                    BCommandHelper.IdeaDeleteAddByParent(commandLis, NewId, targetParentId, targetChildId, item, CommandHost.PanoramaEditorQueries.InsertEditorFromItem, CommandHost.PanoramaEditorQueries.InsertTagRow, Title, 10134);

                    // The batch is flushed once it grows past AppConfig.LargeTaskCount. For
                    // example, with a limit of 500 it is written when the check first sees 501 or
                    // more queued commands, which bounds the memory held before the final flush.
                    if (commandLis.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(index, commandLis);
                        commandLis.Clear();
                    }
                }

                // The final flush writes whatever remains after the loop, including the part left
                // when a cancel broke the loop early.
                BCommandHelper.ExCommandNoProgress(index, commandLis);

                AddMaterialID.SetUUID(accId);

                // On a cancel the move still completes for the rows already copied; it only stops
                // here when nothing was copied.
                if (aProgress != null && aProgress.IsCancel && BackList.Count == 0) return;
                // Progress is passed as null, so this deletion is not interrupted by the cancel
                // that may already be set.
                DeleteSEMSeniorPanorama(accId, BackList, null);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120594), ex);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(
    long accId,
    List<long> aId,
    Column aColumn,
    object aValue,
    Progress aProgress)
        {
            // One worker is shared by all chunks; the validation result, the index and the success
            // count are set on it before the parallel loop starts.
            var worker = new ColumnUpdateWorker();
            worker.aProgress = aProgress;
            worker.aColumn = aColumn;
            worker.aValue = aValue;
            try
            {
                if (aProgress!=null && aProgress.IsCancel) return 0;
                // The column and value are validated once for the whole batch, and every chunk
                // reuses that result through worker._Valid.
                worker._Valid = SEMSeniorPanoramaValid.ValidColumn(aColumn,aValue ,accId );
                worker._Index = DBKeyHelper.GetDBIndex(accId);
                var _SplitByCount = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                worker._SuccessCount = 0;
                Parallel.ForEach(_SplitByCount, _List =>
                {
                    worker.UpdateColumnValues(_List);
                });
                // A cancel observed after the loop returns 0 even though some chunks may already
                // have written changes. An exception also returns 0, whereas the delete methods
                // return their partial counts.
                if (aProgress!=null && aProgress.IsCancel) return 0;
                return worker._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
                return 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            var worker = new CommonEditWorker();
            worker.aProgress = aProgress;
            worker.AccountId = acc;
            try
            {
                // The edit mode is cast with "as", so a model of another type becomes null and the
                // later .Columns access throws, which the catch logs. The cast runs before the
                // cancel check.
                WordCommonEditModel wordCommonEditModel = aEditMode as WordCommonEditModel;
                worker.wordCommonEditModel = wordCommonEditModel;

                if (aProgress!=null && aProgress.IsCancel) return;
                // The merged column list is not kept here, unlike in UrlEdit, which stores it on
                // the context.
                MergeColumns(wordCommonEditModel.Columns);
                worker._Index = DBKeyHelper.GetDBIndex(acc);
                var _SplitByCount = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // A ConcurrentBag is used because parent ids are added from up to four chunks
                // running at once.
                worker._ParentIds = new ConcurrentBag<long>();
                // MaxDegreeOfParallelism caps this edit at four concurrent chunks, while the
                // delete and update methods use the default scheduling.
                Parallel.ForEach(_SplitByCount, new ParallelOptions { MaxDegreeOfParallelism = 4 }, _List =>
                {
                    worker.ApplyCommonEdits(_List);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            var worker = new DeleteEditWorker();
            worker.aProgress = aProgress;
            worker.AccountId = acc;
            try
            {
                // A model of the wrong type becomes null and fails at .Columns below; the failure
                // is logged, not thrown.
                WordDeleteEditModel wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                worker.wordDeleteEditModel = wordDeleteEditModel;

                if (aProgress!=null && aProgress.IsCancel) return;
                MergeColumns(wordDeleteEditModel.Columns);
                worker._Index = DBKeyHelper.GetDBIndex(acc);
                var _SplitByCount = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                worker._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(_SplitByCount, new ParallelOptions { MaxDegreeOfParallelism = 4 }, _List =>
                {
                    worker.ApplyDeleteEdits(_List);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, Int64 acc, List<Int64> Ids, object aEditMode)
        {
            var worker = new ReplaceEditWorker();
            worker.aProgress = aProgress;
            worker.AccountId = acc;
            try
            {
                WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                worker.wordReplaceEditModel = wordReplaceEditModel;

                if (aProgress!=null && aProgress.IsCancel) return;
                MergeColumns(wordReplaceEditModel.Columns);
                // The find regex is built once from FindString and ROpt and shared by every chunk
                // instead of being built per row.
                worker._Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                worker._Index = DBKeyHelper.GetDBIndex(acc);
                var _SplitByCount = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                worker._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(_SplitByCount, new ParallelOptions { MaxDegreeOfParallelism = 4 }, _List =>
                {
                    worker.ApplyReplaceEdits(_List);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, Int64 acc, List<Int64> Ids, object aEditMode)
        {
            var worker = new InsertEditWorker();
            worker.aProgress = aProgress;
            worker.AccountId = acc;
            try
            {
                // A model of the wrong type becomes null and fails at .Columns below; the failure
                // is logged, not thrown.
                WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;
                worker.wordInsertEditModel = wordInsertEditModel;

                if (aProgress!=null && aProgress.IsCancel) return;
                MergeColumns(wordInsertEditModel.Columns);
                worker._Index = DBKeyHelper.GetDBIndex(acc);
                var _SplitByCount = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                worker._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(_SplitByCount, new ParallelOptions { MaxDegreeOfParallelism = 4 }, _List =>
                {
                    // Insert edits run through SyncWordEdits on the shared worker, with the same
                    // four-chunk limit and parent-id bag as the other word edits.
                    worker.SyncWordEdits(_List);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            // The URL model is strongly typed, so no cast is needed; the merged columns, index and
            // parent-id bag are placed on one context shared by all chunks.
            var context = new UrlEditContext();
            context.aProgress = aProgress;
            context.AccountId = acc;
            context.aModel = aModel;
            try
            {
                if (aProgress!=null && aProgress.IsCancel) return;
                // The return value of MergeColumns is stored here so that SyncUrlEdits reads the
                // combined column set from the context.
                context._Columns = MergeColumns(aModel.Columns);
                context._Index = DBKeyHelper.GetDBIndex(acc);
                var _SplitByCount = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                context._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(_SplitByCount, new ParallelOptions { MaxDegreeOfParallelism = 4 }, _List =>
                {
                    context.SyncUrlEdits(_List);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), ex);
            }
        }
    }
}
