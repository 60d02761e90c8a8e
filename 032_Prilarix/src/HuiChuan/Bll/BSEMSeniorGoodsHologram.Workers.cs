/*
 * Holds the per-chunk workers that BSEMSeniorGoodsHologram hands lists of creative ids to. Each
 * worker carries its progress, account, database index and edit model in public fields, reads the
 * chunk's rows, turns each row into queued commands and runs them through
 * BCommandHelper.ExCommand. The queue is flushed early whenever it grows past
 * AppConfig.LargeTaskCount. Most edit paths branch on the row's EditorTag: an untagged row (0) is
 * marked Update, and rows tagged Add are removed outright rather than tagged Delete. Plan ids go
 * into ConcurrentBag fields and several counters use Interlocked, so those stay consistent when
 * chunks run at once; the small holder classes supply name-matching predicates.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Diagnostics;
using GoodsHologramAds;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorGoodsHologram
    {
        /// <summary>
        /// Worker for one chunk of a word-insert edit. Its public fields must be set before
        /// SyncWordEdits is called, and _ParentIds receives the plan id of each creative the edit
        /// changes.
        /// </summary>
        private sealed class WordEditSync
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordInsertEditModel wordInsertEditModel;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Reads the chunk's rows with base and status columns and lets ApplyWordInsert fill a
            /// parameter set per row. A changed row then queues either insert commands (NeedBackup)
            /// or an in-place word edit with a tag; a row for which ApplyWordInsert returns false
            /// adds nothing. list must be non-null because it is turned into an array for the id
            /// filter.
            /// </summary>
            internal void SyncWordEdits(List<long> list)
            {
                // Cancellation is checked before the query and again per row. Returning inside the
                // loop leaves queued commands unexecuted, while batches already flushed stay
                // written.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(StatusColumns);

                // The filter selects editor rows whose IdeaId is in the chunk, so one call touches
                // at most list.Count creatives.
                var values = HologramAdRepository.SelectHolograms(_Index, columns.ToArray(), SEMSeniorGoodsHologramEditor.IdeaId == list.ToArray());
                var commands = new List<Command>();
                foreach (var dataReaderItem in values.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    var para = new ParameterArray();
                    var localStatus = (string) dataReaderItem[SEMSeniorGoodsHologramEditor.LocalStatus];
                    // para starts empty and is filled by reference with the columns the insert
                    // changes; a false result means the row needs no write.
                    if (ApplyWordInsert(AccountId, localStatus, dataReaderItem, wordInsertEditModel, ref para))
                    {
                        var planid = (long) dataReaderItem[IdeaList.PlanId];
                        var groupId = (long) dataReaderItem[IdeaList.GroupId];
                        // A plan with several changed creatives is added once per creative, so the
                        // bag can hold the same plan id more than once.
                        _ParentIds.Add(planid);

                        // The title after the edit, computed from the stored title and the
                        // parameters just built, is handed to the backup path.
                        var titleValue = GetColumnParameterValue((string) dataReaderItem[SEMSeniorGoodsHologramEditor.Title], para, IdeaList.Title);
                        var descriptionValue = "";
                        var localValue = GetParameterValue((string) dataReaderItem[SEMSeniorGoodsHologramEditor.LocalStatus], para);
                        // With NeedBackup the edited creative is appended as insert commands
                        // through AppendInsertCommands instead of updating the existing row.
                        if (wordInsertEditModel.NeedBackup)
                        {
                            AppendInsertCommands(AccountId, commands, para, dataReaderItem, titleValue, descriptionValue, localValue);
                        }
                        else
                        {
                            var tagType = (ETagType) (int) dataReaderItem[SEMSeniorGoodsHologramEditor.EditorTag];
                            // An untagged row (EditorTag 0) becomes Update, both in para written
                            // to the row and in the tagType passed on. A row already tagged, for
                            // example Add, keeps its tag.
                            if ((int) dataReaderItem[SEMSeniorGoodsHologramEditor.EditorTag] == 0)
                            {
                                para.Add(SEMSeniorGoodsHologramEditor.EditorTag, (int) ETagType.Update, false);
                                tagType = ETagType.Update;
                            }

                            var sourceTitle = (string) dataReaderItem[SEMSeniorGoodsHologramEditor.Title];
                            BCommandHelper.IdeaWordEdit(commands, (long) dataReaderItem[SEMSeniorGoodsHologramEditor.IdeaId], dataReaderItem, para, tagType, localValue, HologramAdRepository.UpdateHologramById, HologramAdRepository.InsertTagFromReader, sourceTitle);
                        }

                        // Flushing once the queue exceeds LargeTaskCount bounds how many commands
                        // are held in memory. The last argument is a third of the queued count, so
                        // 300 commands pass 100.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, RepeatTagValue, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }

                // Runs whatever is left after the loop, with the same one-third count as the
                // mid-loop flush.
                BCommandHelper.ExCommand(_Index, commands, aProgress, RepeatTagValue, commands.Count / 3);
            }
        }

        /// <summary>
        /// Chunk worker for a URL edit, reading the columns supplied in _Columns and applying
        /// ApplyUrlEdit per row. There is no backup branch: each changed row is edited in place and
        /// tagged.
        /// </summary>
        private sealed class UrlEditSync
        {
            public Progress aProgress;
            public long AccountId;
            public URLEditModel aModel;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Follows the same read, apply, queue and flush order as SyncWordEdits, including its
            /// cancellation checks and the plan ids gathered in _ParentIds.
            /// </summary>
            internal void SyncUrlEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var values = HologramAdRepository.SelectHolograms(_Index, _Columns.ToArray(), SEMSeniorGoodsHologramEditor.IdeaId == list.ToArray());
                var commands = new List<Command>();

                foreach (var dataReaderItem in values.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    var para = new ParameterArray();
                    var localStatus = (string) dataReaderItem[SEMSeniorGoodsHologramEditor.LocalStatus];
                    if (ApplyUrlEdit(AccountId, localStatus, dataReaderItem, aModel, ref para))
                    {
                        var planid = (long) dataReaderItem[IdeaList.PlanId];
                        var groupId = (long) dataReaderItem[IdeaList.GroupId];
                        _ParentIds.Add(planid);

                        var localValue = GetParameterValue(localStatus, para);
                        // The stored tag is kept unless it is 0, in which case both para and
                        // tagType switch to Update.
                        var tagType = (ETagType) (int) dataReaderItem[SEMSeniorGoodsHologramEditor.EditorTag];
                        if ((int) dataReaderItem[SEMSeniorGoodsHologramEditor.EditorTag] == 0)
                        {
                            para.Add(SEMSeniorGoodsHologramEditor.EditorTag, (int) ETagType.Update, false);
                            tagType = ETagType.Update;
                        }

                        BCommandHelper.IdeaUrlEdit(commands, (long) dataReaderItem[SEMSeniorGoodsHologramEditor.IdeaId], dataReaderItem, para, tagType, localValue, HologramAdRepository.UpdateHologramById, HologramAdRepository.InsertTagFromReader);

                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // The count passed here is half the queued commands, so 200 queued
                            // commands pass 100; the final call after the loop uses the same
                            // ratio.
                            BCommandHelper.ExCommand(_Index, commands, aProgress, RepeatTagValue, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                }

                BCommandHelper.ExCommand(_Index, commands, aProgress, RepeatTagValue, commands.Count / 2);
            }
        }

        /// <summary>
        /// Predicate holder: MatchesColumnName is true for a column whose Name equals item.Name by
        /// case-sensitive ordinal comparison.
        /// </summary>
        private sealed class ColumnMatchHolder
        {
            public SqlColumn item;

            internal bool MatchesColumnName(SqlColumn a)
            {
                return a.Name.Equals(item.Name);
            }
        }

        /// <summary>
        /// Predicate holder: true for a parameter whose column name equals aColumn.Name, compared
        /// case-sensitively.
        /// </summary>
        private sealed class ColumnParamHolder
        {
            public Column aColumn;

            internal bool MatchesParameterColumn(Parameter a)
            {
                return a.Column.Name.Equals(aColumn.Name);
            }
        }

        /// <summary>
        /// Predicate holder: true for a parameter whose column name equals that of para, compared
        /// case-sensitively.
        /// </summary>
        private sealed class InsertParamHolder
        {
            public Parameter para;

            internal bool MatchesParaName(Parameter a)
            {
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Predicate holder with the same test as InsertParamHolder: a parameter matches when its
        /// column name equals para's.
        /// </summary>
        private sealed class CommandParamHolder
        {
            public Parameter para;

            internal bool FiltersParaName(Parameter a)
            {
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Chunk worker that undoes editor rows by tag. Untagged rows are only reported, rows
        /// tagged Add are deleted, and other rows are rewritten from IdeaList left-joined with
        /// SEMSeniorGoodsHologram; the chunk's tags are then removed.
        /// </summary>
        private sealed class DeleteContext
        {
            public Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;

            internal void DeleteIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var cmd = SEMSeniorGoodsHologramEditor.Select(SEMSeniorGoodsHologramEditor.IdeaId, SEMSeniorGoodsHologramEditor.EditorTag);
                // With null or empty ids no filter is set, so the query reads every editor row in
                // the index; the final DeleteTag still receives ids as given.
                if (ids != null && ids.Count > 0)
                {
                    cmd.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == ids.ToArray();
                }

                var values = cmd.ExecuteDataReader(_Index);
                // The join is built once before the loop, and its filter is set only when there
                // are rows to rewrite.
                var joinCommand = IdeaList.Select(IdeaOnlyColumns.ToArray());
                joinCommand.LeftJoin(SEMSeniorGoodsHologram, new ColumnPair(IdeaList.IdeaId, SEMSeniorGoodsHologram.IdeaId));
                var deletesIds = new List<long>();
                var updateIds = new List<long>();
                foreach (var dataReaderItem in values.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // An untagged row has no pending change, so it only advances progress by one.
                    if ((int) dataReaderItem[SEMSeniorGoodsHologramEditor.EditorTag] == 0)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, EditorTagValue);
                    }
                    else if ((int) dataReaderItem[SEMSeniorGoodsHologramEditor.EditorTag] == (int) ETagType.Add)
                    {
                        deletesIds.Add((long) dataReaderItem[SEMSeniorGoodsHologramEditor.IdeaId]);
                    }
                    else
                    {
                        updateIds.Add((long) dataReaderItem[SEMSeniorGoodsHologramEditor.IdeaId]);
                    }
                }

                if (deletesIds.Count > 0)
                {
                    // The return value is treated as the number of deleted rows. Zero or less is
                    // logged as an error, and the same value is reported to progress and added to
                    // _SuccessCount.
                    var errCount = HologramAdRepository.DeleteHologramsByIds(_Index, deletesIds);
                    if (errCount <= 0)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                    }

                    // The same Add-tagged ids are also removed from the idea list, regardless of
                    // the count returned above.
                    BSEMIdeaList.Delete(_Index, deletesIds);
                    BCommandHelper.ReportProgress(aProgress, errCount, EditorTagValue);
                    _SuccessCount += errCount;
                }

                if (updateIds.Count > 0)
                {
                    joinCommand.WhereBuilder = SEMSeniorGoodsHologram.IdeaId == updateIds.ToArray();

                    var valuesCommands = joinCommand.ExecuteDataReader(_Index);
                    var commands = new List<Command>();
                    foreach (var dataRow in valuesCommands.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        // Each joined row yields one update command keyed by
                        // SEMSeniorGoodsHologram.IdeaId and built from the joined data.
                        var command = HologramAdRepository.CreateUpdateFromReader(dataRow, (long) dataRow[SEMSeniorGoodsHologram.IdeaId]);
                        commands.Add(command);
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // These flushes pass null as the count argument instead of a fraction
                            // of the queue.
                            BCommandHelper.ExCommand(_Index, commands, aProgress, EditorTagValue, null);
                            commands.Clear();
                        }
                    }

                    // Skips the final execute when nothing is left after the last mid-loop flush.
                    if (commands.Count > 0)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, EditorTagValue, null);
                    }
                }

                // Runs after both branches and removes tags of material type
                // SEMSeniorGoodsHologram for the chunk's ids; a cancel return earlier in the
                // method skips it.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorGoodsHologram, true, null);
            }
        }

        /// <summary>
        /// Settings shared by the CopyBatch objects of one copy: progress, target account, the
        /// target plan map passed to BuildPasteCommands, and the target index the commands run
        /// against.
        /// </summary>
        private sealed class CopyContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// One chunk of a copy: rows are read from _SourceIndex and the commands built for them are
        /// executed against Context._TargetIndex; item is passed through to BuildPasteCommands.
        /// </summary>
        private sealed class CopyBatch
        {
            public long item;
            public DBIndex _SourceIndex;
            public CopyContext Context;

            /// <summary>
            /// ids must be non-null. Cancellation is checked only per row, not before the query,
            /// and nothing is flushed mid-loop, so the whole chunk is queued and executed once.
            /// </summary>
            internal void CopyIdeas(List<long> ids)
            {
                var cmd = SEMSeniorGoodsHologramEditor.Select(BaseColumns.ToArray());
                cmd.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == ids.ToArray();
                var values = cmd.ExecuteDataReader(_SourceIndex);
                var commands = new List<Command>();
                foreach (var dataReaderItem in values.Read())
                {
                    if (Context._Progress != null && Context._Progress.IsCancel)
                    {
                        return;
                    }

                    BuildPasteCommands(Context.aTargetAcc, item, dataReaderItem, Context.targetPlans, commands, Context._Progress);
                }

                // The count argument is a third of the queued commands, as in the word-edit paths.
                BCommandHelper.ExCommand(Context._TargetIndex, commands, Context._Progress, CommandTitle, commands.Count / 3);
            }
        }

        /// <summary>
        /// Settings shared by a cut. _SelectCommand is a single Command instance, and each
        /// CollectTagChanges call overwrites its WhereBuilder before executing it.
        /// </summary>
        private sealed class CutContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// One chunk of a cut: every row is pasted into the target as in CopyBatch, and the
        /// source-side changes are recorded in the lists. Add-tagged ids go to _DeleteAddId; other
        /// ids go to _UpdateId, with a Delete tag filter at the same position in _UpdateTags. This
        /// method only fills those lists.
        /// </summary>
        private sealed class CutItemContext
        {
            public long item;
            public DBIndex _SourceIndex;
            public List<long> _DeleteAddId;
            public List<long> _UpdateId;
            public List<Parameters> _UpdateTags;
            public CutContext Context;

            internal void CollectTagChanges(List<long> ids)
            {
                // Sets the shared select's filter to this chunk's ids before running it against
                // the source index.
                Context._SelectCommand.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == ids.ToArray();
                var values = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                var commands = new List<Command>();
                foreach (var dataReaderItem in values.Read())
                {
                    if (Context._Progress != null && Context._Progress.IsCancel)
                    {
                        return;
                    }

                    if ((int) dataReaderItem[SEMSeniorGoodsHologramEditor.EditorTag] == (int) ETagType.Add)
                    {
                        _DeleteAddId.Add((long) dataReaderItem[IdeaList.IdeaId]);
                    }
                    else
                    {
                        _UpdateId.Add((long) dataReaderItem[IdeaList.IdeaId]);
                        // The tag filter is built with ETagType.Delete, so the recorded tags mark
                        // the source creatives for deletion.
                        _UpdateTags.Add(HologramAdRepository.BuildTagFilter(dataReaderItem, ETagType.Delete));
                    }

                    // Paste commands are queued for every row whatever its tag, so Add-tagged
                    // creatives also reach the target.
                    BuildPasteCommands(Context.aTargetAcc, item, dataReaderItem, Context.targetPlans, commands, Context._Progress);
                }

                BCommandHelper.ExCommand(Context._TargetIndex, commands, Context._Progress, CommandTitle, commands.Count / 3);
            }
        }

        /// <summary>
        /// Predicate holder: both methods are true for a LocalStatusModel whose ColumnName equals
        /// ValidColumn by ordinal string comparison.
        /// </summary>
        private sealed class ValidColumnCapture
        {
            public string ValidColumn;

            internal bool IsValidColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool IsValidLocalColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }

        // The loop state of BSEMSeniorGoodsHologram.cs's Copy, delete, re-add, column update and word
        // edits, written from their callers: each chunk body follows the same job in .BatchEdits (left out) and
        // the word edits follow WordEditSync above.
        private sealed class AccountFilter
        {
            public long AccountId;

            /// <summary>
            /// True for an account item whose Aid equals AccountId.
            /// </summary>
            internal bool MatchesAccount(QuaveNor.Ellanix.Account.AccItem a)
            {
                return a.Aid == AccountId;
            }
        }

        /// <summary>
        /// One chunk of DeleteSEMSeniorGoodsHologram: rows already tagged Delete are counted, rows
        /// tagged Add are removed, every other row is tagged Delete with a tag row queued for upload.
        /// </summary>
        private sealed class DeleteTagSync
        {
            public Progress aProgress;
            public int _Count;
            public DBIndex _Index;
            public List<SqlColumn> _NeedColumn;

            /// <summary>
            /// ids must be non-null. _NeedColumn must include IdeaId and EditorTag, since each
            /// row's classification reads them.
            /// </summary>
            internal void SyncTags(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                Command command = SEMSeniorGoodsHologramEditor.Select(_NeedColumn.ToArray());
                command.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == ids.ToArray();
                List<long> addIds = new List<long>();
                List<long> deleteIds = new List<long>();
                List<Parameters> tagParams = new List<Parameters>();
                foreach (DataReaderItem item in command.ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Each read row counts as one progress unit before its tag is examined, so
                    // rows already tagged Delete advance progress too.
                    BCommandHelper.ReportProgress(aProgress, 1, LocalStatusValue);
                    ETagType tag = (ETagType)(int)item[SEMSeniorGoodsHologramEditor.EditorTag];
                    if (tag == ETagType.Delete)
                    {
                        // Interlocked keeps _Count correct when several chunks share this instance
                        // at once.
                        System.Threading.Interlocked.Increment(ref _Count);
                    }
                    else if (tag == ETagType.Add)
                    {
                        addIds.Add((long)item[SEMSeniorGoodsHologramEditor.IdeaId]);
                    }
                    else
                    {
                        deleteIds.Add((long)item[SEMSeniorGoodsHologramEditor.IdeaId]);
                        tagParams.Add((Parameters)HologramAdRepository.BuildTagFilter(item, ETagType.Delete));
                    }
                }

                // Cancellation is checked between phases: a cancel after the read writes nothing,
                // and a cancel after the Add phase leaves the remaining rows untagged.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                if (addIds.Count > 0)
                {
                    // Add-tagged rows are removed from the hologram table, the idea list and the
                    // tag table, and the count returned by the delete is added to _Count.
                    int count = HologramAdRepository.DeleteHologramsByIds(_Index, addIds);
                    System.Threading.Interlocked.Add(ref _Count, count);
                    BSEMIdeaList.Delete(_Index, addIds);
                    BTag.DeleteTag(_Index, addIds, ELocalMateriayType.SEMSeniorGoodsHologram, true, null);
                }
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                if (deleteIds.Count > 0)
                {
                    // The rows are marked by UpdateEditorTagByIds, then one tag row per creative
                    // is inserted from tagParams, which was filled in step with deleteIds.
                    int count = HologramAdRepository.UpdateEditorTagByIds(_Index, deleteIds);
                    System.Threading.Interlocked.Add(ref _Count, count);
                    BTag.InsertTag(_Index, tagParams);
                }
            }
        }

        /// <summary>
        /// One chunk of DeleteReAddSEMSeniorGoodsHologram: each creative is inserted again under a new
        /// id (tagged Add), then the chunk's originals are deleted.
        /// </summary>
        private sealed class AddIdeasContext
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;
            public DBIndex _Index;
            public List<SqlColumn> _NeedColumns;

            /// <summary>
            /// ids must be non-null. The whole chunk is re-inserted first, and only then are the
            /// originals deleted.
            /// </summary>
            internal void AddIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                Command command = HologramAdRepository.SelectWithIdeaJoin(_NeedColumns);
                command.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == ids.ToArray();
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem row in command.ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Each row gets a fresh id from AddMaterialID for this account and the Idea
                    // type; SetUUID is called once after the chunk's commands have run.
                    long id = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    string title = (string)row[SEMSeniorGoodsHologramEditor.Title];
                    // Queues the insert under the new id and its tag from the row, using the
                    // insert and tag builders passed in.
                    BCommandHelper.IdeaDeleteAdd(commands, id, row, HologramAdRepository.CreateInsertHologramAdById, HologramAdRepository.InsertTagFromReader, title);
                    // The count rises when a row is queued, before its commands have been
                    // executed.
                    System.Threading.Interlocked.Increment(ref _SuccessCount);
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, LocalStatusValue, commands.Count / 3);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, LocalStatusValue, commands.Count / 3);
                AddMaterialID.SetUUID(AccountId);
                // A cancel here skips the delete, so the new copies remain alongside the
                // originals.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The originals are handed by their ids to DeleteSEMSeniorGoodsHologram, which
                // applies the tag-based delete handling.
                DeleteSEMSeniorGoodsHologram(AccountId, ids, null);
            }
        }

        /// <summary>
        /// One chunk of UpdataEditor: rows whose value already equals aValue are only reported; the
        /// others get the value, their local status merged with the column's validation, and a tag.
        /// </summary>
        private sealed class UpdateIdeasContext
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public ValidResult _Valid;
            public DBIndex _Index;
            public int _SuccessCount;

            internal void UpdateIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // Reads the target column together with the status columns for the chunk's ids.
                DataReader data = SelectIdeaColumnsByIds(aColumn, ids).ExecuteDataReader(_Index);
                List<Command> commands = new List<Command>();
                int done = 0;
                foreach (DataReaderItem row in data.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    object value = row[aColumn];
                    // A row is skipped only when both values are non-null and CheckValue reports
                    // them equal; a null stored value or a null aValue always leads to an update.
                    if (value != null && aValue != null && BTag.CheckValue(aColumn, value, aValue))
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, RepeatTagValue);
                        continue;
                    }
                    // The stored LocalStatus JSON is read as a list, and BuildStatusJson merges
                    // _Valid into it for this column's name.
                    List<LocalStatusModel> models = MyJson.Deserialize<List<LocalStatusModel>>((string)row[SEMSeniorGoodsHologramEditor.LocalStatus]);
                    string newLocalStatus = BuildStatusJson(_Valid, models, aColumn.Name);
                    int editTag = (int)row[SEMSeniorGoodsHologramEditor.EditorTag];
                    Command update = SEMSeniorGoodsHologramEditor.Update();
                    // The parameters receive the row's stored EditorTag, before the conversion of
                    // 0 to Update just below.
                    update.Parameters = new Parameters[] { BuildUpdateParameters(aColumn, aValue, editTag, newLocalStatus, null) };
                    long idea = (long)row[IdeaList.IdeaId];
                    update.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == idea;
                    // IdeaEdit gets Update instead of 0, so an untagged row is tagged as updated.
                    if (editTag == 0)
                    {
                        editTag = (int)ETagType.Update;
                    }
                    BCommandHelper.IdeaEdit(commands, update, idea, row, (ETagType)editTag, newLocalStatus, HologramAdRepository.InsertTagFromReader);
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, RepeatTagValue, commands.Count / 2);
                        // done counts half of each flushed batch, so 10 flushed commands add 5.
                        done += commands.Count / 2;
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, RepeatTagValue, commands.Count / 2);
                done += commands.Count / 2;
                // The total is added once at the end, so a cancel return inside the loop adds
                // nothing for batches already flushed.
                System.Threading.Interlocked.Add(ref _SuccessCount, done);
            }
        }

        /// <summary>
        /// The loop shared by the word edits: rows are read with their base and status columns, the
        /// edit is applied to each, and a changed row is re-added (backup) or edited in place and tagged.
        /// </summary>
        private abstract class WordEditChunk
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Each subclass returns its model's NeedBackup; true sends changed rows down the
            /// insert path instead of the in-place edit.
            /// </summary>
            protected abstract bool NeedBackup { get; }

            /// <summary>
            /// Returns whether the edit changes the row, filling para by reference with the columns
            /// to write.
            /// </summary>
            protected abstract bool Apply(string localStatus, DataReaderItem item, ref ParameterArray para);

            /// <summary>
            /// Called by each subclass's entry method with a non-null id list. It keeps the
            /// word-insert order and cancellation rules: a false from Apply skips the row, and the
            /// plan id is recorded only for changed rows.
            /// </summary>
            protected void Run(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(StatusColumns);

                var values = HologramAdRepository.SelectHolograms(_Index, columns.ToArray(), SEMSeniorGoodsHologramEditor.IdeaId == list.ToArray());
                var commands = new List<Command>();
                foreach (var dataReaderItem in values.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    var para = new ParameterArray();
                    var localStatus = (string)dataReaderItem[SEMSeniorGoodsHologramEditor.LocalStatus];
                    if (!Apply(localStatus, dataReaderItem, ref para))
                    {
                        continue;
                    }
                    _ParentIds.Add((long)dataReaderItem[IdeaList.PlanId]);

                    var titleValue = GetColumnParameterValue((string)dataReaderItem[SEMSeniorGoodsHologramEditor.Title], para, IdeaList.Title);
                    var localValue = GetParameterValue(localStatus, para);
                    if (NeedBackup)
                    {
                        AppendInsertCommands(AccountId, commands, para, dataReaderItem, titleValue, "", localValue);
                    }
                    else
                    {
                        var tagType = (ETagType)(int)dataReaderItem[SEMSeniorGoodsHologramEditor.EditorTag];
                        // Comparing with 0 catches untagged rows, which are then written and
                        // tagged as Update.
                        if (tagType == 0)
                        {
                            para.Add(SEMSeniorGoodsHologramEditor.EditorTag, (int)ETagType.Update, false);
                            tagType = ETagType.Update;
                        }
                        var sourceTitle = (string)dataReaderItem[SEMSeniorGoodsHologramEditor.Title];
                        BCommandHelper.IdeaWordEdit(commands, (long)dataReaderItem[SEMSeniorGoodsHologramEditor.IdeaId], dataReaderItem, para, tagType, localValue, HologramAdRepository.UpdateHologramById, HologramAdRepository.InsertTagFromReader, sourceTitle);
                    }

                    // Same flush threshold and one-third count argument as the other word paths;
                    // the call after the loop runs the remainder.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, RepeatTagValue, commands.Count / 3);
                        commands.Clear();
                    }
                }

                BCommandHelper.ExCommand(_Index, commands, aProgress, RepeatTagValue, commands.Count / 3);
            }
        }

        /// <summary>
        /// Word common edit: Apply forwards to ApplyWordCommonEdit with the account id and
        /// wordCommonEditModel.
        /// </summary>
        private sealed class WordCommonEditContext : WordEditChunk
        {
            public WordCommonEditModel wordCommonEditModel;

            protected override bool NeedBackup => wordCommonEditModel.NeedBackup;

            protected override bool Apply(string localStatus, DataReaderItem item, ref ParameterArray para)
            {
                return BSEMSeniorGoodsHologram.ApplyWordCommonEdit(AccountId, localStatus, item, wordCommonEditModel, ref para);
            }

            internal void ApplyWordCommonEdit(List<long> list) => Run(list);
        }

        /// <summary>
        /// Word delete edit: Apply forwards to ApplyWordDelete, which receives no account id.
        /// </summary>
        private sealed class WordDeleteEditContext : WordEditChunk
        {
            public WordDeleteEditModel wordDeleteEditModel;

            protected override bool NeedBackup => wordDeleteEditModel.NeedBackup;

            protected override bool Apply(string localStatus, DataReaderItem item, ref ParameterArray para)
            {
                return BSEMSeniorGoodsHologram.ApplyWordDelete(localStatus, item, wordDeleteEditModel, ref para);
            }

            internal void ApplyWordDelete(List<long> list) => Run(list);
        }

        /// <summary>
        /// Word replace edit: _Regex must be set before ApplyWordReplace runs, since Apply passes
        /// it with the model to the static ApplyWordReplace.
        /// </summary>
        private sealed class WordReplaceEditContext : WordEditChunk
        {
            public WordReplaceEditModel wordReplaceEditModel;
            public System.Text.RegularExpressions.Regex _Regex;

            protected override bool NeedBackup => wordReplaceEditModel.NeedBackup;

            protected override bool Apply(string localStatus, DataReaderItem item, ref ParameterArray para)
            {
                return BSEMSeniorGoodsHologram.ApplyWordReplace(AccountId, localStatus, item, wordReplaceEditModel, _Regex, ref para);
            }

            internal void ApplyWordReplace(List<long> list) => Run(list);
        }
    }
}
