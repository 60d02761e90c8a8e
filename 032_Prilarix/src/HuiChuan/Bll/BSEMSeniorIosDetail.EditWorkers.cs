/*
 * Holds the worker objects that BSEMSeniorIosDetail gives batches of idea ids to, for deleting,
 * copying, column updates and word edits on SEMSeniorIosDetailEditor rows. Each worker is set up
 * through its public fields before its method is called with a list of ids. The method reads the
 * matching rows and builds or runs commands, flushing them in chunks once the queue grows past
 * AppConfig.LargeTaskCount. Counters and the plan-id bag are shared across batches, so they are
 * updated with Interlocked, a lock or a ConcurrentBag. Every worker checks Progress.IsCancel
 * before querying and at each row. FilterCache keeps delegates that are built once and then
 * reused.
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
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorIosDetail
    {
        /// <summary>
        /// Holds the delegates that the workers pass to lookup helpers, so each one is created once
        /// on first use and not on every row. Each static field stays null until a caller fills it
        /// with `field ?? (field = Instance.Method)`.
        /// </summary>
        [Serializable]
        private sealed class FilterCache
        {
            /// <summary>
            /// Filled by the static constructor; the cached delegates are bound to this single
            /// instance.
            /// </summary>
            public static readonly FilterCache Instance;

            /// <summary>
            /// Filled lazily in UpdateContext.UpdateColumnValues with IsMaterialLib when it first
            /// checks image or download-url rows.
            /// </summary>
            public static Func<MaterialLibRelationVo, bool> LibRelationFilter;

            public static Func<Parameter, bool> ParameterColumnFilter;

            public static Func<MaterialLibRelationVo, bool> LibRelationCopyFilter;

            public static Predicate<LocalStatusModel> AppNameStatusFilter;

            public static Predicate<LocalStatusModel> AppPicStatusFilter;

            public static Predicate<LocalStatusModel> AppIdStatusFilter;

            public static Predicate<LocalStatusModel> AppDownloadUrlStatusFilter;

            static FilterCache()
            {
                Instance = new FilterCache();
            }

            /// <summary>
            /// True for a relation whose LibType is 3; UpdateColumnValues uses this to leave rows
            /// linked to such a relation unchanged.
            /// </summary>
            internal bool IsMaterialLib(MaterialLibRelationVo relation)
            {
                return relation.LibType == 3;
            }

            /// <summary>
            /// Matches a parameter by column name against the LocalStatus column, comparing with
            /// ordinal string equality.
            /// </summary>
            internal bool IsLocalStatusColumn(Parameter parameter)
            {
                return parameter.Column.Name.Equals(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.LocalStatus.Name);
            }

            /// <summary>
            /// Same test as IsMaterialLib (LibType == 3), kept as its own method so it can back a
            /// different cached delegate.
            /// </summary>
            internal bool HasLibTypeThree(MaterialLibRelationVo relation)
            {
                return relation.LibType == 3;
            }

            /// <summary>
            /// This and the three methods below pick the entry for one column out of a row's
            /// deserialized local-status list by exact column-name match.
            /// </summary>
            internal bool IsAppNameColumn(LocalStatusModel status)
            {
                return status.ColumnName == Prilarix.Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Appname.Name;
            }

            internal bool IsAppPicColumn(LocalStatusModel status)
            {
                return status.ColumnName == Prilarix.Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Apppic.Name;
            }

            internal bool IsAppIdColumn(LocalStatusModel status)
            {
                return status.ColumnName == Prilarix.Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Appid.Name;
            }

            internal bool IsAppDownloadUrlColumn(LocalStatusModel status)
            {
                return status.ColumnName == Prilarix.Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Appdownloadurl.Name;
            }
        }

        /// <summary>
        /// Carries an account id so MatchesAccount can be passed as a predicate over AccItem lists.
        /// </summary>
        private sealed class AccountIdMatcher
        {
            public long AccountId;

            internal bool MatchesAccount(AccItem item)
            {
                return item.Aid == AccountId;
            }
        }

        /// <summary>
        /// Shared state for a delete run: ProcessDeletes may run on several batches at once, all
        /// adding to the same _Count.
        /// </summary>
        private sealed class DeleteContext
        {
            public Progress aProgress;

            /// <summary>
            /// Number of rows handled by the delete. It includes rows that were already tagged
            /// Delete, rows removed outright and rows newly marked deleted.
            /// </summary>
            public int _Count;

            public List<SqlColumn> _NeedColumn;

            public DBIndex _Index;

            /// <summary>
            /// Sorts the selected rows by their EditorTag. Rows tagged Add exist only locally, so
            /// they are physically removed along with their idea-list rows and tags. Rows tagged
            /// Delete are only counted. Any other row is marked deleted and gets a Delete tag row.
            /// Any exception, including a null ids list, is logged and the batch stops there.
            /// </summary>
            internal void ProcessDeletes(List<long> ids)
            {
                try
                {
                    // Cancellation is checked here, at each row and between the two write phases.
                    // Returning early keeps any phase that has already run.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    Command selectCommand = SemSeniorIosDetails.SemIosDetailQueries.CreateSelectWithIdeas(_NeedColumn);
                    selectCommand.WhereBuilder = Data.V3.HuiChuan.SEMSeniorIosDetailEditor.IdeaId == ids.ToArray();
                    List<long> addedIds = new List<long>();
                    List<long> existingIds = new List<long>();
                    List<Parameters> tagParameters = new List<Parameters>();
                    // Progress moves by one per row read, whatever the row's tag.
                    foreach (DataReaderItem item in selectCommand.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        Prilarix.HuiChuan.Common.BCommandHelper.ReportProgress(aProgress, 1, BSEMSeniorIosDetail.DeleteLabel);
                        // EditorTag is read as a string and converted with a default of 0, so a
                        // missing or non-numeric tag falls into the "existing row" branch below.
                        ETagType tagType = (ETagType)Prilarix.Common.MyConvert.ToInt((string)item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.EditorTag], 0);
                        if (tagType == ETagType.Delete)
                        {
                            // An already-deleted row needs no write but still counts as handled.
                            Interlocked.Increment(ref _Count);
                        }
                        else if (tagType == ETagType.Add)
                        {
                            addedIds.Add((long)item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.IdeaId]);
                        }
                        else
                        {
                            // The row is kept and marked deleted later, so a tag row built from
                            // the current values is queued with ETagType.Delete to record the
                            // change.
                            existingIds.Add((long)item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.IdeaId]);
                            tagParameters.Add((Parameters)SemSeniorIosDetails.SemIosDetailQueries.BuildTagFilter(item, ETagType.Delete));
                        }
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Local-only rows are deleted from the detail table first. Their idea-list
                    // entries and tags are then removed so no orphans remain.
                    if (addedIds != null && addedIds.Count > 0)
                    {
                        int deletedCount = SemSeniorIosDetails.SemIosDetailQueries.DeleteByIds(_Index, addedIds);
                        // The count added here comes from a batch call, so it is added under a
                        // lock on DeleteLabel, not with a single increment.
                        object lockObject = BSEMSeniorIosDetail.DeleteLabel;
                        bool lockTaken = false;
                        try
                        {
                            Monitor.Enter(lockObject, ref lockTaken);
                            _Count += deletedCount;
                        }
                        finally
                        {
                            if (lockTaken)
                            {
                                Monitor.Exit(lockObject);
                            }
                        }
                        BSEMIdeaList.Delete(_Index, addedIds);
                        BTag.DeleteTag(_Index, addedIds, ELocalMateriayType.SEMSeniorIosDetail, true, null);
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (existingIds != null && existingIds.Count > 0)
                    {
                        // MarkDeletedByIds returns how many rows it changed. That number is what
                        // gets counted, not the size of the list.
                        int markedCount = SemSeniorIosDetails.SemIosDetailQueries.MarkDeletedByIds(_Index, existingIds);
                        object lockObject = BSEMSeniorIosDetail.DeleteLabel;
                        bool lockTaken = false;
                        try
                        {
                            Monitor.Enter(lockObject, ref lockTaken);
                            _Count += markedCount;
                        }
                        finally
                        {
                            if (lockTaken)
                            {
                                Monitor.Exit(lockObject);
                            }
                        }
                        // Fewer marked rows than requested ids is logged as an error, but the tag
                        // rows are still inserted for every id.
                        if (existingIds != null && markedCount < existingIds.Count)
                        {
                            Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, tagParameters);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged, not rethrown, so one failing batch does not stop the
                    // other batches.
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(138784), ex);
                }
            }
        }

        /// <summary>
        /// Replaces each selected idea with a copy under a newly issued id, then deletes the
        /// originals.
        /// </summary>
        private sealed class AddIdeasWorker
        {
            public Progress aProgress;

            public long AccountId;

            /// <summary>
            /// Raised once per row when the copy's commands are queued, before those commands run.
            /// </summary>
            public int _SuccessCount;

            public List<SqlColumn> _NeedColumns;

            public DBIndex _Index;

            /// <summary>
            /// Runs in three steps: queue and run insert commands for copies, commit the id counter
            /// with SetUUID, then delete the original ids. A cancel inside the row loop returns
            /// before the last flush and before SetUUID.
            /// </summary>
            internal void AddAndDeleteIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Command selectCommand = SemSeniorIosDetails.SemIosDetailQueries.CreateSelectWithIdeas(_NeedColumns);
                // With a null or empty ids list no IdeaId filter is set, so the select is not
                // limited to given ids.
                if (ids != null && ids.Count > 0)
                {
                    selectCommand.WhereBuilder = Data.V3.HuiChuan.SEMSeniorIosDetailEditor.IdeaId == ids.ToArray();
                }
                DataReader reader = selectCommand.ExecuteDataReader(_Index);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // A new id is taken from the account's counter for every row. SetUUID below
                    // stores the counter after all rows are queued.
                    long newId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    string title = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Title];
                    // IdeaDeleteAdd queues the commands that copy this row under newId, using the
                    // detail and tag insert builders passed in.
                    Prilarix.HuiChuan.Common.BCommandHelper.IdeaDeleteAdd(commands, newId, item, SemSeniorIosDetails.SemIosDetailQueries.CreateDetailInsertById, SemSeniorIosDetails.SemIosDetailQueries.CreateTagInsertFromReader, title);
                    Interlocked.Increment(ref _SuccessCount);
                    // Commands are flushed once the queue exceeds LargeTaskCount. The progress
                    // weight is a third of the queue, e.g. 151 commands report 50.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorIosDetail.DeleteLabel, commands.Count / 3);
                        commands.Clear();
                    }
                }
                // Final flush of whatever is left; it also runs when the queue is empty.
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorIosDetail.DeleteLabel, commands.Count / 3);
                AddMaterialID.SetUUID(AccountId);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The originals are deleted only after the copies are written and the id counter
                // is saved, and only if no cancel was seen.
                BSEMSeniorIosDetail.DeleteSEMSeniorIosDetail(AccountId, ids, null);
            }
        }

        /// <summary>
        /// Shared state for setting one column to one value across many rows; aColumn and aValue
        /// must be set before UpdateColumnValues runs.
        /// </summary>
        private sealed class UpdateContext
        {
            public Progress aProgress;

            public Column aColumn;

            public object aValue;

            public DBIndex _Index;

            /// <summary>
            /// Validation result for the new value; it is folded into each row's local-status JSON.
            /// </summary>
            public ValidResult _Valid;

            public int _SuccessCount;

            /// <summary>
            /// Sets aColumn to aValue on every selected row, skipping rows that already hold the
            /// value. Skipped rows still advance progress so the bar totals the batch size.
            /// _SuccessCount is shared by the concurrent batches, so it is raised with Interlocked.
            /// </summary>
            internal void UpdateColumnValues(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // BuildLocalStatusQuery selects the rows for ids together with the column being
                // changed, so the current value can be compared.
                DataReader reader = BSEMSeniorIosDetail.BuildLocalStatusQuery(aColumn, ids).ExecuteDataReader(_Index);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    object currentValue = item[aColumn];
                    // Skipped only when both values are non-null and BTag.CheckValue reports them
                    // equal. A null on either side always leads to an update.
                    if (currentValue != null && aValue != null && BTag.CheckValue(aColumn, currentValue, aValue))
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ReportProgress(aProgress, 1, BSEMSeniorIosDetail.ExecCommandLabel);
                        continue;
                    }
                    // For the app image and download-url columns, a row linked to a LibType 3
                    // relation keeps its value and is skipped.
                    if (aColumn.Name.Equals(Prilarix.Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Apppic.Name) || aColumn.Name.Equals(Prilarix.Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Appdownloadurl.Name))
                    {
                        MaterialLibRelationVo[] libRelations = MyJson.Deserialize<MaterialLibRelationVo[]>((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosDetailEditor.MaterialLibRelations]);
                        if (libRelations != null && QuaveNor.Extensions.Find(libRelations, FilterCache.LibRelationFilter ?? (FilterCache.LibRelationFilter = FilterCache.Instance.IsMaterialLib)) != null)
                        {
                            Prilarix.HuiChuan.Common.BCommandHelper.ReportProgress(aProgress, 1, BSEMSeniorIosDetail.ExecCommandLabel);
                            continue;
                        }
                    }
                    // The stored local-status list is rebuilt with the validation result for this
                    // column before being written back.
                    List<LocalStatusModel> localStatuses = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.LocalStatus]);
                    string statusJson = BuildValidStatusJson(_Valid, localStatuses, aColumn.Name);
                    Command updateCommand = Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Update();
                    // The update passes the row's current EditorTag; the tag recorded with the
                    // edit comes from tagValue below.
                    updateCommand.Parameters = new Parameters[1] { BuildEditorParameters(aColumn, aValue, (int)item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.EditorTag], statusJson, null) };
                    updateCommand.WhereBuilder = Data.V3.HuiChuan.SEMSeniorIosDetailEditor.IdeaId == (string)item[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId];
                    // A tag of 0 is promoted to 2, the same value the word-edit workers pair with
                    // ETagType.Update. Rows already tagged, such as Add, keep their tag.
                    int tagValue = (int)item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.EditorTag];
                    if (tagValue == 0)
                    {
                        tagValue = 2;
                    }
                    long ideaId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId];
                    Prilarix.HuiChuan.Common.BCommandHelper.IdeaEdit(commands, updateCommand, ideaId, item, (ETagType)tagValue, statusJson, SemSeniorIosDetails.SemIosDetailQueries.CreateTagInsertFromReader);
                    // Success is counted as half the flushed commands, e.g. a flush of 102
                    // commands adds 51 to _SuccessCount.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorIosDetail.ExecCommandLabel, commands.Count / 2);
                        Interlocked.Add(ref _SuccessCount, commands.Count / 2);
                        commands.Clear();
                    }
                }
                // The last flush counts the same way; an empty queue adds 0.
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorIosDetail.ExecCommandLabel, commands.Count / 2);
                Interlocked.Add(ref _SuccessCount, commands.Count / 2);
            }
        }

        /// <summary>
        /// Applies a common word edit to each selected row and either writes a backup copy or
        /// updates the row in place.
        /// </summary>
        private sealed class WordCommonEditWorker
        {
            public Progress aProgress;

            public long AccountId;

            public DBIndex _Index;

            public WordCommonEditModel wordCommonEditModel;

            /// <summary>
            /// Collects the plan id of every changed row, with repeats when several rows share a
            /// plan. A ConcurrentBag lets parallel batches add to it.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Only rows for which ApplyCommonEdit returns true are changed; that call fills
            /// parameters with the new column values.
            /// </summary>
            internal void CollectWordEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BSEMSeniorIosDetail.BaseColumns);
                columns.AddRange(BSEMSeniorIosDetail.DetailColumns);
                // BaseColumns and DetailColumns are both read because the backup path copies the
                // whole row.
                DataReader reader = SemSeniorIosDetails.SemIosDetailQueries.SelectDetails(_Index, columns.ToArray(), Data.V3.HuiChuan.SEMSeniorIosDetailEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.LocalStatus];
                    if (BSEMSeniorIosDetail.ApplyCommonEdit(AccountId, localStatus, item, wordCommonEditModel, ref parameters))
                    {
                        long planId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                        long grId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
                        _ParentIds.Add(planId);
                        // The title is taken from the new parameters when they hold one, otherwise
                        // from the row, for use in the copied record.
                        string title = BSEMSeniorIosDetail.GetColumnParameterValue((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Title], parameters, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
                        string titleRemark = "";
                        // The new local status is worked out from the old JSON and the changed
                        // parameters.
                        string newLocalStatus = GetParameterValue(localStatus, parameters);
                        // With NeedBackup the edit goes into newly inserted records through
                        // BuildInsertCommands. Otherwise the existing row is updated.
                        if (wordCommonEditModel.NeedBackup)
                        {
                            BSEMSeniorIosDetail.BuildInsertCommands(AccountId, commands, parameters, item, title, titleRemark, newLocalStatus);
                        }
                        else
                        {
                            ETagType etagTy = (ETagType)(int)item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.EditorTag];
                            // An untouched row (tag 0) gets EditorTag 2 and is recorded as
                            // ETagType.Update. A row with a tag keeps it, so a local Add stays an
                            // Add.
                            if ((int)item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.EditorTag] == 0)
                            {
                                parameters.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.EditorTag, 2);
                                etagTy = ETagType.Update;
                            }
                            string originalTitle = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Title];
                            Prilarix.HuiChuan.Common.BCommandHelper.IdeaWordEdit(commands, (long)item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.IdeaId], item, parameters, etagTy, newLocalStatus, SemSeniorIosDetails.SemIosDetailQueries.CreateUpdateById, SemSeniorIosDetails.SemIosDetailQueries.CreateTagInsertFromReader, originalTitle);
                        }
                        // Same chunked flush as the other workers, with a third of the queue as
                        // progress weight.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorIosDetail.ExecCommandLabel, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorIosDetail.ExecCommandLabel, commands.Count / 3);
            }
        }

        /// <summary>
        /// Mirrors WordCommonEditWorker but applies a word-delete edit. ApplyDeleteEdit gets no
        /// account id, while BuildInsertCommands still uses it.
        /// </summary>
        private sealed class WordDeleteContext
        {
            public Progress aProgress;

            public long AccountId;

            public DBIndex _Index;

            public WordDeleteEditModel wordDeleteEditModel;

            public ConcurrentBag<long> _ParentIds;

            internal void CollectWordDeletes(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BSEMSeniorIosDetail.BaseColumns);
                columns.AddRange(BSEMSeniorIosDetail.DetailColumns);
                DataReader reader = SemSeniorIosDetails.SemIosDetailQueries.SelectDetails(_Index, columns.ToArray(), Data.V3.HuiChuan.SEMSeniorIosDetailEditor.IdeaId == list.ToArray());
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameters = new ParameterArray();
                    string localStatus = (string)item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.LocalStatus];
                    // Rows for which ApplyDeleteEdit returns false are skipped and report no
                    // progress here.
                    if (BSEMSeniorIosDetail.ApplyDeleteEdit(localStatus, item, wordDeleteEditModel, ref parameters))
                    {
                        long planId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                        long grId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
                        _ParentIds.Add(planId);
                        string title = BSEMSeniorIosDetail.GetColumnParameterValue((string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Title], parameters, Prilarix.Data.V3.HuiChuan.IdeaList.Title);
                        string titleRemark = "";
                        string newLocalStatus = GetParameterValue(localStatus, parameters);
                        // Chooses between a backup copy and an in-place update, as in the common
                        // edit; untouched rows get tag 2 as Update.
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            BSEMSeniorIosDetail.BuildInsertCommands(AccountId, commands, parameters, item, title, titleRemark, newLocalStatus);
                        }
                        else
                        {
                            ETagType etagTy = (ETagType)(int)item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.EditorTag];
                            if ((int)item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.EditorTag] == 0)
                            {
                                parameters.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.EditorTag, 2);
                                etagTy = ETagType.Update;
                            }
                            string originalTitle = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorIosDetailEditor.Title];
                            Prilarix.HuiChuan.Common.BCommandHelper.IdeaWordEdit(commands, (long)item[Data.V3.HuiChuan.SEMSeniorIosDetailEditor.IdeaId], item, parameters, etagTy, newLocalStatus, SemSeniorIosDetails.SemIosDetailQueries.CreateUpdateById, SemSeniorIosDetails.SemIosDetailQueries.CreateTagInsertFromReader, originalTitle);
                        }
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorIosDetail.ExecCommandLabel, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }
                // Runs what is left after the loop, even if the queue is empty.
                Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, commands, aProgress, BSEMSeniorIosDetail.ExecCommandLabel, commands.Count / 3);
            }
        }

        private sealed partial class WordReplaceContext
        {
            public Progress aProgress;

            public long AccountId;

            public DBIndex _Index;

            public WordReplaceEditModel wordReplaceEditModel;

            /// <summary>
            /// Regular expression set by the caller for this word-replace run.
            /// </summary>
            public Regex _Regex;

            /// <summary>
            /// Plan ids of changed rows, shared across parallel batches like in the other word
            /// workers.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;
        }
    }
}
