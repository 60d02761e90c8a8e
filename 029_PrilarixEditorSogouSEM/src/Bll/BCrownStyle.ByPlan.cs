/*
 * Applies bulk local changes to crown-style records: editing from word parameters or a plan time
 * range, undoing local changes (CutAll, RestoreAll), and copying or moving records to target plans
 * and groups. Each method walks rows with BTag.ForEach and reports progress per row through
 * BTag.Report. It then builds per-row parameters or commands and runs the collected commands with
 * BTag.ExequteCommand. The editor row's Tag decides the branch: a Tag of 0 is switched to Edit
 * when a change is written, and a Tag of 1 is deleted outright on undo or cut. Other Tag values
 * are rebuilt from the source table on undo, or marked deleted on cut. Written changes are paired
 * with Tag-table entries that carry a validation JSON built from the row's local status.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownStyle
    {
        public static bool InsertByWord(long aAcc, DBIndex aIndex, Editor.SogouSEM.Model.MWordAddParams aParams, Progress aProgress, bool aNeedBackup = true)
        {
            // Passes the same index as both the parent index and the target index.
            return InsertByWord(aAcc, aIndex, aIndex, aParams, aProgress, aNeedBackup);
        }

        public static bool InsertByWord(long aAcc, DBIndex aParentIndex, DBIndex aIndex, Editor.SogouSEM.Model.MWordAddParams aParams, Progress aProgress, bool aNeedBackup = true)
        {
            var wordInsertEditModel = BWordEditor.CreateCrownStyleWordInsertModel(aParams);
            wordInsertEditModel.NeedBackup = aNeedBackup;

            List<long> _ParentIds = [];
            List<long> PlanIds = [];
            List<long> GroupIds = [];
            List<Command> commands = [];
            int i = 0;

            // A root index is used as is; any other index is narrowed with GetOperateIndex to the
            // crown-style Id column and the ids in the parameters.
            DBIndex _Index = BTag.IsRoot(aParentIndex) ? aParentIndex : BTag.GetOperateIndex(aParentIndex, Data.V3.Sem.CrownStyle.Id, aParams.Ids);

            // The Goal filter from the parameters applies only at the root; below the root, rows
            // are selected with ETagType.Unset.
            bool did = BTag.ForEach(BCrownStyle.GetCommand(BTag.IsRoot(aParentIndex) ? aParams.Goal : ETagType.Unset, aAcc), item =>
            {
                i++;
                // Report takes the counter by reference, so it may change i. Only a false result
                // from Report makes the callback return false; every other exit returns true.
                if (!BTag.Report(aProgress, ReportMessage, ref i)) return false;

                ParameterArray aPara = new();

                // A row for which no update parameters can be built is skipped, and the walk goes
                // on to the next row.
                if (!CreateCrownStyleWordUpdatePara(aAcc, item, wordInsertEditModel, ref aPara)) return true;

                long aPlanId = (long)item[Data.V3.Sem.AdvancedStylesList.PlanId];
                long aGroupId = (long)item[Data.V3.Sem.AdvancedStylesList.GroupId];
                _ParentIds.Add(aPlanId);
                // Combines the row's stored LocalStatus with the new parameters into the JSON
                // written to the Tag table below.
                string validJson = EnhanceValidModel((string)item[Data.V3.Sem.CrownStyleEditor.LocalStatus], aPara);

                if (wordInsertEditModel.NeedBackup)
                {
                    // With backup requested, the work for this row is handed to another
                    // InsertByWord overload, which gets the index, parameters, row id, JSON, plan
                    // and group.
                    InsertByWord(_Index, aPara, (long)item[Data.V3.Sem.CrownStyleEditor.Id], validJson, aPlanId, aGroupId);
                }
                else
                {
                    // 修改
                    int tag = (int)item[Data.V3.Sem.CrownStyleEditor.Tag];
                    // A Tag of 0 is treated as an unchanged row. Its first change marks it Edit in
                    // the same update, and its plan and group are recorded. A row that already has
                    // a non-zero Tag keeps that value.
                    if (((int)item[Data.V3.Sem.CrownStyleEditor.Tag]) == 0)
                    {
                        aPara.Add(Data.V3.Sem.CrownStyleEditor.Tag, (int)ETagType.Edit);
                        tag = (int)ETagType.Edit;
                        PlanIds.Add(aPlanId);
                        GroupIds.Add(aGroupId);
                    }
                    // The update is filtered on the editor Id, and the Tag entry below uses the
                    // tag chosen above, either the existing value or Edit.
                    commands.Add(BCrownStyleEditor.UpdateCommand((Data.V3.Sem.CrownStyleEditor.Id == (string)item[Data.V3.Sem.CrownStyleEditor.Id]), aPara));
                    // 更新Tag表内容
                    commands.Add(Data.V3.Sem.Tag.Insert(BCrownStyleEditor.GetEditorTagParameter((long)item[Data.V3.Sem.CrownStyleEditor.Id], aPlanId, aGroupId, (ETagType)tag, validJson, (long)(item[Data.V3.Sem.CrownStyleEditor.RepeatStatus]))));
                }

                // Runs every command gathered in the commands list against the operate index.
                BTag.ExequteCommand(commands, _Index);
                return true;
            });

            return did;
        }        
    
        public static List<long> EditByPlanTime(long aAcc, DBIndex aParentIndex, long[]? aPlanIds, ETagType aGoal, int aType, int aStartHour, int aStartMin, int aEndHour, int aEndMin, Progress aProgress, bool aNeedBackup = true)
        {
            // The edit model holds the plan ids, the type and the start and end hour and minute
            // that CreateEditPlanTimePara applies to each row.
            var aModel = BCommon.CreateEditIdModel(aPlanIds, aType, aStartHour, aStartMin, aEndHour, aEndMin);
            aModel.NeedBackup = aNeedBackup;

            List<long> _ParentIds = [];
            List<long> PlanIds = [];
            List<long> GroupIds = [];
            List<Command> commands = [];
            int i = 0;

            // Unlike InsertByWord, the operate index is narrowed only by the crown-style Id
            // column, with no extra ids.
            DBIndex _Index = BTag.IsRoot(aParentIndex) ? aParentIndex : BTag.GetOperateIndex(aParentIndex, Data.V3.Sem.CrownStyle.Id);

            bool did = BTag.ForEach(BCrownStyle.GetCommand(aGoal, aAcc), item =>
            {
                i++;
                if (!BTag.Report(aProgress, ReportMessage, ref i)) return false;

                ParameterArray aPara = new();

                if (!CreateEditPlanTimePara(aAcc, item, aModel, ref aPara))
                {
                    return true;
                }

                long aPlanId = (long)item[Data.V3.Sem.AdvancedStylesList.PlanId];
                long aGroupId = (long)item[Data.V3.Sem.AdvancedStylesList.GroupId];
                // The ids collected here are group ids, and they form the method's result.
                _ParentIds.Add(aGroupId);
                string validJson = EnhanceValidModel((string)item[Data.V3.Sem.CrownStyleEditor.LocalStatus], aPara);

                var n = (int)item[Data.V3.Sem.CrownStyleEditor.Tag];
                if (n == 0)
                {
                    aPara.Add(Data.V3.Sem.CrownStyleEditor.Tag, (int)ETagType.Edit);
                    n = (int)ETagType.Edit;
                    PlanIds.Add(aPlanId);
                    GroupIds.Add(aGroupId);
                }
                commands.Add(BCrownStyleEditor.UpdateCommand((Data.V3.Sem.CrownStyleEditor.Id == (string)item[Data.V3.Sem.CrownStyleEditor.Id]), aPara));
                // 更新Tag表内容
                commands.Add(BTag.TagCommand(BCrownStyleEditor.GetEditorTagParameter((long)item[Data.V3.Sem.CrownStyleEditor.Id], aPlanId, aGroupId, (ETagType)n, validJson, 0)));

                BTag.ExequteCommand(commands, _Index);
                return true;                
            });                        

            // Returns each edited group id once. For example, rows in groups 5, 5 and 7 give [5,
            // 7].
            return _ParentIds.Distinct().ToList();
        }

        public static List<long> CutAll(DBIndex aParentIndex, long[] aPlanIds, Progress aProgress)
        {
            List<long> PlanIds = [];
            List<Command> commands = [];
            int i = 0;

            DBIndex _Index = BTag.IsRoot(aParentIndex) ? aParentIndex : BTag.GetOperateIndex(aParentIndex, Data.V3.Sem.CrownStyleEditor.Id);

            // Selects every Tag state (Unset) for the account that owns the operate index.
            Command _SelectSourceCommand = GetCommand(ETagType.Unset, _Index.ID.AccountID);
            
            bool did = BTag.ForEach(_SelectSourceCommand, item =>
            {
                i++;
                if (!BTag.Report(aProgress, ReportMessage, ref i)) return false;

                // Rows with a Tag of 0 have no local change to undo and are skipped.
                if ((int)item[Data.V3.Sem.CrownStyleEditor.Tag] == 0) return true;

                PlanIds.Add((long)item[Data.V3.Sem.AdvancedStylesList.PlanId]);

                // A Tag of 1 row is removed from both the editor table and the advanced styles
                // list. Any other non-zero Tag is rebuilt from the source crown-style row.
                if ((int)item[Data.V3.Sem.CrownStyleEditor.Tag] == 1)
                {
                    commands.Add(BCrownStyleEditor.DeleteCommand([(long)item[Data.V3.Sem.CrownStyleEditor.Id]]));
                    commands.Add(BAdvancedStylesList.DeleteCommand([(long)item[Data.V3.Sem.CrownStyleEditor.Id]]));
                }
                else
                {
                    // Reuses the selection command, filtered to this row's Id, to read the source
                    // data for RestoreCommand. With no reader, the row is skipped before its Tag
                    // entry is deleted.
                    _SelectSourceCommand.WhereBuilder = (Data.V3.Sem.CrownStyle.Id == (string)item[Data.V3.Sem.CrownStyleEditor.Id]);
                    DataReader aDataReader = _SelectSourceCommand.ExecuteDataReader(_Index);
                    if (aDataReader == null) return true;
                    commands.Add(BCrownStyleEditor.RestoreCommand(aDataReader, (long)item[Data.V3.Sem.CrownStyleEditor.Id]));
                }

                // Each undone row also loses its crown-style Tag-table entry.
                commands.Add(BTag.DeleteTagCommand([(long)item[Data.V3.Sem.CrownStyleEditor.Id]], ELocalMateriayType.CrownStyle, true, null));
                if (BTag.ExequteCommand(commands, _Index))
                {
                    PlanIds = PlanIds.Distinct().ToList();
                }
                return true;
            }
            );

            // Returns, once each, the plan ids of every non-zero-Tag row reached before any early
            // exit. An id is added even when the row's commands fail.
            return PlanIds.Distinct().ToList();
        }

        public static bool RestoreAll(DBIndex aParentIndex, DBIndex aIndex, Progress aProgress)
        {
            List<Command> commands = [];
            int i = 0;

            DBIndex _Index = BTag.IsRoot(aParentIndex) ? aParentIndex : BTag.GetOperateIndex(aParentIndex, Data.V3.Sem.CrownStyleEditor.Id);

            // Restore data comes from AdvancedStylesList joined to CrownStyle on Id, read with
            // RestoreColumns.
            bool did = BTag.ForEach(new Command(null), item =>
            {
                i++;
                if (!BTag.Report(aProgress, ReportMessage, ref i)) return false;

                // As in CutAll, a Tag of 0 means there is nothing to restore.
                if ((int)item[Data.V3.Sem.CrownStyleEditor.Tag] == 0) return true;

                if ((int)item[Data.V3.Sem.CrownStyleEditor.Tag] == 1)
                {
                    commands.Add(BCrownStyleEditor.DeleteCommand([(long)item[Data.V3.Sem.CrownStyleEditor.Id]]));
                    commands.Add(BAdvancedStylesList.DeleteCommand([(long)item[Data.V3.Sem.CrownStyleEditor.Id]]));
                    commands.Add(BTag.DeleteTagCommand([(long)item[Data.V3.Sem.CrownStyleEditor.Id]], ELocalMateriayType.CrownStyle, true, null));
                }
                else
                {
                    var command = Data.V3.Sem.AdvancedStylesList.Select(RestoreColumns.ToArray());
                    command.InnerJoin(Data.V3.Sem.CrownStyle, new ColumnPair(Data.V3.Sem.AdvancedStylesList.Id, Data.V3.Sem.CrownStyle.Id));
                    command.WhereBuilder = (Data.V3.Sem.AdvancedStylesList.Id == (string)item[Data.V3.Sem.CrownStyleEditor.Id]);

                    DataReader aDataReader = command.ExecuteDataReader(_Index);
                    // A missing reader skips the row, so its editor row and Tag entry stay as they
                    // are.
                    if (aDataReader == null) return true;
                    commands.Add(BCrownStyleEditor.RestoreCommand(aDataReader, (long)item[Data.V3.Sem.CrownStyleEditor.Id]));
                }
                commands.Add(BTag.DeleteTagCommand([(long)item[Data.V3.Sem.CrownStyleEditor.Id]], ELocalMateriayType.CrownStyle, true, null));
                BTag.ExequteCommand(commands, _Index);
                return true;
            });

            return did;
        }

        public static List<long> CopyTo(DBIndex aSourceIndex, long aTargetAcc, long[] aSourcePlanIds, long[] aSourceGrupIds, DBIndex aTargetIndex, long[] aTargetPlanIds, long[] aTargetGroupIds, bool isFitSameAccount, Progress _Progress)
        {
            // Maps the target plan and group ids into the relation that AddTagCrownStyle uses to
            // place each copied row. Its keys form the result.
            var targetPlans = BProgram.GetRelation(aTargetPlanIds, aTargetGroupIds);

            int i = 0;
            // With isFitSameAccount the command is null; otherwise only Id, LocalStatus and Tag
            // are read. The trailing pairs limit rows to the source account, the source plan
            // (UnitId) ids and the source group (AdgroupId) ids.
            BTag.ForEach(isFitSameAccount ? null : new Data.V3.Command(Data.V3.Sem.CrownStyleEditor.Id, Data.V3.Sem.CrownStyleEditor.LocalStatus, Prilarix.Data.V3.Sem.CrownStyleEditor.Tag), item =>
            {
                i++;
                if (!BTag.Report(_Progress, CopyReportMessage, ref i, 10000)) return false;

                // The validation model for the target account is serialized, read back as a list
                // of LocalStatusModel and serialized again without nulls. This keeps the JSON to
                // that model's fields.
                string json = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownStyleValid.ValidModel(item[Data.V3.Sem.CrownStyleEditor.Id, ""], aTargetAcc))));
                AddTagCrownStyle(aTargetAcc, item, targetPlans, json, aSourceIndex.ID);
                return true;
            }, Prilarix.Data.V3.Sem.CrownStyle.AccountId, new List<long>() { aSourceIndex.ID.AccountID }, Prilarix.Data.V3.Sem.CrownStyle.UnitId, new List<long>(aSourcePlanIds), Prilarix.Data.V3.Sem.CrownStyle.AdgroupId, new List<long>(aSourceGrupIds));

            // Marks the progress as finished once the walk returns, whether it ran to the end or
            // stopped early.
            _Progress.Isover = true;

            return targetPlans.Keys.ToList();
        }

        public static List<long> CutTo(DBIndex aSourceIndex, long aTargetAcc, long[] aSourcePlanIds, long[] aSourceGrupIds, DBIndex aTargetIndex, long[] aTargetPlanIds, long[] aTargetGroupIds, bool isFitSameAccount, Progress _Progress)
        {
            var targetPlans = BProgram.GetRelation(aTargetPlanIds, aTargetGroupIds);

            List<Command> commands = [];

            int i = 0;
            BTag.ForEach(isFitSameAccount ? null : new Data.V3.Command(Data.V3.Sem.CrownStyleEditor.Id, Data.V3.Sem.CrownStyleEditor.LocalStatus, Prilarix.Data.V3.Sem.CrownStyleEditor.Tag), item =>
            {
                i++;
                if (!BTag.Report(_Progress, CopyReportMessage, ref i, 10000)) return false;

                // Rows with a Tag of 3 are neither removed from the source nor copied to the
                // target.
                if ((int)item[Data.V3.Sem.CrownStyleEditor.Tag] == 3) return true;
                // On the source, a Tag of 1 row is deleted together with its Tag entry and list
                // row. Any other row is flagged for deletion and gets a Delete Tag entry.
                if ((int)item[Data.V3.Sem.CrownStyleEditor.Tag] == 1)
                {
                    commands.Add(BCrownStyleEditor.DeleteCommand([(long)item[Data.V3.Sem.CrownStyleEditor.Id]]));
                    commands.Add(BTag.DeleteTagCommand([(long)item[Data.V3.Sem.CrownStyleEditor.Id]], ELocalMateriayType.CrownStyle));
                    commands.Add(BAdvancedStylesList.DeleteCommand([(long)item[Data.V3.Sem.CrownStyleEditor.Id]]));
                }
                else
                {
                    commands.Add(BCrownStyleEditor.UpdateToDeleteCommand([(long)item[Data.V3.Sem.CrownStyleEditor.Id]]));
                    commands.Add(Data.V3.Sem.Tag.Insert(BCrownStyleEditor.GetEditorTagParameter(item, ETagType.Delete)));
                }
                // Source changes run against the source index before the row is added to the
                // target, so a row is dropped from the source before its copy is made.
                BTag.ExequteCommand(commands, aSourceIndex);

                string json = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownStyleValid.ValidModel(item[Data.V3.Sem.CrownStyleEditor.Id, ""], aTargetAcc))));
                AddTagCrownStyle(aTargetAcc, item, targetPlans, json, aSourceIndex.ID);
                return true;
            }, Prilarix.Data.V3.Sem.CrownStyle.AccountId, new List<long>() { aSourceIndex.ID.AccountID }, Prilarix.Data.V3.Sem.CrownStyle.UnitId, new List<long>(aSourcePlanIds), Prilarix.Data.V3.Sem.CrownStyle.AdgroupId, new List<long>(aSourceGrupIds));
            _Progress.Isover = true;
            // Like CopyTo, the result is the target relation's keys, not the rows that were moved.
            return targetPlans.Keys.ToList();
        }
    }
}
