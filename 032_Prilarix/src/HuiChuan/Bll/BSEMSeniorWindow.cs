/*
 * Runs bulk operations on senior-window ideas in one account's database: inserting new ideas under
 * given parents, reading a single value or row, exporting rows as text, deleting, re-adding under
 * another plan, updating one column, and word and URL edits. Every entry point first resolves the
 * account's DBIndex through DBKeyHelper. The batch methods split the id list with ListSplitHelper
 * using AppConfig.TaskCount. They then run a per-chunk worker on a context object through
 * Parallel.ForEach, and the workers share results through fields such as a ConcurrentBag of plan
 * ids or a success count. Commands pile up in a list and are executed whenever it grows past
 * AppConfig.LargeTaskCount, then once more at the end. Cancellation is checked through
 * Progress.IsCancel, and exceptions are logged and turned into a default or partial result.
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
using QuaveNor;
using SemSeniorWindowSync;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorWindow
    {











        private static SqlColumn[] SelectColumns;




        /// <summary>
        /// Inserts one new idea for every (key, item) pair in aParent, passing key and item to
        /// BCommandHelper.IdeaAdd. Example: aParent {1: [10, 11], 2: [20]} makes three inserts and
        /// AllCount ends at 3. The method returns true only when the counts summed from IdeaAdd
        /// equal AllCount. Any exception is logged and gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, object> aColumnDic, Prilarix.Common.Progress _Progress)
        {
            try
            {
                int _SuccessCount = 0;
                // Validation runs once over all columns, and the resulting string is stored as
                // LocalStatus on every inserted row and also handed to IdeaAdd.
                string valid = SEMSeniorWindowValid.ValidColumns(aColumnDic, AccId);
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(AccId);
                int AllCount = 0;
                // The column parameters are built once and copied into a fresh list for each pair,
                // so the per-row values appended below never pile up in the shared array.
                ParameterArray aPArray = BuildParameters(aColumnDic);
                List<Prilarix.Data.V3.Command> aCommandList = new List<Prilarix.Data.V3.Command>();
                foreach (long key in aParent.Keys)
                {
                    foreach (long item in aParent[key])
                    {
                        // Each pair gets its own local id from AddMaterialID, which becomes the
                        // IdeaId of the editor row and is passed to IdeaAdd.
                        long addId = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
                        List<Parameter> parameter = new List<Parameter>();
                        Parameter[] array = aPArray.ToArray();
                        foreach (Parameter parameter2 in array)
                        {
                            parameter.Add(parameter2);
                        }
                        // When aColumnDic is empty the list stays empty, so nothing is inserted or
                        // counted, and the method returns true because 0 equals 0.
                        if (parameter != null && parameter.Count != 0)
                        {
                            // The row-specific values go after the user columns: the new id,
                            // EditorTag 1, State 8 and the validation string.
                            parameter.Add(Data.V3.HuiChuan.SEMSeniorWindowEditor.IdeaId == addId);
                            parameter.Add(Data.V3.HuiChuan.SEMSeniorWindowEditor.EditorTag == (short)1);
                            parameter.Add(Data.V3.HuiChuan.SEMSeniorWindowEditor.State == 8);
                            parameter.Add(Data.V3.HuiChuan.SEMSeniorWindowEditor.LocalStatus == valid);
                            Prilarix.Data.V3.Command commondIN = Data.V3.HuiChuan.SEMSeniorWindowEditor.Insert(parameter.ToArray());
                            string Title = "";
                            bool titleFound = false;
                            bool stopSearch = false;
                            // The loop visits every entry, so if more than one key matches the
                            // Title column name, the last value wins. Title stays an empty string
                            // when none matches. A null value for the Title entry throws, which
                            // ends the whole call with false.
                            foreach (KeyValuePair<SqlColumn, object> keyValuePair in aColumnDic)
                            {
                                if (keyValuePair.Key.Column.Name == Prilarix.Data.V3.HuiChuan.SEMSeniorWindowEditor.Title.Name)
                                {
                                    Title = keyValuePair.Value.ToString();
                                    titleFound = true;
                                }
                                if (titleFound && stopSearch)
                                {
                                    break;
                                }
                            }
                            // IdeaAdd appends this idea's commands to aCommandList and returns a
                            // count that is added to _SuccessCount.
                            int addCount = BCommandHelper.IdeaAdd(aCommandList, addId, key, item, ETemplateType.SEMSeniorWindow, Title, valid, commondIN, SemSeniorWindowCommands.InsertTagForIdea);
                            // Batches are sent once the list passes LargeTaskCount. The step count
                            // given to progress is the list size divided by 3 with integer
                            // division, so 301 commands report 100 steps.
                            if (aCommandList.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(dBIndex, aCommandList, _Progress, ExecuteTitle, aCommandList.Count / 3);
                                aCommandList.Clear();
                            }
                            _SuccessCount += addCount;
                            AllCount++;
                        }
                    }
                }
                // This flush sends whatever is left after the last full batch.
                BCommandHelper.ExCommand(dBIndex, aCommandList, _Progress, ExecuteTitle, aCommandList.Count / 3);
                return _SuccessCount == AllCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120114), ex);
                return false;
            }
        }

        /// <summary>
        /// Turns each column/value entry into parameters through BTag.GetParameter. GetParameter
        /// receives the same array by ref, so all entries end up in one ParameterArray, in
        /// dictionary order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> aColumnDic)
        {
            ParameterArray pArray = new ParameterArray();
            foreach (KeyValuePair<SqlColumn, object> keyValuePair in aColumnDic)
            {
                BTag.GetParameter(keyValuePair.Key.Column, keyValuePair.Value, ref pArray, false);
            }
            return pArray;
        }

        /// <summary>
        /// Reads a single column from the SEMSeniorWindow row whose IdeaId equals
        /// SEMSeniorWindowId. An accId of 0 returns null without touching the database. A DBNull
        /// result is also mapped to null, so callers only ever see null or the stored value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetSEMSeniorWindow(int plat, long accId, long SEMSeniorWindowId, SqlColumn column)
        {
            if (accId == 0L)
            {
                return null;
            }
            DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
            Prilarix.Data.V3.Command SelectCommand = Data.V3.HuiChuan.SEMSeniorWindow.Select(column);
            SelectCommand.WhereBuilder = (Data.V3.HuiChuan.SEMSeniorWindow.IdeaId == SEMSeniorWindowId);
            object oo = SelectCommand.ExecuteScalar(dBIndex);
            if (oo == DBNull.Value)
            {
                return null;
            }
            return oo;
        }

        /// <summary>
        /// Returns the first editor row whose IdeaId equals aId. The result is null when the reader
        /// gives null or no rows. The whole result is read into a list before the first item is
        /// taken.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccId);
            Prilarix.Data.V3.Command SelectCommand = Data.V3.HuiChuan.SEMSeniorWindowEditor.Select();
            SelectCommand.WhereBuilder = (Data.V3.HuiChuan.SEMSeniorWindowEditor.IdeaId == aId);
            IEnumerable<DataReaderItem> list = SelectCommand.ExecuteDataReader(dBIndex).Read();
            if (list != null)
            {
                List<DataReaderItem> items = list.ToList();
                if (items.Count > 0)
                {
                    DataReaderItem value = items.First();
                    return value;
                }
            }
            return null;
        }

        /// <summary>
        /// Exports editor rows for the given ids as text. Each row begins on a new line and holds
        /// the account name, then the value of each mCopyColumn column, with message 26018 written
        /// after the name and after every value. Cancellation before the query returns an empty
        /// builder, but cancellation while reading returns null, so callers must handle both. On an
        /// exception the rows built so far are returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            AccountItemMatcher matcher = new AccountItemMatcher();
            matcher.AccountId = acc;
            StringBuilder mBuilder = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return mBuilder;
                }
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(matcher.AccountId);
                // The same column list drives both the selected columns and the order of values on
                // each output line.
                Prilarix.Data.V3.Command SelectCommand = Data.V3.HuiChuan.SEMSeniorWindowEditor.Select(mCopyColumn.ToArray());
                SelectCommand.WhereBuilder = (Data.V3.HuiChuan.SEMSeniorWindowEditor.IdeaId == list.ToArray());
                DataReader dReader = SelectCommand.ExecuteDataReader(dBIndex);
                // If no account in AppConfig.AccountList matches, the name is null, and
                // Append(null) adds nothing, so the line starts with the separator.
                string stringIChuanAcname = AppConfig.AccountList.Find(matcher.MatchesAccount)?.AName;
                foreach (DataReaderItem item2 in dReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }
                    // Progress advances one step for each exported row.
                    BCommandHelper.ReportProgress(aProgress, 1, CopyProgressMessage);
                    StringBuilder stringBuilder = mBuilder.AppendLine();
                    stringBuilder.Append(stringIChuanAcname);
                    stringBuilder.Append(StringResources.StringLookup.GetMessage(26018));
                    foreach (SqlColumn mCopyColumn1 in mCopyColumn)
                    {
                        stringBuilder.Append(FormatColumnValue(mCopyColumn1, item2));
                        stringBuilder.Append(StringResources.StringLookup.GetMessage(26018));
                    }
                }
                return mBuilder;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
                return mBuilder;
            }
        }

        /// <summary>
        /// A column whose lower-cased name equals message 25744 is shown through
        /// CommonTypeManager.GetPauseDesc. Every other column is written with ToString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatColumnValue(SqlColumn aCol, DataReaderItem aItem)
        {
            if (aCol.Name.ToLower() == StringResources.StringLookup.GetMessage(25744))
            {
                return CommonTypeManager.GetPauseDesc(aItem[aCol.Name]);
            }
            return aItem[aCol.Name].ToString();
        }

        /// <summary>
        /// Deletes editor ideas by running DeleteContext.ProcessIdeaChanges on each id chunk in
        /// parallel. It returns whatever count the workers left in context._Count, including after
        /// an exception, which is logged. aProgress may be null, and then no cancellation is
        /// possible.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteSEMSeniorWindow(long acc, List<long> list, Prilarix.Common.Progress aProgress = null)
        {
            DeleteContext context = new DeleteContext();
            context.aProgress = aProgress;
            context._Count = 0;
            try
            {
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return context._Count;
                }
                context._Index = DBKeyHelper.GetDBIndex(acc);
                // The workers read these four editor columns plus EditorColumns for each id they
                // handle.
                context._NeedColumn = new List<SqlColumn>
                {
                    Data.V3.HuiChuan.SEMSeniorWindowEditor.EditorTag,
                    Data.V3.HuiChuan.SEMSeniorWindowEditor.IdeaId,
                    Data.V3.HuiChuan.SEMSeniorWindowEditor.LocalStatus,
                    Data.V3.HuiChuan.SEMSeniorWindowEditor.RepeatTag
                };
                context._NeedColumn.AddRange(EditorColumns);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), context.ProcessIdeaChanges);
                return context._Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(142688), ex);
                return context._Count;
            }
        }

        /// <summary>
        /// Runs DeleteReAddContext.AddIdeas in parallel over id chunks, with BaseColumns plus
        /// EditorColumns as the columns to read. It returns context._SuccessCount as the workers
        /// left it, whether the run finished or was cut short by a logged exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAddSEMSeniorWindow(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            DeleteReAddContext context = new DeleteReAddContext();
            context.aProgress = aProgress;
            context.AccountId = acc;
            context._SuccessCount = 0;
            try
            {
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return context._SuccessCount;
                }
                List<List<long>> listResult = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
                context._NeedColumns = new List<SqlColumn>();
                context._NeedColumns.AddRange(BaseColumns);
                context._NeedColumns.AddRange(EditorColumns);
                Parallel.ForEach(listResult, context.AddIdeas);
                return context._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(142734), ex);
                return context._SuccessCount;
            }
        }

        /// <summary>
        /// Copies every idea of plan aPlanId under aNextPlanID and aNextUnitId, then deletes the
        /// originals. Inserts are executed first, AddMaterialID.SetUUID is called next, and the
        /// delete runs last. A cancel after the inserts therefore leaves the new copies in place
        /// and keeps the originals. A cancel inside the loop returns without sending the batch
        /// still pending, though earlier batches are already written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReAddByPlan(long acc, long aPlanId, long aNextPlanID, long aNextUnitId, Prilarix.Common.Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> needColumn = new List<SqlColumn>();
                needColumn.AddRange(BaseColumns);
                needColumn.AddRange(EditorColumns);
                Prilarix.Data.V3.Command SelectCommand = Data.V3.HuiChuan.IdeaList.Select(needColumn.ToArray());
                // The inner join on IdeaId limits the rows to ideas that have an editor record.
                SelectCommand.InnerJoin(Data.V3.HuiChuan.SEMSeniorWindowEditor, new ColumnPair[1]
                {
                new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Data.V3.HuiChuan.SEMSeniorWindowEditor.IdeaId)
                });
                SelectCommand.WhereBuilder = (Prilarix.Data.V3.HuiChuan.IdeaList.PlanId == aPlanId);
                List<long> idList = new List<long>();
                DataReader dReader = SelectCommand.ExecuteDataReader(dBIndex);
                List<Prilarix.Data.V3.Command> aCommandList = new List<Prilarix.Data.V3.Command>();
                foreach (DataReaderItem item in dReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // The original ids are gathered here and only deleted after all copies have
                    // been written.
                    idList.Add((long)item[Data.V3.HuiChuan.SEMSeniorWindowEditor.IdeaId]);
                    // Each copied row gets a fresh local id, which IdeaDeleteAddByParent uses with
                    // the target plan and unit ids.
                    long mAddId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    string title = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorWindowEditor.Title];
                    BCommandHelper.IdeaDeleteAddByParent(aCommandList, mAddId, aNextPlanID, aNextUnitId, item, SemSeniorWindowCommands.InsertIdeaFromReader, SemSeniorWindowCommands.InsertTagForIdea, title, 10129);
                    if (aCommandList.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(dBIndex, aCommandList);
                        aCommandList.Clear();
                    }
                }
                BCommandHelper.ExCommandNoProgress(dBIndex, aCommandList);
                // SetUUID is called after the last insert batch has been executed.
                AddMaterialID.SetUUID(acc);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The delete gets a null progress, so once started it cannot be cancelled.
                DeleteSEMSeniorWindow(acc, idList, null);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120594), ex);
            }
        }

        /// <summary>
        /// Sets one column to aValue for every id in aId. The value is validated once for the
        /// account, and the result is shared by all parallel UpdateColumnValues workers through the
        /// context. The method returns 0 when cancelled, even if the run already wrote some
        /// updates, and also after a logged exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Prilarix.Data.V3.Column aColumn, object aValue, Prilarix.Common.Progress aProgress)
        {
            ColumnUpdateProcessor context = new ColumnUpdateProcessor();
            context.aProgress = aProgress;
            context.aColumn = aColumn;
            context.aValue = aValue;
            try
            {
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return 0;
                }
                context._Valid = SEMSeniorWindowValid.ValidColumn(context.aColumn, context.aValue, accId);
                context._Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> listResult = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                context._SuccessCount = 0;
                Parallel.ForEach(listResult, context.UpdateColumnValues);
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return 0;
                }
                return context._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
                return 0;
            }
        }

        /// <summary>
        /// Applies a common word edit to the given ideas, with at most 4 chunks in parallel.
        /// aEditMode is converted with as, so a wrong type leaves the model null. Reading its
        /// Columns then throws, and the exception is logged. That read happens after the cancel
        /// check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordCommonEditContext context = new WordCommonEditContext();
            context.aProgress = aProgress;
            context.AccountId = acc;
            try
            {
                context.wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return;
                }
                MergeDistinctColumns(context.wordCommonEditModel.Columns);
                context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
                List<List<long>> listResult = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                context._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(listResult, new ParallelOptions { MaxDegreeOfParallelism = 4 }, context.ApplyCommonWordEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
            }
        }

        /// <summary>
        /// Runs a delete-word edit over the id chunks through ApplyDeleteWordEdits, with at most 4
        /// in parallel. It follows the same cast, cancel and logging pattern as WordEditCommon.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordDeleteEditContext context = new WordDeleteEditContext();
            context.aProgress = aProgress;
            context.AccountId = acc;
            try
            {
                context.wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return;
                }
                MergeDistinctColumns(context.wordDeleteEditModel.Columns);
                context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
                List<List<long>> listResult = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                context._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(listResult, new ParallelOptions { MaxDegreeOfParallelism = 4 }, context.ApplyDeleteWordEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
            }
        }

        /// <summary>
        /// Runs a replace-word edit over the id chunks through ApplyReplaceWordEdits, with at most
        /// 4 in parallel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordReplaceEditContext context = new WordReplaceEditContext();
            context.aProgress = aProgress;
            context.AccountId = acc;
            try
            {
                context.wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return;
                }
                MergeDistinctColumns(context.wordReplaceEditModel.Columns);
                // The regex is built once from FindString and ROpt and shared by every parallel
                // worker.
                context._Regex = WordEditHelper.GetWordEditRegex(context.wordReplaceEditModel.FindString, context.wordReplaceEditModel.ROpt);
                context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
                List<List<long>> listResult = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                context._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(listResult, new ParallelOptions { MaxDegreeOfParallelism = 4 }, context.ApplyReplaceWordEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
            }
        }

        /// <summary>
        /// Runs an insert-word edit over the id chunks through WordEditState.ProcessWordEdits, with
        /// at most 4 in parallel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordEditState context = new WordEditState();
            context.aProgress = aProgress;
            context.AccountId = acc;
            try
            {
                context.wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return;
                }
                MergeDistinctColumns(context.wordInsertEditModel.Columns);
                context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
                List<List<long>> listResult = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                context._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(listResult, new ParallelOptions { MaxDegreeOfParallelism = 4 }, context.ProcessWordEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
            }
        }

        /// <summary>
        /// Applies a URL edit to the given ideas, with at most 4 chunks in parallel. Unlike the
        /// word edits, the model is typed, and the merged column list is kept on the context as the
        /// select list for the workers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            UrlEditContext context = new UrlEditContext();
            context.aProgress = aProgress;
            context.AccountId = acc;
            context.aModel = aModel;
            try
            {
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return;
                }
                context._Columns = MergeDistinctColumns(context.aModel.Columns);
                context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
                List<List<long>> listResult = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                context._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(listResult, new ParallelOptions { MaxDegreeOfParallelism = 4 }, context.ProcessUrlEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), ex);
            }
        }

        // The loop bodies of WordEditInsert and UrlEdit, run per chunk of ids; they follow
        // WordCommonEditContext.ApplyCommonWordEdits (BSEMSeniorWindow.EditWorkers).
        private sealed partial class WordEditState
        {
            /// <summary>
            /// Handles one chunk of ids. It reads BaseColumns plus EditorColumns for those ideas,
            /// and ApplyInsertEdit fills the parameters for each row; rows it rejects are skipped.
            /// Accepted rows record their plan id. With NeedBackup set, insert commands are built;
            /// otherwise the idea is updated in place through IdeaWordEdit. Cancelling returns
            /// without sending the batch still pending.
            /// </summary>
            internal void ProcessWordEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                var editor = (SEMSeniorEditorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorWindowEditor;
                var senior = (SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorWindowEditor;
                var columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(EditorColumns);
                // The where clause keeps only the ids in this chunk.
                var reader = SemSeniorWindowCommands.SelectIdeaReader(_Index, columns.ToArray(), senior.IdeaId == list.ToArray());
                var commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    var parameters = new ParameterArray();
                    string localStatus = (string)item[editor.LocalStatus];
                    if (!ApplyInsertEdit(AccountId, localStatus, item, wordInsertEditModel, ref parameters))
                    {
                        continue;
                    }
                    // _ParentIds is shared by the parallel chunks, and one entry is added per
                    // edited row, so the same plan id can appear many times.
                    _ParentIds.Add((long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId]);
                    // The title is resolved from the row's stored title and the edit parameters
                    // for IdeaList.Title. The new status is derived from the old LocalStatus and
                    // the same parameters.
                    string title = GetColumnParameter((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorWindowEditor.Title], parameters, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
                    string newStatus = ReadParameterValue(localStatus, parameters);
                    if (wordInsertEditModel.NeedBackup)
                    {
                        BuildInsertCommands(AccountId, commands, parameters, item, title, string.Empty, newStatus);
                    }
                    else
                    {
                        // A stored EditorTag of 0 becomes Update, both in the parameters written
                        // and in the tag passed on. Any other stored tag is kept as it is.
                        var tag = (ETagType)(int)item[editor.EditorTag];
                        if ((int)item[editor.EditorTag] == 0)
                        {
                            parameters.Add(editor.EditorTag, (int)ETagType.Update, false);
                            tag = ETagType.Update;
                        }
                        // In this path IdeaWordEdit is given the row's stored title, while the
                        // resolved title is used only by the backup path above.
                        BCommandHelper.IdeaWordEdit(commands, (long)item[senior.IdeaId], item, parameters, tag, newStatus,
                            SemSeniorWindowCommands.UpdateIdeaParameters, SemSeniorWindowCommands.CreateInsertTagCommand, (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorWindowEditor.Title]);
                    }
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        // Here the progress step count is a third of the batch size, while the URL
                        // path uses a half.
                        BCommandHelper.ExCommand(_Index, commands, aProgress, DisplayFormat, commands.Count / 3);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, DisplayFormat, commands.Count / 3);
            }
        }

        /// <summary>
        /// Per-call state for UrlEdit, set once before the parallel run and then read by every
        /// ProcessUrlEdits call.
        /// </summary>
        private sealed class UrlEditContext
        {
            public Prilarix.Common.Progress aProgress;
            public long AccountId;
            public URLEditModel aModel;
            /// <summary>
            /// Holds the result of MergeDistinctColumns over the model's columns and is used as the
            /// select list by every worker.
            /// </summary>
            public List<SqlColumn> _Columns;
            public DBIndex _Index;
            /// <summary>
            /// A ConcurrentBag is used because workers on different chunks add plan ids at the same
            /// time.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Handles one chunk of ids. It reads _Columns for those ideas, and ApplyUrlEdit fills
            /// the parameters for each row; rows it rejects are skipped. Each accepted row is
            /// always updated in place, because this path has no backup branch.
            /// </summary>
            internal void ProcessUrlEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                var editor = (SEMSeniorEditorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorWindowEditor;
                var senior = (SEMSeniorTable)Prilarix.Data.V3.HuiChuan.SEMSeniorWindowEditor;
                var reader = SemSeniorWindowCommands.SelectIdeaReader(_Index, _Columns.ToArray(), senior.IdeaId == list.ToArray());
                var commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    var parameters = new ParameterArray();
                    string localStatus = (string)item[editor.LocalStatus];
                    if (!ApplyUrlEdit(AccountId, localStatus, item, aModel, ref parameters))
                    {
                        continue;
                    }
                    _ParentIds.Add((long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId]);
                    string newStatus = ReadParameterValue(localStatus, parameters);
                    // A stored EditorTag of 0 is promoted to Update, as in the word-insert path,
                    // and other tags pass through unchanged.
                    var tag = (ETagType)(int)item[editor.EditorTag];
                    if ((int)item[editor.EditorTag] == 0)
                    {
                        parameters.Add(editor.EditorTag, (int)ETagType.Update, false);
                        tag = ETagType.Update;
                    }
                    BCommandHelper.IdeaUrlEdit(commands, (long)item[senior.IdeaId], item, parameters, tag, newStatus,
                        SemSeniorWindowCommands.UpdateIdeaParameters, SemSeniorWindowCommands.CreateInsertTagCommand);
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        // Progress steps here are half the batch size with integer division, so
                        // 401 commands report 200 steps.
                        BCommandHelper.ExCommand(_Index, commands, aProgress, DisplayFormat, commands.Count / 2);
                        commands.Clear();
                    }
                }
                // The final call sends the rows left after the last full batch of this chunk.
                BCommandHelper.ExCommand(_Index, commands, aProgress, DisplayFormat, commands.Count / 2);
            }
        }
    }
}
