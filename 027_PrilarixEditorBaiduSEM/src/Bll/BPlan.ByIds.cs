/*
 * Applies batch actions to plan records in the local SEM store: marking for deletion, forbidding
 * or restoring, cancelling a deletion, copying or moving to another account, updating one column,
 * and replacing or deleting words. Each method selects the PlanEditor rows for the given ids and
 * walks them in an ExecuteDataReader callback. For each row it calls BTag.Report for progress and
 * cancellation, queues Command objects in a list, and hands that list to BTag.ExequteCommand on
 * the matching DBIndex. The Tag column picks the branch for most rows: rows tagged as added are
 * removed outright, while others are flagged and get a Tag entry. CopyTo and MoveTo split the ids
 * into groups of 100 through BTag.DoWork and block on the result with Wait.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using Prilarix.ExControl;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BPlan
    {
        /// <summary>
        /// Flags the given plans for deletion. Rows already tagged Delete are left alone. Rows
        /// tagged Add are removed from PlanEditor, PlanList and their tag rows. Every other row is
        /// kept, marked through UpdateToDeleteCommand, and given a Delete tag entry.
        /// </summary>
        public static void ToDelete(List<long> aIds, Progress aProgress = null)
        {
            DBIndex _Index = Index.Sem();
            // The literal is used only as the key passed to BTag.Report; the other methods pass
            // shared BPlan fields there instead.
            string _Lock = "XlhhiVsPas0";
            List<Command> commands = new List<Command>();
            Command aSelectLocalStatusCommand = Sem.PlanEditor.Select(Sem.PlanEditor.PlanId, Sem.PlanEditor.LocalStatus, Sem.PlanEditor.Tag, Sem.PlanEditor.RepeatTag);
            // Comparing the column with the whole id array restricts the select to the requested
            // plans in one query.
            aSelectLocalStatusCommand.WhereBuilder = Sem.PlanEditor.PlanId == aIds.ToArray();
            // Counts rows seen. It is passed by reference, so BTag.Report can change it between
            // rows.
            int position = 0;
            aSelectLocalStatusCommand.ExecuteDataReader(_Index, delegate (Prilarix.Data.V3.DataReaderItem item)
            {
                position++;
                // When Report returns false, the callback returns false to cut the read short, so
                // rows after it are not handled.
                if (!BTag.Report(aProgress, _Lock, ref position, 10000))
                {
                    return false;
                }
                // Unlike the other methods, this one reads Tag as a string and converts it with
                // MyConvert.ToInt, passing 0 as the fallback value.
                ETagType iIfDelete = (ETagType)MyConvert.ToInt((string)item[Sem.PlanEditor.Tag], 0);
                if (ETagType.Delete == iIfDelete)
                {
                    return true;
                }
                // An Add-tagged plan is dropped from PlanEditor, PlanList and the Tag store. The
                // tag removal is limited by a Tag.PlanID filter for this plan and runs with false
                // as its flag, unlike the other DeleteTagCommand calls.
                if (ETagType.Add == iIfDelete)
                {
                    commands.Add(Sem.PlanEditor.Delete((Sem.PlanEditor.PlanId == (string)item[Sem.PlanEditor.PlanId])));
                    commands.Add(Sem.PlanList.Delete((Sem.PlanList.PlanId == (string)item[Sem.PlanEditor.PlanId])));
                    commands.Add(BTag.DeleteTagCommand(new List<long>
                    {
                        (long)item[Sem.PlanEditor.PlanId]
                    }, ELocalMateriayType.Plan, false, Sem.Tag.PlanID == (string)item[Sem.PlanEditor.PlanId]));
                }
                else
                {
                    // Any other tag keeps the PlanEditor row. It is marked through
                    // UpdateToDeleteCommand, and a Delete entry is built from the current row's
                    // values.
                    commands.Add(BPlanEditor.UpdateToDeleteCommand(new List<long>
                    {
                        (long)item[Sem.PlanEditor.PlanId]
                    }));
                    commands.Add(Sem.Tag.Insert(BPlanEditor.GetEditorTagParameter(item, ETagType.Delete, (long)item[Sem.PlanEditor.PlanId])));
                }
                // Runs once per row with the shared list and a limit of 10000. No second call
                // follows the read here.
                BTag.ExequteCommand(commands, _Index, 10000);
                return true;
            }, 10000, true);
        }
        /// <summary>
        /// Writes a log entry with code 5, then handles each selected plan by its Tag value. Tag 0
        /// leaves local data as it is, Tag 1 removes the plan rows, and any other value rebuilds
        /// the row from Sem.Plan through RestoreCommand. Each nonzero case also deletes the plan's
        /// tag rows. When Ischeak is true, every row that reaches the end is also sent to
        /// BGroup.ImportPlanToServer.
        /// </summary>
        public static void ForbidOrRestore(List<long> aIds, Progress aProgress = null, bool Ischeak = false)
        {
            // The log receives the current account and site ids, the plan count, and the ids
            // joined by commas; for example, ids 7 and 9 give "7,9".
            long num = BLog.LogItem(new List<long>
            {
                CurrentAccount.Instance.Account.Aid,
                CurrentAccount.Instance.SiteConfig.SemUrl.CId
            }, ELogFunction.Plan, 5, new List<long>
            {
                aIds.Count
            }, string.Join(",", from v in aIds
                                select v.ToString()));
            DBIndex _Index = Index.Sem();
            long acc = CurrentAccount.Instance.Account.Aid;
            List<Command> commands = new List<Command>();
            // Built once and reused for every row; only its WhereBuilder changes per plan before
            // each execution.
            Command _SelectSourceCommand = Sem.Plan.Select(Sem.Plan.PlanId, Sem.Plan.SiterUrl, Sem.Plan.PlanName, Sem.Plan.NegativeWord);
            int position = 0;
            Command selectCommand = Sem.PlanEditor.Select(Sem.PlanEditor.PlanId, Sem.PlanEditor.LocalStatus, Sem.PlanEditor.Tag);
            selectCommand.WhereBuilder = Sem.PlanEditor.PlanId == aIds.ToArray();
            selectCommand.ExecuteDataReader(_Index, delegate (Prilarix.Data.V3.DataReaderItem item)
            {
                position++;
                if (!BTag.Report(aProgress, BPlan.mForbidOrRestoreLock, ref position, 10000))
                {
                    return false;
                }
                // A Tag of 0 skips every local change but still reaches the cancel check and the
                // optional server import below.
                if ((int)item[Sem.PlanEditor.Tag] != 0)
                {
                    // Tag 1 gets the same removal that ToDelete gives Add-tagged rows: the
                    // PlanEditor and PlanList rows go.
                    if ((int)item[Sem.PlanEditor.Tag] == 1)
                    {
                        commands.Add(Sem.PlanEditor.Delete((Sem.PlanEditor.PlanId == (string)item[Sem.PlanEditor.PlanId])));
                        commands.Add(Sem.PlanList.Delete((Sem.PlanList.PlanId == (string)item[Sem.PlanEditor.PlanId])));
                    }
                    else
                    {
                        // Reads the stored source values (site URL, name, negative words) for this
                        // plan so that RestoreCommand can rebuild the editor row.
                        _SelectSourceCommand.WhereBuilder = (Sem.Plan.PlanId == (string)item[Sem.Plan.PlanId]);
                        DataReader dataReader = _SelectSourceCommand.ExecuteDataReader(_Index);
                        // When no reader comes back, the callback returns before any tag removal
                        // and before the import, so this plan is left as it was.
                        if (dataReader == null)
                        {
                            return true;
                        }
                        commands.Add(BPlanEditor.RestoreCommand(dataReader, (long)item[Sem.PlanEditor.PlanId]));
                    }
                    // Removes the plan's tag rows with true and no extra condition, in both the
                    // removal branch and the restore branch.
                    commands.Add(BTag.DeleteTagCommand(new List<long>
                    {
                        (long)item[Sem.PlanEditor.PlanId]
                    }, ELocalMateriayType.Plan, true, null));
                    BTag.ExequteCommand(commands, _Index, 10000);
                }
                // Cancellation is checked again after the commands are queued, so a cancel stops
                // before the import call for this row.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }
                if (Ischeak)
                {
                    // Uses the account id captured before the read started, not one read again per
                    // row.
                    BGroup.ImportPlanToServer(acc, (long)item[Sem.PlanEditor.PlanId], aProgress);
                }
                return true;
            }, 10000, true);
        }
        /// <summary>
        /// Writes a log entry with code 6, then undoes a deletion by copying the plan under a new
        /// id. The original row gets Tag 3 and a Delete tag entry. A fresh PlanEditor row, an Add
        /// tag and a PlanList entry are created for the new id, and BGroup.ToCopy copies the plan's
        /// groups across. Rows with Tag 1 or 3 are skipped, so running it twice on the same ids
        /// skips plans it already set to 3.
        /// </summary>
        public static void CancelDelete(List<long> aIds, Progress aProgress = null)
        {
            long num = BLog.LogItem(new List<long>
            {
                CurrentAccount.Instance.Account.Aid,
                CurrentAccount.Instance.SiteConfig.SemUrl.CId
            }, ELogFunction.Plan, 6, new List<long>
            {
                aIds.Count
            }, string.Join(",", from v in aIds
                                select v.ToString()));
            DBIndex _Index = Index.Sem();
            long acc = CurrentAccount.Instance.Account.Aid;
            List<Command> commands = new List<Command>();
            int position = 0;
            Command selectCommand = Sem.PlanEditor.Select(Sem.PlanEditor.PlanId, Sem.PlanEditor.PlanName, Sem.PlanEditor.LocalStatus, Sem.PlanEditor.Tag, Sem.PlanEditor.RepeatTag);
            selectCommand.WhereBuilder = Sem.PlanEditor.PlanId == aIds.ToArray();
            selectCommand.ExecuteDataReader(_Index, delegate (Prilarix.Data.V3.DataReaderItem item)
            {
                position++;
                if (!BTag.Report(aProgress, BPlan.mCancelDeleteLock, ref position, 10000))
                {
                    return false;
                }
                if ((int)item[Sem.PlanEditor.Tag] == 1 || (int)item[Sem.PlanEditor.Tag] == 3)
                {
                    return true;
                }
                // A new local id is taken per plan from AddMaterialID for the current account; it
                // becomes the key for every insert below.
                long addID = AddMaterialID.GetAddID(acc, ELocalMateriayType.Plan);
                // Setting Tag to 3 marks the original row, which also makes the skip check above
                // exclude it on a later run.
                commands.Add(BPlanEditor.UpdateCommand(Sem.PlanEditor.PlanId == (string)item[Sem.PlanEditor.PlanId], new Parameters[]
                {
                    new Parameter[]
                    {
                        Sem.PlanEditor.Tag == 3
                    }
                }));
                commands.Add(Sem.Tag.Insert(BPlanEditor.GetEditorTagParameter(item, ETagType.Delete, (long)item[Sem.PlanEditor.PlanId])));
                // The new row takes its values from the current item through GetInsertParameter,
                // keyed by the new id.
                commands.Add(Sem.PlanEditor.Insert(BPlanEditor.GetInsertParameter(item, addID, _Index)));
                commands.Add(BTag.InsertTagCommand(addID, 0L, 0L, ETagType.Add, ELocalMateriayType.Plan, (string)item[Sem.PlanEditor.LocalStatus], (string)item[Sem.PlanEditor.RepeatTag]));
                commands.Add(BPlanList.InsertCommand(_Index, addID, (string)item[Sem.PlanEditor.PlanName]));
                BTag.ExequteCommand(commands, _Index, 10000);
                // Called after this plan's commands have been handed to ExequteCommand, with both
                // the old and the new plan id, so the groups are copied from the original to the
                // copy.
                BGroup.ToCopy(acc, (long)item[Sem.PlanEditor.PlanId], addID, aProgress);
                return true;
            }, 10000, true);
        }
        /// <summary>
        /// Writes a log entry with code 7 that includes the target account, then copies the plans
        /// into that account. The source rows are not changed. Each copied plan gets a new id from
        /// the target account, an Add tag and a PlanList entry, and its groups are copied with
        /// BGroup.ToCopy. Ids go in groups of 100, and the call blocks until DoWork finishes.
        /// </summary>
        public static void CopyTo(Progress _Progress, long aTargetAccount, List<long> aIds)
        {
            long num = BLog.LogItem(new List<long>
            {
                CurrentAccount.Instance.Account.Aid,
                CurrentAccount.Instance.SiteConfig.SemUrl.CId,
                aTargetAccount
            }, ELogFunction.Plan, 7, new List<long>
            {
                aIds.Count
            }, string.Join(",", from v in aIds
                                select v.ToString()));
            long _SourceAccount = CurrentAccount.Instance.Account.Aid;
            // The source index is opened with null, which is the current account's store. The
            // target index is opened by the target account id as text.
            DBIndex _SourceIndex = Index.Sem(null);
            DBIndex _TargetIndex = Index.Sem(aTargetAccount.ToString());
            BTag.DoWork(aIds, 100, delegate (List<long> ids)
            {
                List<Command> commands = new List<Command>();
                // A cancelled run returns from this group before its select, so groups after the
                // cancel do nothing.
                if (_Progress != null && _Progress.IsCancel)
                {
                    return;
                }
                // Selects every column in mAllSource so that GetInsertParameter has the full row
                // to copy.
                Command selectCommand = Sem.PlanEditor.Select(BPlan.mAllSource.ToArray());
                selectCommand.WhereBuilder = Sem.PlanEditor.PlanId == ids.ToArray();
                int position = 0;
                selectCommand.ExecuteDataReader(_SourceIndex, delegate (Prilarix.Data.V3.DataReaderItem item)
                {
                    position++;
                    if (!BTag.Report(_Progress, BPlan.mCopyLock, ref position, 0))
                    {
                        return false;
                    }
                    // New ids come from the target account's sequence, so the copy cannot reuse a
                    // source id.
                    long addID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.Plan);
                    commands.Add(Sem.PlanEditor.Insert(BPlanEditor.GetInsertParameter(item, addID, _TargetIndex)));
                    commands.Add(BPlanList.InsertCommand(_TargetIndex, addID, (string)item[Sem.PlanEditor.PlanName]));
                    commands.Add(BTag.InsertTagCommand(addID, 0L, 0L, ETagType.Add, ELocalMateriayType.Plan, (string)item[Sem.PlanEditor.LocalStatus], (string)item[Sem.PlanEditor.RepeatTag]));
                    BGroup.ToCopy(_Progress, _SourceAccount, (long)item[Sem.PlanEditor.PlanId], aTargetAccount, addID);
                    // Commands go to the target index only; nothing here writes to the source
                    // store.
                    BTag.ExequteCommand(commands, _TargetIndex, 10000);
                    return true;
                }, 10000, true);
                // After the reader ends, the list is passed again with 0 instead of 10000, and a
                // final Report is made for the group.
                BTag.ExequteCommand(commands, _TargetIndex, 0);
                BTag.Report(_Progress, BPlan.mCopyLock, ref position, 0);
            }).Wait();
        }
        /// <summary>
        /// Writes a log entry with code 8 that includes both accounts, then moves each plan. A copy
        /// is built in the target account as in CopyTo, while the source row is removed or flagged
        /// for deletion as in ToDelete. Groups are moved with BGroup.ToMove. Unlike CopyTo, the
        /// source account comes from the caller rather than the current account.
        /// </summary>
        public static void MoveTo(long _SourceAccount, Progress _Progress, long aTargetAccount, List<long> aIds)
        {
            long num = BLog.LogItem(new List<long>
            {
                CurrentAccount.Instance.Account.Aid,
                CurrentAccount.Instance.SiteConfig.SemUrl.CId,
                _SourceAccount,
                aTargetAccount
            }, ELogFunction.Plan, 8, new List<long>
            {
                aIds.Count
            }, string.Join(",", from v in aIds
                                select v.ToString()));
            DBIndex _SourceIndex = Index.Sem(_SourceAccount.ToString());
            DBIndex _TargetIndex = Index.Sem(aTargetAccount.ToString());
            BTag.DoWork(aIds, 100, delegate (List<long> ids)
            {
                // Source and target commands are kept in separate lists because they run against
                // different indexes.
                List<Command> _sorucecommands = new List<Command>();
                List<Command> _targetcommands = new List<Command>();
                if (_Progress != null && _Progress.IsCancel)
                {
                    return;
                }
                Command selectCommand = Sem.PlanEditor.Select(BPlan.mAllSource.ToArray());
                selectCommand.WhereBuilder = Sem.PlanEditor.PlanId == ids.ToArray();
                int position = 0;
                selectCommand.ExecuteDataReader(_SourceIndex, delegate (Prilarix.Data.V3.DataReaderItem item)
                {
                    position++;
                    if (!BTag.Report(_Progress, BPlan.mCopyLock, ref position, 0))
                    {
                        return false;
                    }
                    long addID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.Plan);
                    // Tag 1 rows are removed from the source entirely, with their tag rows
                    // deleted. Other rows stay in the source, marked through UpdateToDeleteCommand
                    // and given a Delete tag entry.
                    bool flag = (int)item[Sem.PlanEditor.Tag] == 1;
                    if (flag)
                    {
                        _sorucecommands.Add(Sem.PlanEditor.Delete((Sem.PlanEditor.PlanId == (string)item[Sem.PlanEditor.PlanId])));
                        _sorucecommands.Add(Sem.PlanList.Delete((Sem.PlanList.PlanId == (string)item[Sem.PlanEditor.PlanId])));
                        _sorucecommands.Add(BTag.DeleteTagCommand(new List<long>
                        {
                            (long)item[Sem.PlanEditor.PlanId]
                        }, ELocalMateriayType.Plan, true, null));
                    }
                    else
                    {
                        _sorucecommands.Add(BPlanEditor.UpdateToDeleteCommand(new List<long>
                        {
                            (long)item[Sem.PlanEditor.PlanId]
                        }));
                        _sorucecommands.Add(BTag.InsertTagCommand((long)item[Sem.PlanEditor.PlanId], 0L, 0L, ETagType.Delete, ELocalMateriayType.Plan, (string)item[Sem.PlanEditor.LocalStatus], (string)item[Sem.PlanEditor.RepeatTag]));
                    }
                    _targetcommands.Add(Sem.PlanEditor.Insert(BPlanEditor.GetInsertParameter(item, addID, _TargetIndex)));
                    _targetcommands.Add(BTag.InsertTagCommand(addID, 0L, 0L, ETagType.Add, ELocalMateriayType.Plan, (string)item[Sem.PlanEditor.LocalStatus], (string)item[Sem.PlanEditor.RepeatTag]));
                    _targetcommands.Add(BPlanList.InsertCommand(_TargetIndex, addID, (string)item[Sem.PlanEditor.PlanName]));
                    // Group moves are started before this plan's queued commands are handed on.
                    BGroup.ToMove(_Progress, _SourceAccount, (long)item[Sem.PlanEditor.PlanId], aTargetAccount, addID);
                    // Target commands are handed on before source commands, both per row and again
                    // after the read.
                    BTag.ExequteCommand(_targetcommands, _TargetIndex, 10000);
                    BTag.ExequteCommand(_sorucecommands, _SourceIndex, 10000);
                    return true;
                }, 10000, true);
                BTag.ExequteCommand(_targetcommands, _TargetIndex, 0);
                BTag.ExequteCommand(_sorucecommands, _SourceIndex, 0);
                BTag.Report(_Progress, BPlan.mCopyLock, ref position, 0);
            }).Wait();
        }
        /// <summary>
        /// Sets one column to aValue for each selected plan. Rows whose old and new values are both
        /// non-null and pass BTag.CheckPara are skipped. Otherwise the LocalStatus JSON is
        /// recomputed for the column through ValidCommon.GetLocalStatus, a tag row is inserted or
        /// updated, and the PlanEditor row is updated through UpdateJSONPara. The caller's column
        /// is added to the select so its old value can be read.
        /// </summary>
        public static void UpdateExecute(Column aColumn, object aValue, IList<long> aIds, Progress aProgress = null, int? _Status = null)
        {
            DBIndex _Index = Index.Sem();
            // One ValidResult is shared by every row's GetLocalStatus call.
            ValidResult _Valid = new ValidResult();
            List<long> newplanid = new List<long>();
            List<Command> commands = new List<Command>();
            int position = 0;
            Command selectCommand = Sem.PlanEditor.Select(Sem.PlanEditor.PlanId, Sem.PlanEditor.PlanName, Sem.PlanEditor.RepeatTag, Sem.PlanEditor.Tag, Sem.PlanEditor.LocalStatus, aColumn);
            selectCommand.WhereBuilder = Sem.PlanEditor.PlanId == aIds.ToArray();
            selectCommand.ExecuteDataReader(_Index, delegate (Prilarix.Data.V3.DataReaderItem item)
            {
                position++;
                if (!BTag.Report(aProgress, BPlan.mUpdateLock, ref position, 10000))
                {
                    return false;
                }
                object oldValue = item[aColumn].Value;
                // If either value is null, the comparison is not made and the row is always
                // updated.
                if (oldValue != null && aValue != null && BTag.CheckPara(aColumn, aValue, oldValue))
                {
                    return true;
                }
                // LocalStatus is stored as JSON text and turned into a list of LocalStatusModel
                // before the column name is applied to it.
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Sem.PlanEditor.LocalStatus]);
                string newLocalStatus = ValidCommon.GetLocalStatus(_Valid, localStatusModels, aColumn.Name);
                bool flag = BPlan.SameName(_Index, item);
                newplanid.Add((long)item[Sem.PlanList.PlanId]);
                // When SameName returns false, a new Update tag row is inserted. When it returns
                // true, the existing tag is updated with the row's current Tag and RepeatTag.
                if (!flag)
                {
                    commands.Add(Sem.Tag.Insert(BTag.GetParameter((long)item[Sem.PlanEditor.PlanId], 0L, 0L, ETagType.Update, ELocalMateriayType.Plan, newLocalStatus, (string)item[Sem.PlanEditor.RepeatTag])));
                }
                else
                {
                    commands.Add(BTag.UpdateTagCommand((long)item[Sem.PlanEditor.PlanId], ELocalMateriayType.Plan, (int)item[Sem.PlanEditor.Tag], newLocalStatus, (long)item[Sem.PlanEditor.RepeatTag]));
                }
                // UpdateJSONPara also receives the row's Tag, the new LocalStatus and the optional
                // _Status, so the update can carry more than the one column.
                commands.Add(Sem.PlanEditor.Update(BPlan.UpdateJSONPara(aColumn, aValue, (int)item[Sem.PlanEditor.Tag], newLocalStatus, _Status), Sem.PlanEditor.PlanId == (string)item[Sem.PlanList.PlanId]));
                BTag.ExequteCommand(commands, _Index, 10000);
                return true;
            }, 10000, false);
        }
        /// <summary>
        /// Applies a word replacement to each selected plan. AddThirdIdToParameterArray fills the
        /// parameters and can veto a row. With NeedBackup set, the planned change is written
        /// through AddToBackUp instead of changing the row. Otherwise the PlanEditor row is updated
        /// and a tag entry is inserted.
        /// </summary>
        public static void Replace(Progress aProgress, List<long> aIds, WordCommonEditModel wordCommonEditModel, Dictionary<string, long> dicjh = null)
        {
            DBIndex _Index = Index.Sem();
            List<Command> commands = new List<Command>();
            int position = 0;
            Command selectCommand = Sem.PlanEditor.Select(Sem.PlanEditor.PlanId, Sem.PlanEditor.PlanName, Sem.PlanEditor.LocalStatus, Sem.PlanEditor.Tag, Sem.PlanEditor.UnitPrice, Sem.PlanEditor.SPos, Sem.PlanEditor.RepeatTag);
            selectCommand.WhereBuilder = Sem.PlanEditor.PlanId == aIds.ToArray();
            selectCommand.ExecuteDataReader(_Index, delegate (Prilarix.Data.V3.DataReaderItem item)
            {
                position++;
                if (!BTag.Report(aProgress, BPlan.mUpdateLock, ref position, 10000))
                {
                    return false;
                }
                ParameterArray parameterArray = new ParameterArray();
                string localstatus = (string)item[Sem.PlanEditor.LocalStatus];
                // A false result skips this plan without queuing anything.
                if (!BPlan.AddThirdIdToParameterArray(localstatus, item, wordCommonEditModel, ref parameterArray))
                {
                    return true;
                }
                if (wordCommonEditModel.NeedBackup)
                {
                    // The backup stores text built from the plan name and from LocalStatus, each
                    // combined with the same parameter array.
                    string parastr = BPlan.GetParaString((string)item[Sem.PlanEditor.PlanName], parameterArray);
                    string parastr2 = BPlan.GetLocalStatusString((string)item[Sem.PlanEditor.LocalStatus], parameterArray);
                    BPlan.AddToBackUp(_Index, parameterArray, (long)item[Sem.PlanEditor.PlanId], parastr, parastr2);
                }
                else
                {
                    ETagType aTag = (ETagType)(int)item[Sem.PlanEditor.Tag];
                    // An untouched row (Tag 0) has Tag 2 added to the update and is recorded as
                    // Update; any other tag is kept, and its own value is used for the tag entry.
                    // For example, Tag 0 becomes 2, while Tag 1 stays 1.
                    if ((int)item[Sem.PlanEditor.Tag] == 0)
                    {
                        parameterArray.Add(Sem.PlanEditor.Tag, 2, false);
                        aTag = ETagType.Update;
                    }
                    commands.Add(BPlanEditor.UpdateCommand(Sem.PlanEditor.PlanId == (string)item[Sem.PlanEditor.PlanId], new Parameters[]
                    {
                        parameterArray
                    }));
                    commands.Add(Sem.Tag.Insert(BPlanEditor.GetEditorTagParameter((long)item[Sem.PlanEditor.PlanId], aTag, localstatus, (long)item[Sem.PlanEditor.RepeatTag])));
                }
                // In the backup branch nothing new is queued, so this call only receives commands
                // already in the list.
                BTag.ExequteCommand(commands, _Index, 10000);
                return true;
            }, 10000, false);
        }
        /// <summary>
        /// Runs the same flow as Replace, but the parameters are filled from a WordDeleteEditModel.
        /// The backup branch, the move from Tag 0 to 2, and the tag insert all work as they do
        /// there.
        /// </summary>
        public static void Delete(Progress aProgress, List<long> aIds, WordDeleteEditModel wordDeleteEditModel)
        {
            DBIndex _Index = Index.Sem();
            List<Command> commands = new List<Command>();
            int position = 0;
            Command selectCommand = Sem.PlanEditor.Select(Sem.PlanEditor.PlanId, Sem.PlanEditor.PlanName, Sem.PlanEditor.LocalStatus, Sem.PlanEditor.Tag, Sem.PlanEditor.UnitPrice, Sem.PlanEditor.SPos, Sem.PlanEditor.RepeatTag);
            selectCommand.WhereBuilder = Sem.PlanEditor.PlanId == aIds.ToArray();
            selectCommand.ExecuteDataReader(_Index, delegate (Prilarix.Data.V3.DataReaderItem item)
            {
                position++;
                if (!BTag.Report(aProgress, BPlan.mUpdateLock, ref position, 10000))
                {
                    return false;
                }
                ParameterArray parameterArray = new ParameterArray();
                string localstatus = (string)item[Sem.PlanEditor.LocalStatus];
                if (!BPlan.AddThirdIdToParameterArray(localstatus, item, wordDeleteEditModel, ref parameterArray))
                {
                    return true;
                }
                if (wordDeleteEditModel.NeedBackup)
                {
                    string parastr = BPlan.GetParaString((string)item[Sem.PlanEditor.PlanName], parameterArray);
                    string parastr2 = BPlan.GetLocalStatusString((string)item[Sem.PlanEditor.LocalStatus], parameterArray);
                    BPlan.AddToBackUp(_Index, parameterArray, (long)item[Sem.PlanEditor.PlanId], parastr, parastr2);
                }
                else
                {
                    ETagType aTag = (ETagType)(int)item[Sem.PlanEditor.Tag];
                    if ((int)item[Sem.PlanEditor.Tag] == 0)
                    {
                        // The untouched-row rule matches Replace: 0 becomes 2 and is recorded as
                        // Update, while any other tag is kept.
                        parameterArray.Add(Sem.PlanEditor.Tag, 2, false);
                        aTag = ETagType.Update;
                    }
                    commands.Add(BPlanEditor.UpdateCommand(Sem.PlanEditor.PlanId == (string)item[Sem.PlanEditor.PlanId], new Parameters[]
                    {
                        parameterArray
                    }));
                    commands.Add(Sem.Tag.Insert(BPlanEditor.GetEditorTagParameter((long)item[Sem.PlanEditor.PlanId], aTag, localstatus, (long)item[Sem.PlanEditor.RepeatTag])));
                }
                // Called per row with the 10000 limit; like Replace and UpdateExecute, this method
                // makes no second call after the read.
                BTag.ExequteCommand(commands, _Index, 10000);
                return true;
            }, 10000, false);
        }
    }
}
