/*
 * Runs batched edit and delete jobs over idea rows in the SEMSeniorPTMixedEditor table. Each
 * nested context class holds its shared state as public fields: a Progress, a DBIndex and usually
 * an account id, counters or a ConcurrentBag of parent ids. Each exposes one method that takes a
 * list of idea ids. The method reads the matching rows and turns each row into commands collected
 * in a list, which it runs through BCommandHelper.ExCommand whenever the list grows past
 * AppConfig.LargeTaskCount and once more at the end. Cancellation is checked before the read and
 * on every row, and counters are updated with Interlocked or lock.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using QuaveNor.Ellanix;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.Data.V3.Huichuan;
using Prilarix.SDKV3.Ellanix;
using log4net;
using System.Threading;
using System.Linq;
using Newtonsoft.Json;
using System.Text.RegularExpressions;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    // the callers name the data-layer table class plainly as SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.<column>
    using SEMSeniorPTMixedEditor = Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorPTMixed
    {
        /// <summary>
        /// Holds a single shared Instance and a static ColumnPredicate slot, which nothing here
        /// assigns. Its only logic matches a Parameter against the LocalStatus column.
        /// </summary>
        private sealed class DefaultParameterFilter
        {
            public static readonly DefaultParameterFilter Instance = new DefaultParameterFilter();
            public static Func<Parameter, bool> ColumnPredicate;

            /// <summary>
            /// Compares the parameter's column name with the LocalStatus column name using
            /// string.Equals, which is ordinal and case-sensitive, so a name that differs only in
            /// case does not match.
            /// </summary>
            internal bool IsLocalStatusColumn(Parameter aParameter)
            {
                return aParameter.Column.Name.Equals(SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Carries one account id so that MatchesAccount can be passed as a predicate over
        /// Account.AccItem values.
        /// </summary>
        private sealed class AccountFilter
        {
            public long AccountId;

            /// <summary>
            /// True only when the item's Aid equals AccountId exactly; AccountId starts at 0 until
            /// a caller sets it.
            /// </summary>
            internal bool MatchesAccount(QuaveNor.Ellanix.Account.AccItem aItem)
            {
                return aItem.Aid == AccountId;
            }
        }

        /// <summary>
        /// State for SyncEditorTags: progress, the database index, the columns to read and _Count,
        /// a running total of rows handled across every batch run on this instance.
        /// </summary>
        private sealed class DeleteContext
        {
            public Progress aProgress;
            public int _Count;
            public List<SqlColumn> _NeedColumn;
            public DBIndex _Index;

            /// <summary>
            /// Sorts the batch's rows by their EditorTag and handles each group differently. Rows
            /// already tagged Delete are only counted. Rows tagged Add are removed from the editor
            /// table, the idea list and the tags. All other rows are re-tagged and get new tag
            /// entries built with ETagType.Delete. For example, with 2 Delete rows, 2 Add rows and
            /// 1 other, the 2 Delete rows add 2 at once, and the two removal and marking calls add
            /// their own returned counts, so _Count rises by 5 when every call succeeds.
            /// </summary>
            internal void SyncEditorTags(List<long> ids)
            {
                // Any exception in the batch is logged and swallowed, so the caller sees no
                // failure and _Count keeps whatever was added before the fault.
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // The query joins editor rows with idea data using the caller-chosen columns,
                    // limited to this batch's ids.
                    Command lCommand = IdeaCommandFactory.SemEditorQueries.SelectEditorJoinedIdeas(_NeedColumn);
                    lCommand.WhereBuilder = SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.IdeaId == ids.ToArray();
                    List<long> addId = new List<long>();
                    List<long> updateId = new List<long>();
                    List<Parameters> listUpdate = new List<Parameters>();
                    foreach (DataReaderItem item in lCommand.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // Progress advances by one for every row read, whatever its tag, and
                        // before the tag is examined.
                        BCommandHelper.ReportProgress(aProgress, 1, BSEMSeniorPTMixed.DefaultText);
                        // EditorTag is read here as a string and converted with MyConvert.ToInt,
                        // with 0 passed as the second argument.
                        ETagType sEMSeniorSELocalTag = (ETagType)MyConvert.ToInt((string)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.EditorTag], 0);
                        if (sEMSeniorSELocalTag == ETagType.Delete)
                        {
                            // Deleted rows need no further work; they count as handled at once,
                            // and the increment is atomic on the shared counter.
                            Interlocked.Increment(ref _Count);
                        }
                        else if (sEMSeniorSELocalTag == ETagType.Add)
                        {
                            addId.Add((long)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.IdeaId]);
                        }
                        else
                        {
                            updateId.Add((long)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.IdeaId]);
                            // The match parameters for the tag store are built from the current
                            // row with the Delete tag, collected alongside the id being marked.
                            listUpdate.Add(IdeaCommandFactory.SemEditorQueries.BuildTagMatchParameters(item, ETagType.Delete));
                        }
                    }
                    // Cancellation is checked between the phases, so a cancel after the Add
                    // removals leaves the marking phase undone for this batch.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (addId != null && addId.Count > 0)
                    {
                        // Add rows are removed in three steps: first the editor rows, whose
                        // affected count feeds _Count, then the idea list entries, then their
                        // tags.
                        int iCount = IdeaCommandFactory.SemEditorQueries.DeleteEditorRowsByIds(_Index, addId);
                        lock (this)
                        {
                            _Count += iCount;
                        }
                        BSEMIdeaList.Delete(_Index, addId);
                        BTag.DeleteTag(_Index, addId, ELocalMateriayType.SEMSeniorPTMixed, true, null);
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (updateId != null && updateId.Count > 0)
                    {
                        // The returned count is the number of editor rows actually marked; it is
                        // added to _Count under the instance lock.
                        int iCount = IdeaCommandFactory.SemEditorQueries.MarkEditorTagByIds(_Index, updateId);
                        lock (this)
                        {
                            _Count += iCount;
                        }
                        // If fewer rows were marked than ids requested, an error message is
                        // logged, but the tag inserts below still run for every collected
                        // parameter set.
                        if (updateId != null && iCount < updateId.Count)
                        {
                            Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, listUpdate);
                    }
                }
                catch (Exception ex)
                {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(141244), ex);
                }
            }
        }

        /// <summary>
        /// State for DeleteMatchingIdeas: progress, the account id, the database index, the columns
        /// to read and _SuccessCount, which counts every row turned into commands.
        /// </summary>
        private sealed class DeleteContext2
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;
            public List<SqlColumn> _NeedColumns;
            public DBIndex _Index;

            /// <summary>
            /// For each row read, this builds delete-and-add commands through
            /// BCommandHelper.IdeaDeleteAdd, with the editor-insert and tag-insert factories as
            /// delegates. It runs them in chunks, calls AddMaterialID.SetUUID, and finally calls
            /// DeleteSEMSeniorPTMixed for the account and ids.
            /// </summary>
            internal void DeleteMatchingIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Command lCommand = IdeaCommandFactory.SemEditorQueries.SelectEditorJoinedIdeas(_NeedColumns);
                // With a null or empty id list no WHERE filter is set, so the query covers every
                // joined row, and the same null or empty list is then passed to
                // DeleteSEMSeniorPTMixed.
                if (ids != null && ids.Count > 0)
                {
                    lCommand.WhereBuilder = SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.IdeaId == ids.ToArray();
                }
                DataReader lDataReader = lCommand.ExecuteDataReader(_Index);
                List<Command> listCommand = new List<Command>();
                foreach (DataReaderItem item in lDataReader.Read())
                {
                    // Returning here skips running the commands still waiting in listCommand, and
                    // skips both SetUUID and the final delete.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // GetAddID is called with the account id and ELocalMateriayType.Idea once for
                    // every row, and its result is handed to IdeaDeleteAdd for that row.
                    long accountId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    string title = (string)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.Title];
                    BCommandHelper.IdeaDeleteAdd(listCommand, accountId, item,
                        new Func<long, DataReaderItem, string, Command>(IdeaCommandFactory.SemEditorQueries.CreateEditorInsertFromIdea),
                        new Func<long, DataReaderItem, ETagType, string, Command>(IdeaCommandFactory.SemEditorQueries.CreateTagInsertFromIdea), title);
                    // The row counts as a success as soon as its commands are queued, before they
                    // are executed.
                    Interlocked.Increment(ref _SuccessCount);
                    // The progress step passed to ExCommand is one third of the list size; for
                    // example, 9 queued commands report 3.
                    if (listCommand.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, listCommand, aProgress, BSEMSeniorPTMixed.DefaultText, listCommand.Count / 3);
                        listCommand.Clear();
                    }
                }
                // The final flush runs even when the list is empty, which passes a progress step
                // of 0.
                BCommandHelper.ExCommand(_Index, listCommand, aProgress, BSEMSeniorPTMixed.DefaultText, listCommand.Count / 3);
                AddMaterialID.SetUUID(AccountId);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // This runs only when no cancel arrived after the commands were executed.
                BSEMSeniorPTMixed.DeleteSEMSeniorPTMixed(AccountId, ids, null);
            }
        }

        /// <summary>
        /// State for ApplyColumnUpdates: the column to change and its new value, the database
        /// index, a ValidResult used when rebuilding status, and _SuccessCount.
        /// </summary>
        private sealed class ColumnUpdateContext
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public DBIndex _Index;
            public ValidResult _Valid;
            public int _SuccessCount;

            /// <summary>
            /// Writes aValue into aColumn for each row in the batch. A row is skipped, with
            /// progress reported, when both the stored and new values are non-null and
            /// BTag.CheckValue accepts them. Otherwise its LocalStatus JSON is rebuilt through
            /// UpdateValidStatus, and an update command plus tag commands are queued via
            /// BCommandHelper.IdeaEdit.
            /// </summary>
            internal void ApplyColumnUpdates(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DataReader lDataReader = BSEMSeniorPTMixed.BuildColumnCommand(aColumn, ids).ExecuteDataReader(_Index);
                List<Command> lCommandList = new List<Command>();
                foreach (DataReaderItem item in lDataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    object value = item[aColumn];
                    // If either the stored value or aValue is null, CheckValue is not consulted
                    // and the row is always updated.
                    if (value != null && aValue != null && BTag.CheckValue(aColumn, value, aValue))
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, BSEMSeniorPTMixed.SeparatorText);
                    }
                    else
                    {
                        // LocalStatus is stored as JSON and deserialized into a list of
                        // LocalStatusModel, and UpdateValidStatus derives the log context from
                        // that list for this column.
                        List<LocalStatusModel> lStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.LocalStatus]);
                        string logContext = BSEMSeniorPTMixed.UpdateValidStatus(_Valid, lStatus, aColumn.Name);
                        Command lWordUpdateCommand = SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.Update();
                        lWordUpdateCommand.Parameters = new Parameters[]
                        {
                            BSEMSeniorPTMixed.BuildEditorParameters(aColumn, aValue, (int)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.EditorTag], logContext, null)
                        };
                        lWordUpdateCommand.WhereBuilder = SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.IdeaId == (string)item[IdeaList.IdeaId];
                        int editorTag = (int)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.EditorTag];
                        // An EditorTag of 0 is passed to IdeaEdit as Update; the tag already
                        // placed into the update parameters above is the raw stored value.
                        if (editorTag == 0)
                        {
                            editorTag = (int)ETagType.Update;
                        }
                        var ideaId = (long)item[IdeaList.IdeaId];
                        BCommandHelper.IdeaEdit(lCommandList, lWordUpdateCommand, ideaId, item, (ETagType)editorTag, logContext,
                            new Func<long, DataReaderItem, ETagType, string, Command>(IdeaCommandFactory.SemEditorQueries.CreateTagInsertFromIdea));
                        if (lCommandList.Count > AppConfig.LargeTaskCount)
                        {
                            // Both the progress step and the success increment are half the list
                            // size; for example, 8 queued commands add 4 to _SuccessCount.
                            BCommandHelper.ExCommand(_Index, lCommandList, aProgress, BSEMSeniorPTMixed.SeparatorText, lCommandList.Count / 2);
                            Interlocked.Add(ref _SuccessCount, lCommandList.Count / 2);
                            lCommandList.Clear();
                        }
                    }
                }
                // The final flush adds half of whatever is left, so an empty list adds 0; a cancel
                // inside the loop returns before this and counts nothing for the unflushed
                // commands.
                BCommandHelper.ExCommand(_Index, lCommandList, aProgress, BSEMSeniorPTMixed.SeparatorText, lCommandList.Count / 2);
                Interlocked.Add(ref _SuccessCount, lCommandList.Count / 2);
            }
        }

        /// <summary>
        /// State for ApplyCommonWordEdits: progress, the account, the database index, the edit
        /// model and a bag that collects the PlanId of every edited row.
        /// </summary>
        private sealed class CommonEditContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordCommonEditModel wordCommonEditModel;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Each row of the batch is read with the base and editor columns. ApplyWordEditCommon
            /// fills a fresh ParameterArray and reports whether the row changed. Only changed rows
            /// record their PlanId and queue commands: insert commands when the model asks for a
            /// backup, otherwise an update-by-id plus tag insert via BCommandHelper.IdeaWordEdit.
            /// </summary>
            internal void ApplyCommonWordEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _NeedColumn = new List<SqlColumn>();
                _NeedColumn.AddRange(BSEMSeniorPTMixed.BaseColumns);
                _NeedColumn.AddRange(BSEMSeniorPTMixed.EditorColumns);
                DataReader lDataReader = IdeaCommandFactory.SemEditorQueries.SelectEditorRows(_Index, _NeedColumn.ToArray(),
                    SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.IdeaId == list.ToArray());
                List<Command> lCommandList = new List<Command>();
                foreach (DataReaderItem item in lDataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray lParameterArray = new ParameterArray();
                    string aLocalStatus = (string)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.LocalStatus];
                    // Rows for which ApplyWordEditCommon returns false produce no commands and are
                    // not counted or reported here.
                    if (BSEMSeniorPTMixed.ApplyWordEditCommon(AccountId, aLocalStatus, item, wordCommonEditModel, ref lParameterArray))
                    {
                        long aPlanId = (long)item[IdeaList.PlanId];
                        long aGroupId = (long)item[IdeaList.GroupId];
                        // ConcurrentBag keeps duplicates, so a plan with several edited rows is
                        // added once per row.
                        _ParentIds.Add(aPlanId);
                        // The title passed on is computed by GetColumnValue from the stored title
                        // and the IdeaList.Title entry of the new parameters; the description is
                        // always empty.
                        string title = BSEMSeniorPTMixed.GetColumnValue((string)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.Title], lParameterArray, IdeaList.Title);
                        string description = "";
                        string logContext = BSEMSeniorPTMixed.ReadParameterValue(aLocalStatus, lParameterArray);
                        if (wordCommonEditModel.NeedBackup)
                        {
                            BSEMSeniorPTMixed.BuildInsertCommands(AccountId, lCommandList, lParameterArray, item, title, description, logContext);
                        }
                        else
                        {
                            // A stored tag of 0 is replaced by Update both in the written
                            // parameters and in the tag passed to IdeaWordEdit; a non-zero tag is
                            // kept as it is.
                            ETagType aETagType = (ETagType)(int)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.EditorTag];
                            if ((int)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.EditorTag] == 0)
                            {
                                lParameterArray.Add(SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.EditorTag, (int?)(int)ETagType.Update, false);
                                aETagType = ETagType.Update;
                            }
                            // The stored title, not the recomputed one, is passed to IdeaWordEdit
                            // as its last argument.
                            var desc = (string)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.Title];
                            BCommandHelper.IdeaWordEdit(lCommandList, (long)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.IdeaId], item, lParameterArray,
                                aETagType, logContext,
                                new Func<long, ParameterArray, Command>(IdeaCommandFactory.SemEditorQueries.CreateUpdateByIdCommand),
                                new Func<long, DataReaderItem, ETagType, string, Command>(IdeaCommandFactory.SemEditorQueries.CreateTagInsertFromIdea), desc);
                        }
                        // Progress is reported as one third of the queued command count when each
                        // chunk is flushed.
                        if (lCommandList.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, lCommandList, aProgress, BSEMSeniorPTMixed.SeparatorText, lCommandList.Count / 3);
                            lCommandList.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, lCommandList, aProgress, BSEMSeniorPTMixed.SeparatorText, lCommandList.Count / 3);
            }
        }

        /// <summary>
        /// Same fields as CommonEditContext, with a WordDeleteEditModel in place of the common-edit
        /// model.
        /// </summary>
        private sealed class DeleteEditContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordDeleteEditModel wordDeleteEditModel;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Follows the same read, test, queue and flush sequence as ApplyCommonWordEdits, but
            /// the row test and parameter filling come from ApplyWordDeleteEdit, which takes no
            /// account id.
            /// </summary>
            internal void ApplyWordDeletes(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _NeedColumn = new List<SqlColumn>();
                _NeedColumn.AddRange(BSEMSeniorPTMixed.BaseColumns);
                _NeedColumn.AddRange(BSEMSeniorPTMixed.EditorColumns);
                DataReader lDataReader = IdeaCommandFactory.SemEditorQueries.SelectEditorRows(_Index, _NeedColumn.ToArray(),
                    SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.IdeaId == list.ToArray());
                List<Command> lCommandList = new List<Command>();
                foreach (DataReaderItem item in lDataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray lParameterArray = new ParameterArray();
                    string aLocalStatus = (string)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.LocalStatus];
                    // Only rows for which ApplyWordDeleteEdit returns true record their PlanId and
                    // get commands.
                    if (BSEMSeniorPTMixed.ApplyWordDeleteEdit(aLocalStatus, item, wordDeleteEditModel, ref lParameterArray))
                    {
                        long aPlanId = (long)item[IdeaList.PlanId];
                        long aGroupId = (long)item[IdeaList.GroupId];
                        _ParentIds.Add(aPlanId);
                        string title = BSEMSeniorPTMixed.GetColumnValue((string)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.Title], lParameterArray, IdeaList.Title);
                        string description = "";
                        string logContext = BSEMSeniorPTMixed.ReadParameterValue(aLocalStatus, lParameterArray);
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            BSEMSeniorPTMixed.BuildInsertCommands(AccountId, lCommandList, lParameterArray, item, title, description, logContext);
                        }
                        else
                        {
                            ETagType aETagType = (ETagType)(int)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.EditorTag];
                            // An unset tag of 0 is written as Update and passed on as Update,
                            // exactly as in the common-edit path.
                            if ((int)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.EditorTag] == 0)
                            {
                                lParameterArray.Add(SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.EditorTag, (int?)(int)ETagType.Update, false);
                                aETagType = ETagType.Update;
                            }
                            var desc = (string)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.Title];
                            BCommandHelper.IdeaWordEdit(lCommandList, (long)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.IdeaId], item, lParameterArray,
                                aETagType, logContext,
                                new Func<long, ParameterArray, Command>(IdeaCommandFactory.SemEditorQueries.CreateUpdateByIdCommand),
                                new Func<long, DataReaderItem, ETagType, string, Command>(IdeaCommandFactory.SemEditorQueries.CreateTagInsertFromIdea), desc);
                        }
                        // Chunks are flushed with a progress step of one third of the list size,
                        // the same as the other word-edit contexts.
                        if (lCommandList.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, lCommandList, aProgress, BSEMSeniorPTMixed.SeparatorText, lCommandList.Count / 3);
                            lCommandList.Clear();
                        }
                    }
                }
                // Rows still queued after the loop are run here; a cancel inside the loop returns
                // before this point.
                BCommandHelper.ExCommand(_Index, lCommandList, aProgress, BSEMSeniorPTMixed.SeparatorText, lCommandList.Count / 3);
            }
        }

        /// <summary>
        /// Same fields as the other word-edit contexts, plus a Regex that is shared by every row
        /// processed through this instance.
        /// </summary>
        private sealed class ReplaceEditContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordReplaceEditModel wordReplaceEditModel;
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Follows the same sequence as the other word-edit methods, with ReplaceText given the
            /// account, the row, the replace model and _Regex to decide whether the row changes and
            /// to fill its parameters.
            /// </summary>
            internal void ApplyWordReplacements(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _NeedColumn = new List<SqlColumn>();
                _NeedColumn.AddRange(BSEMSeniorPTMixed.BaseColumns);
                _NeedColumn.AddRange(BSEMSeniorPTMixed.EditorColumns);
                DataReader lDataReader = IdeaCommandFactory.SemEditorQueries.SelectEditorRows(_Index, _NeedColumn.ToArray(),
                    SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.IdeaId == list.ToArray());
                List<Command> lCommandList = new List<Command>();
                foreach (DataReaderItem item in lDataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray lParameterArray = new ParameterArray();
                    string aLocalStatus = (string)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.LocalStatus];
                    if (BSEMSeniorPTMixed.ReplaceText(AccountId, aLocalStatus, item, wordReplaceEditModel, _Regex, ref lParameterArray))
                    {
                        long aPlanId = (long)item[IdeaList.PlanId];
                        long aGroupId = (long)item[IdeaList.GroupId];
                        _ParentIds.Add(aPlanId);
                        string title = BSEMSeniorPTMixed.GetColumnValue((string)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.Title], lParameterArray, IdeaList.Title);
                        string description = "";
                        // The log context is built from LocalStatus read again from the row, which
                        // is the same value held in aLocalStatus.
                        string logContext = BSEMSeniorPTMixed.ReadParameterValue((string)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.LocalStatus], lParameterArray);
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            BSEMSeniorPTMixed.BuildInsertCommands(AccountId, lCommandList, lParameterArray, item, title, description, logContext);
                        }
                        else
                        {
                            ETagType aETagType = (ETagType)(int)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.EditorTag];
                            // A stored tag of 0 is promoted to Update in both the parameters and
                            // the tag argument.
                            if ((int)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.EditorTag] == 0)
                            {
                                lParameterArray.Add(SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.EditorTag, (int?)(int)ETagType.Update, false);
                                aETagType = ETagType.Update;
                            }
                            var desc = (string)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.Title];
                            BCommandHelper.IdeaWordEdit(lCommandList, (long)item[SEMSeniorPTMixedEditor.SEMSeniorPTMixedEditor.IdeaId], item, lParameterArray,
                                aETagType, logContext,
                                new Func<long, ParameterArray, Command>(IdeaCommandFactory.SemEditorQueries.CreateUpdateByIdCommand),
                                new Func<long, DataReaderItem, ETagType, string, Command>(IdeaCommandFactory.SemEditorQueries.CreateTagInsertFromIdea), desc);
                        }
                        // Full chunks are run and cleared so the command list never holds much
                        // more than AppConfig.LargeTaskCount entries.
                        if (lCommandList.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, lCommandList, aProgress, BSEMSeniorPTMixed.SeparatorText, lCommandList.Count / 3);
                            lCommandList.Clear();
                        }
                    }
                }
                // A final flush runs the remaining commands when the loop ends without a cancel.
                BCommandHelper.ExCommand(_Index, lCommandList, aProgress, BSEMSeniorPTMixed.SeparatorText, lCommandList.Count / 3);
            }
        }

        private sealed partial class IdeaWordEditWorker
        {
            /// <summary>
            /// Same fields as the other word-edit contexts, with a WordInsertEditModel as the edit
            /// model.
            /// </summary>
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordInsertEditModel wordInsertEditModel;
            public ConcurrentBag<long> _ParentIds;
        }
    }
}
