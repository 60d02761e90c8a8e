/*
 * Holds worker objects that carry the state for batch jobs on senior window ideas: deleting,
 * deleting and re-adding under new local ids, setting one column, and the word-level common,
 * delete and replace edits. Each worker is filled through its public fields, then its method is
 * called with a list of idea ids. The method reads the matching editor rows, decides per row from
 * the editor tag and local status what to do, and queues commands. Queued commands run whenever
 * the list grows past AppConfig.LargeTaskCount and once more after the loop. A Progress, when set,
 * is polled for cancellation before reading, on each row and between phases.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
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
using SemSeniorWindowSync;
using ESEM = Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable;
using SEM = Prilarix.Data.V3.Huichuan.SEMSeniorTable;
using HC = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorWindow
    {
        #region 条件

        /// <summary>
        /// Marked serializable and reached through the shared Instance; its method takes a
        /// Parameter so it can be passed where a Func&lt;Parameter, bool&gt; is expected.
        /// </summary>
        [Serializable]
        private sealed class PredicateHolder
        {
            /// <summary>
            /// Single shared instance, so callers can bind the instance method without allocating a
            /// new holder each time.
            /// </summary>
            public static readonly PredicateHolder Instance = new PredicateHolder();

            /// <summary>
            /// Static and assignable from outside, so one filter delegate is shared by every user
            /// of the holder.
            /// </summary>
            public static Func<Parameter, bool> MatchFilter;

            internal bool MatchesStatusColumn(Parameter aParameter)
            {
                // String.Equals(string) compares ordinally and case-sensitively, so only an exact
                // match on the LocalStatus column name passes.
                return aParameter.Column.Name.Equals(HC.SEMSeniorWindowEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Captures one account id so its method can serve as a predicate over AccItem values, for
        /// example in a Find or Where call.
        /// </summary>
        private sealed class AccountItemMatcher
        {
            /// <summary>
            /// Must be set before MatchesAccount is used; while it is still 0, only items whose Aid
            /// is 0 match.
            /// </summary>
            public long AccountId;

            internal bool MatchesAccount(AccItem aItem)
            {
                return aItem.Aid == AccountId;
            }
        }

        #endregion

        #region 删除操作

        /// <summary>
        /// Marks ideas as deleted. Rows tagged Add exist only locally and are removed outright,
        /// rows already tagged Delete are just counted, and every other row is retagged Delete so
        /// the change can be sent later.
        /// </summary>
        private sealed class DeleteContext
        {
            /// <summary>
            /// Optional; when null, cancellation checks are skipped and progress is reported with a
            /// null Progress.
            /// </summary>
            public Progress aProgress;
            /// <summary>
            /// Running total of ideas handled: already-deleted rows, plus rows actually removed,
            /// plus rows actually retagged.
            /// </summary>
            public int _Count;
            /// <summary>
            /// Columns the read must return; the loop below needs at least the editor tag and the
            /// idea id.
            /// </summary>
            public List<SqlColumn> _NeedColumn;
            public DBIndex _Index;

            /// <summary>
            /// Sorts rows in one pass into already-deleted, local-only and online groups, then runs
            /// the removal phase, then the retag phase. Any exception is logged with message 142688
            /// and stops the later phases, so a failure during removal leaves the retag phase
            /// undone.
            /// </summary>
            internal void ProcessIdeaChanges(List<long> ids)
            {
                try
                {
                    // A cancel before reading leaves every row untouched and the count unchanged.
                    if (aProgress != null && aProgress.IsCancel) { return; }

                    // The same table object is viewed through both aliases, so editor-only columns
                    // and base columns can be indexed on one row.
                    var editor = (ESEM)HC.SEMSeniorWindowEditor;
                    var senior = (SEM)HC.SEMSeniorWindowEditor;

                    var cmdRead = SemSeniorWindowCommands.SelectEditorIdeas(_NeedColumn);
                    // Restricts the read to the given ids; an empty list still gives a filter,
                    // which then matches nothing.
                    cmdRead.WhereBuilder = senior.IdeaId == ids.ToArray();

                    var addIds = new List<long>();
                    var updateIds = new List<long>();
                    var tagParameters = new List<Parameters>();

                    // Progress advances by one for each row read, whichever branch the row then
                    // takes.
                    foreach (var item in cmdRead.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) { return; }

                        BCommandHelper.ReportProgress(aProgress, 1, LocalizedLabel);

                        // The tag is stored as text; a value that does not parse becomes 0, which
                        // is neither Delete nor Add and so goes to the retag branch.
                        var tag = (ETagType)MyConvert.ToInt((string)item[editor.EditorTag], 0);
                        if (tag == ETagType.Delete)
                        {
                            //已经是删除状态
                            Interlocked.Increment(ref _Count);
                        }
                        else if (tag == ETagType.Add)
                        {
                            //新增的直接删除
                            addIds.Add((long)item[senior.IdeaId]);
                        }
                        else
                        {
                            //线上的改为删除状态
                            updateIds.Add((long)item[senior.IdeaId]);
                            // A tag parameter is built only for rows being retagged, so
                            // tagParameters stays parallel to updateIds.
                            tagParameters.Add(SemSeniorWindowCommands.BuildTagFilter(item, ETagType.Delete));
                        }
                    }

                    // A cancel here leaves the database as it was, since nothing has been written
                    // yet.
                    if (aProgress != null && aProgress.IsCancel) { return; }

                    // Local-only ideas are removed from three places: the editor table, the idea
                    // list and the tag store.
                    if (addIds.Count > 0)
                    {
                        // The count grows by the rows the delete really removed, not by the number
                        // of ids asked for.
                        int deleted = SemSeniorWindowCommands.DeleteIdeasByIds(_Index, addIds);
                        // LocalizedLabel serves as the lock object; the counter in this branch is
                        // guarded by it, while the already-deleted branch uses Interlocked.
                        lock (LocalizedLabel)
                        {
                            _Count += deleted;
                        }
                        // These two calls run only after the editor rows are gone and are given
                        // the full id list even if fewer rows were deleted.
                        BSEMIdeaList.Delete(_Index, addIds);
                        BTag.DeleteTag(_Index, addIds, ELocalMateriayType.SEMSeniorWindow, true, null);
                    }

                    // A cancel here keeps the removals already done but skips the retag phase.
                    if (aProgress != null && aProgress.IsCancel) { return; }

                    if (updateIds.Count > 0)
                    {
                        // Returns the number of rows changed; with 8 ids and 6 updated rows,
                        // _Count grows by 6 and message 120124 is logged.
                        int updated = SemSeniorWindowCommands.UpdateEditorTagForIdeas(_Index, updateIds);
                        lock (LocalizedLabel)
                        {
                            _Count += updated;
                        }
                        if (updated < updateIds.Count)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        // Tag records are inserted for every retagged id collected above, even
                        // when fewer rows were updated.
                        BTag.InsertTag(_Index, tagParameters);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(142688), ex);
                }
            }
        }

        /// <summary>
        /// Re-creates ideas under fresh local ids, then deletes the originals through
        /// DeleteSEMSeniorWindow with the same id list.
        /// </summary>
        private sealed class DeleteReAddContext
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;
            public List<SqlColumn> _NeedColumns;
            /// <summary>
            /// Database handle used for the read, the queued inserts and the final delete.
            /// </summary>
            public DBIndex _Index;

            /// <summary>
            /// With a null or empty id list no filter is set, so the read returns every row the
            /// select command covers and the final delete is called with that same list.
            /// </summary>
            internal void AddIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }

                var cmdRead = SemSeniorWindowCommands.SelectEditorIdeas(_NeedColumns);
                if (ids != null && ids.Count > 0)
                {
                    cmdRead.WhereBuilder = HC.SEMSeniorWindowEditor.IdeaId == ids.ToArray();
                }

                // Rows are consumed from the reader while commands are queued, so batches may run
                // before the read ends.
                var reader = cmdRead.ExecuteDataReader(_Index);
                var commands = new List<Command>();

                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }

                    //新建一个本地id重新新增
                    long newId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    string title = (string)item[HC.SEMSeniorWindowEditor.Title];
                    // Queues the copy of the row under newId together with its tag insert, passing
                    // the stored title along.
                    BCommandHelper.IdeaDeleteAdd(commands, newId, item, SemSeniorWindowCommands.InsertIdeaFromReader, SemSeniorWindowCommands.CreateInsertTagCommand, title);
                    // Counted when the row is queued, before its commands run.
                    Interlocked.Increment(ref _SuccessCount);

                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        // The last argument is a third of the batch size; for 301 queued commands
                        // it is 100.
                        BCommandHelper.ExCommand(_Index, commands, aProgress, LocalizedLabel, commands.Count / 3);
                        commands.Clear();
                    }
                }

                // Runs whatever is left; with nothing queued the size argument is 0.
                BCommandHelper.ExCommand(_Index, commands, aProgress, LocalizedLabel, commands.Count / 3);
                // Called once after all new ids have been taken, following the final batch.
                AddMaterialID.SetUUID(AccountId);

                // A cancel after the inserts keeps the new copies and leaves the originals in
                // place.
                if (aProgress != null && aProgress.IsCancel) { return; }

                //删除原来的数据
                DeleteSEMSeniorWindow(AccountId, ids, null);
            }
        }

        #endregion

        #region 编辑数据

        /// <summary>
        /// Sets one column to the same value on many ideas, skipping rows whose stored value
        /// already matches, and rebuilds each row's local status JSON for the change.
        /// </summary>
        private sealed class ColumnUpdateProcessor
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public DBIndex _Index;
            /// <summary>
            /// Validation result folded into each row's local status entry for the edited column.
            /// </summary>
            public ValidResult _Valid;
            /// <summary>
            /// Derived from batch sizes, not from rows read: each flush adds half the number of
            /// queued commands.
            /// </summary>
            public int _SuccessCount;

            internal void UpdateColumnValues(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }

                var editor = (ESEM)HC.SEMSeniorWindowEditor;
                // The query is built from the edited column and the ids, so the row exposes the
                // old value under aColumn.
                var reader = BuildIdeaStatusQuery(aColumn, ids).ExecuteDataReader(_Index);
                var commands = new List<Command>();

                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }

                    //变更的值和老数据一样无须修改
                    object oldValue = item[aColumn];
                    // The comparison is made only when both values are non-null; a null on either
                    // side always goes on to an update.
                    if (oldValue != null && aValue != null && BTag.CheckValue(aColumn, oldValue, aValue))
                    {
                        // Unchanged rows still advance progress by one, so progress covers every
                        // row read.
                        BCommandHelper.ReportProgress(aProgress, 1, DisplayFormat);
                        continue;
                    }

                    var _Local = MyJson.Deserialize<List<LocalStatusModel>>((string)item[editor.LocalStatus]);
                    // Deserializes the stored status list and returns it as JSON again, updated
                    // for this column and validation result.
                    string localStatus = UpdateLocalStatusJson(_Valid, _Local, aColumn.Name);

                    var cmdThis = HC.SEMSeniorWindowEditor.Update();
                    cmdThis.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, (int)item[editor.EditorTag], localStatus, null) };
                    cmdThis.WhereBuilder = HC.SEMSeniorWindowEditor.IdeaId == (string)item[HC.IdeaList.IdeaId];

                    // A tag of 0 becomes Update for the edit log; the update parameters above were
                    // built with the raw stored tag.
                    int tag = (int)item[editor.EditorTag];
                    if (tag == 0)
                    {
                        tag = (int)ETagType.Update;
                    }

                    //保存日志
                    long _IdeaId = (long)item[HC.IdeaList.IdeaId];
                    BCommandHelper.IdeaEdit(commands, cmdThis, _IdeaId, item, (ETagType)tag, localStatus, SemSeniorWindowCommands.CreateInsertTagCommand);

                    // With 201 queued commands the batch runs with a size argument of 100 and
                    // _SuccessCount grows by 100.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, DisplayFormat, commands.Count / 2);
                        _SuccessCount += commands.Count / 2;
                        commands.Clear();
                    }
                }

                // Final flush; with no commands left both the size argument and the added count
                // are 0.
                BCommandHelper.ExCommand(_Index, commands, aProgress, DisplayFormat, commands.Count / 2);
                _SuccessCount += commands.Count / 2;
            }
        }

        #endregion

        #region 批量编辑

        /// <summary>
        /// Applies a common word edit to each idea; rows the edit does not change are skipped, and
        /// the plan of each changed row is recorded.
        /// </summary>
        private sealed class WordCommonEditContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordCommonEditModel wordCommonEditModel;
            /// <summary>
            /// ConcurrentBag lets several calls add at once; the same plan id is added again for
            /// each of its changed ideas.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// The work path depends on NeedBackup: when set, changed rows are queued as inserts;
            /// otherwise they are queued as updates with the edit log.
            /// </summary>
            internal void ApplyCommonWordEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }

                var editor = (ESEM)HC.SEMSeniorWindowEditor;
                var senior = (SEM)HC.SEMSeniorWindowEditor;

                // Base and editor columns are read together so both the edit and the insert path
                // have every field they need.
                var columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(EditorColumns);

                var reader = SemSeniorWindowCommands.SelectIdeaReader(_Index, columns.ToArray(), senior.IdeaId == list.ToArray());
                var commands = new List<Command>();

                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }

                    var parameters = new ParameterArray();
                    string localStatus = (string)item[editor.LocalStatus];
                    // ApplyCommonEdit fills parameters with the changes and returns false when the
                    // row needs no change.
                    if (!ApplyCommonEdit(AccountId, localStatus, item, wordCommonEditModel, ref parameters))
                    {
                        continue;
                    }

                    _ParentIds.Add((long)item[HC.IdeaList.PlanId]);

                    // The title is derived from the stored title and the pending parameters, so a
                    // title the edit changed is used.
                    string title = GetColumnParameter((string)item[HC.SEMSeniorWindowEditor.Title], parameters, HC.IdeaList.Title);
                    // Folds the pending parameters into the stored local status to give the status
                    // that is written.
                    string newStatus = ReadParameterValue(localStatus, parameters);

                    if (wordCommonEditModel.NeedBackup)
                    {
                        BuildInsertCommands(AccountId, commands, parameters, item, title, string.Empty, newStatus);
                    }
                    else
                    {
                        // A stored tag of 0 is promoted to Update both in the written parameters
                        // and in the tag passed on; other tags are kept.
                        var tag = (ETagType)(int)item[editor.EditorTag];
                        if ((int)item[editor.EditorTag] == 0)
                        {
                            parameters.Add(editor.EditorTag, (int)ETagType.Update, false);
                            tag = ETagType.Update;
                        }

                        string oldTitle = (string)item[HC.SEMSeniorWindowEditor.Title];
                        BCommandHelper.IdeaWordEdit(commands, (long)item[senior.IdeaId], item, parameters, tag, newStatus,
                            SemSeniorWindowCommands.UpdateIdeaParameters, SemSeniorWindowCommands.CreateInsertTagCommand, oldTitle);
                    }

                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        // A third of the batch size is passed as the last argument, matching the
                        // delete-and-re-add worker.
                        BCommandHelper.ExCommand(_Index, commands, aProgress, DisplayFormat, commands.Count / 3);
                        commands.Clear();
                    }
                }

                // Final flush after the loop; a cancel inside the loop returns before it, leaving
                // that batch unrun.
                BCommandHelper.ExCommand(_Index, commands, aProgress, DisplayFormat, commands.Count / 3);
            }
        }

        /// <summary>
        /// Same flow as the common edit worker, with ApplyDeleteEdit deciding the change and
        /// ApplyDeleteEdit taking no account id.
        /// </summary>
        private sealed class WordDeleteEditContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordDeleteEditModel wordDeleteEditModel;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyDeleteWordEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }

                var editor = (ESEM)HC.SEMSeniorWindowEditor;
                var senior = (SEM)HC.SEMSeniorWindowEditor;

                var columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(EditorColumns);

                var reader = SemSeniorWindowCommands.SelectIdeaReader(_Index, columns.ToArray(), senior.IdeaId == list.ToArray());
                var commands = new List<Command>();

                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }

                    var parameters = new ParameterArray();
                    string localStatus = (string)item[editor.LocalStatus];
                    // Rows for which ApplyDeleteEdit returns false add no plan id and queue no
                    // commands.
                    if (!ApplyDeleteEdit(localStatus, item, wordDeleteEditModel, ref parameters))
                    {
                        continue;
                    }

                    _ParentIds.Add((long)item[HC.IdeaList.PlanId]);

                    string title = GetColumnParameter((string)item[HC.SEMSeniorWindowEditor.Title], parameters, HC.IdeaList.Title);
                    string newStatus = ReadParameterValue(localStatus, parameters);

                    // NeedBackup selects the insert path, so the edited row is written as a new
                    // record instead of updating the existing one.
                    if (wordDeleteEditModel.NeedBackup)
                    {
                        BuildInsertCommands(AccountId, commands, parameters, item, title, string.Empty, newStatus);
                    }
                    else
                    {
                        var tag = (ETagType)(int)item[editor.EditorTag];
                        // Only an untagged row (0) gets the Update tag; Add or Delete tags stay as
                        // stored.
                        if ((int)item[editor.EditorTag] == 0)
                        {
                            parameters.Add(editor.EditorTag, (int)ETagType.Update, false);
                            tag = ETagType.Update;
                        }

                        string oldTitle = (string)item[HC.SEMSeniorWindowEditor.Title];
                        BCommandHelper.IdeaWordEdit(commands, (long)item[senior.IdeaId], item, parameters, tag, newStatus,
                            SemSeniorWindowCommands.UpdateIdeaParameters, SemSeniorWindowCommands.CreateInsertTagCommand, oldTitle);
                    }

                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, DisplayFormat, commands.Count / 3);
                        commands.Clear();
                    }
                }

                // Runs the remaining commands, with a size argument of 0 when none are left.
                BCommandHelper.ExCommand(_Index, commands, aProgress, DisplayFormat, commands.Count / 3);
            }
        }

        /// <summary>
        /// Same flow as the other word workers, with the replacement done by ApplyReplaceEdit using
        /// a prebuilt Regex.
        /// </summary>
        private sealed class WordReplaceEditContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// Must be set before ApplyReplaceEdit runs and is shared by every row it handles.
            /// </summary>
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyReplaceWordEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }

                var editor = (ESEM)HC.SEMSeniorWindowEditor;
                var senior = (SEM)HC.SEMSeniorWindowEditor;

                var columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(EditorColumns);

                var reader = SemSeniorWindowCommands.SelectIdeaReader(_Index, columns.ToArray(), senior.IdeaId == list.ToArray());
                var commands = new List<Command>();

                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }

                    var parameters = new ParameterArray();
                    string localStatus = (string)item[editor.LocalStatus];
                    // Returns false when the replacement leaves the row unchanged, so such rows
                    // are skipped.
                    if (!ApplyReplaceEdit(AccountId, localStatus, item, wordReplaceEditModel, _Regex, ref parameters))
                    {
                        continue;
                    }

                    _ParentIds.Add((long)item[HC.IdeaList.PlanId]);

                    string title = GetColumnParameter((string)item[HC.SEMSeniorWindowEditor.Title], parameters, HC.IdeaList.Title);
                    // Reads the local status column again from the row; it holds the same value as
                    // localStatus above.
                    string newStatus = ReadParameterValue((string)item[editor.LocalStatus], parameters);

                    if (wordReplaceEditModel.NeedBackup)
                    {
                        BuildInsertCommands(AccountId, commands, parameters, item, title, string.Empty, newStatus);
                    }
                    else
                    {
                        var tag = (ETagType)(int)item[editor.EditorTag];
                        // An untagged row gets the Update tag both in the parameters and in the
                        // tag passed to IdeaWordEdit.
                        if ((int)item[editor.EditorTag] == 0)
                        {
                            parameters.Add(editor.EditorTag, (int)ETagType.Update, false);
                            tag = ETagType.Update;
                        }

                        string oldTitle = (string)item[HC.SEMSeniorWindowEditor.Title];
                        BCommandHelper.IdeaWordEdit(commands, (long)item[senior.IdeaId], item, parameters, tag, newStatus,
                            SemSeniorWindowCommands.UpdateIdeaParameters, SemSeniorWindowCommands.CreateInsertTagCommand, oldTitle);
                    }

                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, DisplayFormat, commands.Count / 3);
                        commands.Clear();
                    }
                }

                // Flushes the last batch unless the loop ended through cancellation.
                BCommandHelper.ExCommand(_Index, commands, aProgress, DisplayFormat, commands.Count / 3);
            }
        }

        private sealed partial class WordEditState
        {
            /// <summary>
            /// Same shared fields as the other word workers, here for the insert word edit model.
            /// </summary>
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordInsertEditModel wordInsertEditModel;
            public ConcurrentBag<long> _ParentIds;
        }

        #endregion
    }
}
