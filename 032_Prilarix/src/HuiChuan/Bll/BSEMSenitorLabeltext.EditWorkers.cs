/*
 * Holds the per-batch workers that apply bulk edits to idea rows of the senior label text editor
 * table. Each worker gets its settings through public fields and then has its method called with
 * one list of idea ids. The method reads the matching rows, turns each row into deletes, updates
 * or inserts, and runs the pending commands through BCommandHelper.ExCommand whenever the list
 * grows past AppConfig.LargeTaskCount, then once more at the end. Counters are changed with
 * Interlocked or under a lock on EmptyValueText, and plan ids go into a ConcurrentBag, so several
 * calls on one worker can share them. Every method checks aProgress.IsCancel before reading, for
 * each row and between phases, and returns at once, dropping any commands not yet run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSenitorLabeltext
    {
        /// <summary>
        /// A single shared Instance plus a static Filter delegate field; MatchesLocalStatus has the
        /// signature of a Parameter predicate.
        /// </summary>
        [Serializable]
        private sealed class ColumnFilterCache
        {
            public static readonly ColumnFilterCache Instance = new ColumnFilterCache();
            public static Func<Data.V3.Parameter, bool> Filter;

            /// <summary>
            /// True only when the parameter's column name equals the LocalStatus column name; a
            /// parameter with a null Column throws instead of returning false.
            /// </summary>
            internal bool MatchesLocalStatus(Data.V3.Parameter parameter)
            {
                return parameter.Column.Name.Equals(Data.V3.HuiChuan.SEMSenitorLabeltextEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// A predicate holder: set AccountId first, then pass MatchesAccount wherever an account
        /// test is expected.
        /// </summary>
        private sealed class AccountIdFilter
        {
            public long AccountId;

            /// <summary>
            /// Compares Aid to the stored AccountId, so the result changes if AccountId is
            /// reassigned between calls.
            /// </summary>
            internal bool MatchesAccount(QuaveNor.Ellanix.Account.AccItem account)
            {
                return account.Aid == AccountId;
            }
        }

        private sealed class SyncTagsWorker
        {
            public Prilarix.Common.Progress aProgress;
            /// <summary>
            /// Running total for all ids passed in: one for each Delete-tagged row, plus the rows
            /// removed for Add-tagged ids and the rows marked as edited.
            /// </summary>
            public int _Count;
            public List<Data.V3.SqlColumn> _NeedColumn;
            public Data.V3.DBIndex _Index;

            /// <summary>
            /// Sorts the chunk's rows by EditorTag into three groups and handles each group as a
            /// separate phase: Delete rows are only counted, Add rows are removed outright, and all
            /// other rows are marked as edited and get a Delete tag record. Any exception is logged
            /// with message 143014 and swallowed, so work done by earlier phases stays in place.
            /// </summary>
            internal void ApplyTagChanges(List<long> ids)
            {
                try
                {
                    if (aProgress?.IsCancel == true)
                    {
                        return;
                    }
                    // The join query is limited to the ids of this chunk.
                    Data.V3.Command command = SemIdeaSync.IdeaQueryBuilder.SelectIdeasWithJoin(_NeedColumn);
                    command.WhereBuilder = (Data.V3.HuiChuan.SEMSenitorLabeltextEditor.IdeaId == ids.ToArray());
                    List<long> addedIds = new List<long>();
                    List<long> updatedIds = new List<long>();
                    List<Data.V3.Parameters> deleteTags = new List<Data.V3.Parameters>();
                    foreach (var item in command.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress?.IsCancel == true)
                        {
                            return;
                        }
                        Common.BCommandHelper.ReportProgress(aProgress, 1, EmptyValueText);
                        // EditorTag is read as a string and converted with a default of 0, so a
                        // null or unparsable value becomes 0 before the enum cast; for example "2"
                        // becomes 2.
                        ETagType tag = (ETagType)Prilarix.Common.MyConvert.ToInt((string)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.EditorTag], 0);
                        if (tag == ETagType.Delete)
                        {
                            // No command is issued for Delete rows; they only add to the total.
                            Interlocked.Increment(ref _Count);
                        }
                        else if (tag == ETagType.Add)
                        {
                            addedIds.Add((long)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.IdeaId]);
                        }
                        else
                        {
                            updatedIds.Add((long)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.IdeaId]);
                            // The tag filter is built with ETagType.Delete from the row just read,
                            // one entry for each id added to updatedIds, and is written only in
                            // the update phase below.
                            deleteTags.Add((Data.V3.Parameters)SemIdeaSync.IdeaQueryBuilder.BuildTagFilter(item, ETagType.Delete));
                        }
                    }
                    if (aProgress?.IsCancel == true)
                    {
                        return;
                    }
                    // Runs only when at least one Add-tagged row was read.
                    if (addedIds != null && addedIds.Count > 0)
                    {
                        // The editor rows go first and their count is added to the total; the idea
                        // list rows and the tags for the same ids are removed afterwards.
                        int deletedCount = SemIdeaSync.IdeaQueryBuilder.DeleteIdeas(_Index, addedIds);
                        // The += on the shared total is done under the lock so that concurrent
                        // calls on this worker do not lose updates.
                        lock (EmptyValueText)
                        {
                            _Count += deletedCount;
                        }
                        BSEMIdeaList.Delete(_Index, addedIds);
                        BTag.DeleteTag(_Index, addedIds, Model.ELocalMateriayType.SEMSeniorLabeltext, true, null);
                    }
                    if (aProgress?.IsCancel == true)
                    {
                        return;
                    }
                    // Skipped after a cancel, so Add rows may already be gone while the update
                    // group stays unmarked.
                    if (updatedIds != null && updatedIds.Count > 0)
                    {
                        // Returns how many rows were marked; that number, not updatedIds.Count, is
                        // added to the total.
                        int markedCount = SemIdeaSync.IdeaQueryBuilder.MarkIdeasAsEdited(_Index, updatedIds);
                        lock (EmptyValueText)
                        {
                            _Count += markedCount;
                        }
                        // For example, 5 ids with 4 marked logs error 120124, but the tags for all
                        // 5 are still inserted below.
                        if (updatedIds != null && markedCount < updatedIds.Count)
                        {
                            Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, deleteTags);
                    }
                }
                catch (Exception er)
                {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(143014), er);
                }
            }
        }

        /// <summary>
        /// Copies each selected row under a new id for the account and then deletes the source rows
        /// from the editor table.
        /// </summary>
        private sealed class CopyIdeasWorker
        {
            public Prilarix.Common.Progress aProgress;
            public long AccountId;
            /// <summary>
            /// Counted once for each row whose copy commands were queued, before those commands
            /// run.
            /// </summary>
            public int _SuccessCount;
            public List<Data.V3.SqlColumn> _NeedColumns;
            public Data.V3.DBIndex _Index;

            /// <summary>
            /// With a null or empty ids list no WHERE clause is set, so the copy covers every row
            /// the join returns.
            /// </summary>
            internal void CopyIdeas(List<long> ids)
            {
                if (aProgress?.IsCancel == true)
                {
                    return;
                }
                Data.V3.Command command = SemIdeaSync.IdeaQueryBuilder.SelectIdeasWithJoin(_NeedColumns);
                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = (Data.V3.HuiChuan.SEMSenitorLabeltextEditor.IdeaId == ids.ToArray());
                }
                Data.V3.DataReader Reader = command.ExecuteDataReader(_Index);
                List<Data.V3.Command> commandList = new List<Data.V3.Command>();
                foreach (var item in Reader.Read())
                {
                    if (aProgress?.IsCancel == true)
                    {
                        return;
                    }
                    // A new material id is taken for each row from AddMaterialID for this account
                    // and the Idea type; SetUUID is called only after the loop has taken all of
                    // them.
                    long addID = Common.AddMaterialID.GetAddID(AccountId, Model.ELocalMateriayType.Idea);
                    string dispalyTitle = (string)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.Title];
                    // Queues the commands for one row: the insert built from the reader row, the
                    // plan tag insert and the title shown in progress.
                    Common.BCommandHelper.IdeaDeleteAdd(commandList, addID, item, SemIdeaSync.IdeaQueryBuilder.CreateIdeaInsertFromReader, SemIdeaSync.IdeaQueryBuilder.InsertTagForPlan, dispalyTitle);
                    Interlocked.Increment(ref _SuccessCount);
                    // Flushes early to keep the command list bounded; the progress amount passed
                    // is a third of the pending count, e.g. 301 commands report 100.
                    if (commandList.Count > AppConfig.LargeTaskCount)
                    {
                        Common.BCommandHelper.ExCommand(_Index, commandList, aProgress, EmptyValueText, commandList.Count / 3);
                        commandList.Clear();
                    }
                }
                // Runs the rest, which may be an empty list when the last flush emptied it.
                Common.BCommandHelper.ExCommand(_Index, commandList, aProgress, EmptyValueText, commandList.Count / 3);
                Common.AddMaterialID.SetUUID(AccountId);
                if (aProgress?.IsCancel == true)
                {
                    return;
                }
                // Reached only when not cancelled; a cancel inside the loop also skips the final
                // flush and SetUUID.
                DeleteSEMSenitorLabeltext(AccountId, ids, null);
            }
        }

        /// <summary>
        /// Sets one column to a single value on each selected row and records the edit in the row's
        /// local status JSON.
        /// </summary>
        private sealed class EditValuesWorker
        {
            public Prilarix.Common.Progress aProgress;
            public Data.V3.Column aColumn;
            public object aValue;
            public Data.V3.DBIndex _Index;
            public Common.ValidResult _Valid;
            /// <summary>
            /// Grows by half the command count of each flush, e.g. 10 commands add 5.
            /// </summary>
            public int _SuccessCount;

            internal void EditValues(List<long> ids)
            {
                if (aProgress?.IsCancel == true)
                {
                    return;
                }
                // BuildIdeaStatusQuery picks the rows for the ids and the column being edited.
                Data.V3.DataReader Reader = BuildIdeaStatusQuery(aColumn, ids).ExecuteDataReader(_Index);
                List<Data.V3.Command> commands = new List<Data.V3.Command>();
                foreach (var item in Reader.Read())
                {
                    if (aProgress?.IsCancel == true)
                    {
                        return;
                    }
                    object rawValue = item[aColumn];
                    // A row whose stored value already matches the new value, as judged by
                    // BTag.CheckValue, is skipped and only reported as one step of progress; if
                    // either value is null the row is always edited.
                    if (rawValue != null && aValue != null && BTag.CheckValue(aColumn, rawValue, aValue) == true)
                    {
                        Common.BCommandHelper.ReportProgress(aProgress, 1, TaskTitle);
                        continue;
                    }
                    // The row's LocalStatus JSON is read as a list and combined with _Valid for
                    // this column name into the message stored with the update.
                    var localStatus = Prilarix.Common.MyJson.Deserialize<List<Common.LocalStatusModel>>((string)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.LocalStatus]);
                    string message = BuildValidStatusJson(_Valid, localStatus, aColumn.Name);
                    Data.V3.Command command = Data.V3.HuiChuan.SEMSenitorLabeltextEditor.Update();
                    // The parameters get the raw EditorTag, before the 0 to Update mapping below
                    // is applied.
                    command.Parameters = new Data.V3.Parameters[] { BuildEditorParameters(aColumn, aValue, (int)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.EditorTag], message, null) };
                    command.WhereBuilder = (Data.V3.HuiChuan.SEMSenitorLabeltextEditor.IdeaId == (string)item[Data.V3.HuiChuan.IdeaList.IdeaId]);
                    // The mapped tag is used only for IdeaEdit, which queues the update command
                    // together with the plan tag insert.
                    int tag = (int)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.EditorTag];
                    // 兼容老版本，老版本标签默认为0
                    if (tag == 0)
                    {
                        tag = ((int)ETagType.Update);
                    }
                    long ideaId = (long)item[Data.V3.HuiChuan.IdeaList.IdeaId];
                    Common.BCommandHelper.IdeaEdit(commands, command, ideaId, item, (ETagType)tag, message, SemIdeaSync.IdeaQueryBuilder.InsertTagForPlan);
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        Common.BCommandHelper.ExCommand(_Index, commands, aProgress, TaskTitle, commands.Count / 2);
                        _SuccessCount += commands.Count / 2;
                        commands.Clear();
                    }
                }
                // Final flush; the success count takes half of whatever remained, e.g. 3 commands
                // add 1.
                Common.BCommandHelper.ExCommand(_Index, commands, aProgress, TaskTitle, commands.Count / 2);
                _SuccessCount += commands.Count / 2;
            }
        }

        /// <summary>
        /// Applies a common word edit from WordCommonEditModel to each selected row, either as
        /// backup inserts or as updates in place.
        /// </summary>
        private sealed class WordCommonEditWorker
        {
            public Prilarix.Common.Progress aProgress;
            public long AccountId;
            public Data.V3.DBIndex _Index;
            public Prilarix.ExControl.WordCommonEditModel wordCommonEditModel;
            /// <summary>
            /// Plan id of each row that was actually edited; the bag may hold the same plan many
            /// times.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Reads the base and editor columns for the chunk; ApplyWordCommonEdit fills the
            /// parameters for one row and returns false to leave that row alone.
            /// </summary>
            internal void ApplyCommonEdits(List<long> list)
            {
                if (aProgress?.IsCancel == true)
                {
                    return;
                }
                List<Data.V3.SqlColumn> needColumn = new List<Data.V3.SqlColumn>();
                needColumn.AddRange(BaseColumns);
                needColumn.AddRange(EditorColumns);
                Data.V3.DataReader ch = SemIdeaSync.IdeaQueryBuilder.SelectIdeas(_Index, needColumn.ToArray(), Data.V3.HuiChuan.SEMSenitorLabeltextEditor.IdeaId == list.ToArray());
                List<Data.V3.Command> _Commands = new List<Data.V3.Command>();
                foreach (var item in ch.Read())
                {
                    if (aProgress?.IsCancel == true)
                    {
                        return;
                    }
                    Data.V3.ParameterArray parameters = new Data.V3.ParameterArray();
                    string localstatus = (string)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.LocalStatus];
                    if (ApplyWordCommonEdit(AccountId, localstatus, item, wordCommonEditModel, ref parameters) == false)
                    {
                        continue;
                    }
                    long planID = (long)item[Data.V3.HuiChuan.IdeaList.PlanId];
                    long groupID = (long)item[Data.V3.HuiChuan.IdeaList.GroupId];
                    _ParentIds.Add(planID);
                    // Gets the row's current title, the new parameters and the IdeaList Title
                    // column, giving the title shown for this row.
                    string dispalyTitle = FindParameterValueForColumn((string)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.Title], parameters, Data.V3.HuiChuan.IdeaList.Title);
                    string displayShowUrl = "";
                    string displatyLocalStatus = FindParameterValue(localstatus, parameters);
                    // With NeedBackup set, BuildInsertCommands queues insert commands; otherwise
                    // the row is updated in place through IdeaWordEdit.
                    if (wordCommonEditModel.NeedBackup)
                    {
                        BuildInsertCommands(AccountId, _Commands, parameters, item, dispalyTitle, displayShowUrl, displatyLocalStatus);
                    }
                    else
                    {
                        ETagType tag = (ETagType)(int)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.EditorTag];
                        // A stored tag of 0 is written back as Update in the parameters, so the
                        // row keeps the Update tag after this edit.
                        if ((int)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.EditorTag] == 0)
                        {
                            parameters.Add(Data.V3.HuiChuan.SEMSenitorLabeltextEditor.EditorTag, (int?)(int)ETagType.Update, false);
                            tag = ETagType.Update;
                        }
                        string title = (string)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.Title];
                        Common.BCommandHelper.IdeaWordEdit(_Commands, (long)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.IdeaId], item, parameters, tag, displatyLocalStatus, SemIdeaSync.IdeaQueryBuilder.CreateIdeaUpdate, SemIdeaSync.IdeaQueryBuilder.InsertTagForPlan, title);
                    }
                    if (_Commands.Count > AppConfig.LargeTaskCount)
                    {
                        // Flushes using a third of the pending count as the progress amount, as in
                        // the copy worker.
                        Common.BCommandHelper.ExCommand(_Index, _Commands, aProgress, TaskTitle, _Commands.Count / 3);
                        _Commands.Clear();
                    }
                }
                Common.BCommandHelper.ExCommand(_Index, _Commands, aProgress, TaskTitle, _Commands.Count / 3);
            }
        }

        /// <summary>
        /// Same flow as the common edit worker, but the row changes come from ApplyWordDelete,
        /// which takes no account id.
        /// </summary>
        private sealed class WordDeleteWorker
        {
            public Prilarix.Common.Progress aProgress;
            public long AccountId;
            public Data.V3.DBIndex _Index;
            public Prilarix.ExControl.WordDeleteEditModel wordDeleteEditModel;
            /// <summary>
            /// Plan ids of rows the delete settings changed, possibly repeated.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Rows for which ApplyWordDelete returns false get no command and add no plan id.
            /// </summary>
            internal void ApplyDeletions(List<long> list)
            {
                if (aProgress?.IsCancel == true)
                {
                    return;
                }
                List<Data.V3.SqlColumn> needColumn = new List<Data.V3.SqlColumn>();
                needColumn.AddRange(BaseColumns);
                needColumn.AddRange(EditorColumns);
                Data.V3.DataReader ch = SemIdeaSync.IdeaQueryBuilder.SelectIdeas(_Index, needColumn.ToArray(), Data.V3.HuiChuan.SEMSenitorLabeltextEditor.IdeaId == list.ToArray());
                List<Data.V3.Command> _Commands = new List<Data.V3.Command>();
                foreach (var item in ch.Read())
                {
                    if (aProgress?.IsCancel == true)
                    {
                        return;
                    }
                    Data.V3.ParameterArray parameters = new Data.V3.ParameterArray();
                    string localstatus = (string)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.LocalStatus];
                    if (ApplyWordDelete(localstatus, item, wordDeleteEditModel, ref parameters) == false)
                    {
                        continue;
                    }
                    long planID = (long)item[Data.V3.HuiChuan.IdeaList.PlanId];
                    long groupID = (long)item[Data.V3.HuiChuan.IdeaList.GroupId];
                    _ParentIds.Add(planID);
                    string dispalyTitle = FindParameterValueForColumn((string)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.Title], parameters, Data.V3.HuiChuan.IdeaList.Title);
                    string displayShowUrl = "";
                    string displatyLocalStatus = FindParameterValue(localstatus, parameters);
                    if (wordDeleteEditModel.NeedBackup)
                    {
                        BuildInsertCommands(AccountId, _Commands, parameters, item, dispalyTitle, displayShowUrl, displatyLocalStatus);
                    }
                    else
                    {
                        ETagType tag = (ETagType)(int)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.EditorTag];
                        // Tag 0 is stored as Update so that the in-place update carries a real
                        // tag.
                        if ((int)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.EditorTag] == 0)
                        {
                            parameters.Add(Data.V3.HuiChuan.SEMSenitorLabeltextEditor.EditorTag, (int?)(int)ETagType.Update, false);
                            tag = ETagType.Update;
                        }
                        string title = (string)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.Title];
                        Common.BCommandHelper.IdeaWordEdit(_Commands, (long)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.IdeaId], item, parameters, tag, displatyLocalStatus, SemIdeaSync.IdeaQueryBuilder.CreateIdeaUpdate, SemIdeaSync.IdeaQueryBuilder.InsertTagForPlan, title);
                    }
                    if (_Commands.Count > AppConfig.LargeTaskCount)
                    {
                        Common.BCommandHelper.ExCommand(_Index, _Commands, aProgress, TaskTitle, _Commands.Count / 3);
                        _Commands.Clear();
                    }
                }
                // The remaining commands are run even when the list is empty.
                Common.BCommandHelper.ExCommand(_Index, _Commands, aProgress, TaskTitle, _Commands.Count / 3);
            }
        }

        /// <summary>
        /// Same flow again, with text replacement driven by WordReplaceEditModel and a Regex passed
        /// to every row.
        /// </summary>
        private sealed class WordReplaceWorker
        {
            public Prilarix.Common.Progress aProgress;
            public long AccountId;
            public Data.V3.DBIndex _Index;
            public Prilarix.ExControl.WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// A single Regex instance is passed to ApplyWordReplace for every row of every chunk
            /// this worker handles.
            /// </summary>
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyReplacements(List<long> list)
            {
                if (aProgress?.IsCancel == true)
                {
                    return;
                }
                List<Data.V3.SqlColumn> needColumn = new List<Data.V3.SqlColumn>();
                needColumn.AddRange(BaseColumns);
                needColumn.AddRange(EditorColumns);
                Data.V3.DataReader ch = SemIdeaSync.IdeaQueryBuilder.SelectIdeas(_Index, needColumn.ToArray(), Data.V3.HuiChuan.SEMSenitorLabeltextEditor.IdeaId == list.ToArray());
                List<Data.V3.Command> _Commands = new List<Data.V3.Command>();
                foreach (var item in ch.Read())
                {
                    if (aProgress?.IsCancel == true)
                    {
                        return;
                    }
                    Data.V3.ParameterArray parameters = new Data.V3.ParameterArray();
                    string localstatus = (string)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.LocalStatus];
                    // The replace step also receives the account id and the shared Regex, and
                    // fills the parameters only for rows it changes.
                    if (ApplyWordReplace(AccountId, localstatus, item, wordReplaceEditModel, _Regex, ref parameters) == false)
                    {
                        continue;
                    }
                    long planID = (long)item[Data.V3.HuiChuan.IdeaList.PlanId];
                    long groupID = (long)item[Data.V3.HuiChuan.IdeaList.GroupId];
                    _ParentIds.Add(planID);
                    string dispalyTitle = FindParameterValueForColumn((string)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.Title], parameters, Data.V3.HuiChuan.IdeaList.Title);
                    string displayShowUrl = "";
                    // LocalStatus is read from the row again here; it holds the same value as
                    // localstatus above.
                    string displatyLocalStatus = FindParameterValue((string)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.LocalStatus], parameters);
                    if (wordReplaceEditModel.NeedBackup)
                    {
                        BuildInsertCommands(AccountId, _Commands, parameters, item, dispalyTitle, displayShowUrl, displatyLocalStatus);
                    }
                    else
                    {
                        ETagType tag = (ETagType)(int)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.EditorTag];
                        // Old rows with tag 0 are moved to Update both in the parameters and in
                        // the tag passed to IdeaWordEdit.
                        if ((int)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.EditorTag] == 0)
                        {
                            parameters.Add(Data.V3.HuiChuan.SEMSenitorLabeltextEditor.EditorTag, (int?)(int)ETagType.Update, false);
                            tag = ETagType.Update;
                        }
                        string title = (string)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.Title];
                        Common.BCommandHelper.IdeaWordEdit(_Commands, (long)item[Data.V3.HuiChuan.SEMSenitorLabeltextEditor.IdeaId], item, parameters, tag, displatyLocalStatus, SemIdeaSync.IdeaQueryBuilder.CreateIdeaUpdate, SemIdeaSync.IdeaQueryBuilder.InsertTagForPlan, title);
                    }
                    if (_Commands.Count > AppConfig.LargeTaskCount)
                    {
                        Common.BCommandHelper.ExCommand(_Index, _Commands, aProgress, TaskTitle, _Commands.Count / 3);
                        _Commands.Clear();
                    }
                }
                // Final flush for the replace chunk, with a third of the remaining commands as
                // progress.
                Common.BCommandHelper.ExCommand(_Index, _Commands, aProgress, TaskTitle, _Commands.Count / 3);
            }
        }

        private sealed partial class LabelWordInsertWorker
        {
            public Prilarix.Common.Progress aProgress;
            public long AccountId;
            public Data.V3.DBIndex _Index;
            /// <summary>
            /// Insert settings for this worker; like the other word workers it also carries
            /// progress, account, database index and a bag of plan ids.
            /// </summary>
            public Prilarix.ExControl.WordInsertEditModel wordInsertEditModel;
            public ConcurrentBag<long> _ParentIds;
        }
    }
}
