/*
 * Runs bulk operations on popular booth ideas, one batch of idea ids at a time: marking or
 * removing ideas for deletion, copying ideas under new ids and then deleting the originals,
 * setting one column to a value, and common, delete and replace word edits. Each worker checks the
 * Progress for cancellation before it starts and on every row, reads the matching rows, and then
 * either runs queries directly or queues commands. Queued commands are flushed through
 * BCommandHelper.ExCommand once the queue passes AppConfig.LargeTaskCount, and again at the end.
 * Counters and plan-id sets live on the state object and are updated through Interlocked, a lock
 * on DefaultTitle or a ConcurrentBag, so calls on separate threads can share one instance.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using DataTables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorPopularBooth
    {
        /// <summary>
        /// Stateless predicate holder with one shared Instance; MatchesLocalStatus selects the
        /// Parameter whose column is the editor's LocalStatus column.
        /// </summary>
        [Serializable]
        private sealed class ColumnStatusFilter
        {
            public static readonly ColumnStatusFilter Instance = new ColumnStatusFilter();
            /// <summary>
            /// Static delegate slot with the same Parameter-to-bool shape as MatchesLocalStatus.
            /// </summary>
            public static Func<Parameter, bool> ColumnMatchesStatus;

            internal bool MatchesLocalStatus(Parameter parameter)
            {
                // Matches by column name rather than by Column reference, so any Column object
                // carrying the LocalStatus name counts.
                return parameter.Column.Name.Equals(DataTables.SEMSeniorPopularBoothEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Predicate over AccItem; AccountId must be set before MatchesAccount is used.
        /// </summary>
        private sealed class AccountFilter
        {
            public long AccountId;

            internal bool MatchesAccount(AccItem account)
            {
                // Keeps only the account whose Aid equals AccountId exactly.
                return account.Aid == AccountId;
            }
        }

        private sealed class DeleteState
        {
            public Progress aProgress;
            /// <summary>
            /// Rows handled in all batches: rows already tagged Delete, added rows removed
            /// outright, and rows newly tagged as deleted.
            /// </summary>
            public int _Count;
            public List<SqlColumn> _NeedColumn;
            public DBIndex _Index;

            /// <summary>
            /// Splits the batch by each row's editor tag: rows already tagged Delete are only
            /// counted, Add rows are physically removed along with their idea-list and tag entries,
            /// and all others get their editor tag updated and a Delete tag entry inserted.
            /// </summary>
            internal void ApplyTagChanges(List<long> ids)
            {
                try
                {
                    // A cancelled run returns before any query, and the later checks stop between
                    // the removal and update phases.
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    Command command = IdeaBoothQueries.SelectBoothsJoinIdeas(_NeedColumn);
                    // Restricts the join to the batch's idea ids.
                    command.WhereBuilder = (WhereBuilder)(DataTables.SEMSeniorPopularBoothEditor.IdeaId == ids.ToArray());
                    List<long> addedIds = new List<long>();
                    List<long> editedIds = new List<long>();
                    List<Parameters> tags = new List<Parameters>();
                    foreach (DataReaderItem item in command.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) { return; }
                        BCommandHelper.ReportProgress(aProgress, 1, DefaultTitle);
                        // The editor tag is read as a string here and parsed; a value that fails
                        // to parse becomes 0.
                        ETagType tag = (ETagType)MyConvert.ToInt((string)item[DataTables.SEMSeniorPopularBoothEditor.EditorTag], 0);
                        if (tag == ETagType.Delete)
                        {
                            // Already marked for deletion, so it needs no change and only counts
                            // as handled.
                            Interlocked.Increment(ref _Count);
                        }
                        else if (tag == ETagType.Add)
                        {
                            // Added rows are collected for physical deletion after the read loop.
                            addedIds.Add((long)item[DataTables.SEMSeniorPopularBoothEditor.IdeaId]);
                        }
                        else
                        {
                            editedIds.Add((long)item[DataTables.SEMSeniorPopularBoothEditor.IdeaId]);
                            // Builds the Delete tag entry from the row now, while the reader item
                            // is still available.
                            tags.Add((Parameters)IdeaBoothQueries.BuildTagFilters(item, ETagType.Delete));
                        }
                    }
                    if (aProgress != null && aProgress.IsCancel) { return; }

                    if (addedIds != null && addedIds.Count > 0)
                    {
                        // The amount added to _Count is what DeleteBoothsByIds reports, not
                        // addedIds.Count.
                        int deletedCount = IdeaBoothQueries.DeleteBoothsByIds(_Index, addedIds);
                        // _Count is shared across batches, so the addition is done under the
                        // DefaultTitle lock.
                        lock (DefaultTitle)
                        {
                            _Count += deletedCount;
                        }
                        // Removes the same ids from the idea list and deletes their tags, so no
                        // orphan entries remain for booths that no longer exist.
                        BSEMIdeaList.Delete(_Index, addedIds);
                        BTag.DeleteTag(_Index, addedIds, ELocalMateriayType.SEMSeniorPopularBooth, true, null);
                    }
                    if (aProgress != null && aProgress.IsCancel) { return; }

                    if (editedIds != null && editedIds.Count > 0)
                    {
                        int updatedCount = IdeaBoothQueries.UpdateEditorTagByIds(_Index, editedIds);
                        lock (DefaultTitle)
                        {
                            _Count += updatedCount;
                        }
                        // A shortfall, e.g. 10 ids but only 8 rows updated, is logged, yet tags
                        // for all 10 are still inserted next.
                        if (editedIds != null && updatedCount < editedIds.Count)
                        {
                            Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, tags);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception ends the batch after logging; queries already run in this
                    // method are not undone here.
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(140396), ex);
                }
            }
        }

        /// <summary>
        /// State for copying ideas: each selected row is inserted again under a new id, and then
        /// the original ids are deleted.
        /// </summary>
        private sealed class DeleteReAddState
        {
            public Progress aProgress;
            public long AccountId;
            /// <summary>
            /// Incremented when a row's commands are queued, before they are executed.
            /// </summary>
            public int _SuccessCount;
            public List<SqlColumn> _NeedColumns;
            public DBIndex _Index;

            /// <summary>
            /// Order matters: the copies are inserted first, the id source is saved with SetUUID,
            /// and only then are the originals deleted.
            /// </summary>
            internal void CopyIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                Command command = IdeaBoothQueries.SelectBoothsJoinIdeas(_NeedColumns);
                // With a null or empty id list no filter is set, so the query returns every joined
                // row.
                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = (WhereBuilder)(DataTables.SEMSeniorPopularBoothEditor.IdeaId == ids.ToArray());
                }
                DataReader dataReader = command.ExecuteDataReader(_Index);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    // Returning here skips the pending queued commands, SetUUID and the deletion
                    // of the originals.
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    // Each copied row draws a fresh id from AddMaterialID for this account and the
                    // Idea material type.
                    long addId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    string title = (string)item[DataTables.SEMSeniorPopularBoothEditor.Title];
                    BCommandHelper.IdeaDeleteAdd(commands, addId, item,
                        new Func<long, DataReaderItem, string, Command>(IdeaBoothQueries.CreateBoothInsertForIdea),
                        new Func<long, DataReaderItem, ETagType, string, Command>(IdeaBoothQueries.CreateTagInsert),
                        title);
                    Interlocked.Increment(ref _SuccessCount);
                    // Flushes when the queue exceeds LargeTaskCount; the progress step is the
                    // command count divided by three, e.g. 303 commands advance progress by 101.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultTitle, commands.Count / 3);
                        commands.Clear();
                    }
                }
                // Runs whatever remains, which may be an empty list.
                BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultTitle, commands.Count / 3);
                AddMaterialID.SetUUID(AccountId);
                if (aProgress != null && aProgress.IsCancel) { return; }
                // Deletes the originals by the same id list; a cancel just before this leaves both
                // the copies and the originals in place.
                DeleteSEMSeniorPopularBooth(AccountId, ids, null);
            }
        }

        /// <summary>
        /// State for setting aColumn to aValue on every idea in a batch, with _Valid feeding the
        /// updated local status.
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
            /// Rows whose value is already equivalent only advance progress. Every other row gets
            /// an update command carrying the new value, editor tag and recomputed local status,
            /// plus the tag-history commands from IdeaEdit.
            /// </summary>
            internal void UpdateColumnValues(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                DataReader dataReader = BuildIdeaStatusQuery(aColumn, ids).ExecuteDataReader(_Index);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    object oldValue = item[aColumn];
                    // The skip applies only when both values are non-null and BTag.CheckValue
                    // returns true; a null on either side always leads to an update.
                    if (oldValue != null && aValue != null && BTag.CheckValue(aColumn, oldValue, aValue))
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, DefaultMessage);
                    }
                    else
                    {
                        // LocalStatus holds a JSON list of LocalStatusModel; UpdateValidStatus
                        // merges the validation result for this column into it and returns the new
                        // string.
                        List<LocalStatusModel> statusList = MyJson.Deserialize<List<LocalStatusModel>>((string)item[DataTables.SEMSeniorPopularBoothEditor.LocalStatus]);
                        string localStatus = UpdateValidStatus(_Valid, statusList, aColumn.Name);
                        Command command = DataTables.SEMSeniorPopularBoothEditor.Update();
                        command.Parameters = new Parameters[] { BuildTagParameters(aColumn, aValue, (int)item[DataTables.SEMSeniorPopularBoothEditor.EditorTag], localStatus, null) };
                        command.WhereBuilder = (WhereBuilder)(DataTables.SEMSeniorPopularBoothEditor.IdeaId == (string)item[DataTables.IdeaList.IdeaId]);
                        int tag = (int)item[DataTables.SEMSeniorPopularBoothEditor.EditorTag];
                        // A tag of 0 is treated as Update, so the history entry and the stored tag
                        // mark the row as edited.
                        if (tag == 0)
                        {
                            tag = (int)ETagType.Update;
                        }
                        long ideaId = (long)item[DataTables.IdeaList.IdeaId];
                        BCommandHelper.IdeaEdit(commands, command, ideaId, item, (ETagType)tag, localStatus,
                            new Func<long, DataReaderItem, ETagType, string, Command>(IdeaBoothQueries.CreateTagInsert));
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultMessage, commands.Count / 2);
                            // Counts two queued commands per idea, e.g. 302 commands add 151 to
                            // _SuccessCount.
                            Interlocked.Add(ref _SuccessCount, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                }
                // Final flush, with success counted by the same halving rule.
                BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultMessage, commands.Count / 2);
                Interlocked.Add(ref _SuccessCount, commands.Count / 2);
            }
        }

        /// <summary>
        /// State for common word edits; wordCommonEditModel decides both the edit and whether
        /// edited rows are backed up by insertion.
        /// </summary>
        private sealed class WordCommonEditState
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordCommonEditModel wordCommonEditModel;
            /// <summary>
            /// Receives the plan id of every edited row; a ConcurrentBag keeps duplicates, so one
            /// plan may appear many times.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// For each row that ApplyWordCommonEdit changes, it records the plan id and queues
            /// either backup inserts or an in-place update with a tag entry. Rows it leaves
            /// unchanged queue nothing and report no progress.
            /// </summary>
            internal void EditWords(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                List<SqlColumn> columns = new List<SqlColumn>();
                // Booth and common columns are read together because the edit, title, status and
                // plan id all come from the same row.
                columns.AddRange(BoothColumns);
                columns.AddRange(CommonColumns);
                DataReader dataReader = IdeaBoothQueries.SelectReader(_Index, columns.ToArray(), (WhereBuilder)(DataTables.SEMSeniorPopularBoothEditor.IdeaId == list.ToArray()));
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    ParameterArray editor = new ParameterArray();
                    string localStatus = (string)item[DataTables.SEMSeniorPopularBoothEditor.LocalStatus];
                    // editor is filled by reference with the changed column values; a false result
                    // means the row needs no change.
                    if (ApplyWordCommonEdit(AccountId, localStatus, item, wordCommonEditModel, ref editor))
                    {
                        long planId = (long)item[DataTables.IdeaList.PlanId];
                        _ParentIds.Add(planId);
                        // The title passed on is resolved by GetColumnParameterValue from the
                        // stored title and the editor's Title entry.
                        string title = GetColumnParameterValue((string)item[DataTables.SEMSeniorPopularBoothEditor.Title], editor, DataTables.IdeaList.Title);
                        // Booths carry no description, so an empty one is always passed.
                        string description = "";
                        string status = FindParameterValue(localStatus, editor);
                        // With NeedBackup the edited row is written through BuildInsertCommands
                        // instead of an update by id.
                        if (wordCommonEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, commands, editor, item, title, description, status);
                        }
                        else
                        {
                            ETagType tag = (ETagType)(int)item[DataTables.SEMSeniorPopularBoothEditor.EditorTag];
                            // An untagged row (0) is updated with an explicit Update tag added to
                            // the editor, so the stored tag changes as well as the history entry.
                            if ((int)item[DataTables.SEMSeniorPopularBoothEditor.EditorTag] == 0)
                            {
                                editor.Add(DataTables.SEMSeniorPopularBoothEditor.EditorTag, (int?)(int)ETagType.Update, false);
                                tag = ETagType.Update;
                            }
                            string oldTitle = (string)item[DataTables.SEMSeniorPopularBoothEditor.Title];
                            BCommandHelper.IdeaWordEdit(commands, (long)item[DataTables.SEMSeniorPopularBoothEditor.IdeaId], item, editor, tag, status,
                                new Func<long, ParameterArray, Command>(IdeaBoothQueries.CreateUpdateById),
                                new Func<long, DataReaderItem, ETagType, string, Command>(IdeaBoothQueries.CreateTagInsert),
                                oldTitle);
                        }
                        // Flushes large queues; progress advances by the command count divided by
                        // three, e.g. 303 commands advance it by 101.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultMessage, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultMessage, commands.Count / 3);
            }
        }

        /// <summary>
        /// State for delete word edits, following the same flow as WordCommonEditState.
        /// </summary>
        private sealed class WordDeleteEditState
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordDeleteEditModel wordDeleteEditModel;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Matches EditWords, except that ApplyWordDeleteEdit decides and fills the editor and
            /// needs no account id.
            /// </summary>
            internal void DeleteWords(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BoothColumns);
                columns.AddRange(CommonColumns);
                DataReader dataReader = IdeaBoothQueries.SelectReader(_Index, columns.ToArray(), (WhereBuilder)(DataTables.SEMSeniorPopularBoothEditor.IdeaId == list.ToArray()));
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    ParameterArray editor = new ParameterArray();
                    string localStatus = (string)item[DataTables.SEMSeniorPopularBoothEditor.LocalStatus];
                    if (ApplyWordDeleteEdit(localStatus, item, wordDeleteEditModel, ref editor))
                    {
                        long planId = (long)item[DataTables.IdeaList.PlanId];
                        _ParentIds.Add(planId);
                        string title = GetColumnParameterValue((string)item[DataTables.SEMSeniorPopularBoothEditor.Title], editor, DataTables.IdeaList.Title);
                        string description = "";
                        string status = FindParameterValue(localStatus, editor);
                        // The backup choice comes from wordDeleteEditModel.NeedBackup.
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, commands, editor, item, title, description, status);
                        }
                        else
                        {
                            ETagType tag = (ETagType)(int)item[DataTables.SEMSeniorPopularBoothEditor.EditorTag];
                            // Rows with tag 0 receive an explicit Update tag, as in the common
                            // edit.
                            if ((int)item[DataTables.SEMSeniorPopularBoothEditor.EditorTag] == 0)
                            {
                                editor.Add(DataTables.SEMSeniorPopularBoothEditor.EditorTag, (int?)(int)ETagType.Update, false);
                                tag = ETagType.Update;
                            }
                            string oldTitle = (string)item[DataTables.SEMSeniorPopularBoothEditor.Title];
                            BCommandHelper.IdeaWordEdit(commands, (long)item[DataTables.SEMSeniorPopularBoothEditor.IdeaId], item, editor, tag, status,
                                new Func<long, ParameterArray, Command>(IdeaBoothQueries.CreateUpdateById),
                                new Func<long, DataReaderItem, ETagType, string, Command>(IdeaBoothQueries.CreateTagInsert),
                                oldTitle);
                        }
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultMessage, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }
                // Final flush of the remaining delete-edit commands.
                BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultMessage, commands.Count / 3);
            }
        }

        /// <summary>
        /// State for replace word edits; _Regex is passed to ApplyWordReplaceEdit for every row.
        /// </summary>
        private sealed class WordReplaceEditState
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// One Regex instance serves every row and every batch that uses this state.
            /// </summary>
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Matches EditWords, except that ApplyWordReplaceEdit uses the model and _Regex to
            /// decide and fill the editor.
            /// </summary>
            internal void ReplaceWords(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BoothColumns);
                columns.AddRange(CommonColumns);
                DataReader dataReader = IdeaBoothQueries.SelectReader(_Index, columns.ToArray(), (WhereBuilder)(DataTables.SEMSeniorPopularBoothEditor.IdeaId == list.ToArray()));
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    ParameterArray editor = new ParameterArray();
                    string localStatus = (string)item[DataTables.SEMSeniorPopularBoothEditor.LocalStatus];
                    if (ApplyWordReplaceEdit(AccountId, localStatus, item, wordReplaceEditModel, _Regex, ref editor))
                    {
                        long planId = (long)item[DataTables.IdeaList.PlanId];
                        _ParentIds.Add(planId);
                        string title = GetColumnParameterValue((string)item[DataTables.SEMSeniorPopularBoothEditor.Title], editor, DataTables.IdeaList.Title);
                        string description = "";
                        // The status reads LocalStatus from the row again, which is the same value
                        // already held in localStatus.
                        string status = FindParameterValue((string)item[DataTables.SEMSeniorPopularBoothEditor.LocalStatus], editor);
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, commands, editor, item, title, description, status);
                        }
                        else
                        {
                            ETagType tag = (ETagType)(int)item[DataTables.SEMSeniorPopularBoothEditor.EditorTag];
                            if ((int)item[DataTables.SEMSeniorPopularBoothEditor.EditorTag] == 0)
                            {
                                editor.Add(DataTables.SEMSeniorPopularBoothEditor.EditorTag, (int?)(int)ETagType.Update, false);
                                tag = ETagType.Update;
                            }
                            string oldTitle = (string)item[DataTables.SEMSeniorPopularBoothEditor.Title];
                            BCommandHelper.IdeaWordEdit(commands, (long)item[DataTables.SEMSeniorPopularBoothEditor.IdeaId], item, editor, tag, status,
                                new Func<long, ParameterArray, Command>(IdeaBoothQueries.CreateUpdateById),
                                new Func<long, DataReaderItem, ETagType, string, Command>(IdeaBoothQueries.CreateTagInsert),
                                oldTitle);
                        }
                        // Flushes large queues with the same divide-by-three progress step.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultMessage, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultMessage, commands.Count / 3);
            }
        }

        private sealed partial class IdeaWordUpdateContext
        {
            /// <summary>
            /// State for insert word edits, in the same shape as the other word-edit states:
            /// progress, account, database index, WordInsertEditModel and the shared plan-id bag.
            /// </summary>
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordInsertEditModel wordInsertEditModel;
            /// <summary>
            /// Plan ids of edited rows; duplicates are kept.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;
        }
    }
}
