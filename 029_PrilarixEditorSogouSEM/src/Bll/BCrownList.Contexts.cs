/*
 * Handles crown list rows one at a time for bulk replace, insert, URL, parameter and column edits,
 * and for revert, apply, delete-apply and restore. Each context class holds the settings and
 * accumulators its row method needs, so that method can be handed out as a per-row callback taking
 * a DataReaderItem. Row methods share a pattern: count the row in i and pass it to BTag.Report,
 * build parameters or commands into the shared commands list, then run that list through
 * BTag.ExequteCommand against the context's DBIndex. Plan and group ids collected along the way
 * stay in the context for the caller to read afterwards.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownList
    {
        private sealed partial class ReplaceContext
        {
            /// <summary>
            /// Validates one row against the replace model; only a row that passes gets queued for
            /// update, and the result is written as a tag record or through CrownListValidRevert.
            /// Returns false only when BTag.Report returns false, and true for both handled and
            /// skipped rows.
            /// </summary>
            internal bool ReplaceRow(DataReaderItem item)
            {
                // The counter goes up before reporting, so the value Report sees already includes
                // this row; Report takes it by ref and may change it.
                i++;

                // A false result from Report ends this row with false before any validation or
                // command building.
                if (!BTag.Report(aProgress, ProgressMessage, ref i, 10000))
                {
                    return false;
                }

                ParameterArray x_Parameter = new ParameterArray();

                // A row that fails validation is skipped with true, so processing goes on with the
                // next row.
                if (!ValidWordReplaceEdit(acc, item, wordReplaceEditModel, _Regex, ref x_Parameter))
                {
                    return true;
                }

                long planId = (long)item[AdvancedStylesList.PlanId];

                long groupId = (long)item[AdvancedStylesList.GroupId];

                // Recorded for every valid row, including rows that already carry a tag, unlike
                // PlanIds and GroupIds below.
                _ParentIds.Add(groupId);

                // Merges the row's stored LocalStatus text with the parameters validation just
                // produced; the merged string is saved with the tag or revert record.
                var str = PendingToValidJson((string)item[CrownListEditor.LocalStatus], x_Parameter);

                // With backup requested, CrownListValidRevert takes the place of both the update
                // and the tag insert that the other branch queues.
                if (wordReplaceEditModel.NeedBackup)
                {
                    CrownListValidRevert(_Index, x_Parameter, (long)item[CrownListEditor.Id], str, planId, groupId);
                }
                else
                {
                    var tag = (int)item[CrownListEditor.Tag];

                    // Only an untagged row becomes an edit and has its plan and group ids
                    // recorded. For example, a row with tag None gets Tag set to Edit in the
                    // update and Edit in the tag record, while a row already tagged New keeps New
                    // in both and adds no ids.
                    if (tag == (int)ETagType.None)
                    {
                        x_Parameter.Add(CrownListEditor.Tag, (int?)ETagType.Edit.Int32(), false);
                        tag = ETagType.Edit.Int32();
                        PlanIds.Add(planId);
                        GroupIds.Add(groupId);
                    }

                    // The == on the Id column builds a filter condition that limits the update to
                    // this row's id, not a boolean comparison.
                    commands.Add(BCrownListEditor.UpdateCommand((CrownListEditor.Id == (string)item[CrownListEditor.Id]), x_Parameter));

                    // Unlike the URL and column handlers, this tag record carries the row's own
                    // RepeatStatus instead of 0.
                    commands.Add(Prilarix.Data.V3.Sem.Tag.Insert(BCrownListEditor.GetEditorTagParameter((long)item[CrownListEditor.Id],

                         planId,

                          groupId,

                                 (ETagType)tag,

                                             str,

                                                   (long)item[CrownListEditor.RepeatStatus])));
                }

                // Runs whatever has built up in commands; the same list is passed in every call.
                BTag.ExequteCommand(commands, _Index, 10000);
                return true;
            }
        }

        private sealed class InsertContext
        {
            public Progress aProgress;
            public long acc;
            public WordInsertEditModel wordInsertEditModel;
            public int i;
            public List<long> _ParentIds;
            public DBIndex _Index;
            public List<long> PlanIds;
            public List<long> GroupIds;
            public List<Command> commands;

            /// <summary>
            /// Follows the same flow as ReplaceRow but validates with the insert model and takes no
            /// regex.
            /// </summary>
            internal bool InsertRow(DataReaderItem item)
            {
                i++;

                if (!BTag.Report(aProgress, ProgressMessage, ref i, 10000))
                {
                    return false;
                }

                ParameterArray x_Parameter = new ParameterArray();

                if (!ValidWordInsertEdit(acc, item, wordInsertEditModel, ref x_Parameter))
                {
                    return true;
                }

                long planId = (long)item[AdvancedStylesList.PlanId];

                long groupId = (long)item[AdvancedStylesList.GroupId];

                // This handler collects the plan id as the parent id, where ReplaceRow and
                // UrlEditRow collect the group id.
                _ParentIds.Add(planId);

                var str = PendingToValidJson((string)item[CrownListEditor.LocalStatus], x_Parameter);

                if (wordInsertEditModel.NeedBackup)
                {
                    CrownListValidRevert(_Index, x_Parameter, (long)item[CrownListEditor.Id], str, planId, groupId);
                }
                else
                {
                    var tag = (int)item[CrownListEditor.Tag];

                    if (tag == (int)ETagType.None)
                    {
                        x_Parameter.Add(CrownListEditor.Tag, (int?)ETagType.Edit.Int32(), false);
                        tag = ETagType.Edit.Int32();
                        PlanIds.Add(planId);
                        GroupIds.Add(groupId);
                    }

                    commands.Add(BCrownListEditor.UpdateCommand((CrownListEditor.Id == (string)item[CrownListEditor.Id]), x_Parameter));

                    commands.Add(Prilarix.Data.V3.Sem.Tag.Insert(BCrownListEditor.GetEditorTagParameter((long)item[CrownListEditor.Id],

                         planId,

                          groupId,

                                 (ETagType)tag,

                                             str,

                                                   (long)item[CrownListEditor.RepeatStatus])));
                }

                BTag.ExequteCommand(commands, _Index, 10000);
                return true;
            }
        }

        private sealed class UrlEditContext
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

            /// <summary>
            /// Has no backup branch: every valid row is updated and tagged directly.
            /// </summary>
            internal bool UrlEditRow(DataReaderItem item)
            {
                i++;

                if (!BTag.Report(aProgress, ProgressMessage, ref i, 10000))
                {
                    return false;
                }

                ParameterArray x_Parameter = new ParameterArray();

                if (!ValidUrlEdit(acc, item, aModel, ref x_Parameter))
                {
                    return true;
                }

                long planId = (long)item[AdvancedStylesList.PlanId];

                long groupId = (long)item[AdvancedStylesList.GroupId];

                _ParentIds.Add(groupId);

                var str = PendingToValidJson((string)item[CrownListEditor.LocalStatus], x_Parameter);

                var tag = (int)item[CrownListEditor.Tag];

                if (tag == (int)ETagType.None)
                {
                    x_Parameter.Add(CrownListEditor.Tag, (int?)ETagType.Edit.Int32(), false);
                    tag = ETagType.Edit.Int32();
                    PlanIds.Add(planId);
                    GroupIds.Add(groupId);
                }

                commands.Add(BCrownListEditor.UpdateCommand((CrownListEditor.Id == (string)item[CrownListEditor.Id]), x_Parameter));

                // Builds the tag through BTag.TagCommand with RepeatStatus fixed at 0, not through
                // Tag.Insert with the row's value.
                commands.Add(BTag.TagCommand(BCrownListEditor.GetEditorTagParameter((long)item[CrownListEditor.Id], planId, groupId, (ETagType)tag, str, 0L)));

                BTag.ExequteCommand(commands, _Index, 10000);
                return true;
            }
        }

        private sealed class ColumnNameMatch
        {
            public SqlColumn item;

            /// <summary>
            /// Ordinal, case-sensitive name comparison against the stored column; usable as a
            /// predicate such as in Find or Exists.
            /// </summary>
            internal bool IsSameColumn(SqlColumn e)
            {
                return e.Name.Equals(item.Name);
            }
        }

        private sealed class ParameterNameMatch
        {
            public Parameter para;

            /// <summary>
            /// Matches parameters by the name of the column each one targets, with the same ordinal
            /// comparison.
            /// </summary>
            internal bool IsSameParameter(Parameter e)
            {
                return e.Column.Name.Equals(para.Column.Name);
            }
        }

        private sealed class UrlParamContext
        {
            public Progress aProgress;
            public MUrlParam urlParam;
            public long aAcc;
            public int i;
            public List<SqlColumn> _Column;
            public string _PCPara;
            public string _MOPara;
            public string _DefaultUrl;
            public string _MobileDefaultUrl;
            public List<long> groupIds;
            public List<long> planIds;
            public List<Command> commands;
            public DBIndex _Index;

            /// <summary>
            /// Validates a row against the PC and mobile parameter strings, the default URLs and
            /// the URL parameter model, then queues an update and tag command for it.
            /// </summary>
            internal bool UrlParamRow(DataReaderItem item)
            {
                i++;

                if (!BTag.Report(aProgress, ProgressMessage, ref i, 10000))
                {
                    return false;
                }

                ParameterArray parameterArray = new ParameterArray();

                bool valid = ValidReplaceForCrownList(item, _Column, _PCPara, _MOPara, _DefaultUrl, _MobileDefaultUrl, urlParam, aAcc, ref parameterArray);

                // Built before the validity check, so it is computed even for rows that are then
                // skipped.
                var str = PendingToValidJson((string)item[CrownListEditor.LocalStatus], parameterArray);

                if (!valid)
                {
                    return true;
                }

                var planId = (long)item[AdvancedStylesList.PlanId];

                var groupId = (long)item[AdvancedStylesList.GroupId];

                var tag = (int)item[CrownListEditor.Tag];

                if (tag == (int)ETagType.None)
                {
                    parameterArray.Add(CrownListEditor.Tag, (int?)ETagType.Edit.Int32(), false);

                    tag = ETagType.Edit.Int32();

                    groupIds.Add(groupId);

                    planIds.Add(planId);
                }

                commands.Add(BCrownListEditor.UpdateCommand(CrownListEditor.Id == (string)item[CrownListEditor.Id], parameterArray));

                commands.Add(BTag.TagCommand(BCrownListEditor.GetEditorTagParameter((long)item[CrownListEditor.Id], planId, groupId, (ETagType)tag, str, 0L)));

                // After a successful run, the id lists are swapped for new deduplicated lists.
                // Callers must read the ids back from these fields, since a list reference they
                // passed in is no longer the one being filled.
                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    groupIds = groupIds.Distinct().ToList();
                    planIds = planIds.Distinct().ToList();
                }

                return true;
            }
        }

        private sealed class ColumnValidContext
        {
            public Progress aProgress;
            public long aAcc;
            public int i;
            public List<SqlColumn> _Column;
            public List<long> groupIds;
            public List<long> planIds;
            public List<Command> commands;
            public DBIndex _Index;

            /// <summary>
            /// Same flow as UrlParamRow, but validation only checks the row against the given
            /// column list.
            /// </summary>
            internal bool ColumnRow(DataReaderItem item)
            {
                i++;

                if (!BTag.Report(aProgress, ProgressMessage, ref i, 10000))
                {
                    return false;
                }

                ParameterArray parameterArray = new ParameterArray();

                // The parameters that ValidColumns fills go into both the status string and the
                // update.
                bool valid = ValidColumns(item, _Column, aAcc, ref parameterArray);

                var str = PendingToValidJson((string)item[CrownListEditor.LocalStatus], parameterArray);

                if (!valid)
                {
                    return true;
                }

                var planId = (long)item[AdvancedStylesList.PlanId];

                var groupId = (long)item[AdvancedStylesList.GroupId];

                var tag = (int)item[CrownListEditor.Tag];

                if (tag == (int)ETagType.None)
                {
                    parameterArray.Add(CrownListEditor.Tag, (int?)ETagType.Edit.Int32(), false);

                    tag = ETagType.Edit.Int32();

                    groupIds.Add(groupId);

                    planIds.Add(planId);
                }

                commands.Add(BCrownListEditor.UpdateCommand(CrownListEditor.Id == (string)item[CrownListEditor.Id], parameterArray));

                commands.Add(BTag.TagCommand(BCrownListEditor.GetEditorTagParameter((long)item[CrownListEditor.Id], planId, groupId, (ETagType)tag, str, 0L)));

                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    groupIds = groupIds.Distinct().ToList();
                    planIds = planIds.Distinct().ToList();
                }

                return true;
            }
        }

        private sealed class ValidColumnMatch
        {
            public string ValidColumn;

            /// <summary>
            /// Matches a LocalStatusModel by exact ColumnName equality with the stored column name.
            /// </summary>
            internal bool IsValidColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool IsValidColumnForRevert(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }

        private sealed class RevertContext
        {
            public Progress aProgress;
            public int i;
            public List<long> planIds;
            public List<Command> commands;
            public Command _SelectSourceCommand;
            public DBIndex _Index;

            /// <summary>
            /// Undoes local edits on one row. Untagged rows are left alone; rows tagged New are
            /// removed outright, and any other tagged row is rebuilt from its source record; the
            /// tag is dropped in the first two cases.
            /// </summary>
            internal bool RevertRow(DataReaderItem item)
            {
                i++;

                if (!BTag.Report(aProgress, ProgressMessage, ref i, 10000))
                {
                    return false;
                }

                var tag = (int)item[CrownListEditor.Tag];

                if (tag == (int)ETagType.None)
                {
                    return true;
                }

                // Recorded for every tagged row before the branch, including a row whose source
                // lookup then finds nothing.
                planIds.Add((long)item[AdvancedStylesList.PlanId]);

                // A New row has no source to return to, so both its editor row and its advanced
                // styles row are deleted.
                if (tag == (int)ETagType.New)
                {
                    commands.Add(BCrownListEditor.DeleteCommand(new List<long> { (long)item[CrownListEditor.Id] }));

                    commands.Add(BAdvancedStylesList.DeleteCommand(new List<long> { (long)item[CrownListEditor.Id] }));
                }
                else
                {
                    // The shared select command is reused, and its filter is overwritten for each
                    // row before it runs.
                    _SelectSourceCommand.WhereBuilder = (CrownList.Id == (string)item[CrownListEditor.Id]);

                    var source = _SelectSourceCommand.ExecuteDataReader(_Index);

                    // With no source record, the row is left as it is, and its tag is kept because
                    // the tag delete below is never reached.
                    if (ReferenceEquals(source, null))
                    {
                        return true;
                    }
                    commands.Add(BCrownListEditor.RestoreCommand(source, (long)item[CrownListEditor.Id]));
                }

                // The tag is dropped only once the row has been deleted or restored.
                commands.Add(BTag.DeleteTagCommand(new List<long> { (long)item[CrownListEditor.Id] }, ELocalMateriayType.CrownList, true, null));

                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    planIds = planIds.Distinct().ToList();
                }

                return true;
            }
        }

        /// <summary>
        /// Shared by every ApplyRowContext through its outer field: the progress sink, the target
        /// account, and the targetPlans map that AddToTargetPlans fills.
        /// </summary>
        private sealed class ApplyContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
        }

        private sealed class ApplyRowContext
        {
            public long item;
            public int i;
            public DBIndex _SourceIndex;
            public ApplyContext outer;

            /// <summary>
            /// Turns one source row into a status string and adds it to the shared target plan map;
            /// nothing is written to the source index.
            /// </summary>
            internal bool ApplyRow(DataReaderItem Item)
            {
                i++;

                if (!BTag.Report(outer._Progress, ApplyProgressMessage, ref i, 10000))
                {
                    return false;
                }

                // Serializes the validation result, parses it back as a list of LocalStatusModel
                // and serializes it again without nulls, so only LocalStatusModel fields with
                // values survive.
                string stsString = Prilarix.Common.MyJson.SerializeObjectIgnoreNull(Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(Prilarix.Common.MyJson.SerializeObjectIgnoreNull(CrownListValid.ValidModel(GetItemString(Item, CrownListEditor.Id, ""), item), "")), "");

                // Passes the source index ID so each entry can be tied to the database the row
                // came from.
                AddToTargetPlans(outer.aTargetAcc, Item, outer.targetPlans, stsString, _SourceIndex.ID);
                return true;
            }
        }

        private sealed class DeleteApplyContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
        }

        private sealed class DeleteApplyRowContext
        {
            public long item;
            public int i;
            public List<Command> commands;
            public DBIndex _SourceIndex;
            public DeleteApplyContext outer;

            /// <summary>
            /// Marks a row for deletion locally, then adds it to the target plan map just as
            /// ApplyRow does.
            /// </summary>
            internal bool DeleteApplyRow(DataReaderItem Item)
            {
                i++;

                if (!BTag.Report(outer._Progress, ApplyProgressMessage, ref i, 10000))
                {
                    return false;
                }

                var tag = (int)Item[CrownListEditor.Tag];

                // Rows already tagged Delete are skipped completely, so they are neither changed
                // again nor added to the target map.
                if (tag == (int)ETagType.Delete)
                {
                    return true;
                }

                // A New row only ever existed locally, so its editor row, tag and advanced styles
                // row are all removed instead of being flagged.
                if (tag == (int)ETagType.New)
                {
                    commands.Add(BCrownListEditor.DeleteCommand(new List<long> { (long)Item[CrownListEditor.Id] }));

                    commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)Item[CrownListEditor.Id] }, ELocalMateriayType.CrownList, true, null));

                    commands.Add(BAdvancedStylesList.DeleteCommand(new List<long> { (long)Item[CrownListEditor.Id] }));
                }
                else
                {
                    // Any other row is kept but flagged as deleted, and a Delete tag is inserted
                    // for it.
                    commands.Add(BCrownListEditor.UpdateToDeleteCommand(new List<long> { (long)Item[CrownListEditor.Id] }));

                    commands.Add(Prilarix.Data.V3.Sem.Tag.Insert(BCrownListEditor.GetEditorTagParameter(Item, ETagType.Delete)));
                }

                BTag.ExequteCommand(commands, _SourceIndex, 10000);

                // The status string is built after the commands have run, from the same row
                // values.
                string stsString = Prilarix.Common.MyJson.SerializeObjectIgnoreNull(Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(Prilarix.Common.MyJson.SerializeObjectIgnoreNull(CrownListValid.ValidModel(GetItemString(Item, CrownListEditor.Id, ""), item), "")), "");

                AddToTargetPlans(outer.aTargetAcc, Item, outer.targetPlans, stsString, _SourceIndex.ID);
                return true;
            }
        }

        private sealed class RestoreContext
        {
            public int i;
            public Progress aProgress;
            public List<Command> commands;
            public DBIndex _Index;

            /// <summary>
            /// Puts one row back to its source state. Untagged rows are skipped, New rows are
            /// deleted, and others are restored from the joined source tables; the tag is then
            /// removed.
            /// </summary>
            internal bool RestoreRow(DataReaderItem item)
            {
                i++;

                if (!BTag.Report(aProgress, ProgressMessage, ref i, 10000))
                {
                    return false;
                }

                var tag = (int)item[CrownListEditor.Tag];

                if (tag == (int)ETagType.None)
                {
                    return true;
                }

                if (tag == (int)ETagType.New)
                {
                    commands.Add(BCrownListEditor.DeleteCommand(new List<long> { (long)item[CrownListEditor.Id] }));

                    commands.Add(BAdvancedStylesList.DeleteCommand(new List<long> { (long)item[CrownListEditor.Id] }));

                    commands.Add(BTag.DeleteTagCommand(new List<long> { (long)item[CrownListEditor.Id] }, ELocalMateriayType.CrownList, true, null));
                }
                else
                {
                    // Builds a fresh select for each row, joining advanced styles to the crown
                    // list on Id, and filters it to this row's id.
                    var Select_Command = AdvancedStylesList.Select(SelectSourceColumns.ToArray());
                    Select_Command.InnerJoin(CrownList.Table, new ColumnPair(AdvancedStylesList.Id, Prilarix.Data.V3.Sem.CrownList.Id));
                    Select_Command.WhereBuilder = (AdvancedStylesList.Id == (string)item[CrownListEditor.Id]);

                    var source = Select_Command.ExecuteDataReader(_Index);

                    // When nothing comes back, the row is neither restored nor untagged.
                    if (ReferenceEquals(source, null))
                    {
                        return true;
                    }
                    commands.Add(BCrownListEditor.RestoreCommand(source, (long)item[CrownListEditor.Id]));
                }

                // Queued after the branch as well, so a New row's commands include a tag delete
                // from each step.
                commands.Add(BTag.DeleteTagCommand(new List<long> { (long)item[CrownListEditor.Id] }, ELocalMateriayType.CrownList, true, null));

                BTag.ExequteCommand(commands, _Index, 10000);
                return true;
            }
        }

        private sealed partial class CopyContext
        {
            /// <summary>
            /// Holds the settings for copying into a target account: the progress sink, the new
            /// group and plan ids, the shared command list and the target index.
            /// </summary>
            public Progress _Progress;
            public long aTargetAcc;
            public long newGroupId;
            public long newPlanId;
            public int i;
            public List<Command> commands;
            public DBIndex _TargetIndex;
        }
    }
}
