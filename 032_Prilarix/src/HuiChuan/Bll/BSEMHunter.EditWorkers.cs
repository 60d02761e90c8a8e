/*
 * Holds the per-batch workers for bulk operations on hunter idea rows in the SEMSeniorHunterEditor
 * table: deleting, deleting and re-adding under new ids, editing one column, and word-based
 * common, delete and replace edits. Each worker class keeps its inputs and running totals in
 * public fields. Its one method takes a list of idea ids, reads the matching rows through the
 * worker's DBIndex, and writes updates, tag rows or queued commands back through the same index.
 * Every method checks the Progress cancel flag up front and again for each row. Totals, progress
 * values and parent ids are updated through Interlocked, locks on ReportTitle or AddTaskTitle, or
 * a ConcurrentBag.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using System.Threading;
using static QuaveNor.Ellanix.Account;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using DataAccess;
using Diagnostics;
using StringResources;
using HuiChuanTables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 猎手
    /// </summary>
    public partial class BSEMHunter
    {
        /// <summary>
        /// A single shared Instance whose MatchesLocalStatus can be passed as a predicate over
        /// Parameter values.
        /// </summary>
        private sealed class ParameterFinderCache
        {
            public static readonly ParameterFinderCache Instance = new ParameterFinderCache();

            public static Func<Parameter, bool> LocalStatusFilter;

            internal bool MatchesLocalStatus(Parameter aParameter)
            {
                // string.Equals is ordinal and case-sensitive, so a parameter matches only when
                // its Column.Name is spelled exactly like the editor table's LocalStatus column
                // name.
                SEMSeniorEditorTable xEditor = HuiChuanTables.SEMSeniorHunterEditor;
                return aParameter.Column.Name.Equals(xEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Holds the account id in a field so that MatchesAccount can be passed as a predicate that
        /// keeps only items whose Aid equals AccountId.
        /// </summary>
        private sealed class AccountMatcher
        {
            public long AccountId;

            internal bool MatchesAccount(AccItem aItem)
            {
                return aItem.Aid == AccountId;
            }
        }

        /// <summary>
        /// 删猎手记录
        /// </summary>
        private sealed class DeleteState
        {
            public Progress aProgress;
            /// <summary>
            /// Running total of handled ideas: rows already tagged Delete, plus rows actually
            /// deleted, plus rows actually marked; it is changed both through Interlocked and under
            /// a lock on ReportTitle.
            /// </summary>
            public int _Count;
            public List<SqlColumn> _NeedColumn;
            public DBIndex _Index;

            /// <summary>
            /// Splits one batch by its EditorTag value. Rows already tagged Delete are only
            /// counted, rows tagged Add are removed outright, and all others are marked and given a
            /// Delete tag. For example, 5 ids holding 1 Delete, 2 Add and 2 other rows raise _Count
            /// by 1 + 2 + 2 when every write succeeds.
            /// </summary>
            internal void SyncIdeaDeletions(List<long> ids)
            {
                // Any exception in the batch is logged and swallowed, so the caller only sees a
                // smaller _Count.
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    // Both locals refer to the same table object: IdeaId is read through the
                    // SEMSeniorTable view and the editor columns through the SEMSeniorEditorTable
                    // view.
                    SEMSeniorTable xSenior = HuiChuanTables.SEMSeniorHunterEditor;
                    SEMSeniorEditorTable xEditor = HuiChuanTables.SEMSeniorHunterEditor;

                    Command xCommand = SemIdeaQueries.SelectIdeasWithColumns(_NeedColumn);
                    // The IN filter restricts the select to this batch's ids.
                    xCommand.WhereBuilder = (WhereBuilder)(xSenior.IdeaId == ids.ToArray());

                    List<long> xAddIds = new List<long>();
                    List<long> xOtherIds = new List<long>();
                    List<Parameters> xTagParameters = new List<Parameters>();
                    foreach (DataReaderItem row in xCommand.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;

                        BCommandHelper.ReportProgress(aProgress, 1, ReportTitle);
                        // EditorTag is read here as a string and parsed with a default of 0, so a
                        // value that can't be parsed becomes 0 before the enum cast.
                        ETagType xTag = (ETagType)MyConvert.ToInt((string)row[xEditor.EditorTag], 0);
                        if (xTag == ETagType.Delete)
                        {
                            Interlocked.Increment(ref _Count);
                        }
                        else if (xTag == ETagType.Add)
                        {
                            xAddIds.Add((long)row[xSenior.IdeaId]);
                        }
                        else
                        {
                            xOtherIds.Add((long)row[xSenior.IdeaId]);
                            // The Delete tag values are built from the row while it is being read,
                            // so the tag insert below needs no second query.
                            xTagParameters.Add((Parameters)SemIdeaQueries.BuildTagFilter(row, ETagType.Delete));
                        }
                    }

                    // Cancellation is checked between phases, so a cancelled batch may have read
                    // its rows but skipped the later writes.
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    if (xAddIds.Count > 0)
                    {
                        // The count comes from the delete's result rather than from xAddIds.Count,
                        // so ids that are already gone are not counted.
                        int xDeleted = SemIdeaQueries.DeleteIdeasByIds(_Index, xAddIds);
                        lock (ReportTitle)
                        {
                            _Count += xDeleted;
                        }
                        // After the idea rows are removed, the same ids are also removed from the
                        // idea list and from the SEMHunter tags.
                        BSEMIdeaList.Delete(_Index, xAddIds);
                        BTag.DeleteTag(_Index, xAddIds, ELocalMateriayType.SEMHunter, true, null);
                    }

                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    if (xOtherIds.Count > 0)
                    {
                        // The _Count total grows by the number of rows the update actually marked.
                        int xMarked = SemIdeaQueries.MarkIdeasEditorTagged(_Index, xOtherIds);
                        lock (ReportTitle)
                        {
                            _Count += xMarked;
                        }
                        // When fewer rows were marked than requested, only an error is logged, and
                        // all collected tag parameters are still inserted.
                        if (xMarked < xOtherIds.Count)
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        BTag.InsertTag(_Index, xTagParameters);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(183036), ex);
                }
            }
        }

        private sealed class DeleteReAddState
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;
            public List<SqlColumn> _NeedColumns;
            public DBIndex _Index;

            /// <summary>
            /// Writes each selected idea again under a freshly allocated id, then deletes the
            /// originals. For example, three ids produce three new ids and raise _SuccessCount by
            /// 3. Commands are queued and run in chunks once the queue passes
            /// AppConfig.LargeTaskCount.
            /// </summary>
            internal void AddIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                SEMSeniorTable xSenior = HuiChuanTables.SEMSeniorHunterEditor;
                Command xCommand = SemIdeaQueries.SelectIdeasWithColumns(_NeedColumns);
                // With a null or empty id list, no filter is set and the select covers every row
                // of the query.
                if (ids != null && ids.Count > 0)
                {
                    xCommand.WhereBuilder = (WhereBuilder)(xSenior.IdeaId == ids.ToArray());
                }

                DataReader reader = xCommand.ExecuteDataReader(_Index);
                List<Command> _ListCommand = new List<Command>();
                foreach (DataReaderItem row in reader.Read())
                {
                    // A cancel inside the loop returns before the final flush, SetUUID and delete,
                    // so commands queued since the last flush are not run and the originals stay.
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    // Each row takes a new id for this account from AddMaterialID before its
                    // insert commands are built.
                    long xNewID = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    string xTitle = (string)row[HuiChuanTables.SEMSeniorHunterEditor.Title];
                    BCommandHelper.IdeaDeleteAdd(_ListCommand, xNewID, row, SemIdeaQueries.CreateIdeaInsert, SemIdeaQueries.BuildInsertTag, xTitle);
                    Interlocked.Increment(ref _SuccessCount);
                    if (_ListCommand.Count > AppConfig.LargeTaskCount)
                    {
                        // The step passed is a third of the queued commands, using integer
                        // division, so 301 commands pass 100.
                        BCommandHelper.ExCommand(_Index, _ListCommand, aProgress, ReportTitle, _ListCommand.Count / 3);
                        _ListCommand.Clear();
                    }
                }
                // Flushes whatever is left after the loop, which may be an empty list.
                BCommandHelper.ExCommand(_Index, _ListCommand, aProgress, ReportTitle, _ListCommand.Count / 3);
                // Called once all GetAddID calls for the batch have been made.
                AddMaterialID.SetUUID(AccountId);

                if (aProgress != null && aProgress.IsCancel)
                    return;

                // The originals are removed only after their copies have been written, so a
                // failure part-way through leaves duplicates rather than lost ideas.
                DeleteSeniorHunter(AccountId, ids, null);
            }
        }

        private sealed class IdeaEditWorker
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public DBIndex _Index;
            public ValidResult _Valid;
            public int _SuccessCount;

            /// <summary>
            /// Sets aColumn to aValue on each idea in the batch. Rows where the value needs no
            /// change are skipped, each remaining row gets an editor update plus tag commands, and
            /// _SuccessCount grows by half the number of commands run.
            /// </summary>
            internal void EditIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                SEMSeniorTable xSenior = HuiChuanTables.SEMSeniorHunterEditor;
                SEMSeniorEditorTable xEditor = HuiChuanTables.SEMSeniorHunterEditor;

                DataReader reader = BuildIdeaSelect(aColumn, ids).ExecuteDataReader(_Index);
                List<Command> _ListCommand = new List<Command>();
                foreach (DataReaderItem row in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    object xOldValue = row[aColumn];
                    // A row is skipped, while still advancing progress, only when both values are
                    // non-null and BTag.CheckValue accepts the pair; a null old or new value
                    // always goes to the update.
                    if (xOldValue != null && aValue != null && BTag.CheckValue(aColumn, xOldValue, aValue))
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, AddTaskTitle);
                        continue;
                    }
                    // The stored LocalStatus JSON is deserialized so that UpdateValidStatus can
                    // produce the error message saved with this edit.
                    List<LocalStatusModel> localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)row[xEditor.LocalStatus]);
                    string errorMessage = UpdateValidStatus(_Valid, localStatus, aColumn.Name);
                    Command updateCommand = HuiChuanTables.SEMSeniorHunterEditor.Update(Array.Empty<Parameter>());
                    // The editor parameters receive the row's original EditorTag, before the
                    // 0-to-2 substitution below.
                    updateCommand.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, (int)row[xEditor.EditorTag], errorMessage, null) };
                    updateCommand.WhereBuilder = (WhereBuilder)(xSenior.IdeaId == (string)row[HuiChuanTables.IdeaList.IdeaId]);
                    int editTag = (int)row[xEditor.EditorTag];
                    // An EditorTag of 0 is passed to IdeaEdit as 2, the same substitution the
                    // word-edit workers make.
                    if (editTag == 0)
                    {
                        editTag = 2;
                    }
                    long ideaId = (long)row[HuiChuanTables.IdeaList.IdeaId];
                    BCommandHelper.IdeaEdit(_ListCommand, updateCommand, ideaId, row, (ETagType)editTag, errorMessage, SemIdeaQueries.BuildInsertTag);
                    if (_ListCommand.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, _ListCommand, aProgress, AddTaskTitle, _ListCommand.Count / 2);
                        // The success count is derived from the queue length, so 401 queued
                        // commands add 200.
                        _SuccessCount += _ListCommand.Count / 2;
                        _ListCommand.Clear();
                    }
                }
                // Flushes the remainder, and the success count is taken from that remainder; a
                // cancel inside the loop returns before this point.
                BCommandHelper.ExCommand(_Index, _ListCommand, aProgress, AddTaskTitle, _ListCommand.Count / 2);
                _SuccessCount += _ListCommand.Count / 2;
            }
        }

        /// <summary>
        /// 猎手列编辑
        /// </summary>
        private sealed class CommonEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordCommonEditModel wordCommonEditModel;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Applies a word common edit to each idea in the batch. For each row,
            /// ApplyWordCommonEdit builds the changed parameters, and the row is skipped when it
            /// reports no change. Otherwise the group id is recorded, and the change is either
            /// stored as a backup entry or written to the editor row together with its tag.
            /// </summary>
            internal void ApplyCommonEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                SEMSeniorTable xSenior = HuiChuanTables.SEMSeniorHunterEditor;
                SEMSeniorEditorTable xEditor = HuiChuanTables.SEMSeniorHunterEditor;

                foreach (DataReaderItem row in SemIdeaQueries.ReadEditorRows(_Index, _Columns.ToArray(), (WhereBuilder)(xSenior.IdeaId == list.ToArray())).Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                            return;
                        // The read, increment and write of aProgress.Value run under a lock on
                        // AddTaskTitle, so batches sharing one Progress don't overwrite each
                        // other's step.
                        lock (AddTaskTitle)
                        {
                            int i1 = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref i1);
                            aProgress.SetValue(i1);
                        }
                    }
                    ParameterArray xParam = new ParameterArray();
                    string xLocalStatus = (string)row[xEditor.LocalStatus];
                    if (!ApplyWordCommonEdit(AccountId, xLocalStatus, row, wordCommonEditModel, ref xParam))
                        continue;

                    long xPlanID = (long)row[HuiChuanTables.IdeaList.PlanId];
                    long xGroupID = (long)row[HuiChuanTables.IdeaList.GroupId];
                    // Group ids go into a ConcurrentBag, which keeps duplicates, once per edited
                    // row.
                    _ParentIds.Add(xGroupID);
                    // Title, description and status are resolved from the row values and the
                    // changed parameters in xParam.
                    string xTitle = GetColumnParameterValue((string)row[HuiChuanTables.SEMSeniorHunterEditor.Title], xParam, HuiChuanTables.IdeaList.Title);
                    string xDescText = GetColumnParameterValue((string)row[HuiChuanTables.SEMSeniorHunterEditor.DescText], xParam, HuiChuanTables.SEMSeniorHunterEditor.DescText);
                    string xStatus = GetParameterValue(xLocalStatus, xParam);
                    // With NeedBackup set, the change is stored through InsertIdeaParameters, and
                    // the editor row and tags are left untouched.
                    if (wordCommonEditModel.NeedBackup)
                    {
                        InsertIdeaParameters(_Index, xParam, (long)row[xSenior.IdeaId], xTitle, xDescText, xStatus, xPlanID, xGroupID);
                        continue;
                    }

                    // An untouched row (tag 0) is set to tag 2 along with the edit.
                    if ((int)row[xEditor.EditorTag] == 0)
                    {
                        xParam.Add(xEditor.EditorTag, (int?)2, false);
                    }
                    SemIdeaQueries.UpdateIdeas(_Index, (WhereBuilder)(xSenior.IdeaId == (string)row[xSenior.IdeaId]), new Parameters[] { (Parameters)xParam });
                    // Rows without a tag get a new Update tag. Tagged rows have their tag updated
                    // with the EditorTag read before this edit, together with the new status.
                    if (IsUntagged(_Index, row))
                    {
                        BTag.InsertTag(_Index, SemIdeaQueries.BuildTagValues((long)row[xSenior.IdeaId], xPlanID, xGroupID, ETagType.Update, xStatus, (long)row[xSenior.RepeatTag]));
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)row[xSenior.IdeaId], ELocalMateriayType.SEMHunter, (int)row[xEditor.EditorTag], xStatus, (long)row[xEditor.Repeat]);
                    }
                }
            }
        }

        private sealed class DeleteEditWorker
        {
            public Progress aProgress;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordDeleteEditModel wordDeleteEditModel;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Follows the same per-row flow as ApplyCommonEdit, except that the changes come from
            /// ApplyWordDeleteEdit, which takes no account id.
            /// </summary>
            internal void ApplyDeleteEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                SEMSeniorTable xSenior = HuiChuanTables.SEMSeniorHunterEditor;
                SEMSeniorEditorTable xEditor = HuiChuanTables.SEMSeniorHunterEditor;

                foreach (DataReaderItem row in SemIdeaQueries.ReadEditorRows(_Index, _Columns.ToArray(), (WhereBuilder)(xSenior.IdeaId == list.ToArray())).Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                            return;
                        lock (AddTaskTitle)
                        {
                            int i1 = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref i1);
                            aProgress.SetValue(i1);
                        }
                    }
                    ParameterArray xParam = new ParameterArray();
                    string xLocalStatus = (string)row[xEditor.LocalStatus];
                    // Rows for which ApplyWordDeleteEdit returns false are skipped without
                    // progress beyond the step already counted.
                    if (!ApplyWordDeleteEdit(xLocalStatus, row, wordDeleteEditModel, ref xParam))
                        continue;

                    long xPlanID = (long)row[HuiChuanTables.IdeaList.PlanId];
                    long xGroupID = (long)row[HuiChuanTables.IdeaList.GroupId];
                    _ParentIds.Add(xGroupID);
                    string xTitle = GetColumnParameterValue((string)row[HuiChuanTables.SEMSeniorHunterEditor.Title], xParam, HuiChuanTables.IdeaList.Title);
                    string xDescText = GetColumnParameterValue((string)row[HuiChuanTables.SEMSeniorHunterEditor.DescText], xParam, HuiChuanTables.SEMSeniorHunterEditor.DescText);
                    string xStatus = GetParameterValue(xLocalStatus, xParam);
                    // In backup mode, the change is stored through InsertIdeaParameters and the
                    // direct update is skipped.
                    if (wordDeleteEditModel.NeedBackup)
                    {
                        InsertIdeaParameters(_Index, xParam, (long)row[xSenior.IdeaId], xTitle, xDescText, xStatus, xPlanID, xGroupID);
                        continue;
                    }

                    // Tag 0 becomes 2 here as well, and the tag below is then inserted or updated
                    // depending on IsUntagged.
                    if ((int)row[xEditor.EditorTag] == 0)
                    {
                        xParam.Add(xEditor.EditorTag, (int?)2, false);
                    }
                    SemIdeaQueries.UpdateIdeas(_Index, (WhereBuilder)(xSenior.IdeaId == (string)row[xSenior.IdeaId]), new Parameters[] { (Parameters)xParam });
                    if (IsUntagged(_Index, row))
                    {
                        BTag.InsertTag(_Index, SemIdeaQueries.BuildTagValues((long)row[xSenior.IdeaId], xPlanID, xGroupID, ETagType.Update, xStatus, (long)row[xSenior.RepeatTag]));
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)row[xSenior.IdeaId], ELocalMateriayType.SEMHunter, (int)row[xEditor.EditorTag], xStatus, (long)row[xEditor.Repeat]);
                    }
                }
            }
        }

        private sealed class OldWordReplaceState
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordReplaceEditModel wordReplaceEditModel;
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Follows the same per-row flow as ApplyCommonEdit, except that the changes come from
            /// ApplyWordReplace using the shared _Regex and the account id.
            /// </summary>
            internal void ApplyReplaceEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                SEMSeniorTable xSenior = HuiChuanTables.SEMSeniorHunterEditor;
                SEMSeniorEditorTable xEditor = HuiChuanTables.SEMSeniorHunterEditor;

                foreach (DataReaderItem row in SemIdeaQueries.ReadEditorRows(_Index, _Columns.ToArray(), (WhereBuilder)(xSenior.IdeaId == list.ToArray())).Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                            return;
                        lock (AddTaskTitle)
                        {
                            int i1 = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref i1);
                            aProgress.SetValue(i1);
                        }
                    }
                    ParameterArray xParam = new ParameterArray();
                    string xLocalStatus = (string)row[xEditor.LocalStatus];
                    // The one _Regex instance is shared by every batch run on this worker.
                    if (!ApplyWordReplace(AccountId, xLocalStatus, row, wordReplaceEditModel, _Regex, ref xParam))
                        continue;

                    long xPlanID = (long)row[HuiChuanTables.IdeaList.PlanId];
                    long xGroupID = (long)row[HuiChuanTables.IdeaList.GroupId];
                    _ParentIds.Add(xGroupID);
                    string xTitle = GetColumnParameterValue((string)row[HuiChuanTables.SEMSeniorHunterEditor.Title], xParam, HuiChuanTables.IdeaList.Title);
                    string xDescText = GetColumnParameterValue((string)row[HuiChuanTables.SEMSeniorHunterEditor.DescText], xParam, HuiChuanTables.SEMSeniorHunterEditor.DescText);
                    // The status is resolved from the row's LocalStatus column, read again here,
                    // with the changed parameters applied.
                    string xStatus = GetParameterValue((string)row[xEditor.LocalStatus], xParam);
                    if (wordReplaceEditModel.NeedBackup)
                    {
                        InsertIdeaParameters(_Index, xParam, (long)row[xSenior.IdeaId], xTitle, xDescText, xStatus, xPlanID, xGroupID);
                        continue;
                    }

                    // Tag 0 becomes 2 before the update, and IsUntagged then decides between
                    // inserting and updating the tag.
                    if ((int)row[xEditor.EditorTag] == 0)
                    {
                        xParam.Add(xEditor.EditorTag, (int?)2, false);
                    }
                    SemIdeaQueries.UpdateIdeas(_Index, (WhereBuilder)(xSenior.IdeaId == (string)row[xSenior.IdeaId]), new Parameters[] { (Parameters)xParam });
                    if (IsUntagged(_Index, row))
                    {
                        BTag.InsertTag(_Index, SemIdeaQueries.BuildTagValues((long)row[xSenior.IdeaId], xPlanID, xGroupID, ETagType.Update, xStatus, (long)row[xSenior.RepeatTag]));
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)row[xSenior.IdeaId], ELocalMateriayType.SEMHunter, (int)row[xEditor.EditorTag], xStatus, (long)row[xEditor.Repeat]);
                    }
                }
            }
        }
    }
}
