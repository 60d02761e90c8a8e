/*
 * Holds closure classes whose public fields carry state shared with code in BIdea, each with one
 * method that is called once per row of an idea data reader. Each per-row method first increments
 * the shared counter i and reports progress through BTag.Report, returning false if that report
 * does. The edit callbacks then build a parameter array for the row, queue an editor update and a
 * tag command in the shared commands list, and pass that list to BTag.ExequteCommand. Outside
 * backup mode, the word, URL and URL-parameter edits move a row with tag 0 to tag 2 and collect
 * its plan and group ids in shared lists. Small match classes capture one value for name
 * comparisons. The copy and move closures split settings shared across rows from per-row state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Control;
using log4net;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.Editor.SogouSEM.ImportExport.Import;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BIdea
    {
        private sealed partial class ReplaceWordsClosure
        {
            /// <summary>
            /// Per-row callback for word replacement. ReplaceIdeaWords uses acc, the edit model and
            /// _Regex to fill parameters. When it returns false, the row gets no command and the
            /// callback still returns true, which differs from the false of the progress check.
            /// </summary>
            internal bool Replace(DataReaderItem item)
            {
                // i counts rows across calls and is passed by ref, so BTag.Report can change it.
                i++;
                if (!BTag.Report(aProgress, EditProgressText, ref i, 10000))
                {
                    return false;
                }
                // A fresh array for each row, passed by ref so the word helper can fill or replace
                // it.
                ParameterArray parameters = new ParameterArray();
                string localStatus = (string)item[Sem.IdeaEditor.LocalStatus];
                if (!ReplaceIdeaWords(acc, localStatus, item, wordReplaceEditModel, _Regex, ref parameters))
                {
                    return true;
                }
                long planId = (long)item[Sem.IdeaList.PlanId];
                long groupId = (long)item[Sem.IdeaList.GroupId];
                // The replace path records the group id as the parent.
                _ParentIds.Add(groupId);
                // CheckText gets each current text with the row's parameters. The returned title
                // and descriptions are used only by the backup branch.
                string title = CheckText((string)item[Sem.IdeaEditor.Title], parameters, Sem.IdeaEditor.Title);
                string description1 = CheckText((string)item[Sem.IdeaEditor.Description1], parameters, Sem.IdeaEditor.Description1);
                string description2 = CheckText((string)item[Sem.IdeaEditor.Description2], parameters, Sem.IdeaEditor.Description2);
                // The status comes from the stored LocalStatus plus the new parameters, and feeds
                // both BackupIdea and the tag row.
                string status = GetLocalStatus((string)item[Sem.IdeaEditor.LocalStatus], parameters);
                // With NeedBackup set, the row goes to BackupIdea and no update or tag command is
                // queued for it. The shared commands list is still passed to ExequteCommand below.
                if (wordReplaceEditModel.NeedBackup)
                {
                    BackupIdea(_Index, parameters, (long)item[Sem.IdeaEditor.IdeaId], title, status, planId, groupId, description1, description2);
                }
                else
                {
                    int tag = (int)item[Sem.IdeaEditor.Tag];
                    // Tag 0 becomes 2: the tag goes into the update parameters, and the plan and
                    // group ids are recorded. Example: a tag-0 row in plan 5, group 9 adds 5 to
                    // PlanIds and 9 to GroupIds and queues a tag row of type 2. A row already at 1
                    // keeps its tag and adds no ids.
                    if ((int)item[Sem.IdeaEditor.Tag] == 0)
                    {
                        parameters.Add(Sem.IdeaEditor.Tag, 2, false);
                        tag = 2;
                        PlanIds.Add(planId);
                        GroupIds.Add(groupId);
                    }
                    // The update is keyed on the idea id. The tag insert reuses the row's
                    // RepeatTag, whereas the URL paths pass 0.
                    commands.Add(BIdeaEditor.UpdateCommand(Sem.IdeaEditor.IdeaId == (string)item[Sem.IdeaEditor.IdeaId], parameters));
                    commands.Add(Sem.Tag.Insert(BIdeaEditor.GetEditorTagParameter((long)item[Sem.IdeaEditor.IdeaId], planId, groupId, (ETagType)tag, status, (long)item[Sem.IdeaEditor.RepeatTag])));
                }
                // Called on every changed row with the whole shared commands list and the 10000
                // figure. Any batching is decided inside BTag.
                BTag.ExequteCommand(commands, _Index, 10000);
                return true;
            }
        }

        /// <summary>
        /// Same per-row flow as the replace callback, but InsertIdeaWords applies
        /// wordInsertEditModel and no regex is involved.
        /// </summary>
        private sealed class InsertWordsClosure
        {
            public Progress aProgress;
            public long acc;
            public WordInsertEditModel wordInsertEditModel;
            public int i;
            /// <summary>
            /// Receives the group id of every changed row before the backup decision, so both
            /// backup and direct-update rows appear. Duplicates are kept.
            /// </summary>
            public List<long> _ParentIds;
            public DBIndex _Index;
            /// <summary>
            /// PlanIds and GroupIds only get ids from rows moved from tag 0 to 2, and only when no
            /// backup is requested.
            /// </summary>
            public List<long> PlanIds;
            public List<long> GroupIds;
            public List<Command> commands;

            internal bool Insert(DataReaderItem item)
            {
                i++;
                if (!BTag.Report(aProgress, EditProgressText, ref i, 10000))
                {
                    return false;
                }
                ParameterArray parameters = new ParameterArray();
                string localStatus = (string)item[Sem.IdeaEditor.LocalStatus];
                // InsertIdeaWords decides whether the row changes. On false, the row is left alone
                // and true is returned.
                if (!InsertIdeaWords(acc, localStatus, item, wordInsertEditModel, ref parameters))
                {
                    return true;
                }
                long planId = (long)item[Sem.IdeaList.PlanId];
                long groupId = (long)item[Sem.IdeaList.GroupId];
                // The group id is the parent, as in the replace and URL-edit paths.
                _ParentIds.Add(groupId);
                string title = CheckText((string)item[Sem.IdeaEditor.Title], parameters, Sem.IdeaEditor.Title);
                string description1 = CheckText((string)item[Sem.IdeaEditor.Description1], parameters, Sem.IdeaEditor.Description1);
                string description2 = CheckText((string)item[Sem.IdeaEditor.Description2], parameters, Sem.IdeaEditor.Description2);
                string status = GetLocalStatus((string)item[Sem.IdeaEditor.LocalStatus], parameters);
                // Backup mode matches the replace path: BackupIdea takes the checked texts and
                // status in place of queued commands.
                if (wordInsertEditModel.NeedBackup)
                {
                    BackupIdea(_Index, parameters, (long)item[Sem.IdeaEditor.IdeaId], title, status, planId, groupId, description1, description2);
                }
                else
                {
                    int tag = (int)item[Sem.IdeaEditor.Tag];
                    if ((int)item[Sem.IdeaEditor.Tag] == 0)
                    {
                        parameters.Add(Sem.IdeaEditor.Tag, 2, false);
                        tag = 2;
                        PlanIds.Add(planId);
                        GroupIds.Add(groupId);
                    }
                    commands.Add(BIdeaEditor.UpdateCommand(Sem.IdeaEditor.IdeaId == (string)item[Sem.IdeaEditor.IdeaId], parameters));
                    commands.Add(Sem.Tag.Insert(BIdeaEditor.GetEditorTagParameter((long)item[Sem.IdeaEditor.IdeaId], planId, groupId, (ETagType)tag, status, (long)item[Sem.IdeaEditor.RepeatTag])));
                }
                BTag.ExequteCommand(commands, _Index, 10000);
                return true;
            }
        }

        /// <summary>
        /// URL edit callback. It has no backup branch, so every changed row gets an update and a
        /// tag command. The tag row is built through BTag.TagCommand with 0 as the repeat value.
        /// </summary>
        private sealed class EditUrlClosure
        {
            public Progress aProgress;
            public long acc;
            public URLEditModel aModel;
            public int i;
            public List<long> _ParentIds;
            public List<long> PlanIds;
            public List<long> GroupIds;
            public List<Command> commands;
            public DBIndex _Index;

            internal bool Edit(DataReaderItem item)
            {
                i++;
                if (!BTag.Report(aProgress, EditProgressText, ref i, 10000))
                {
                    return false;
                }
                ParameterArray parameters = new ParameterArray();
                string localStatus = (string)item[Sem.IdeaEditor.LocalStatus];
                if (!EditIdeaUrl(acc, localStatus, item, aModel, ref parameters))
                {
                    return true;
                }
                long planId = (long)item[Sem.IdeaList.PlanId];
                long groupId = (long)item[Sem.IdeaList.GroupId];
                _ParentIds.Add(groupId);
                CheckText((string)item[Sem.IdeaEditor.Title], parameters, Sem.IdeaEditor.Title);
                CheckText((string)item[Sem.IdeaEditor.Description1], parameters, Sem.IdeaEditor.Description1);
                CheckText((string)item[Sem.IdeaEditor.Description2], parameters, Sem.IdeaEditor.Description2);
                // Uses the localStatus read before EditIdeaUrl, not a second read of the item.
                string status = GetLocalStatus(localStatus, parameters);
                int tag = (int)item[Sem.IdeaEditor.Tag];
                if ((int)item[Sem.IdeaEditor.Tag] == 0)
                {
                    parameters.Add(Sem.IdeaEditor.Tag, 2, false);
                    tag = 2;
                    PlanIds.Add(planId);
                    GroupIds.Add(groupId);
                }
                commands.Add(BIdeaEditor.UpdateCommand(Sem.IdeaEditor.IdeaId == (string)item[Sem.IdeaEditor.IdeaId], parameters));
                commands.Add(BTag.TagCommand(BIdeaEditor.GetEditorTagParameter((long)item[Sem.IdeaEditor.IdeaId], planId, groupId, (ETagType)tag, status, 0L)));
                BTag.ExequteCommand(commands, _Index, 10000);
                return true;
            }
        }

        /// <summary>
        /// Predicate holder comparing a column's Name to the captured item's Name with string
        /// Equals, which is ordinal and case-sensitive.
        /// </summary>
        private sealed class SqlColumnNameMatch
        {
            public SqlColumn item;

            internal bool IsMatch(SqlColumn column)
            {
                return column.Name.Equals(item.Name);
            }
        }

        private sealed class ColumnNameMatch
        {
            public Column aColumn;

            /// <summary>
            /// True for a parameter whose column name equals aColumn's name, compared ordinally and
            /// case-sensitively.
            /// </summary>
            internal bool IsMatch(Parameter parameter)
            {
                return parameter.Column.Name.Equals(aColumn.Name);
            }
        }

        private sealed class ParameterNameMatch
        {
            public Parameter para;

            /// <summary>
            /// True when the parameter's column name equals the captured para's column name,
            /// ordinal and case-sensitive.
            /// </summary>
            internal bool IsMatch(Parameter parameter)
            {
                return parameter.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Per-row callback that writes aValue into one column, aColumn, and updates each row's
        /// status and tag.
        /// </summary>
        private sealed class EditColumnClosure
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public long accId;
            public int i;
            public ValidResult _Valid;
            public DBIndex _Index;
            public List<long> _plan;
            public List<long> _group;
            public List<Command> commands;

            internal bool Edit(DataReaderItem item)
            {
                i++;
                if (!BTag.Report(aProgress, EditProgressText, ref i, 10000))
                {
                    return false;
                }
                object oldValue = item[aColumn];
                object newValue = aValue;
                // aValue may be a per-account map, in which case the entry for accId is used.
                // Example: a map {7: m1, 8: m2} with accId 8 yields m2. If accId is absent, the
                // indexer throws KeyNotFoundException.
                Dictionary<long, TabEditModel> accountValues = aValue as Dictionary<long, TabEditModel>;
                if (accountValues != null)
                {
                    newValue = accountValues[accId];
                }
                // When the row has a value and aValue is set, ApplyTabEdit is given a Copy of the
                // chosen TabEditModel rather than the instance shared by all rows.
                if (oldValue != null && aValue != null)
                {
                    TabEditModel model = (newValue as TabEditModel).Copy();
                    newValue = ApplyTabEdit(oldValue, model);
                }
                // LocalStatus holds JSON for a list of LocalStatusModel. UpdateLocalStatus
                // combines it with _Valid for this column name to give the status written below.
                List<LocalStatusModel> statuses = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Sem.IdeaEditor.LocalStatus]);
                string status = UpdateLocalStatus(_Valid, statuses, aColumn.Name);
                // Here the switch to tag 2 depends on IsUnmodified against the index, not on the
                // stored tag being 0. The new tag reaches the update through GetEditParameters.
                bool unmodified = IsUnmodified(_Index, item);
                int tag = (int)item[Sem.IdeaEditor.Tag];
                if (unmodified)
                {
                    _plan.Add((long)item[Sem.IdeaList.PlanId]);
                    _group.Add((long)item[Sem.IdeaList.GroupId]);
                    tag = 2;
                }
                // The tag insert is queued before the editor update. BTag.GetParameter takes the
                // group id before the plan id.
                commands.Add(Sem.Tag.Insert(BTag.GetParameter((long)item[Sem.IdeaEditor.IdeaId], (long)item[Sem.IdeaList.GroupId], (long)item[Sem.IdeaList.PlanId], (ETagType)tag, ELocalMateriayType.Idea, status, (string)item[Sem.IdeaEditor.RepeatTag])));
                commands.Add(Sem.IdeaEditor.Update(GetEditParameters(aColumn, newValue, tag, status, null), Sem.IdeaEditor.IdeaId == (string)item[Sem.IdeaList.IdeaId]));
                // After a true result, _group and _plan are replaced by de-duplicated lists. The
                // caller sees each id once only if it reads these fields rather than the lists it
                // handed in. Example: _plan [3,3,4] becomes [3,4].
                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    _group = _group.Distinct().ToList();
                    _plan = _plan.Distinct().ToList();
                }
                return true;
            }
        }

        /// <summary>
        /// Per-row callback for adding URL parameters. AddUrlParam gets the PC and mobile parameter
        /// strings, the default URLs, the column list and urlParam, and fills parameters.
        /// </summary>
        private sealed class AddUrlParamClosure
        {
            public Progress aProgress;
            public MUrlParam urlParam;
            public long aAcc;
            public int i;
            public List<SqlColumn> _Column;
            public string _PCPara;
            public string _MPara;
            public string _DefaultUrl;
            public string _MobileDefaultUrl;
            public List<long> groupIds;
            public List<long> planIds;
            public List<Command> commands;
            public DBIndex _Index;

            internal bool Add(DataReaderItem item)
            {
                i++;
                if (!BTag.Report(aProgress, EditProgressText, ref i, 10000))
                {
                    return false;
                }
                ParameterArray parameters = new ParameterArray();
                string localStatus = (string)item[Sem.IdeaEditor.LocalStatus];
                if (!AddUrlParam(item, _Column, localStatus, _PCPara, _MPara, _DefaultUrl, _MobileDefaultUrl, urlParam, aAcc, ref parameters))
                {
                    return true;
                }
                long planId = (long)item[Sem.IdeaList.PlanId];
                long groupId = (long)item[Sem.IdeaList.GroupId];
                // Only the title goes through CheckText on this path.
                CheckText((string)item[Sem.IdeaEditor.Title], parameters, Sem.IdeaEditor.Title);
                int tag = (int)item[Sem.IdeaEditor.Tag];
                // Tag 0 becomes 2 as on the other paths. The tag row keeps the stored localStatus,
                // because this path computes no new status.
                if (tag == 0)
                {
                    parameters.Add(Sem.IdeaEditor.Tag, 2, false);
                    tag = 2;
                    groupIds.Add(groupId);
                    planIds.Add(planId);
                }
                commands.Add(BIdeaEditor.UpdateCommand(Sem.IdeaEditor.IdeaId == (string)item[Sem.IdeaEditor.IdeaId], parameters));
                commands.Add(BTag.TagCommand(BIdeaEditor.GetEditorTagParameter((long)item[Sem.IdeaEditor.IdeaId], planId, groupId, (ETagType)tag, localStatus, 0L)));
                // On success, groupIds and planIds are reassigned to de-duplicated lists, as in
                // the column edit.
                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    groupIds = groupIds.Distinct().ToList();
                    planIds = planIds.Distinct().ToList();
                }
                return true;
            }
        }

        /// <summary>
        /// Counterpart of the add callback for removing URL parameters. No text is checked, and the
        /// stored localStatus goes to the tag row.
        /// </summary>
        private sealed class RemoveUrlParamClosure
        {
            public Progress aProgress;
            public long aAcc;
            public int i;
            public List<SqlColumn> _Column;
            public List<long> groupIds;
            public List<long> planIds;
            public List<Command> commands;
            public DBIndex _Index;

            internal bool Remove(DataReaderItem item)
            {
                i++;
                if (!BTag.Report(aProgress, EditProgressText, ref i, 10000))
                {
                    return false;
                }
                ParameterArray parameters = new ParameterArray();
                string localStatus = (string)item[Sem.IdeaEditor.LocalStatus];
                if (!RemoveUrlParam(item, _Column, localStatus, aAcc, ref parameters))
                {
                    return true;
                }
                long planId = (long)item[Sem.IdeaList.PlanId];
                long groupId = (long)item[Sem.IdeaList.GroupId];
                int tag = (int)item[Sem.IdeaEditor.Tag];
                if (tag == 0)
                {
                    parameters.Add(Sem.IdeaEditor.Tag, 2, false);
                    tag = 2;
                    groupIds.Add(groupId);
                    planIds.Add(planId);
                }
                commands.Add(BIdeaEditor.UpdateCommand(Sem.IdeaEditor.IdeaId == (string)item[Sem.IdeaEditor.IdeaId], parameters));
                commands.Add(BTag.TagCommand(BIdeaEditor.GetEditorTagParameter((long)item[Sem.IdeaEditor.IdeaId], planId, groupId, (ETagType)tag, localStatus, 0L)));
                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    groupIds = groupIds.Distinct().ToList();
                    planIds = planIds.Distinct().ToList();
                }
                return true;
            }
        }

        /// <summary>
        /// Predicate holder comparing a status entry's ColumnName with ValidColumn using ==, an
        /// ordinal value comparison for strings.
        /// </summary>
        private sealed class LocalStatusColumnMatch
        {
            public string ValidColumn;

            internal bool IsMatch(LocalStatusModel status)
            {
                return status.ColumnName == ValidColumn;
            }

            internal bool IsSameColumn(LocalStatusModel status)
            {
                return status.ColumnName == ValidColumn;
            }
        }

        /// <summary>
        /// Per-row callback that undoes edits according to each row's stored tag.
        /// </summary>
        private sealed class RestoreClosure
        {
            public Progress aProgress;
            public int i;
            public List<long> _plan;
            public List<Command> commands;
            public Command _SelectSourceCommand;
            public DBIndex _Index;

            internal bool Restore(DataReaderItem item)
            {
                i++;
                if (!BTag.Report(aProgress, EditProgressText, ref i, 10000))
                {
                    return false;
                }
                // Tag 0 rows are skipped without recording their plan.
                if ((int)item[Sem.IdeaEditor.Tag] == 0)
                {
                    return true;
                }
                // The plan id of every row with a non-zero tag is recorded, even when the source
                // read below returns null.
                _plan.Add((long)item[Sem.IdeaList.PlanId]);
                // Tag 1 rows are deleted from both the editor and list tables by id. Any other
                // non-zero tag is rebuilt from the source idea.
                if ((int)item[Sem.IdeaEditor.Tag] == 1)
                {
                    commands.Add(BIdeaEditor.DeleteCommand(new List<long>() { (long)item[Sem.IdeaEditor.IdeaId] }));
                    commands.Add(BIdeaList.DeleteCommand(new List<long>() { (long)item[Sem.IdeaEditor.IdeaId] }));
                }
                else
                {
                    // The one shared select command is reused for every row by replacing its where
                    // clause, so after the call it still filters on the last row's id.
                    _SelectSourceCommand.WhereBuilder = Sem.Idea.IdeaId == (string)item[Sem.IdeaEditor.IdeaId];
                    DataReader reader = _SelectSourceCommand.ExecuteDataReader(_Index);
                    // Without a reader, the row returns true before its tag delete is queued.
                    if (reader == null)
                    {
                        return true;
                    }
                    commands.Add(BIdeaEditor.RestoreCommand(reader, (long)item[Sem.IdeaEditor.IdeaId]));
                }
                // Tag records for this idea are deleted after either branch.
                commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[Sem.IdeaEditor.IdeaId] }, ELocalMateriayType.Idea, true, null));
                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    _plan = _plan.Distinct().ToList();
                }
                return true;
            }
        }

        /// <summary>
        /// Settings shared by all copied rows: the progress sink, the target account, and the
        /// targetPlans map passed to CopyIdea.
        /// </summary>
        private sealed class CopyClosure
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
        }

        private sealed class CopyItemClosure
        {
            public int i;
            public DBIndex _SourceIndex;
            public CopyClosure Copy;

            /// <summary>
            /// Per-row copy. It reads each column in CopyColumns into a map, validates the map for
            /// the target account, and passes the serialized errors with the idea to CopyIdea.
            /// </summary>
            internal bool CopyItem(DataReaderItem Idea)
            {
                i++;
                if (!BTag.Report(Copy._Progress, CopyProgressText, ref i, 10000))
                {
                    return false;
                }
                Dictionary<Column, object> values = new Dictionary<Column, object>();
                foreach (Column column in CopyColumns)
                {
                    values[column] = Idea[column];
                }
                List<ValidResult> results = IdeaValid.ValidColumns(values, Copy.aTargetAcc);
                // With null or no results, errors stays empty. Otherwise it holds the JSON of the
                // error models.
                string errors = results == null || results.Count == 0 ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(results), "");
                // Nothing is queued in a commands list here. CopyIdea also receives the source
                // index id.
                CopyIdea(Copy.aTargetAcc, Idea, Copy.targetPlans, errors, _SourceIndex.ID);
                return true;
            }
        }

        /// <summary>
        /// Holds the same three shared settings as CopyClosure, for moves.
        /// </summary>
        private sealed class MoveClosure
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
        }

        private sealed partial class MoveItemClosure
        {
            public int i;
            public List<Command> commands;
            public DBIndex _SourceIndex;
            /// <summary>
            /// Links each row's state to the settings shared across all moved rows, as Copy does
            /// for copies.
            /// </summary>
            public MoveClosure Move;
        }
    }
}
