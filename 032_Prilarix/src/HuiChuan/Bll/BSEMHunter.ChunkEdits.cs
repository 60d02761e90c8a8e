/*
 * Applies bulk edits (URL, common word, word delete, word replace and word insert) to idea rows
 * selected by IdeaId. Each row is read from the editor table, an Apply method fills a
 * ParameterArray with its changes, and only rows for which that method returns true are written.
 * The direct methods (RunUrlEdit, RunWordInsertDirect) update each idea and its tag at once and
 * advance the Progress per row. The other four collect Command objects and hand them to
 * BCommandHelper.ExCommand in chunks. Each method puts the parent id of every changed row into the
 * shared ConcurrentBag, checks cancellation before and during its loop, and uses AddTaskTitle as
 * the shared lock object.
 */
using DataAccess;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorEditorTable = Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMHunter
    {
        /// <summary>
        /// 逐个写
        /// </summary>
        private static void RunUrlEdit(DBIndex _Index, long AccountId, List<SqlColumn> _Columns, Progress aProgress, List<long> list, URLEditModel aModel, ConcurrentBag<long> _ParentIds)
        {
            // An already cancelled run skips the read entirely; a null progress means the run is
            // neither cancellable nor reported.
            if (aProgress != null && aProgress.IsCancel)
                return;

            // Rows are read with the caller's column list, filtered to the ids in list, so
            // LocalStatus, PlanId, GroupId, EditorTag, IdeaId, RepeatTag and Repeat, all indexed
            // below, have to be in that list.
            foreach (var vitem in SemIdeaQueries.ReadEditorRows(_Index, _Columns.ToArray(), SEMSeniorHunterEditor.IdeaId == list.ToArray()).Read())
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                        return;

                    // Reading, incrementing and storing the progress value is three separate
                    // steps, so they run under the shared AddTaskTitle lock to keep concurrent
                    // callers from losing counts; the counter advances for every row read, changed
                    // or not.
                    lock (AddTaskTitle)
                    {
                        var aValue = aProgress.Value.ToInt();
                        Interlocked.Increment(ref aValue);
                        aProgress.SetValue(aValue);
                    }
                }

                var vUpdates = new ParameterArray();

                string vLocalStatus = vitem[SEMSeniorHunterEditor.LocalStatus];
                // ApplyUrlEdit fills vUpdates for this row; when it returns false the row is
                // skipped with no idea or tag write and no parent id recorded.
                if (ApplyUrlEdit(AccountId, vLocalStatus, vitem, aModel, ref vUpdates))
                {
                    long vPlanId = vitem[IdeaList.PlanId];
                    long vGroupId = vitem[IdeaList.GroupId];
                    // Unlike the word edit methods, which record PlanId, the URL edit records the
                    // group id of each changed row in the thread-safe bag.
                    _ParentIds.Add(vGroupId);

                    // Taken after the edit, so the tag receives the value derived from the row's
                    // status together with the pending updates.
                    var vEditorWordPC = GetParameterValue(vLocalStatus, vUpdates);

                    // A zero EditorTag is replaced with Update in the stored row; rows that
                    // already carry a nonzero tag keep theirs.
                    if (((int)vitem[SEMSeniorHunterEditor.EditorTag]) == 0)
                        vUpdates.Add(SEMSeniorHunterEditor.EditorTag, ETagType.Update.ToInt(), false);

                    // The update is keyed by the row's IdeaId and applies every parameter
                    // collected in vUpdates in a single call.
                    SemIdeaQueries.UpdateIdeas(_Index, SEMSeniorHunterEditor.IdeaId == (string)vitem[SEMSeniorHunterEditor.IdeaId],
                         new Parameters(vUpdates.ToArray()));

                    // A row with no tag yet gets a new Update tag built from its idea, plan and
                    // group ids and RepeatTag; otherwise the existing tag is updated using
                    // EditorTag as it was read, before the promotion above, and the Repeat column.
                    if (IsUntagged(_Index, vitem))
                        BTag.InsertTag(_Index, SemIdeaQueries.BuildTagValues((long)vitem[SEMSeniorHunterEditor.IdeaId], vPlanId, vGroupId, ETagType.Update, vEditorWordPC, (long)vitem[SEMSeniorHunterEditor.RepeatTag]));
                    else
                        BTag.UpdateTag(_Index,
                                   (long)vitem[SEMSeniorHunterEditor.IdeaId],
                                   ELocalMateriayType.SEMHunter,
                                   (int)vitem[SEMSeniorHunterEditor.EditorTag],
                                   vEditorWordPC,
                                   (long)vitem[SEMSeniorHunterEditor.Repeat]);
                }
            }
        }

        /// <summary>
        /// 调整创意
        /// </summary>
        private static void RunWordCommonEdit(DBIndex _Index, long AccountId, List<SqlColumn> _Columns, Progress aProgress, List<long> list, WordCommonEditModel wordCommonEditModel, ConcurrentBag<long> _ParentIds)
        {
            // Cancellation is checked before the read, so a cancelled run issues no query at all.
            if (aProgress != null && aProgress.IsCancel)
                return;

            // This reader uses the fixed BaseColumns plus CutExtraColumns set, not the columns
            // passed in, so every column indexed below and inside the command builders comes from
            // these two lists.
            List<SqlColumn> _Cyclelt = new List<SqlColumn>();
            _Cyclelt.AddRange(BaseColumns);
            _Cyclelt.AddRange(CutExtraColumns);

            var vDataReader = SemIdeaQueries.ReadEditorRows(_Index, _Cyclelt.ToArray(), SEMSeniorHunterEditor.IdeaId == list.ToArray());
            // Commands for changed rows accumulate here and are executed in chunks rather than one
            // write per row.
            List<Command> vCommands = new List<Command>();
            foreach (var vitem in vDataReader.Read())
            {
                // Returning on cancellation leaves commands gathered since the last flush
                // unexecuted, while chunks already flushed stay written.
                if (aProgress != null && aProgress.IsCancel)
                    return;

                var vUpdates = new ParameterArray();
                string vLocalStatus = vitem[SEMSeniorHunterEditor.LocalStatus];
                // When ApplyWordCommonEdit returns false the row adds no commands and no parent
                // id.
                if (ApplyWordCommonEdit(AccountId, vLocalStatus, vitem, wordCommonEditModel, ref vUpdates))
                {
                    long vPlanId = vitem[IdeaList.PlanId];
                    _ = (long)vitem[IdeaList.GroupId];
                    // The word edit methods record the plan id of each changed row in the shared
                    // bag.
                    _ParentIds.Add(vPlanId);

                    // The title handed on is resolved from the stored Title and the pending
                    // updates for IdeaList.Title.
                    string vEditorTitle = GetColumnParameterValue((string)vitem[SEMSeniorHunterEditor.Title], vUpdates, IdeaList.Title);
                    // The second title is always empty on this path.
                    string vEditorTitle2 = "";
                    string vEditorWordPC = GetParameterValue(vLocalStatus, vUpdates);

                    // With NeedBackup the commands come from BuildIdeaCommands, which also
                    // receives the account id; otherwise IdeaWordEdit builds them from the row,
                    // updates and editor tag.
                    if (wordCommonEditModel.NeedBackup)
                    {
                        BuildIdeaCommands(AccountId, vCommands, vUpdates, vitem, vEditorTitle, vEditorTitle2, vEditorWordPC);
                    }
                    else
                    {
                        // The local tag starts as the stored value and switches to Update together
                        // with the parameter when it is zero, so IdeaWordEdit receives the same
                        // tag that is being written.
                        ETagType vEditorTag = (ETagType)(int)vitem[SEMSeniorHunterEditor.EditorTag];
                        if (((int)vitem[SEMSeniorHunterEditor.EditorTag]) == 0)
                        {
                            vUpdates.Add(SEMSeniorHunterEditor.EditorTag, ETagType.Update.ToInt(), false);
                            vEditorTag = ETagType.Update;
                        }

                        string vTitle = vitem[SEMSeniorHunterEditor.Title];
                        // The update and tag-insert builders are passed as delegates, and
                        // IdeaWordEdit appends the resulting commands to vCommands.
                        BCommandHelper.IdeaWordEdit(vCommands, (long)vitem[SEMSeniorHunterEditor.IdeaId], vitem, vUpdates, vEditorTag, vEditorWordPC, SemIdeaQueries.BuildUpdateIdeaValues, SemIdeaQueries.BuildInsertTag, vTitle);
                    }

                    // The list is flushed once it passes LargeTaskCount; if that were 300, the
                    // flush fires at 301 commands and passes 301 / 3 = 100 through integer
                    // division, and clearing afterwards stops commands from running twice.
                    if (vCommands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, vCommands, aProgress, AddTaskTitle, vCommands.Count / 3);
                        vCommands.Clear();
                    }
                }
            }

            // The final call executes whatever is left after the loop and still runs when
            // vCommands is empty.
            BCommandHelper.ExCommand(_Index, vCommands, aProgress, AddTaskTitle, vCommands.Count / 3);
        }

        /// <summary>
        /// 调整创意
        /// </summary>
        private static void RunWordDelete(DBIndex _Index, long AccountId, List<SqlColumn> _Columns, Progress aProgress, List<long> list, WordDeleteEditModel wordDeleteEditModel, ConcurrentBag<long> _ParentIds)
        {
            // An already cancelled run returns before reading any rows.
            if (aProgress != null && aProgress.IsCancel)
                return;

            // Same fixed column set as the other chunked edits; the caller's column list is not
            // used for this read.
            List<SqlColumn> _Cyclelt = new List<SqlColumn>();
            _Cyclelt.AddRange(BaseColumns);
            _Cyclelt.AddRange(CutExtraColumns);

            var vDataReader = SemIdeaQueries.ReadEditorRows(_Index, _Cyclelt.ToArray(), SEMSeniorHunterEditor.IdeaId == list.ToArray());

            List<Command> vCommands = new List<Command>();
            foreach (var vitem in vDataReader.Read())
            {
                // A cancel inside the loop returns at once and skips the final flush, so only
                // chunks already executed are persisted.
                if (aProgress != null && aProgress.IsCancel)
                    return;

                var vUpdates = new ParameterArray();
                string vLocalStatus = vitem[SEMSeniorHunterEditor.LocalStatus];
                // ApplyWordDeleteEdit is the only Apply method here that takes no account id; a
                // false result skips the row.
                if (ApplyWordDeleteEdit(vLocalStatus, vitem, wordDeleteEditModel, ref vUpdates))
                {
                    long vPlanId = vitem[IdeaList.PlanId];
                    _ = (long)vitem[IdeaList.GroupId];
                    // The plan id of each changed row goes into the shared bag for the caller.
                    _ParentIds.Add(vPlanId);

                    string vEditorTitle = GetColumnParameterValue((string)vitem[SEMSeniorHunterEditor.Title], vUpdates, IdeaList.Title);
                    string vEditorTitle2 = "";
                    string vEditorWordPC = GetParameterValue(vLocalStatus, vUpdates);

                    // NeedBackup picks BuildIdeaCommands; otherwise IdeaWordEdit generates the
                    // update and tag commands.
                    if (wordDeleteEditModel.NeedBackup)
                    {
                        BuildIdeaCommands(AccountId, vCommands, vUpdates, vitem, vEditorTitle, vEditorTitle2, vEditorWordPC);
                    }
                    else
                    {
                        // A zero stored tag becomes Update both in the parameters and in the value
                        // given to IdeaWordEdit.
                        ETagType vEditorTag = (ETagType)(int)vitem[SEMSeniorHunterEditor.EditorTag];
                        if (((int)vitem[SEMSeniorHunterEditor.EditorTag]) == 0)
                        {
                            vUpdates.Add(SEMSeniorHunterEditor.EditorTag, ETagType.Update.ToInt(), false);
                            vEditorTag = ETagType.Update;
                        }

                        string vTitle = vitem[SEMSeniorHunterEditor.Title];
                        BCommandHelper.IdeaWordEdit(vCommands, (long)vitem[SEMSeniorHunterEditor.IdeaId], vitem, vUpdates, vEditorTag, vEditorWordPC, SemIdeaQueries.BuildUpdateIdeaValues, SemIdeaQueries.BuildInsertTag, vTitle);
                    }

                    // Chunked flush with one third of the command count, rounded down, as the last
                    // argument; the list is then cleared for the next chunk.
                    if (vCommands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, vCommands, aProgress, AddTaskTitle, vCommands.Count / 3);
                        vCommands.Clear();
                    }
                }
            }

            // Executes the remainder, which may be empty.
            BCommandHelper.ExCommand(_Index, vCommands, aProgress, AddTaskTitle, vCommands.Count / 3);
        }

        /// <summary>
        /// 调整创意
        /// </summary>
        private static void RunWordReplace(DBIndex _Index, long AccountId, List<SqlColumn> _Columns, Progress aProgress, List<long> list, WordReplaceEditModel wordReplaceEditModel, Regex _Regex, ConcurrentBag<long> _ParentIds)
        {
            // Returns before the read when the run is already cancelled.
            if (aProgress != null && aProgress.IsCancel)
                return;

            List<SqlColumn> _Cyclelt = new List<SqlColumn>();
            _Cyclelt.AddRange(BaseColumns);
            _Cyclelt.AddRange(CutExtraColumns);

            // Rows come from the same BaseColumns plus CutExtraColumns set used by the other
            // chunked edits.
            var vDataReader = SemIdeaQueries.ReadEditorRows(_Index, _Cyclelt.ToArray(), SEMSeniorHunterEditor.IdeaId == list.ToArray());

            List<Command> vCommands = new List<Command>();
            foreach (var vitem in vDataReader.Read())
            {
                // Cancellation here drops the unflushed commands of this chunk.
                if (aProgress != null && aProgress.IsCancel)
                    return;

                var vUpdates = new ParameterArray();
                string vLocalStatus = vitem[SEMSeniorHunterEditor.LocalStatus];
                // The caller's Regex is shared across every row, so the pattern is built once per
                // run rather than per idea.
                if (ApplyWordReplace(AccountId, vLocalStatus, vitem, wordReplaceEditModel, _Regex, ref vUpdates))
                {
                    long vPlanId = vitem[IdeaList.PlanId];
                    _ = (long)vitem[IdeaList.GroupId];
                    // Each changed row's plan id is added to the shared bag.
                    _ParentIds.Add(vPlanId);

                    string vEditorTitle = GetColumnParameterValue((string)vitem[SEMSeniorHunterEditor.Title], vUpdates, IdeaList.Title);
                    string vEditorTitle2 = "";
                    // LocalStatus is read from the row again here; it is the same column held in
                    // vLocalStatus.
                    string vEditorWordPC = GetParameterValue(vitem[SEMSeniorHunterEditor.LocalStatus], vUpdates);

                    // Backup mode builds commands through BuildIdeaCommands; otherwise
                    // IdeaWordEdit does it with the resolved tag.
                    if (wordReplaceEditModel.NeedBackup)
                    {
                        BuildIdeaCommands(AccountId, vCommands, vUpdates, vitem, vEditorTitle, vEditorTitle2, vEditorWordPC);
                    }
                    else
                    {
                        ETagType vEditorTag = (ETagType)(int)vitem[SEMSeniorHunterEditor.EditorTag];
                        if (((int)vitem[SEMSeniorHunterEditor.EditorTag]) == 0)
                        {
                            vUpdates.Add(SEMSeniorHunterEditor.EditorTag, ETagType.Update.ToInt(), false);
                            vEditorTag = ETagType.Update;
                        }

                        string vTitle = vitem[SEMSeniorHunterEditor.Title];
                        BCommandHelper.IdeaWordEdit(vCommands, (long)vitem[SEMSeniorHunterEditor.IdeaId], vitem, vUpdates, vEditorTag, vEditorWordPC, SemIdeaQueries.BuildUpdateIdeaValues, SemIdeaQueries.BuildInsertTag, vTitle);
                    }

                    // Flushes in chunks once the count exceeds LargeTaskCount, then clears the
                    // list.
                    if (vCommands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, vCommands, aProgress, AddTaskTitle, vCommands.Count / 3);
                        vCommands.Clear();
                    }
                }
            }

            // Runs the remaining commands after the loop ends.
            BCommandHelper.ExCommand(_Index, vCommands, aProgress, AddTaskTitle, vCommands.Count / 3);
        }

        /// <summary>
        /// 调整创意
        /// </summary>
        private static void RunWordInsertBatch(DBIndex _Index, long AccountId, List<SqlColumn> _Columns, Progress aProgress, List<long> list, WordInsertEditModel wordInsertEditModel, ConcurrentBag<long> _ParentIds)
        {
            // A cancelled run does no work.
            if (aProgress != null && aProgress.IsCancel)
                return;

            List<SqlColumn> _Cyclelt = new List<SqlColumn>();
            _Cyclelt.AddRange(BaseColumns);
            _Cyclelt.AddRange(CutExtraColumns);

            // Same fixed column set as the other chunked edits, filtered to the requested ids.
            var vDataReader = SemIdeaQueries.ReadEditorRows(_Index, _Cyclelt.ToArray(), SEMSeniorHunterEditor.IdeaId == list.ToArray());

            List<Command> vCommands = new List<Command>();
            foreach (var vitem in vDataReader.Read())
            {
                // Returning here skips the final flush for this chunk.
                if (aProgress != null && aProgress.IsCancel)
                    return;

                var vUpdates = new ParameterArray();
                string vLocalStatus = vitem[SEMSeniorHunterEditor.LocalStatus];
                // The chunked insert shares ApplyWordInsert with RunWordInsertDirect and differs
                // only in how the writes are issued.
                if (ApplyWordInsert(AccountId, vLocalStatus, vitem, wordInsertEditModel, ref vUpdates))
                {
                    long vPlanId = vitem[IdeaList.PlanId];
                    _ = (long)vitem[IdeaList.GroupId];
                    // Changed rows report their plan id.
                    _ParentIds.Add(vPlanId);

                    string vEditorTitle = GetColumnParameterValue((string)vitem[SEMSeniorHunterEditor.Title], vUpdates, IdeaList.Title);
                    string vEditorTitle2 = "";
                    string vEditorWordPC = GetParameterValue(vLocalStatus, vUpdates);

                    if (wordInsertEditModel.NeedBackup)
                    {
                        BuildIdeaCommands(AccountId, vCommands, vUpdates, vitem, vEditorTitle, vEditorTitle2, vEditorWordPC);
                    }
                    else
                    {
                        // The stored tag is used as is unless it is zero, in which case Update is
                        // written and passed on.
                        ETagType vEditorTag = (ETagType)(int)vitem[SEMSeniorHunterEditor.EditorTag];
                        if (((int)vitem[SEMSeniorHunterEditor.EditorTag]) == 0)
                        {
                            vUpdates.Add(SEMSeniorHunterEditor.EditorTag, ETagType.Update.ToInt(), false);
                            vEditorTag = ETagType.Update;
                        }

                        string vTitle = vitem[SEMSeniorHunterEditor.Title];
                        BCommandHelper.IdeaWordEdit(vCommands, (long)vitem[SEMSeniorHunterEditor.IdeaId], vitem, vUpdates, vEditorTag, vEditorWordPC, SemIdeaQueries.BuildUpdateIdeaValues, SemIdeaQueries.BuildInsertTag, vTitle);
                    }

                    // Flushes once the list exceeds LargeTaskCount, passing one third of the
                    // count, then clears it.
                    if (vCommands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, vCommands, aProgress, AddTaskTitle, vCommands.Count / 3);
                        vCommands.Clear();
                    }
                }
            }

            // Executes the remainder, which may be empty.
            BCommandHelper.ExCommand(_Index, vCommands, aProgress, AddTaskTitle, vCommands.Count / 3);
        }

        /// <summary>
        /// 逐个写
        /// </summary>
        private static void RunWordInsertDirect(DBIndex _Index, long AccountId, List<SqlColumn> _Columns, Progress aProgress, List<long> list, WordInsertEditModel wordInsertEditModel, ConcurrentBag<long> _ParentIds)
        {
            // Returns before the read when already cancelled.
            if (aProgress != null && aProgress.IsCancel)
                return;

            // Uses the caller's columns, which must include DescText, Title and the tag columns
            // indexed below.
            foreach (var vitem in SemIdeaQueries.ReadEditorRows(_Index, _Columns.ToArray(), SEMSeniorHunterEditor.IdeaId == list.ToArray()).Read())
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                        return;

                    // Same locked read-increment-store of the progress counter as the URL edit,
                    // once per row read.
                    lock (AddTaskTitle)
                    {
                        var aValue = aProgress.Value.ToInt();
                        Interlocked.Increment(ref aValue);
                        aProgress.SetValue(aValue);
                    }
                }

                var vUpdates = new ParameterArray();

                string vLocalStatus = vitem[SEMSeniorHunterEditor.LocalStatus];
                // A false result from ApplyWordInsert skips the row without any write.
                if (ApplyWordInsert(AccountId, vLocalStatus, vitem, wordInsertEditModel, ref vUpdates))
                {
                    long vPlanId = vitem[IdeaList.PlanId];
                    long vGroupId = vitem[IdeaList.GroupId];
                    // Unlike the direct URL edit, this direct method records the plan id.
                    _ParentIds.Add(vPlanId);

                    string vEditorTitle = GetColumnParameterValue((string)vitem[SEMSeniorHunterEditor.Title], vUpdates, IdeaList.Title);
                    // On this path the value named vEditorWordPC is resolved from DescText and its
                    // pending update.
                    string vEditorWordPC = GetColumnParameterValue((string)vitem[SEMSeniorHunterEditor.DescText], vUpdates, SEMSeniorHunterEditor.DescText);
                    // The value from GetParameterValue lands in vEditorTitle2 here, and that is
                    // what the tag calls below receive.
                    string vEditorTitle2 = GetParameterValue(vitem[SEMSeniorHunterEditor.LocalStatus], vUpdates);

                    // In backup mode InsertIdeaParameters receives the updates, ids and resolved
                    // texts; this branch neither promotes EditorTag nor writes a tag itself.
                    if (wordInsertEditModel.NeedBackup)
                    {
                        InsertIdeaParameters(_Index,
                            vUpdates,
                            (long)vitem[SEMSeniorHunterEditor.IdeaId],
                            vEditorTitle,
                            vEditorWordPC,
                            vEditorTitle2,
                            vPlanId,
                            vGroupId);
                    }
                    else
                    {
                        // A zero EditorTag is stored as Update; a nonzero tag stays as it is.
                        if (((int)vitem[SEMSeniorHunterEditor.EditorTag]) == 0)
                            vUpdates.Add(SEMSeniorHunterEditor.EditorTag, ETagType.Update.ToInt(), false);

                        // Writes the row immediately, keyed by its IdeaId.
                        SemIdeaQueries.UpdateIdeas(_Index, SEMSeniorHunterEditor.IdeaId == (string)vitem[SEMSeniorHunterEditor.IdeaId],
                            new Parameters(vUpdates.ToArray()));

                        // New tags are inserted as Update using RepeatTag; existing tags are
                        // updated with the EditorTag as read and the Repeat column.
                        if (IsUntagged(_Index, vitem))
                            BTag.InsertTag(_Index, SemIdeaQueries.BuildTagValues((long)vitem[SEMSeniorHunterEditor.IdeaId], vPlanId, vGroupId, ETagType.Update, vEditorTitle2, (long)vitem[SEMSeniorHunterEditor.RepeatTag]));
                        else
                            BTag.UpdateTag(_Index,
                                            (long)vitem[SEMSeniorHunterEditor.IdeaId],
                                            ELocalMateriayType.SEMHunter,
                                            (int)vitem[SEMSeniorHunterEditor.EditorTag],
                                            vEditorTitle2,
                                            (long)vitem[SEMSeniorHunterEditor.Repeat]);
                    }
                }
            }
        }
    }
}
