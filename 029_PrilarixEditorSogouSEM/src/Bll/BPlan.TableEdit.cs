/*
 * Runs batch edits on plan rows in an account's local editor database: deleting plans, applying
 * validity and word changes, revoking or merging local edits, and moving or copying plans between
 * accounts. Each method streams PlanEditor rows through an ExecuteDataReader callback and queues
 * Command objects in a list. Each passes the queue to BTag.ExequteCommand with 10000 on every row
 * and with 0 after the read, so whatever is left still runs. BTag.Report is called per row with
 * the counter by ref; a false result makes the callback return false. Child groups of each plan
 * are handled separately through BGroup calls.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BPlan
    {
        /// <summary>
        /// Handles each requested plan by its current tag. Rows tagged Delete are left alone. Rows
        /// tagged Add lose their editor row, list row and tag records, and their groups are deleted
        /// too. Any other tag turns the row into a delete through UpdateToDeleteCommand and adds a
        /// new Delete tag record.
        /// </summary>
        private static void DeletePlan(Progress aProgress, DBIndex aIndex, long acc, List<long> ids)
        {
            // With no progress object the lock becomes an empty string, so Report still gets a
            // lock value.
            var _Lock = aProgress == null ? "" : aProgress.LockObj;
            var _Index = aIndex;
            var i = 0;
            var commands = new List<Command>();
            // Comparing PlanId with the id array limits the shared helper command's read to the
            // requested plans.
            _Index.SelectHelpCommand(PlanEditor).WhereBuilder = PlanEditor.PlanId == ids.ToArray();
            _Index.SelectHelpCommand(PlanEditor).ExecuteDataReader(_Index, item =>
            {
                i++;
                if (!BTag.Report(aProgress, _Lock, ref i, 10000)) return false;
                // Tag is read as a string and converted with a default of 0, so an unreadable tag
                // lands in the final else branch unless 0 is Add or Delete.
                var aTag = (ETagType)MyConvert.ToInt((string)item[PlanEditor.Tag], 0);
                if (aTag == ETagType.Delete)
                {
                    return true;
                }
                else if (aTag == ETagType.Add)
                {
                    commands.Add(PlanEditor.Delete(PlanEditor.PlanId == (string)item[PlanEditor.PlanId]));
                    commands.Add(PlanList.Delete(PlanList.PlanId == (string)item[PlanEditor.PlanId]));
                    commands.Add(BTag.DeleteTagCommand(new List<long>()
                    { (long)item[PlanEditor.PlanId] },
                        ELocalMateriayType.Plan,
                        false,
                        Tag.PlanID == (string)item[PlanEditor.PlanId]));

                }
                else
                {
                    commands.Add(BPlanEditor.UpdateToDeleteCommand(new List<long>() { (long)item[PlanEditor.PlanId] }));
                    commands.Add(Tag.Insert(BPlanEditor.GetEditorTagParameter(item, ETagType.Delete, (long)item[PlanEditor.PlanId])));
                }
                //删除组，
                if (aTag == ETagType.Add)
                {
                    // Group deletion runs straight through BGroup with the same progress object,
                    // not through the queued commands.
                    BGroup.DeleteGroupByParent(acc, (long)item[PlanEditor.PlanId], aProgress);
                }
                BTag.ExequteCommand(commands, _Index, 10000);

                return true;
            });
            BTag.ExequteCommand(commands, _Index, 0);
        }

        /// <summary>
        /// Sets one column to aValue on the rows the helper command reads; no filter is set here,
        /// so the caller's setup decides which rows. Matching rows are skipped. Each changed row
        /// gets its id added to changeTreeIds, a recomputed local status, a tag record that is
        /// inserted or updated, and an editor row update. planIds only receives ids whose tag
        /// record was newly inserted.
        /// </summary>
        private static void SetValidSingle(Progress aProgress, DBIndex _Index, Column aColumn, object aValue, int? _Status, List<long> changeTreeIds, List<long> planIds)
        {
            var i = 0;
            var _Valid = BValidLocalStatus.ValidPlan;
            var commands = new List<Command>();
            _Index.SelectHelpCommand(PlanEditor).ExecuteDataReader(_Index, item =>
            {
                i++;
                if (!BTag.Report(aProgress, ValidLock, ref i, 10000)) return false;
                var aOld = item[aColumn].Value;
                // A row is skipped only when both values are non-null and CheckPara accepts them;
                // if either is null the update goes ahead.
                if (aOld != null && aValue != null && BTag.CheckPara(aColumn, aValue, aOld))
                    return true;
                // LocalStatus holds a JSON list of LocalStatusModel, which GetLocalStatus turns
                // into the new status for this column under the plan validator.
                var o = MyJson.Deserialize<List<LocalStatusModel>>((string)item[PlanEditor.LocalStatus]);
                var s = ValidCommon.GetLocalStatus(_Valid, o, aColumn.Name);
                changeTreeIds.Add((long)item[PlanList.PlanId]);
                if (NeedInsertTag(_Index, item))
                {
                    commands.Add(Tag.Insert(BTag.GetParameter((long)item[PlanEditor.PlanId], 0, 0, ETagType.Update, ELocalMateriayType.Plan, s, (string)item[PlanEditor.RepeatTag])));
                    planIds.Add((long)item[PlanList.PlanId]);
                }
                else
                {
                    commands.Add(BTag.UpdateTagCommand((long)item[PlanEditor.PlanId], ELocalMateriayType.Plan, (int)item[PlanEditor.Tag], s, (long)item[PlanEditor.RepeatTag]));
                }
                // The editor update keeps the row's current Tag value and adds the new column
                // value, the status s and the optional _Status through GetValidParameters.
                commands.Add(PlanEditor.Update(GetValidParameters(aColumn, aValue, (int)item[PlanEditor.Tag], s, _Status), PlanEditor.PlanId == (string)item[PlanList.PlanId]));
                BTag.ExequteCommand(commands, _Index, 10000);

                return true;
            });
            BTag.ExequteCommand(commands, _Index, 0);
        }
        /// <summary>
        /// Applies a multi-field edit model to the plans the helper command reads. IsChange fills
        /// aPars and returns false when a row needs nothing. With NeedBackup set, the change goes
        /// to BackupPlan and no editor command is queued for that row. Otherwise the editor row is
        /// updated and a tag record is inserted.
        /// </summary>
        private static void SetValid(Progress aProgress, DBIndex _Index, WordCommonEditModel wordCommonEditModel)
        {
            var i = 0;
            var PlanIds = new List<long>();
            var Names = new List<Prilarix.Common.KeyValueItem>();
            var commands = new List<Command>();

            _Index.SelectHelpCommand(PlanEditor).ExecuteDataReader(_Index,
                item =>
                {
                    i++;
                    if (!BTag.Report(aProgress, ValidLock, ref i, 10000)) return false;

                    var aPars = new ParameterArray();
                    var o = (string)item[PlanEditor.LocalStatus];
                    // aPars is passed by ref, so IsChange may replace the array as well as fill
                    // it.
                    if (!IsChange(o, item, wordCommonEditModel, ref aPars))
                        return true;
                    if (wordCommonEditModel.NeedBackup)
                    {
                        var a = GetChangeName((string)item[PlanEditor.PlanName], aPars);
                        var s = GetChangeLocalStatus((string)item[PlanEditor.LocalStatus], aPars);
                        BackupPlan(_Index, aPars, (long)item[PlanEditor.PlanId], a, s);
                    }
                    else
                    {
                        var aTag = (ETagType)(int)item[PlanEditor.Tag];
                        // An untouched row (tag None) is promoted to Update in the same parameter
                        // set, so the editor row and its tag record agree. Rows that already carry
                        // a tag keep it; a row tagged Add stays Add.
                        if ((int)item[PlanEditor.Tag] == (int)ETagType.None)
                        {
                            aPars.Add(PlanEditor.Tag, (int)ETagType.Update, false);
                            aTag = ETagType.Update;
                            PlanIds.Add((long)item[PlanEditor.PlanId]);//不记录已改变的计划Ids
                        }
                        var a = GetChangeName((string)item[PlanEditor.PlanName], aPars);
                        var name = new Prilarix.Common.KeyValueItem(MyConvert.ToLong((string)item[PlanEditor.PlanId], 0), a.ToString(), null);
                        Names.Add(name);
                        commands.Add(BPlanEditor.UpdateCommand(
                            PlanEditor.PlanId == (string)item[PlanEditor.PlanId], aPars));
                        // The tag record gets o, the LocalStatus text read before this change, not
                        // a recomputed status.
                        commands.Add(Tag.Insert(BPlanEditor.GetEditorTagParameter((long)item[PlanEditor.PlanId], aTag, o, (long)item[PlanEditor.RepeatTag])));
                    }
                    BTag.ExequteCommand(commands, _Index, 10000);

                    return true;
                });
            BTag.ExequteCommand(commands, _Index, 0);
        }
        /// <summary>
        /// Reads every PlanEditor row, with no filter and only the five columns used below, and
        /// applies the word removal or replacement from wordDeleteEditModel. Changed rows are
        /// either saved as a ChangeWord backup or updated in place with an Update tag record.
        /// </summary>
        private static void DeleteWord(Progress aProgress, DBIndex _Index, WordDeleteEditModel wordDeleteEditModel)
        {
            const string _Lock = @"CZnLVHZAyO";
            var i = 0;
            var PlanIds = new List<long>();
            var Names = new List<Prilarix.Common.KeyValueItem>();
            var commands = new List<Command>();
            PlanEditor.Select(
                    PlanEditor.PlanId,
                    PlanEditor.PlanName,
                    PlanEditor.Tag,
                    PlanEditor.LocalStatus,
                    PlanEditor.RepeatTag).ExecuteDataReader(_Index, item =>
            {
                // i is never incremented in this callback; it only changes through Report's ref
                // parameter. The queue is run whenever i is a multiple of SameCount, including on
                // the first row when i is 0.
                if ((i) % Prilarix.Data.V3.Consts.SameCount == 0) BTag.ExequteCommand(commands, _Index);
                if (!BTag.Report(aProgress, _Lock, ref i, Prilarix.Data.V3.Consts.SameCount)) return false;

                var aPars = new ParameterArray();
                var o = (string)item[PlanEditor.LocalStatus];
                if (!wordDeleteEditModel.IsChange((string)item[PlanEditor.PlanName], item, aPars))
                    return true;
                if (wordDeleteEditModel.NeedBackup)
                {
                    var a = wordDeleteEditModel.GetChangeString((string)item[PlanEditor.PlanName], aPars);
                    // The same GetChangeString is applied to both the name and the raw LocalStatus
                    // text, so the backup gets both in their changed form.
                    var s = wordDeleteEditModel.GetChangeString((string)item[PlanEditor.LocalStatus], aPars);
                    BBackup.Backup(_Index, item, a, s, (long)item[PlanEditor.PlanId], EBackupType.ChangeWord, wordDeleteEditModel.GetDCName(), wordDeleteEditModel.ReplaceWord);
                }
                else
                {
                    var a = wordDeleteEditModel.GetChangeString((string)item[PlanEditor.PlanName], aPars);
                    var name = new Prilarix.Common.KeyValueItem(MyConvert.ToLong((string)item[PlanEditor.PlanId], 0), a.ToString(), null);
                    Names.Add(name);
                    commands.Add(BPlanEditor.UpdateCommand(
                        PlanEditor.PlanId == (string)item[PlanEditor.PlanId],
                        aPars));

                    // Every changed row gets an Update tag record, whatever tag it carried before.
                    commands.Add(Tag.Insert(BPlanEditor.GetEditorTagParameter(item, ETagType.Update, (long)item[PlanEditor.PlanId])));
                }
                // Passes no threshold here; the leftover batch is flushed after the reader.
                BTag.ExequteCommand(commands, _Index);

                return true;
            });
            BTag.ExequteCommand(commands, _Index, 0);
        }
        /// <summary>
        /// Undoes local edits on every tagged plan. Rows tagged 1 are removed from the editor and
        /// list tables. Other tagged rows are rebuilt from the matching Plan row by RestoreCommand.
        /// In both cases the plan's tag records are deleted. Groups are revoked for every row when
        /// Ischeak is true, and otherwise only for plans that were deleted.
        /// </summary>
        public static void RevokePlans(Progress aProgress, DBIndex _Index, long acc, bool Ischeak)
        {
            var i = 0;
            var commands = new List<Command>();
            // One Plan select command is reused for every row, and its WhereBuilder is replaced
            // per plan id.
            var _SelectSourceCommand = _Index.SelectHelpCommand(Plan);

            _Index.SelectHelpCommand(PlanEditor).WhereBuilder = PlanEditor.Tag != (int)ETagType.None;
            StatusConsts.SetValidChangeColumns(_Index.SelectHelpCommand(PlanEditor));
            _Index.SelectHelpCommand(PlanEditor).ExecuteDataReader(_Index, item =>
            {
                i++;
                var aDel = false;
                if (!BTag.Report(aProgress, RevokePlansLock, ref i, 10000)) return false;
                // A row with tag 0 queues nothing, but it still reaches the group step below when
                // Ischeak is set.
                if ((int)item[PlanEditor.Tag] != 0)
                {
                    if ((int)item[PlanEditor.Tag] == 1)
                    {
                        commands.Add(PlanEditor.Delete(PlanEditor.PlanId == (string)item[PlanEditor.PlanId]));
                        commands.Add(PlanList.Delete(PlanList.PlanId == (string)item[PlanEditor.PlanId]));
                        aDel = true;
                    }
                    else
                    {
                        _SelectSourceCommand.WhereBuilder = Plan.PlanId == (string)item[Plan.PlanId];
                        var reader = (_SelectSourceCommand.ExecuteDataReader(_Index));
                        // If the Plan lookup gives null, the callback returns before queuing a tag
                        // deletion or revoking groups, so that plan keeps its tag records.
                        if (reader == null) return true;
                        commands.Add(BPlanEditor.RestoreCommand(reader, (long)item[PlanEditor.PlanId]));
                    }
                    commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[PlanEditor.PlanId] }, ELocalMateriayType.Plan, true, null));

                    BTag.ExequteCommand(commands, _Index, 10000);
                }

                // Cancellation is checked again after the queue call, so group revocation does not
                // start on a cancelled run.
                if (aProgress != null && aProgress.IsCancel) return false;
                if (Ischeak || aDel)
                {
                    BGroup.Revoke(acc, (long)item[PlanEditor.PlanId], aProgress);
                }


                return true;
            });
            BTag.ExequteCommand(commands, _Index, 0);
        }

        /// <summary>
        /// Replaces each tagged plan, except tags 1 and 3, with a fresh copy under a new id. For
        /// example, plan 500 tagged 2 gets Tag 3 and a Delete tag record. A new id N from
        /// AddMaterialID is then inserted with an Add tag record and a list row, and plan 500's
        /// groups are moved to N through UpdateToMove.
        /// </summary>
        public static void MergePlans(Progress aProgress, DBIndex _Index, long acc)
        {
            var i = 0;
            var commands = new List<Command>();
            _Index.SelectHelpCommand(PlanEditor).WhereBuilder = PlanEditor.Tag != 0;

            _Index.SelectHelpCommand(PlanEditor).ExecuteDataReader(_Index, item =>
            {
                i++;
                if (!BTag.Report(aProgress, MergePlansLock, ref i, 10000)) return false;
                // Rows already set to 3 by an earlier merge are skipped, so running the merge
                // again does not copy them a second time.
                if ((int)item[PlanEditor.Tag] == 1 || (int)item[PlanEditor.Tag] == 3)
                {
                    return true;
                }

                // A new id is drawn from the account's plan id source for every row that gets this
                // far.
                var aAddId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Plan);
                commands.Add(BPlanEditor.UpdateCommand(
                    PlanEditor.PlanId == (string)item[PlanEditor.PlanId],
                    new Parameter[] { PlanEditor.Tag == 3 }));

                commands.Add(Tag.Insert(BPlanEditor.GetEditorTagParameter(item, ETagType.Delete, (long)item[PlanEditor.PlanId])));

                commands.Add(PlanEditor.Insert(BPlanEditor.GetInsertParameter(item, aAddId, _Index)));
                commands.Add(BTag.InsertTagCommand(aAddId, 0, 0, ETagType.Add, ELocalMateriayType.Plan, (string)item[PlanEditor.LocalStatus], (string)item[PlanEditor.RepeatTag]));
                commands.Add(BPlanList.InsertCommand(_Index, aAddId, (string)item[PlanEditor.PlanName]));

                BTag.ExequteCommand(commands, _Index, 10000);
                BGroup.UpdateToMove(acc, (long)item[PlanEditor.PlanId], aAddId, aProgress);

                return true;
            });
            BTag.ExequteCommand(commands, _Index, 0);
        }

        /// <summary>
        /// Copies the selected plans from the source account's database into the target account's
        /// database. Each plan gets a new id from the target account, an editor row, a list row and
        /// an Add tag record. BGroup.Move handles its groups with the old and new ids. The source
        /// rows are only read here.
        /// </summary>
        public static void MoveProcess(Progress Progress, long soucreAccount, long targetAccount, List<long> ids)
        {
            var commands = new List<Command>();

            var _SourceIndex = soucreAccount.GetClientActiveIndex();
            var _TargetIndex = targetAccount.GetClientActiveIndex();

            // A run that is already cancelled returns before opening either read.
            if (Progress != null && Progress.IsCancel) return;

            // The read uses the mAllSource column list, so GetInsertParameter has every source
            // column it copies.
            var cc = PlanEditor.Select(mAllSource.ToArray());
            cc.WhereBuilder = PlanEditor.PlanId == ids.ToArray();
            var i = 0;
            cc.ExecuteDataReader(_SourceIndex, item =>
             {
                 i++;
                 if (!BTag.Report(Progress, MoveLock, ref i, 10000)) return false;

                 var aAddId = AddMaterialID.GetAddID(targetAccount, ELocalMateriayType.Plan);

                 commands.Add(PlanEditor.Insert(BPlanEditor.GetInsertParameter(item, aAddId, _TargetIndex)));
                 commands.Add(BPlanList.InsertCommand(_TargetIndex, aAddId, (string)item[PlanEditor.PlanName]));

                 commands.Add(BTag.InsertTagCommand(aAddId, 0, 0, ETagType.Add, ELocalMateriayType.Plan, (string)item[PlanEditor.LocalStatus], (string)item[PlanEditor.RepeatTag]));
                 BGroup.Move(Progress, soucreAccount, (long)item[PlanEditor.PlanId], targetAccount, aAddId);
                 BTag.ExequteCommand(commands, _TargetIndex, 10000);
                 return true;
             }, 10000, true);
            BTag.ExequteCommand(commands, _TargetIndex, 0);
            BTag.Report(Progress, MoveLock, ref i, 0);
        }
        /// <summary>
        /// Works like MoveProcess, but also takes the plans out of the source account. Source rows
        /// tagged 1 are deleted along with their list rows and tag records. Other source rows are
        /// marked deleted and given a Delete tag record. Groups are copied with GroupCopy.
        /// </summary>
        public static void MoveCopy(Progress Progress, long soucreAccount, long targetAccount, List<long> ids)
        {
            var sourcecommands = new List<Command>();
            // Source and target commands sit in separate queues because they run against different
            // database indexes.
            var targetcommands = new List<Command>();

            var _SourceIndex = soucreAccount.GetClientActiveIndex();
            var _TargetIndex = targetAccount.GetClientActiveIndex();

            if (Progress != null && Progress.IsCancel) return;

            var cc = PlanEditor.Select(mAllSource.ToArray());
            cc.WhereBuilder = PlanEditor.PlanId == ids.ToArray();
            var i = 0;
            cc.ExecuteDataReader(_SourceIndex, item =>
            {
                i++;
                if (!BTag.Report(Progress, MoveLock, ref i, 10000)) return false;

                // The target id is drawn before the tag check, so every moved plan gets a new id
                // whichever source branch runs.
                var aAddId = AddMaterialID.GetAddID(targetAccount, ELocalMateriayType.Plan);

                if ((int)item[PlanEditor.Tag] == 1)
                {
                    sourcecommands.Add(PlanEditor.Delete(PlanEditor.PlanId == (string)item[PlanEditor.PlanId]));
                    sourcecommands.Add(PlanList.Delete(PlanList.PlanId == (string)item[PlanEditor.PlanId]));
                    sourcecommands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[PlanEditor.PlanId] }, ELocalMateriayType.Plan, true, null));
                }
                else
                {
                    sourcecommands.Add(BPlanEditor.UpdateToDeleteCommand(new List<long>() { (long)item[PlanEditor.PlanId] }));
                    sourcecommands.Add(BTag.InsertTagCommand((long)item[PlanEditor.PlanId], 0, 0, ETagType.Delete, ELocalMateriayType.Plan, (string)item[PlanEditor.LocalStatus], (string)item[PlanEditor.RepeatTag]));
                }

                targetcommands.Add(PlanEditor.Insert(BPlanEditor.GetInsertParameter(item, aAddId, _TargetIndex)));
                targetcommands.Add(BTag.InsertTagCommand(aAddId, 0, 0, ETagType.Add, ELocalMateriayType.Plan, (string)item[PlanEditor.LocalStatus], (string)item[PlanEditor.RepeatTag]));
                targetcommands.Add(BPlanList.InsertCommand(_TargetIndex, aAddId, (string)item[PlanEditor.PlanName]));
                BGroup.GroupCopy(Progress, soucreAccount, (long)item[PlanEditor.PlanId], targetAccount, aAddId);
                // Target commands are passed on before source commands, per row and again after
                // the read.
                BTag.ExequteCommand(targetcommands, _TargetIndex, 10000);
                BTag.ExequteCommand(sourcecommands, _SourceIndex, 10000);
                return true;
            }, 10000, true);
            BTag.ExequteCommand(targetcommands, _TargetIndex, 0);
            BTag.ExequteCommand(sourcecommands, _SourceIndex, 0);
            BTag.Report(Progress, MoveLock, ref i, 0);
        }
    }
}
