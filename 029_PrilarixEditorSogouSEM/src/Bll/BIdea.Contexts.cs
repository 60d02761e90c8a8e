/*
 * Per-row callbacks delete, restore, copy or move ideas, and each is called with one
 * DataReaderItem at a time while its counter and command list live in fields of the enclosing
 * context object. Each callback bumps its counter, passes it by reference to BTag.Report and
 * returns false when that report fails, before it queues anything for that row. Otherwise it
 * appends Command objects to the shared list and hands the list to BTag.ExequteCommand against the
 * DBIndex held in its fields. Delete, copy and move also check the row's columns with
 * IdeaValid.ValidColumns and turn any results into a JSON error string.
 */
namespace Prilarix.Editor.SogouSEM.Bll {
    using System.Collections.Generic;
    using Prilarix.Common;
    using Prilarix.Data.V3;
    using Prilarix.Editor.SogouSEM.Common;
    using Prilarix.Editor.SogouSEM.ImportExport.Import;
    using Prilarix.Editor.SogouSEM.Model;
    using Prilarix.Editor.SogouSEM.Valid;

    public partial class BIdea
    {
        private sealed partial class hh
        {
            /// <summary>
            /// Returns true both when the row is handled and when it is skipped, and false only
            /// when the progress report fails.
            /// </summary>
            internal bool DeleteIdea(DataReaderItem Idea)
            {
                i++;
                if (!BTag.Report(ze._Progress, BIdea.WEw0gYHpbt, ref i, 10000))
                {
                    return false;
                }

                // The columns are copied out before any command runs, so the later validation sees
                // the row as it was read, not as the queued deletes leave it.
                Dictionary<Column, object> values = new Dictionary<Column, object>();
                foreach (Column column in BIdea.uTE02Itlen)
                {
                    values[column] = Idea[column];
                }

                // A row with tag 3 yields true with nothing queued and nothing validated, even
                // though its values were already copied.
                if ((int)Idea[Sem.IdeaEditor.Tag] == 3)
                {
                    return true;
                }

                long ideaId = (long)Idea[Sem.IdeaEditor.IdeaId];
                // Tag 1 rows are removed outright from the editor, tag and list tables, while
                // every other tag is kept as an editor row updated to the delete state plus a
                // Delete tag row built from the same item.
                if ((int)Idea[Sem.IdeaEditor.Tag] == 1)
                {
                    commands.Add(BIdeaEditor.DeleteCommand(new List<long> { ideaId }));
                    commands.Add(BTag.DeleteTagCommand(new List<long> { ideaId }, ELocalMateriayType.Idea, true, null));
                    commands.Add(BIdeaList.DeleteCommand(new List<long> { ideaId }));
                }
                else
                {
                    commands.Add(BIdeaEditor.UpdateToDeleteCommand(new List<long> { ideaId }));
                    commands.Add(((Table)Sem.Tag).Insert(BIdeaEditor.GetEditorTagParameter(Idea, ETagType.Delete)));
                }
                // The list is handed over on every row, not once at the end, with the same 10000
                // argument each time.
                BTag.ExequteCommand(commands, _SourceIndex, 10000);

                // An empty or null result list gives an empty error string, and anything else is
                // serialized via CsvImportHelper.GetErrorModels.
                List<ValidResult> results = IdeaValid.ValidColumns(values, ze.aTargetAcc);
                string error = results == null || results.Count == 0 ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(results), "");
                BIdea.m39jRHgF6j(ze.aTargetAcc, Idea, ze.targetPlans, error, _SourceIndex.ID);
                return true;
            }
        }

        /// <summary>
        /// The caller fills these public fields before the first RestoreIdea call, and the counter
        /// and command list carry over from row to row.
        /// </summary>
        private sealed class RestoreContext
        {
            public int i;
            public Progress aProgress;
            public List<Command> commands;
            public DBIndex _Index;

            internal bool RestoreIdea(DataReaderItem item)
            {
                i++;
                if (!BTag.Report(aProgress, BIdea.e870D233Ms, ref i, 10000))
                {
                    return false;
                }

                // Tag 0 rows are left untouched, and the callback returns true.
                if ((int)item[Sem.IdeaEditor.Tag] == 0)
                {
                    return true;
                }

                long ideaId = (long)item[Sem.IdeaEditor.IdeaId];
                if ((int)item[Sem.IdeaEditor.Tag] == 1)
                {
                    commands.Add(BIdeaEditor.DeleteCommand(new List<long> { ideaId }));
                    commands.Add(BIdeaList.DeleteCommand(new List<long> { ideaId }));
                    commands.Add(BTag.DeleteTagCommand(new List<long> { ideaId }, ELocalMateriayType.Idea, true, null));
                }
                else
                {
                    // The current IdeaList row for this id, left-joined to Idea, is read so that
                    // the restore command can be built from it.
                    Command select = ((Table)Sem.IdeaList).Select(BIdea.Y4k0Fj7bIO.ToArray());
                    select.LeftJoin((Table)Sem.Idea, new ColumnPair[] { new ColumnPair(Sem.IdeaList.IdeaId, Sem.Idea.IdeaId) });
                    select.WhereBuilder = (WhereBuilder)(Sem.IdeaList.IdeaId == (string)item[Sem.IdeaEditor.IdeaId]);
                    DataReader reader = select.ExecuteDataReader(_Index);
                    // With no reader the row yields true and nothing is queued for it.
                    if ((object)reader == null)
                    {
                        return true;
                    }
                    commands.Add(BIdeaEditor.RestoreCommand(reader, ideaId));
                }
                // This tag delete is queued on both branches, so a tag 1 row gets its tag delete
                // command twice.
                commands.Add(BTag.DeleteTagCommand(new List<long> { ideaId }, ELocalMateriayType.Idea, true, null));
                BTag.ExequteCommand(commands, _Index, 10000);
                return true;
            }
        }

        /// <summary>
        /// Copies each row into the target account under newGroupId and newPlanId, leaving the
        /// source row unchanged.
        /// </summary>
        private sealed class CopyContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public long newGroupId;
            public long newPlanId;
            public int i;
            public List<Command> commands;
            public DBIndex _TargetIndex;

            internal bool CopyIdea(DataReaderItem item)
            {
                // Cancellation is checked before the counter moves, and a null progress object
                // skips that check.
                if (_Progress != null && _Progress.IsCancel)
                {
                    return false;
                }

                i++;
                if (!BTag.Report(_Progress, BIdea.e870D233Ms, ref i, 100))
                {
                    return false;
                }

                // A fresh id is taken for each row in the target account, so copying the same row
                // twice creates two separate ideas.
                long newId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                Dictionary<Column, object> values = new Dictionary<Column, object>();
                foreach (Column column in BIdea.uTE02Itlen)
                {
                    values[column] = item[column];
                }

                List<ValidResult> results = IdeaValid.ValidColumns(values, aTargetAcc);
                string error = results == null || results.Count == 0 ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(results), "");
                // The editor row, the list row and an Add tag row all use the new id, and the
                // validation error string is stored in both the editor and tag rows.
                commands.Add(((Table)Sem.IdeaEditor).Insert(BIdeaEditor.GetEditorInsertParameter(item, newId, error, false)));
                commands.Add(BIdeaList.InsertCommand(newId, newGroupId, newPlanId, (string)item[Sem.IdeaEditor.Title], (string)item[Sem.IdeaEditor.Description1], (string)item[Sem.IdeaEditor.Description2], 0));
                commands.Add(BTag.InsertTagCommand(newId, newGroupId, newPlanId, ETagType.Add, ELocalMateriayType.Idea, error, (string)item[Sem.IdeaEditor.RepeatTag]));
                BTag.ExequteCommand(commands, _TargetIndex, 10000);
                return true;
            }
        }

        /// <summary>
        /// Source and target keep separate command lists and indexes because the delete side and
        /// the insert side run against different databases.
        /// </summary>
        private sealed class MoveContext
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

            internal bool MoveIdea(DataReaderItem item)
            {
                i++;
                if (!BTag.Report(_Progress, BIdea.GrK0sjcWeZ, ref i, 100))
                {
                    return false;
                }

                long newId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                long ideaId = (long)item[Sem.IdeaEditor.IdeaId];
                // The source side follows the same tag 1 versus other split as DeleteIdea, and the
                // Delete tag row records the source group and plan ids.
                if ((int)item[Sem.IdeaEditor.Tag] == 1)
                {
                    _sourcecommands.Add(BIdeaEditor.DeleteCommand(new List<long> { ideaId }));
                    _sourcecommands.Add(BIdeaList.DeleteCommand(new List<long> { ideaId }));
                    _sourcecommands.Add(BTag.DeleteTagCommand(new List<long> { ideaId }, ELocalMateriayType.Idea, true, null));
                }
                else
                {
                    _sourcecommands.Add(BIdeaEditor.UpdateToDeleteCommand(new List<long> { ideaId }));
                    _sourcecommands.Add(((Table)Sem.Tag).Insert(BTag.GetParameter(ideaId, aSourceGroupId, aSourcePlanId, ETagType.Delete, ELocalMateriayType.Idea, (string)item[Sem.IdeaEditor.LocalStatus], (string)item[Sem.IdeaEditor.RepeatTag])));
                }

                // Validation runs against the target account, since the errors belong to the newly
                // inserted copy.
                Dictionary<Column, object> values = new Dictionary<Column, object>();
                foreach (Column column in BIdea.uTE02Itlen)
                {
                    values[column] = item[column];
                }

                List<ValidResult> results = IdeaValid.ValidColumns(values, aTargetAcc);
                string error = results == null || results.Count == 0 ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(results), "");
                _targetcommands.Add(((Table)Sem.IdeaEditor).Insert(BIdeaEditor.GetEditorInsertParameter(item, newId, error, false)));
                _targetcommands.Add(((Table)Sem.IdeaList).Insert(BIdeaList.GetParameter(newId, newGroupId, newPlanId, (string)item[Sem.IdeaEditor.Title], (string)item[Sem.IdeaEditor.Description1], (string)item[Sem.IdeaEditor.Description2], 0)));
                _targetcommands.Add(((Table)Sem.Tag).Insert(BTag.GetParameter(newId, newGroupId, newPlanId, ETagType.Add, ELocalMateriayType.Idea, error, (string)item[Sem.IdeaEditor.RepeatTag])));
                // Source commands are executed before target commands on each row.
                BTag.ExequteCommand(_sourcecommands, _SourceIndex, 10000);
                BTag.ExequteCommand(_targetcommands, _TargetIndex, 10000);
                return true;
            }
        }

        /// <summary>
        /// Both predicates compare ColumnName to ValidColumn with ordinal, case-sensitive string
        /// equality, and two null strings count as equal.
        /// </summary>
        private sealed class ColumnMatcher
        {
            public string ValidColumn;

            internal bool IsColumn(LocalStatusModel status)
            {
                return status.ColumnName == ValidColumn;
            }

            internal bool IsSameColumn(LocalStatusModel status)
            {
                return status.ColumnName == ValidColumn;
            }
        }
    }
}
