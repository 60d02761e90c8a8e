/*
 * Per-row callbacks for idea rows read from a data reader: they mark ideas deleted, restore them,
 * copy them, or move them to another plan and group. Each callback returns true to go on to the
 * next row and false to stop, which happens when progress reporting fails or the operation is
 * cancelled. The nested state classes carry the progress object, counters, target ids, command
 * lists and database indexes that the callbacks read. The caller must set these fields before
 * handing a callback to the reader. Every row builds its commands and executes them at once
 * through BTag.ExequteCommand, so work is not batched across rows.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.ImportExport.Import;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BIdea
    {
        private sealed partial class dv
        {
            /// <summary>
            /// Counts and reports each row and skips rows tagged Restore. Rows tagged Add have
            /// their editor, tag and list records deleted, while other rows are marked deleted and
            /// given a Delete tag. Afterwards the destination URLs are validated and a log entry is
            /// written.
            /// </summary>
            internal bool IdeaEditorProcess(DataReaderItem Idea)
            {
                i++;
                if (!BTag.Report(pr._Progress, DeleteColumnList, ref i))
                    return false;

                // Only the two destination URL columns are captured, so the validation below
                // checks just those. They are read before the Restore check, but they are used
                // only after it.
                Dictionary<Column, object> ColumnValueIdea = new Dictionary<Column, object>();
                ColumnValueIdea[IdeaEditor.PcDestinationUrl] = Idea[IdeaEditor.PcDestinationUrl];
                ColumnValueIdea[IdeaEditor.MobileDestinationUrl] = Idea[IdeaEditor.MobileDestinationUrl];
                if ((ETagType)(int)Idea[IdeaEditor.Tag] == ETagType.Restore)
                    return true;

                if ((ETagType)(int)Idea[IdeaEditor.Tag] == ETagType.Add)
                {
                    commands.Add(BIdeaEditor.DeleteCommand(new List<long>() { (long)Idea[IdeaEditor.IdeaId] }));
                    commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)Idea[IdeaEditor.IdeaId] }, ELocalMateriayType.Idea, true));
                    commands.Add(BIdeaList.DeleteCommand(new List<long>() { (long)Idea[IdeaEditor.IdeaId] }));
                }
                else
                {
                    commands.Add(BIdeaEditor.UpdateToDeleteCommand(new List<long>() { (long)Idea[IdeaEditor.IdeaId] }));
                    commands.Add(Tag.Insert(BIdeaEditor.GetEditorTagParameter(Idea, ETagType.Delete)));
                }

                // The commands run against the source index for this row alone, immediately after
                // they are built.
                BTag.ExequteCommand(commands, _SourceIndex);
                List<ValidResult> validResults = IdeaValid.ValidColumns(ColumnValueIdea, pr.aTargetAcc);
                // An empty string is used when validation returns null or nothing. Otherwise the
                // error models are serialized to JSON.
                string TotalErrorMsg = validResults == null || validResults.Count == 0 ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResults), "");
                AddIdeaLog(pr.aTargetAcc, Idea, pr.targetPlans, TotalErrorMsg, _SourceIndex.ID);
                return true;
            }
        }

        /// <summary>
        /// Holds the state for restoring ideas. The caller sets the counter, progress, shared
        /// command list and database index before RestoreProcess is used as the row callback.
        /// </summary>
        private sealed class RestoreIdeaState
        {
            public int i;
            public Progress aProgress;
            public List<Command> commands;
            public DBIndex _Index;

            internal bool RestoreProcess(DataReaderItem item)
            {
                i++;
                if (!BTag.Report(aProgress, RestoreColumnList, ref i))
                    return false;

                // The tag is compared here as a raw integer rather than as ETagType. Rows with 0
                // are left untouched and the scan continues.
                if ((int)item[IdeaEditor.Tag] == 0)
                    return true;

                if ((int)item[IdeaEditor.Tag] == 1)
                {
                    commands.Add(BIdeaEditor.DeleteCommand(new List<long>() { (long)item[IdeaEditor.IdeaId] }));
                    commands.Add(BIdeaList.DeleteCommand(new List<long>() { (long)item[IdeaEditor.IdeaId] }));
                    commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[IdeaEditor.IdeaId] }, ELocalMateriayType.Idea, true));
                }
                else
                {
                    // For other tags, the stored idea is read from the list table left-joined to
                    // the idea table on IdeaId, filtered to this row's id. That reader is what
                    // builds the restore command.
                    Command IdeaCommand = IdeaList.Select(RestoreColumns.ToArray());
                    IdeaCommand.LeftJoin(Idea, new ColumnPair[] { new ColumnPair(IdeaList.IdeaId, Idea.IdeaId) });
                    IdeaCommand.WhereBuilder = (WhereBuilder)(IdeaList.IdeaId == item[IdeaEditor.IdeaId]);
                    DataReader IdeaReader = IdeaCommand.ExecuteDataReader(_Index);
                    // With no reader, the row is skipped and none of the accumulated commands run.
                    if (IdeaReader == null)
                        return true;
                    commands.Add(BIdeaEditor.RestoreCommand(IdeaReader, (long)item[IdeaEditor.IdeaId]));
                }

                // The idea's tag record is deleted after either branch has added its commands.
                commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[IdeaEditor.IdeaId] }, ELocalMateriayType.Idea, true));
                BTag.ExequteCommand(commands, _Index);
                return true;
            }
        }

        /// <summary>
        /// Holds the state for copying ideas into a target account. Each row is inserted as a new
        /// idea under newGroupId and newPlanId with an Add tag.
        /// </summary>
        private sealed class CopyIdeaState
        {
            public Progress _Progress;
            public long aTargetAcc;
            public long newGroupId;
            public long newPlanId;
            public List<Command> commands;
            public DBIndex _TargetIndex;

            internal bool AddProcess(DataReaderItem item)
            {
                // Only cancellation stops copying, and a null progress never stops it. Unlike the
                // other callbacks there is no counter or Report call.
                if (_Progress != null && _Progress.IsCancel)
                    return false;

                // A new id is drawn from AddMaterialID for the target account before any command
                // is built. Every copied row therefore gets its own id rather than reusing the
                // source IdeaId.
                long NewIdeaId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                commands.Add(IdeaEditor.Insert(BIdeaEditor.GetEditorInsertParameter(item, NewIdeaId, "", false)));
                commands.Add(BIdeaList.InsertCommand(NewIdeaId, newGroupId, newPlanId, (string)item[IdeaEditor.Title]));
                commands.Add(BTag.InsertTagCommand(NewIdeaId, newGroupId, newPlanId, ETagType.Add, ELocalMateriayType.Idea, (string)item[IdeaEditor.LocalStatus], (string)item[IdeaEditor.RepeatTag]));
                BTag.ExequteCommand(commands, _TargetIndex);
                return true;
            }
        }

        /// <summary>
        /// Holds the state for moving ideas between indexes. Source commands remove or mark-delete
        /// the original, and target commands insert a copy with a fresh id.
        /// </summary>
        private sealed class MoveIdeaState
        {
            public Progress _Progress;
            public long aTargetAcc;
            public long aSourceGroupId;
            public long aSourcePlanId;
            public long newGroupId;
            public long newPlanId;
            public int i;
            public List<Command> _sourcecommands;
            public List<Command> _targetcommands;
            public DBIndex _SourceIndex;
            public DBIndex _TargetIndex;

            internal bool MoveProcess(DataReaderItem item)
            {
                i++;
                if (!BTag.Report(_Progress, MoveColumnList, ref i))
                    return false;

                // The new id is drawn for every row, whichever source branch runs.
                long NewIdeaId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                if ((int)item[IdeaEditor.Tag] == 1)
                {
                    _sourcecommands.Add(BIdeaEditor.DeleteCommand(new List<long>() { (long)item[IdeaEditor.IdeaId] }));
                    _sourcecommands.Add(BIdeaList.DeleteCommand(new List<long>() { (long)item[IdeaEditor.IdeaId] }));
                    _sourcecommands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[IdeaEditor.IdeaId] }, ELocalMateriayType.Idea, true));
                }
                else
                {
                    _sourcecommands.Add(BIdeaEditor.UpdateToDeleteCommand(new List<long>() { (long)item[IdeaEditor.IdeaId] }));
                    // The Delete tag is recorded against the source group and plan, keeping the
                    // row's local status and repeat tag.
                    _sourcecommands.Add(Tag.Insert(BTag.GetParameter((long)item[IdeaEditor.IdeaId], aSourceGroupId, aSourcePlanId, ETagType.Delete, ELocalMateriayType.Idea, (string)item[IdeaEditor.LocalStatus], (string)item[IdeaEditor.RepeatTag])));
                }

                _targetcommands.Add(IdeaEditor.Insert(BIdeaEditor.GetEditorInsertParameter(item, NewIdeaId, "", false)));
                // The target list row carries the title and both descriptions, whereas the copy
                // path passes only the title.
                _targetcommands.Add(IdeaList.Insert(BIdeaList.GetParameter(NewIdeaId, newGroupId, newPlanId, (string)item[IdeaEditor.Title], (string)item[IdeaEditor.Description1], (string)item[IdeaEditor.Description2])));
                _targetcommands.Add(Tag.Insert(BTag.GetParameter(NewIdeaId, newGroupId, newPlanId, ETagType.Add, ELocalMateriayType.Idea, (string)item[IdeaEditor.LocalStatus], (string)item[IdeaEditor.RepeatTag])));

                // The source side is executed first, then the target side, as two separate
                // executions on different indexes.
                BTag.ExequteCommand(_sourcecommands, _SourceIndex);
                BTag.ExequteCommand(_targetcommands, _TargetIndex);
                return true;
            }
        }

        /// <summary>
        /// The caller sets ValidColumn, then passes a method as a filter. Both methods keep a
        /// LocalStatusModel only when its ColumnName equals ValidColumn exactly, using ordinal,
        /// case-sensitive string equality.
        /// </summary>
        private sealed class ValidColumnFilter
        {
            public string ValidColumn;

            internal bool IsValidColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool IsValidStatusColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }
    }
}
