/*
 * Nested worker types that carry out bulk edits on SEM senior-supreme ideas. Each runner is
 * configured through its public fields and then called with one batch of idea ids at a time. A
 * runner selects the batch's rows from the database at _Index and builds commands or parameters
 * for each row. Queued commands run in chunks once their count passes AppConfig.LargeTaskCount,
 * and whatever is left runs after the loop. Every runner checks aProgress.IsCancel before and
 * during the read and returns early when it is set. Shared results such as counts and affected
 * plan ids go through Interlocked, a lock or a ConcurrentBag, so one instance can serve several
 * batches.
 */
#nullable enable
#pragma warning disable format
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
using SemIdeaSync;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorSupreme
    {
        /// <summary>
        /// Holds a name-based predicate for parameters of the LocalStatus column; Instance is one
        /// shared object whose method can be passed wherever a Func&lt;Parameter, bool&gt; is
        /// expected.
        /// </summary>
        private sealed class LocalStatusFilter
        {
            public static readonly LocalStatusFilter Instance = new LocalStatusFilter();
            /// <summary>
            /// Static delegate slot that nothing in this class assigns; as a static field, one
            /// value is shared by every user of the type.
            /// </summary>
            public static Func<Parameter, bool>? StatusFilter;

            internal bool MatchesLocalStatus(Parameter a)
            {
                // Compares only the column name, using ordinal, case-sensitive string equality, so
                // any column object with the same name also matches.
                return a.Column.Name.Equals(SEMSeniorSupremeEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Captures an account id so that MatchesAccount can serve as a predicate over AccItem
        /// values; AccountId must be set before the method is used.
        /// </summary>
        private sealed class AccountFilter
        {
            public long AccountId;

            internal bool MatchesAccount(AccItem a)
            {
                return a.Aid == AccountId;
            }
        }

        /// <summary>
        /// Handles a delete request for a batch of ideas according to each row's editor tag. Rows
        /// already tagged Delete are only counted, rows tagged Add are removed outright, and every
        /// other row is re-tagged Delete.
        /// </summary>
        private sealed class TagChangeRunner
        {
            public Progress? aProgress;
            /// <summary>
            /// Total of handled rows across all batches; increments use Interlocked, while
            /// additions of write counts happen under a lock on SourceTextOne.
            /// </summary>
            public int _Count;
            /// <summary>
            /// Columns to select; they must include IdeaId and EditorTag, because the loop reads
            /// both.
            /// </summary>
            public List<SqlColumn> _NeedColumn;
            public DBIndex _Index;

            internal void ProcessTagChanges(List<long> ids)
            {
                try
                {
                    // Checking before the query means a batch cancelled in advance reads and
                    // writes nothing.
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    var dbCommand = SemIdeaQueries.SelectIdeasJoined(_NeedColumn);
                    dbCommand.WhereBuilder = SEMSeniorSupremeEditor.IdeaId == ids.ToArray();
                    List<long> addId = [];
                    List<long> deleteId = [];
                    List<Parameters> parameters = [];
                    var reader = dbCommand.ExecuteDataReader(_Index);
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        BCommandHelper.ReportProgress(aProgress, 1, SourceTextOne);
                        // The editor tag is stored as text and parsed with a fallback of 0 when it
                        // is not a number.
                        var editorTag = (ETagType)MyConvert.ToInt((string)item[SEMSeniorSupremeEditor.EditorTag], 0);
                        if (editorTag == ETagType.Delete)
                        {
                            // An idea already marked Delete needs no write but still adds one to
                            // _Count.
                            Interlocked.Increment(ref _Count);
                            continue;
                        }
                        else if (editorTag == ETagType.Add)
                        {
                            // Add-tagged ideas are collected for physical removal below instead of
                            // being re-tagged.
                            addId.Add((long)item[SEMSeniorSupremeEditor.IdeaId]);
                            continue;
                        }
                        else
                        {
                            deleteId.Add((long)item[SEMSeniorSupremeEditor.IdeaId]);
                            // Every other tag is queued for a Delete tag, and its tag parameter is
                            // built now from the row while the reader is positioned on it.
                            parameters.Add(SemIdeaQueries.SetParameterEditorTag(item, ETagType.Delete));
                        }
                    }
                    // A cancel during the read returns before any write, so neither collected list
                    // is applied.
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    if (addId != null && addId.Count > 0)
                    {
                        // Removal runs in order against the idea table through DeleteByIds, then
                        // the idea list, then the tag store; only the DeleteByIds count is added
                        // to _Count.
                        var count = SemIdeaQueries.DeleteByIds(_Index, addId);
                        lock (SourceTextOne)
                        {
                            _Count = _Count + count;
                        }
                        BSEMIdeaList.Delete(_Index, addId);
                        BTag.DeleteTag(_Index, addId, ELocalMateriayType.SEMSeniorSupreme, true);
                    }
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    if (deleteId != null && deleteId.Count > 0)
                    {
                        // The count of updated rows is compared with the request: for example, 10
                        // ids with 8 rows updated logs an error, still adds 8 to _Count and still
                        // inserts all 10 tag parameters.
                        var count = SemIdeaQueries.SetEditorTagByIds(_Index, deleteId);
                        lock (SourceTextOne)
                        {
                            _Count = _Count + count;
                        }
                        if (deleteId != null && count < deleteId.Count())
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        BTag.InsertTag(_Index, parameters);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and not rethrown, so the caller goes on with later
                    // batches, and writes made before the failure stay in place.
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(142348), ex);
                }
            }
        }

        /// <summary>
        /// Replaces each idea in a batch with a copy under a newly allocated local id, then deletes
        /// the originals through DeleteSEMSeniorSupreme.
        /// </summary>
        private sealed class IdeaDeleteAddRunner
        {
            public Progress? aProgress;
            public long AccountId;
            /// <summary>
            /// Counts ideas as they are queued, before their commands have run.
            /// </summary>
            public int _SuccessCount;
            public List<SqlColumn> _NeedColumns;
            public DBIndex _Index;

            internal void RunIdeaDeleteAdd(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                var dbCommand = SemIdeaQueries.SelectIdeasJoined(_NeedColumns);
                // With a null or empty ids list no filter is set, so the select is not limited by
                // id.
                if (ids != null && ids.Count > 0)
                    dbCommand.WhereBuilder = SEMSeniorSupremeEditor.IdeaId == ids.ToArray();
                var reader = dbCommand.ExecuteDataReader(_Index);

                var _Command = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    // Each row takes a fresh local id from AddMaterialID for the account; SetUUID
                    // is called only after the loop and the final flush.
                    var localID = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    var title = (string)item[SEMSeniorSupremeEditor.Title];
                    BCommandHelper.IdeaDeleteAdd(_Command, localID, item, SemIdeaQueries.AddIdeaCommand, SemIdeaQueries.BuildTagInsertFromReader, title);
                    Interlocked.Increment(ref _SuccessCount);

                    // For example, with LargeTaskCount at 300 the list runs and is cleared on
                    // reaching 301 commands, and the progress step passed is 301 / 3, which is
                    // 100.
                    if (_Command.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, _Command, aProgress, SourceTextOne, _Command.Count / 3);
                        _Command.Clear();
                    }
                }
                // Runs the remainder; a cancel inside the loop returns before this, so commands
                // queued since the last flush do not run and SetUUID is not called.
                BCommandHelper.ExCommand(_Index, _Command, aProgress, SourceTextOne, _Command.Count / 3);
                AddMaterialID.SetUUID(AccountId);
                if (aProgress != null && aProgress.IsCancel)
                    return;
                // Originals are deleted last, after the copies are written; a cancel seen after
                // SetUUID skips this step.
                DeleteSEMSeniorSupreme(AccountId, ids, null);
            }
        }

        /// <summary>
        /// Sets one column to a single value across a batch of ideas and rebuilds each changed
        /// row's local-status JSON. Rows for which BTag.CheckValue returns true are skipped.
        /// </summary>
        private sealed class IdeaEditRunner
        {
            public Progress? aProgress;
            public Column aColumn;
            /// <summary>
            /// May be null, in which case the CheckValue skip below never applies.
            /// </summary>
            public object? aValue;
            public DBIndex _Index;
            public ValidResult _Valid;
            public int _SuccessCount;

            internal void RunIdeaEdit(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                var selectCommand = BuildIdeaSelectCommand(aColumn, ids);
                var reader = selectCommand.ExecuteDataReader(_Index);
                List<Command> _Command = [];
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    object? oldValue = item[aColumn];
                    // The skip applies only when both values are non-null; a skipped row advances
                    // progress under lockKeyword but adds nothing to _SuccessCount.
                    if (oldValue != null && aValue != null && BTag.CheckValue(aColumn, oldValue, aValue))
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, lockKeyword);
                        continue;
                    }

                    // LocalStatus holds a JSON list of LocalStatusModel; BuildLocalStatusJson
                    // combines it with _Valid and the column name into the new text.
                    var result = MyJson.Deserialize<List<LocalStatusModel>>((string)item[SEMSeniorSupremeEditor.LocalStatus]);
                    var newResult = BuildLocalStatusJson(_Valid, result, aColumn.Name);
                    var dbCommand = SEMSeniorSupremeEditor.Update();
                    // The parameters are built from the editor tag as stored, before the 0-to-2
                    // mapping below changes the tag handed to IdeaEdit.
                    dbCommand.Parameters = [BuildEditorParameters(aColumn, aValue, (int)item[SEMSeniorSupremeEditor.EditorTag], newResult, null)];
                    dbCommand.WhereBuilder = SEMSeniorSupremeEditor.IdeaId == (string)item[IdeaList.IdeaId];
                    int editorTag = (int)item[SEMSeniorSupremeEditor.EditorTag];
                    // Tag 0 becomes 2, the value the word runners pair with ETagType.Update, so
                    // such a row is passed on as Update.
                    if (editorTag == 0)
                    {
                        editorTag = 2;
                    }
                    var ideaId = (long)item[IdeaList.IdeaId];
                    BCommandHelper.IdeaEdit(_Command, dbCommand, ideaId, item, (ETagType)editorTag, newResult, SemIdeaQueries.BuildTagInsertFromReader);
                    if (_Command.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, _Command, aProgress, lockKeyword, _Command.Count / 2);
                        // Count / 2 is both the progress step and the success increment; for
                        // example, 12 queued commands add 6 to _SuccessCount.
                        _SuccessCount += _Command.Count / 2;
                        _Command.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, _Command, aProgress, lockKeyword, _Command.Count / 2);
                _SuccessCount += _Command.Count / 2;
            }
        }

        /// <summary>
        /// Applies a common word edit from wordCommonEditModel to a batch of ideas. Only rows for
        /// which ApplyCommonWordEdit returns true produce commands and add their PlanId to
        /// _ParentIds. With NeedBackup set, the edited values are written through
        /// BuildInsertCommands; otherwise the idea is updated in place through IdeaWordEdit.
        /// </summary>
        private sealed class WordCommonEditRunner
        {
            public Progress? aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordCommonEditModel wordCommonEditModel;
            /// <summary>
            /// Plan ids of changed ideas; a plan is added once for each changed idea, so the bag
            /// holds duplicates.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;

            internal void RunWordCommonEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                List<SqlColumn> columns = [];
                // Both column sets are needed because later steps read PlanId and IdeaId as well
                // as Title, LocalStatus and EditorTag.
                columns.AddRange(ideaColumns);
                columns.AddRange(EditorColumns);
                var reader = SemIdeaQueries.SelectReader(_Index, columns.ToArray(), (WhereBuilder)(SEMSeniorSupremeEditor.IdeaId == list.ToArray()));
                List<Command> commands = [];
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    var parameters = new ParameterArray();
                    var localStatus = (string)item[SEMSeniorSupremeEditor.LocalStatus];
                    // parameters is filled by ref with the changed values; a false result skips
                    // the row with no command and no progress report here.
                    if (ApplyCommonWordEdit(AccountId, localStatus, item, wordCommonEditModel, ref parameters))
                    {
                        var planId = (long)item[IdeaList.PlanId];
                        _ParentIds.Add(planId);
                        var title = GetColumnParameterValue((string)item[SEMSeniorSupremeEditor.Title], parameters, IdeaList.Title);
                        var description = "";
                        // UpdateLocalStatus derives the new LocalStatus text from the stored text
                        // and the changed parameters.
                        var newStatus = UpdateLocalStatus(localStatus, parameters);
                        if (wordCommonEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, commands, parameters, item, title, description, newStatus);
                        }
                        else
                        {
                            var editorTag = (ETagType)(int)item[SEMSeniorSupremeEditor.EditorTag];
                            // Tag 0 is rewritten to 2 both in the parameters to be stored and as
                            // ETagType.Update for IdeaWordEdit; other tags pass through unchanged.
                            if ((int)item[SEMSeniorSupremeEditor.EditorTag] == 0)
                            {
                                parameters.Add(SEMSeniorSupremeEditor.EditorTag, 2, false);
                                editorTag = ETagType.Update;
                            }
                            // The stored title is passed along with the new parameters, so
                            // IdeaWordEdit receives both the old and new values.
                            var oldTitle = (string)item[SEMSeniorSupremeEditor.Title];
                            BCommandHelper.IdeaWordEdit(commands, (long)item[SEMSeniorSupremeEditor.IdeaId], item, parameters, editorTag, newStatus, SemIdeaQueries.UpdateIdeaCommand, SemIdeaQueries.BuildTagInsertFromReader, oldTitle);
                        }
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // Count / 3 is the progress step; for example, 303 queued commands
                            // report 101.
                            BCommandHelper.ExCommand(_Index, commands, aProgress, lockKeyword, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }
                // Runs the remainder; a cancel inside the loop returns before this, so commands
                // queued since the last flush do not run.
                BCommandHelper.ExCommand(_Index, commands, aProgress, lockKeyword, commands.Count / 3);
            }
        }

        /// <summary>
        /// Same flow as WordCommonEditRunner, except that ApplyWordDelete decides the change from
        /// wordDeleteEditModel and receives no account id.
        /// </summary>
        private sealed class WordDeleteRunner
        {
            public Progress? aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordDeleteEditModel wordDeleteEditModel;
            public ConcurrentBag<long> _ParentIds;

            internal void RunWordDelete(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                List<SqlColumn> columns = [];
                columns.AddRange(ideaColumns);
                columns.AddRange(EditorColumns);
                var reader = SemIdeaQueries.SelectReader(_Index, columns.ToArray(), (WhereBuilder)(SEMSeniorSupremeEditor.IdeaId == list.ToArray()));
                List<Command> commands = [];
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    var parameters = new ParameterArray();
                    var localStatus = (string)item[SEMSeniorSupremeEditor.LocalStatus];
                    // parameters is filled by ref; a false result skips the row without a command.
                    if (ApplyWordDelete(localStatus, item, wordDeleteEditModel, ref parameters))
                    {
                        var planId = (long)item[IdeaList.PlanId];
                        _ParentIds.Add(planId);
                        var title = GetColumnParameterValue((string)item[SEMSeniorSupremeEditor.Title], parameters, IdeaList.Title);
                        var description = "";
                        var newStatus = UpdateLocalStatus(localStatus, parameters);
                        // NeedBackup chooses between writing the edit through BuildInsertCommands
                        // and updating the idea in place.
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, commands, parameters, item, title, description, newStatus);
                        }
                        else
                        {
                            var editorTag = (ETagType)(int)item[SEMSeniorSupremeEditor.EditorTag];
                            if ((int)item[SEMSeniorSupremeEditor.EditorTag] == 0)
                            {
                                parameters.Add(SEMSeniorSupremeEditor.EditorTag, 2, false);
                                editorTag = ETagType.Update;
                            }
                            var oldTitle = (string)item[SEMSeniorSupremeEditor.Title];
                            BCommandHelper.IdeaWordEdit(commands, (long)item[SEMSeniorSupremeEditor.IdeaId], item, parameters, editorTag, newStatus, SemIdeaQueries.UpdateIdeaCommand, SemIdeaQueries.BuildTagInsertFromReader, oldTitle);
                        }
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, lockKeyword, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }
                // Runs the commands left after the loop, unless a cancel returned earlier.
                BCommandHelper.ExCommand(_Index, commands, aProgress, lockKeyword, commands.Count / 3);
            }
        }

        /// <summary>
        /// Same flow as the other word runners, with ApplyWordReplace matching through _Regex,
        /// which the caller sets and every batch on the instance shares.
        /// </summary>
        private sealed class WordReplaceRunner
        {
            public Progress? aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordReplaceEditModel wordReplaceEditModel;
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;

            internal void RunWordReplace(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                List<SqlColumn> columns = [];
                columns.AddRange(ideaColumns);
                columns.AddRange(EditorColumns);
                var reader = SemIdeaQueries.SelectReader(_Index, columns.ToArray(), (WhereBuilder)(SEMSeniorSupremeEditor.IdeaId == list.ToArray()));
                List<Command> commands = [];
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    var parameters = new ParameterArray();
                    var localStatus = (string)item[SEMSeniorSupremeEditor.LocalStatus];
                    if (ApplyWordReplace(AccountId, localStatus, item, wordReplaceEditModel, _Regex, ref parameters))
                    {
                        var planId = (long)item[IdeaList.PlanId];
                        _ParentIds.Add(planId);
                        var title = GetColumnParameterValue((string)item[SEMSeniorSupremeEditor.Title], parameters, IdeaList.Title);
                        var description = "";
                        // Reads LocalStatus from the row again; it is the same text already held
                        // in localStatus.
                        var newStatus = UpdateLocalStatus((string)item[SEMSeniorSupremeEditor.LocalStatus], parameters);
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, commands, parameters, item, title, description, newStatus);
                        }
                        else
                        {
                            var editorTag = (ETagType)(int)item[SEMSeniorSupremeEditor.EditorTag];
                            if ((int)item[SEMSeniorSupremeEditor.EditorTag] == 0)
                            {
                                parameters.Add(SEMSeniorSupremeEditor.EditorTag, 2, false);
                                editorTag = ETagType.Update;
                            }
                            var oldTitle = (string)item[SEMSeniorSupremeEditor.Title];
                            BCommandHelper.IdeaWordEdit(commands, (long)item[SEMSeniorSupremeEditor.IdeaId], item, parameters, editorTag, newStatus, SemIdeaQueries.UpdateIdeaCommand, SemIdeaQueries.BuildTagInsertFromReader, oldTitle);
                        }
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // Chunked execution as in the other runners, with Count / 3 as the
                            // progress step.
                            BCommandHelper.ExCommand(_Index, commands, aProgress, lockKeyword, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, lockKeyword, commands.Count / 3);
            }
        }

        private sealed partial class WordInsertContext
        {
            /// <summary>
            /// Holds the same progress, account, database and plan-id fields as the word runners,
            /// together with wordInsertEditModel for inserting words.
            /// </summary>
            public Progress? aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordInsertEditModel wordInsertEditModel;
            public ConcurrentBag<long> _ParentIds;
        }
    }
}
