/*
 * Nested worker classes of BSEMSubChain that each carry the state of one bulk operation (progress,
 * database index, account, edit model, counters) in public fields and expose one method that
 * handles a batch of idea ids. Each method reads the batch's rows from the senior sub-chain editor
 * table. It checks progress cancellation before the query and again for each row. It collects
 * write commands and flushes them whenever the list grows past AppConfig.LargeTaskCount, then once
 * more at the end. Counters are updated with Interlocked or under a lock on PendingStatus, and
 * plan ids go into a ConcurrentBag, so one instance can take batches from several threads.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;

using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using SemSeniorEditorQueries;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSubChain
    {
        /// <summary>
        /// Serializable singleton whose only logic is a predicate that picks out the parameter
        /// bound to the LocalStatus column; ColumnFilter has the matching delegate shape, so
        /// Instance.MatchesLocalStatus can be stored in it.
        /// </summary>
        [Serializable]
        private sealed class LocalStatusColumnFilter
        {
            public static readonly LocalStatusColumnFilter Instance = new LocalStatusColumnFilter();
            public static Func<Parameter, bool> ColumnFilter;

            /// <summary>
            /// string.Equals(string) is ordinal and case-sensitive; a parameter whose Column or
            /// Name is null throws here instead of returning false.
            /// </summary>
            internal bool MatchesLocalStatus(Parameter parameter)
            {
                return parameter.Column.Name.Equals(SEMSeniorSubChainEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Captures an account id so that MatchesAccount can be passed as a predicate over AccItem
        /// lists, matching on Aid equality.
        /// </summary>
        private sealed class AccountIdFilter
        {
            public long AccountId;

            internal bool MatchesAccount(AccItem account)
            {
                return account.Aid == AccountId;
            }
        }

        /// <summary>
        /// State shared by all batches of one delete run; _Count accumulates the number of ideas
        /// handled across batches and is read by the caller afterwards.
        /// </summary>
        private sealed class DeleteState
        {
            public Progress aProgress;
            public int _Count;
            public List<SqlColumn> _NeedColumn;
            public DBIndex _Index;

            /// <summary>
            /// Splits the batch by editor tag: rows already tagged Delete are only counted, rows
            /// tagged Add are removed outright, and every other row is marked deleted and gets a
            /// Delete tag entry. Any exception is logged and swallowed, so a failed batch only
            /// shows up as a lower _Count.
            /// </summary>
            internal void ApplyTagChanges(List<long> ids)
            {
                try
                {
                    // Cancellation is checked before the query, per row and between the write
                    // phases, so a cancel stops the work without rolling back phases that already
                    // ran.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    Command command = SemSeniorEditorCommands.BuildIdeaSelect(_NeedColumn);
                    command.WhereBuilder = SEMSeniorSubChainEditor.IdeaId == ids.ToArray();
                    List<long> addedIds = new List<long>();
                    List<long> updatedIds = new List<long>();
                    List<Parameters> tagParameters = new List<Parameters>();
                    foreach (DataReaderItem item in command.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        BCommandHelper.ReportProgress(aProgress, 1, PendingStatus);
                        // The tag is read as text and parsed with a default of 0, so a missing or
                        // non-numeric value is treated as tag value 0.
                        ETagType tagType = (ETagType)MyConvert.ToInt((string)item[SEMSeniorSubChainEditor.EditorTag], 0);
                        if (tagType == ETagType.Delete)
                        {
                            // An idea already tagged Delete needs no write and counts as handled
                            // immediately.
                            Interlocked.Increment(ref _Count);
                        }
                        else if (tagType == ETagType.Add)
                        {
                            addedIds.Add((long)item[SEMSeniorSubChainEditor.IdeaId]);
                        }
                        else
                        {
                            updatedIds.Add((long)item[SEMSeniorSubChainEditor.IdeaId]);
                            // Tag parameters are built from the row as it was read, before the
                            // mark below, one Delete entry per updated id, so tagParameters and
                            // updatedIds stay the same length.
                            tagParameters.Add(SemSeniorEditorCommands.BuildTagFilterParameters(item, ETagType.Delete));
                        }
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (addedIds.Count > 0)
                    {
                        // Deleting locally added ideas removes the editor rows first, then the
                        // idea list rows, then their tags; the deleted row count, not the id
                        // count, is added to _Count.
                        int deletedCount = SemSeniorEditorCommands.DeleteByIds(_Index, addedIds);
                        lock (PendingStatus)
                        {
                            _Count += deletedCount;
                        }
                        BSEMIdeaList.Delete(_Index, addedIds);
                        BTag.DeleteTag(_Index, addedIds, ELocalMateriayType.SEMSubChain, true, null);
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (updatedIds.Count > 0)
                    {
                        // MarkEditorTagByIds returns how many rows it changed; for example, 50 ids
                        // with 48 marked adds 48 to _Count and logs an error, but tags are still
                        // inserted for all 50.
                        int markedCount = SemSeniorEditorCommands.MarkEditorTagByIds(_Index, updatedIds);
                        lock (PendingStatus)
                        {
                            _Count += markedCount;
                        }
                        if (markedCount < updatedIds.Count)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, tagParameters);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(182746), ex);
                }
            }
        }

        /// <summary>
        /// State for deleting ideas and re-adding them: each selected idea is copied under a
        /// freshly allocated id, and the original ids are deleted only after all copies have been
        /// written.
        /// </summary>
        private sealed class DeleteReAddState
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;
            public List<SqlColumn> _NeedColumns;
            public DBIndex _Index;

            /// <summary>
            /// _SuccessCount is incremented when a copy's commands are queued, before they run, so
            /// it counts queued copies, not confirmed inserts.
            /// </summary>
            internal void AddIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Command command = SemSeniorEditorCommands.BuildIdeaSelect(_NeedColumns);
                // With a null or empty id list no filter is set, so the select reads every row the
                // command returns from the table.
                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = SEMSeniorSubChainEditor.IdeaId == ids.ToArray();
                }
                DataReader reader = command.ExecuteDataReader(_Index);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Each row gets a new id from AddMaterialID for this account; SetUUID is
                    // called once after the final flush, after all ids have been taken.
                    long newId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    string title = (string)item[SEMSeniorSubChainEditor.Title];
                    BCommandHelper.IdeaDeleteAdd(commands, newId, item, SemSeniorEditorCommands.BuildInsertForIdea, SemSeniorEditorCommands.InsertTagFromReader, title);
                    Interlocked.Increment(ref _SuccessCount);
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        // A third of the command count is passed as the progress step; for
                        // example, 302 queued commands report 100.
                        BCommandHelper.ExCommand(_Index, commands, aProgress, PendingStatus, commands.Count / 3);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, PendingStatus, commands.Count / 3);
                AddMaterialID.SetUUID(AccountId);
                // If cancellation happens after the inserts, the copies remain and the originals
                // are not deleted.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // DeleteSeniorSubChain receives the same ids that were used to select the rows,
                // including a null or empty list.
                DeleteSeniorSubChain(AccountId, ids, null);
            }
        }

        /// <summary>
        /// State for setting one column (aColumn) to one value (aValue) on every idea in a batch,
        /// merging the validation result in _Valid into each row's local status JSON.
        /// </summary>
        private sealed class ColumnUpdateWorker
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public DBIndex _Index;
            public ValidResult _Valid;
            public int _SuccessCount;

            /// <summary>
            /// Rows whose current value already matches are skipped with a progress tick; all
            /// others get an update plus whatever IdeaEdit adds, flushed in chunks.
            /// </summary>
            internal void UpdateColumnValues(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DataReader reader = SelectIdeaStatusByIds(aColumn, ids).ExecuteDataReader(_Index);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    object oldValue = item[aColumn];
                    // The skip applies only when both values are non-null and BTag.CheckValue
                    // accepts them; a null old or new value always leads to a write.
                    if (oldValue != null && aValue != null && BTag.CheckValue(aColumn, oldValue, aValue))
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, ExecuteTag);
                    }
                    else
                    {
                        // The stored local status JSON is deserialized, the validation outcome for
                        // this column is merged in, and the result is written back with the new
                        // value.
                        List<LocalStatusModel> localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)item[SEMSeniorSubChainEditor.LocalStatus]);
                        string message = UpdateValidStatusJson(_Valid, localStatus, aColumn.Name);
                        Command command = SEMSeniorSubChainEditor.Update();
                        command.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, (int)item[SEMSeniorSubChainEditor.EditorTag], message, null) };
                        command.WhereBuilder = SEMSeniorSubChainEditor.IdeaId == (string)item[IdeaList.IdeaId];
                        int tagType = (int)item[SEMSeniorSubChainEditor.EditorTag];
                        // An untouched row (None) becomes Update; rows already tagged Add or
                        // Delete keep their tag so their pending state is preserved.
                        if (tagType == (int)ETagType.None)
                        {
                            tagType = (int)ETagType.Update;
                        }
                        long ideaId = (long)item[IdeaList.IdeaId];
                        BCommandHelper.IdeaEdit(commands, command, ideaId, item, (ETagType)tagType, message, SemSeniorEditorCommands.InsertTagFromReader);
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteTag, commands.Count / 2);
                            // Success is counted as half the flushed commands; for example, a
                            // flush of 1002 commands adds 501.
                            _SuccessCount += commands.Count / 2;
                            commands.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteTag, commands.Count / 2);
                _SuccessCount += commands.Count / 2;
            }
        }

        /// <summary>
        /// State for applying a common word edit from wordCommonEditModel to a batch of ideas; the
        /// plan ids of changed ideas are collected in _ParentIds for the caller.
        /// </summary>
        private sealed class WordCommonEditState
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordCommonEditModel wordCommonEditModel;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyWordCommonEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The select reads ideaColumns plus ColumnsCounts, so each row carries every value
                // the edit helpers and the re-insert path need.
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(ideaColumns);
                columns.AddRange(ColumnsCounts);
                DataReader reader = SemSeniorEditorCommands.SelectReader(_Index, columns.ToArray(), SEMSeniorSubChainEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[SEMSeniorSubChainEditor.LocalStatus];
                    // ApplyCommonEdits fills parameters by reference and returns whether anything
                    // changed; unchanged rows produce no commands and add no plan id.
                    if (ApplyCommonEdits(AccountId, localStatus, item, wordCommonEditModel, ref parameters))
                    {
                        long planId = (long)item[IdeaList.PlanId];
                        // One plan id is added per changed idea, so the bag can hold the same plan
                        // id several times.
                        _ParentIds.Add(planId);
                        string newTitle = ResolveColumnParameter((string)item[SEMSeniorSubChainEditor.Title], parameters, IdeaList.Title);
                        string emptyValue = "";
                        string newLocalStatus = ResolveParameterValue(localStatus, parameters);
                        // With NeedBackup the edited idea is written through insert commands built
                        // from the new title and local status; otherwise the existing row is
                        // updated by id.
                        if (wordCommonEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, commands, parameters, item, newTitle, emptyValue, newLocalStatus);
                        }
                        else
                        {
                            ETagType tagType = (ETagType)(int)item[SEMSeniorSubChainEditor.EditorTag];
                            // An untouched row is switched to Update both in the written
                            // parameters and in the tag passed to IdeaWordEdit, so the stored row
                            // and the tag entry agree.
                            if ((int)item[SEMSeniorSubChainEditor.EditorTag] == (int)ETagType.None)
                            {
                                parameters.Add(SEMSeniorSubChainEditor.EditorTag, (int)ETagType.Update, false);
                                tagType = ETagType.Update;
                            }
                            string oldTitle = (string)item[SEMSeniorSubChainEditor.Title];
                            BCommandHelper.IdeaWordEdit(commands, (long)item[SEMSeniorSubChainEditor.IdeaId], item, parameters, tagType, newLocalStatus, SemSeniorEditorCommands.BuildUpdateById, SemSeniorEditorCommands.InsertTagFromReader, oldTitle);
                        }
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // A third of the command count is reported as progress, as in the
                            // other word workers.
                            BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteTag, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteTag, commands.Count / 3);
            }
        }

        /// <summary>
        /// State for applying a word deletion from wordDeleteEditModel; it follows the same flow as
        /// the common edit, except that ApplyDeleteEdits does not take the account id.
        /// </summary>
        private sealed class WordDeleteEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordDeleteEditModel wordDeleteEditModel;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyWordDeleteEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(ideaColumns);
                columns.AddRange(ColumnsCounts);
                DataReader reader = SemSeniorEditorCommands.SelectReader(_Index, columns.ToArray(), SEMSeniorSubChainEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[SEMSeniorSubChainEditor.LocalStatus];
                    // Only rows for which ApplyDeleteEdits reports a change go on to the backup or
                    // update path below.
                    if (ApplyDeleteEdits(localStatus, item, wordDeleteEditModel, ref parameters))
                    {
                        long planId = (long)item[IdeaList.PlanId];
                        _ParentIds.Add(planId);
                        string newTitle = ResolveColumnParameter((string)item[SEMSeniorSubChainEditor.Title], parameters, IdeaList.Title);
                        string emptyValue = "";
                        string newLocalStatus = ResolveParameterValue(localStatus, parameters);
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, commands, parameters, item, newTitle, emptyValue, newLocalStatus);
                        }
                        else
                        {
                            ETagType tagType = (ETagType)(int)item[SEMSeniorSubChainEditor.EditorTag];
                            // Rows with tag None are written as Update; other tags are passed
                            // through unchanged.
                            if ((int)item[SEMSeniorSubChainEditor.EditorTag] == (int)ETagType.None)
                            {
                                parameters.Add(SEMSeniorSubChainEditor.EditorTag, (int)ETagType.Update, false);
                                tagType = ETagType.Update;
                            }
                            string oldTitle = (string)item[SEMSeniorSubChainEditor.Title];
                            BCommandHelper.IdeaWordEdit(commands, (long)item[SEMSeniorSubChainEditor.IdeaId], item, parameters, tagType, newLocalStatus, SemSeniorEditorCommands.BuildUpdateById, SemSeniorEditorCommands.InsertTagFromReader, oldTitle);
                        }
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteTag, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }
                // The final flush sends whatever remains below the LargeTaskCount threshold.
                BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteTag, commands.Count / 3);
            }
        }

        /// <summary>
        /// State for a word replacement from wordReplaceEditModel; _Regex is handed to
        /// ApplyReplaceEdits for each row along with the account id.
        /// </summary>
        private sealed class WordReplaceEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordReplaceEditModel wordReplaceEditModel;
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyWordReplaceEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(ideaColumns);
                columns.AddRange(ColumnsCounts);
                DataReader reader = SemSeniorEditorCommands.SelectReader(_Index, columns.ToArray(), SEMSeniorSubChainEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[SEMSeniorSubChainEditor.LocalStatus];
                    // A row changes only when ApplyReplaceEdits reports a change; the same Regex
                    // instance is used for every row of every batch this worker handles.
                    if (ApplyReplaceEdits(AccountId, localStatus, item, wordReplaceEditModel, _Regex, ref parameters))
                    {
                        long planId = (long)item[IdeaList.PlanId];
                        _ParentIds.Add(planId);
                        string newTitle = ResolveColumnParameter((string)item[SEMSeniorSubChainEditor.Title], parameters, IdeaList.Title);
                        string emptyValue = "";
                        // The local status is read again from the row here; it is the same value
                        // that was passed to ApplyReplaceEdits above.
                        string newLocalStatus = ResolveParameterValue((string)item[SEMSeniorSubChainEditor.LocalStatus], parameters);
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, commands, parameters, item, newTitle, emptyValue, newLocalStatus);
                        }
                        else
                        {
                            ETagType tagType = (ETagType)(int)item[SEMSeniorSubChainEditor.EditorTag];
                            // Untouched rows are promoted to Update before the in-place edit, as
                            // in the other word workers.
                            if ((int)item[SEMSeniorSubChainEditor.EditorTag] == (int)ETagType.None)
                            {
                                parameters.Add(SEMSeniorSubChainEditor.EditorTag, (int)ETagType.Update, false);
                                tagType = ETagType.Update;
                            }
                            string oldTitle = (string)item[SEMSeniorSubChainEditor.Title];
                            BCommandHelper.IdeaWordEdit(commands, (long)item[SEMSeniorSubChainEditor.IdeaId], item, parameters, tagType, newLocalStatus, SemSeniorEditorCommands.BuildUpdateById, SemSeniorEditorCommands.InsertTagFromReader, oldTitle);
                        }
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteTag, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteTag, commands.Count / 3);
            }
        }

        private sealed partial class WordEditWorker
        {
            /// <summary>
            /// State for inserting words from wordInsertEditModel, with the same progress, account,
            /// index and plan id bag fields as the other word workers.
            /// </summary>
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordInsertEditModel wordInsertEditModel;
            public ConcurrentBag<long> _ParentIds;
        }
    }
}
