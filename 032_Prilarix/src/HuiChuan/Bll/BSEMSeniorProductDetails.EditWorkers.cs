/*
 * Worker classes that each hold the settings for one batch edit over editor rows keyed by idea id,
 * and each exposes one method that takes a list of idea ids. Each method selects the matching
 * editor rows, checks the optional Progress for cancellation before and during the loop, and turns
 * each row into commands. Those commands are either run directly or collected in a pending list.
 * The pending list is flushed through BCommandHelper.ExCommand whenever it grows past
 * AppConfig.LargeTaskCount, and once more after the loop. Results leave a worker through public
 * counters or through a ConcurrentBag of plan ids, and some counters are updated with Interlocked
 * or under a lock so that several threads can share one instance.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using SemEditorData;
using HuiChuanTables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorProductDetails
    {
        /// <summary>
        /// Holds a shared instance and a static predicate slot; MatchesLocalStatus picks out the
        /// parameter that targets the editor table's LocalStatus column.
        /// </summary>
        private sealed class ColumnFilter
        {
            public static readonly ColumnFilter Shared = new ColumnFilter();
            /// <summary>
            /// Starts as null; whoever reads it must assign it first or check for null.
            /// </summary>
            public static Func<Parameter, bool> FilterDelegate;

            internal bool MatchesLocalStatus(Parameter parameter)
            {
                // Matches on the column name with ordinal, case-sensitive string equality, so any
                // Column object carrying the same name matches, not only the table's own instance.
                return parameter.Column.Name.Equals(HuiChuanTables.SEMSeniorProductDetailsEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// A predicate object that captures one account id, so MatchesAccount can be passed where a
        /// Func over AccItem is expected.
        /// </summary>
        private sealed class AccountFilter
        {
            /// <summary>
            /// Defaults to 0 until set, in which case only items whose Aid is 0 match.
            /// </summary>
            public long AccountId;

            internal bool MatchesAccount(AccItem item)
            {
                return item.Aid == AccountId;
            }
        }

        /// <summary>
        /// Sorts each selected editor row by its EditorTag. Rows already tagged Delete are only
        /// counted, rows tagged Add are removed outright together with their idea list rows and
        /// tags, and all other rows have their tag updated and get delete-tag records inserted.
        /// </summary>
        private sealed class IdeaSyncWorker
        {
            /// <summary>
            /// May be null; every cancellation check treats null as not cancelled.
            /// </summary>
            public Progress aProgress;
            /// <summary>
            /// Running total of affected rows; it is bumped with Interlocked for each Delete row
            /// and under lock(DefaultText) for the bulk delete and update counts.
            /// </summary>
            public int _Count;
            public List<SqlColumn> _NeedColumn;
            public DBIndex _Index;

            /// <summary>
            /// Checks for cancellation at four points: before the query, per row, before the delete
            /// phase and before the update phase. A cancel at any of them returns without running
            /// the later phases.
            /// </summary>
            internal void SyncIdeas(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    Command selectCommand = EditorQueries.SelectEditorWithIdeas(_NeedColumn);
                    selectCommand.WhereBuilder = HuiChuanTables.SEMSeniorProductDetailsEditor.IdeaId == ids.ToArray();
                    List<long> addedIds = new List<long>();
                    List<long> changedIds = new List<long>();
                    List<Parameters> tagParameters = new List<Parameters>();
                    foreach (DataReaderItem row in selectCommand.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        BCommandHelper.ReportProgress(aProgress, 1, DefaultText);
                        // Here the tag is read as a string and converted with MyConvert, with 0
                        // passed as the fallback value.
                        ETagType tag = (ETagType)MyConvert.ToInt((string)row[HuiChuanTables.SEMSeniorProductDetailsEditor.EditorTag], 0);
                        // A row already marked Delete needs no new command; it only adds one to
                        // _Count.
                        if (tag == ETagType.Delete)
                        {
                            Interlocked.Increment(ref _Count);
                        }
                        else if (tag == ETagType.Add)
                        {
                            // Add-tagged ids are gathered here and deleted in bulk after the loop
                            // instead of being re-tagged.
                            addedIds.Add((long)row[HuiChuanTables.SEMSeniorProductDetailsEditor.IdeaId]);
                        }
                        else
                        {
                            changedIds.Add((long)row[HuiChuanTables.SEMSeniorProductDetailsEditor.IdeaId]);
                            // One tag-match parameter set is built per changed row with
                            // ETagType.Delete, so the later InsertTag call writes exactly one
                            // record per id in changedIds.
                            tagParameters.Add(EditorQueries.BuildTagMatchParameters(row, ETagType.Delete));
                        }
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (addedIds != null && addedIds.Count > 0)
                    {
                        // The editor rows go first and their count is added under the lock; the
                        // idea list rows and tags for the same ids are deleted afterwards.
                        int removedCount = EditorQueries.DeleteByIdeaIds(_Index, addedIds);
                        lock (DefaultText)
                        {
                            _Count += removedCount;
                        }
                        BSEMIdeaList.Delete(_Index, addedIds);
                        BTag.DeleteTag(_Index, addedIds, ELocalMateriayType.SEMSeniorProductDetails, true, null);
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (changedIds != null && changedIds.Count > 0)
                    {
                        // The update returns how many editor rows it touched. For example, if 5
                        // ids were collected and 3 rows were updated, the error message is logged,
                        // _Count still grows by 3, and tags are still inserted for all 5.
                        int updatedCount = EditorQueries.UpdateEditorTagByIdeaIds(_Index, changedIds);
                        lock (DefaultText)
                        {
                            _Count += updatedCount;
                        }
                        if (changedIds != null && updatedCount < changedIds.Count)
                        {
                            Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        // Tags are inserted only after the editor tags were updated.
                        BTag.InsertTag(_Index, tagParameters);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is logged and not rethrown, so the caller sees a normal
                    // return; _Count keeps whatever was added before the failure.
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(140806), ex);
                }
            }
        }

        /// <summary>
        /// Re-creates each selected editor row under a freshly issued idea id and counts the rows
        /// handled. When the loop completes without cancellation it deletes the original rows for
        /// the same ids.
        /// </summary>
        private sealed class IdeaAddWorker
        {
            public Progress aProgress;
            public long AccountId;
            /// <summary>
            /// Incremented once per row as soon as its commands are queued, before they run, so it
            /// counts queued rows, not confirmed writes.
            /// </summary>
            public int _SuccessCount;
            public List<SqlColumn> _NeedColumns;
            public DBIndex _Index;

            internal void AddIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Command selectCommand = EditorQueries.SelectEditorWithIdeas(_NeedColumns);
                // When ids is null or empty no filter is set, so the select covers every editor
                // row, and that same ids value is then passed to the final delete.
                if (ids != null && ids.Count > 0)
                {
                    selectCommand.WhereBuilder = HuiChuanTables.SEMSeniorProductDetailsEditor.IdeaId == ids.ToArray();
                }
                DataReader reader = selectCommand.ExecuteDataReader(_Index);
                List<Command> pending = new List<Command>();
                foreach (DataReaderItem row in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        // Cancelling inside the loop returns at once: commands still pending are
                        // never executed, and SetUUID is not called.
                        return;
                    }
                    // A new idea id is taken per row from AddMaterialID for this account. SetUUID
                    // runs only after all rows have drawn their ids.
                    long newIdeaId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    string title = (string)row[HuiChuanTables.SEMSeniorProductDetailsEditor.Title];
                    // IdeaDeleteAdd appends the commands for one row to pending. It uses the two
                    // EditorQueries builders for the editor insert and the tag insert, and the
                    // row's title as content.
                    BCommandHelper.IdeaDeleteAdd(pending, newIdeaId, row, new Func<long, DataReaderItem, string, Command>(EditorQueries.BuildEditorInsertFromReader), new Func<long, DataReaderItem, ETagType, string, Command>(EditorQueries.BuildTagInsertFromReader), title);
                    Interlocked.Increment(ref _SuccessCount);
                    if (pending.Count > AppConfig.LargeTaskCount)
                    {
                        // The last argument is a third of the pending count; for example, 301
                        // pending commands pass 100.
                        BCommandHelper.ExCommand(_Index, pending, aProgress, DefaultText, pending.Count / 3);
                        pending.Clear();
                    }
                }
                // Final flush of whatever remains, which may be an empty list.
                BCommandHelper.ExCommand(_Index, pending, aProgress, DefaultText, pending.Count / 3);
                AddMaterialID.SetUUID(AccountId);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Runs only if no cancel was seen after the last flush, so a cancel at that point
                // leaves both the new rows and the originals in place.
                DeleteSEMSeniorProductDetails(AccountId, ids, null);
            }
        }

        /// <summary>
        /// Sets one column to one value on each selected editor row. A row is skipped when
        /// BTag.CheckValue says its current value already matches; otherwise the worker queues an
        /// update along with a refreshed local status and a tag record.
        /// </summary>
        private sealed class ValueUpdateWorker
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public DBIndex _Index;
            /// <summary>
            /// Passed to UpdateLocalStatus to decide the row's new local status string.
            /// </summary>
            public ValidResult _Valid;
            /// <summary>
            /// Grows by half of each flushed batch, so this count assumes two commands per edited
            /// row; for example, 10 pending commands add 5. It is not updated with Interlocked.
            /// </summary>
            public int _SuccessCount;

            internal void UpdateValues(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DataReader reader = SelectEditorRows(aColumn, ids).ExecuteDataReader(_Index);
                List<Command> pending = new List<Command>();
                foreach (DataReaderItem row in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    object currentValue = row[aColumn];
                    // If either the stored value or the new value is null, the comparison is
                    // skipped and the row is always updated.
                    if (currentValue != null && aValue != null && BTag.CheckValue(aColumn, currentValue, aValue))
                    {
                        // A skipped row still advances progress by one, so progress covers every
                        // selected row, not only the changed ones.
                        BCommandHelper.ReportProgress(aProgress, 1, CommandName);
                    }
                    else
                    {
                        // LocalStatus is stored as JSON; it is parsed, adjusted for this column,
                        // and re-serialised by UpdateLocalStatus.
                        List<LocalStatusModel> statusList = MyJson.Deserialize<List<LocalStatusModel>>((string)row[HuiChuanTables.SEMSeniorProductDetailsEditor.LocalStatus]);
                        string localStatus = UpdateLocalStatus(_Valid, statusList, aColumn.Name);
                        Command updateCommand = HuiChuanTables.SEMSeniorProductDetailsEditor.Update(Array.Empty<Parameter>());
                        // BuildParameters receives the EditorTag as read, before the 0-to-2
                        // promotion below.
                        updateCommand.Parameters = new Parameters[] { BuildParameters(aColumn, aValue, (int)row[HuiChuanTables.SEMSeniorProductDetailsEditor.EditorTag], localStatus, null) };
                        updateCommand.WhereBuilder = HuiChuanTables.SEMSeniorProductDetailsEditor.IdeaId == (string)row[HuiChuanTables.IdeaList.IdeaId];
                        int editorTag = (int)row[HuiChuanTables.SEMSeniorProductDetailsEditor.EditorTag];
                        // An untouched row (tag 0) is treated as tag 2, the value the word workers
                        // pair with ETagType.Update, when its tag record is built.
                        if (editorTag == 0)
                        {
                            editorTag = 2;
                        }
                        long ideaId = (long)row[HuiChuanTables.IdeaList.IdeaId];
                        BCommandHelper.IdeaEdit(pending, updateCommand, ideaId, row, (ETagType)editorTag, localStatus, new Func<long, DataReaderItem, ETagType, string, Command>(EditorQueries.BuildTagInsertFromReader));
                        if (pending.Count > AppConfig.LargeTaskCount)
                        {
                            // The batch is executed before the count grows, and the list is
                            // cleared only after both.
                            BCommandHelper.ExCommand(_Index, pending, aProgress, CommandName, pending.Count / 2);
                            _SuccessCount += pending.Count / 2;
                            pending.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, pending, aProgress, CommandName, pending.Count / 2);
                // The last flush is counted the same way; an empty list adds 0.
                _SuccessCount += pending.Count / 2;
            }
        }

        /// <summary>
        /// Applies a common word edit to each selected row. UpdateCommonWordEdit fills the change
        /// set and reports whether the row changed, and unchanged rows produce no commands. For
        /// each changed row, either backup insert commands or an in-place update with a tag record
        /// is queued.
        /// </summary>
        private sealed class WordCommonEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordCommonEditModel wordCommonEditModel;
            /// <summary>
            /// Receives the plan id of every changed row, once per row, so the same plan id can
            /// appear many times.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;

            internal void ProcessWords(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(DeleteColumns);
                // Reads both the base and the delete column sets, because the backup path and the
                // tag builders use values from the same row.
                DataReader reader = EditorQueries.SelectEditorReader(_Index, columns.ToArray(), HuiChuanTables.SEMSeniorProductDetailsEditor.IdeaId == list.ToArray());
                List<Command> pending = new List<Command>();
                foreach (DataReaderItem row in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray changes = new ParameterArray();
                    string localStatus = (string)row[HuiChuanTables.SEMSeniorProductDetailsEditor.LocalStatus];
                    if (UpdateCommonWordEdit(AccountId, localStatus, row, wordCommonEditModel, ref changes))
                    {
                        long planId = (long)row[HuiChuanTables.IdeaList.PlanId];
                        _ParentIds.Add(planId);
                        // Works out the title as it will be after the change set is applied,
                        // starting from the current title.
                        string newTitle = FindColumnValue((string)row[HuiChuanTables.SEMSeniorProductDetailsEditor.Title], changes, HuiChuanTables.IdeaList.Title);
                        string remark = "";
                        // The edit content comes from the current local status combined with the
                        // pending changes.
                        string editContent = GetParameterValue(localStatus, changes);
                        if (wordCommonEditModel.NeedBackup)
                        {
                            // With backup on, BuildInsertCommands writes new records carrying the
                            // changes instead of updating the row in place.
                            BuildInsertCommands(AccountId, pending, changes, row, newTitle, remark, editContent);
                        }
                        else
                        {
                            ETagType tag = (ETagType)(int)row[HuiChuanTables.SEMSeniorProductDetailsEditor.EditorTag];
                            // A row still at tag 0 gets EditorTag 2 added to its changes and is
                            // recorded as Update; any other tag is kept as read.
                            if ((int)row[HuiChuanTables.SEMSeniorProductDetailsEditor.EditorTag] == 0)
                            {
                                changes.Add(HuiChuanTables.SEMSeniorProductDetailsEditor.EditorTag, (int?)2, false);
                                tag = ETagType.Update;
                            }
                            // The title before the edit goes to the tag record as its content.
                            string aContent = (string)row[HuiChuanTables.SEMSeniorProductDetailsEditor.Title];
                            BCommandHelper.IdeaWordEdit(pending, (long)row[HuiChuanTables.SEMSeniorProductDetailsEditor.IdeaId], row, changes, tag, editContent, new Func<long, ParameterArray, Command>(EditorQueries.BuildEditorUpdateByIdea), new Func<long, DataReaderItem, ETagType, string, Command>(EditorQueries.BuildTagInsertFromReader), aContent);
                        }
                        if (pending.Count > AppConfig.LargeTaskCount)
                        {
                            // Batches are flushed with a third of the pending count as the last
                            // argument, the same as in the add worker.
                            BCommandHelper.ExCommand(_Index, pending, aProgress, CommandName, pending.Count / 3);
                            pending.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, pending, aProgress, CommandName, pending.Count / 3);
            }
        }

        /// <summary>
        /// Same flow as the common word edit worker, except that ApplyWordDelete decides whether a
        /// row changes and what its change set holds.
        /// </summary>
        private sealed class WordDeleteWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordDeleteEditModel wordDeleteEditModel;
            public ConcurrentBag<long> _ParentIds;

            internal void DeleteWords(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(DeleteColumns);
                DataReader reader = EditorQueries.SelectEditorReader(_Index, columns.ToArray(), HuiChuanTables.SEMSeniorProductDetailsEditor.IdeaId == list.ToArray());
                List<Command> pending = new List<Command>();
                foreach (DataReaderItem row in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray changes = new ParameterArray();
                    string localStatus = (string)row[HuiChuanTables.SEMSeniorProductDetailsEditor.LocalStatus];
                    // Rows for which ApplyWordDelete returns false produce no commands and add no
                    // plan id.
                    if (ApplyWordDelete(localStatus, row, wordDeleteEditModel, ref changes))
                    {
                        long planId = (long)row[HuiChuanTables.IdeaList.PlanId];
                        _ParentIds.Add(planId);
                        string newTitle = FindColumnValue((string)row[HuiChuanTables.SEMSeniorProductDetailsEditor.Title], changes, HuiChuanTables.IdeaList.Title);
                        string remark = "";
                        string editContent = GetParameterValue(localStatus, changes);
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, pending, changes, row, newTitle, remark, editContent);
                        }
                        else
                        {
                            ETagType tag = (ETagType)(int)row[HuiChuanTables.SEMSeniorProductDetailsEditor.EditorTag];
                            // Tag 0 is promoted to 2 and recorded as ETagType.Update, and the
                            // promotion is written into the change set itself.
                            if ((int)row[HuiChuanTables.SEMSeniorProductDetailsEditor.EditorTag] == 0)
                            {
                                changes.Add(HuiChuanTables.SEMSeniorProductDetailsEditor.EditorTag, (int?)2, false);
                                tag = ETagType.Update;
                            }
                            string aContent = (string)row[HuiChuanTables.SEMSeniorProductDetailsEditor.Title];
                            BCommandHelper.IdeaWordEdit(pending, (long)row[HuiChuanTables.SEMSeniorProductDetailsEditor.IdeaId], row, changes, tag, editContent, new Func<long, ParameterArray, Command>(EditorQueries.BuildEditorUpdateByIdea), new Func<long, DataReaderItem, ETagType, string, Command>(EditorQueries.BuildTagInsertFromReader), aContent);
                        }
                        if (pending.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, pending, aProgress, CommandName, pending.Count / 3);
                            pending.Clear();
                        }
                    }
                }
                // Final flush after the loop; a cancel inside the loop skips it and drops the
                // pending commands.
                BCommandHelper.ExCommand(_Index, pending, aProgress, CommandName, pending.Count / 3);
            }
        }

        /// <summary>
        /// Same flow as the other word workers, with ApplyWordReplace driving the change set
        /// through the shared regular expression.
        /// </summary>
        private sealed class WordReplaceWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// One Regex instance is shared by every call on this worker; matching on a .NET Regex
            /// instance is thread-safe.
            /// </summary>
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;

            internal void ReplaceWords(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(DeleteColumns);
                DataReader reader = EditorQueries.SelectEditorReader(_Index, columns.ToArray(), HuiChuanTables.SEMSeniorProductDetailsEditor.IdeaId == list.ToArray());
                List<Command> pending = new List<Command>();
                foreach (DataReaderItem row in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray changes = new ParameterArray();
                    string localStatus = (string)row[HuiChuanTables.SEMSeniorProductDetailsEditor.LocalStatus];
                    if (ApplyWordReplace(AccountId, localStatus, row, wordReplaceEditModel, _Regex, ref changes))
                    {
                        long planId = (long)row[HuiChuanTables.IdeaList.PlanId];
                        _ParentIds.Add(planId);
                        string newTitle = FindColumnValue((string)row[HuiChuanTables.SEMSeniorProductDetailsEditor.Title], changes, HuiChuanTables.IdeaList.Title);
                        string remark = "";
                        // Reads LocalStatus from the row again, which is the same value already
                        // held in localStatus.
                        string editContent = GetParameterValue((string)row[HuiChuanTables.SEMSeniorProductDetailsEditor.LocalStatus], changes);
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, pending, changes, row, newTitle, remark, editContent);
                        }
                        else
                        {
                            ETagType tag = (ETagType)(int)row[HuiChuanTables.SEMSeniorProductDetailsEditor.EditorTag];
                            // As in the other word workers, a row at tag 0 becomes tag 2 and
                            // Update before its commands are queued.
                            if ((int)row[HuiChuanTables.SEMSeniorProductDetailsEditor.EditorTag] == 0)
                            {
                                changes.Add(HuiChuanTables.SEMSeniorProductDetailsEditor.EditorTag, (int?)2, false);
                                tag = ETagType.Update;
                            }
                            string aContent = (string)row[HuiChuanTables.SEMSeniorProductDetailsEditor.Title];
                            BCommandHelper.IdeaWordEdit(pending, (long)row[HuiChuanTables.SEMSeniorProductDetailsEditor.IdeaId], row, changes, tag, editContent, new Func<long, ParameterArray, Command>(EditorQueries.BuildEditorUpdateByIdea), new Func<long, DataReaderItem, ETagType, string, Command>(EditorQueries.BuildTagInsertFromReader), aContent);
                        }
                        if (pending.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, pending, aProgress, CommandName, pending.Count / 3);
                            pending.Clear();
                        }
                    }
                }
                // Executes the commands left over from the last partial batch.
                BCommandHelper.ExCommand(_Index, pending, aProgress, CommandName, pending.Count / 3);
            }
        }

        private sealed partial class WordEditContext
        {
            /// <summary>
            /// These fields mirror the other word workers, with a WordInsertEditModel in place of
            /// their edit models and _ParentIds collecting plan ids the same way.
            /// </summary>
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordInsertEditModel wordInsertEditModel;
            public ConcurrentBag<long> _ParentIds;
        }
    }
}
