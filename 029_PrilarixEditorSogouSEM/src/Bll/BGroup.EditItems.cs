/*
 * Holds the per-item work for batch operations on ad groups: moving or copying groups into another
 * account, and per-row handlers for paste, fuzzy match, word delete, advanced replace, word insert
 * and price edits. The two copy methods walk the rows with Iterate, take a new group id in the
 * target account, queue editor, tag and list commands, execute them, then run five
 * dependent-object copies in parallel for that group. Each per-row handler bumps the shared
 * counter, reports progress through BTag.Report and returns false when that report fails.
 * Otherwise it fills a ParameterArray, records plan and group ids in the caller's lists, queues
 * update and tag commands and executes them against the given index.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BGroup
    {
        /// <summary>
        /// 批量移动推广组到帐户
        /// </summary>
        static void CopyToAccount(Progress _Progress, long aSourceAccount, long aSourcePlanId, long aTargetAcc, long newPlanId, List<DataReaderItem> items, DBIndex _SourceIndex, DBIndex _TargetIndex)
        {
            // Both command lists are created once, outside the loop, and every item appends to the
            // same two lists before they are executed.
            List<Command> _sorucecommands = new List<Command>();
            List<Command> _targetcommands = new List<Command>();

            int i = 0;
            items.Iterate(item =>
            {
                i += 1;
                // The counter is passed by ref with a step of 50, and the item returns false to
                // Iterate when the report fails; this overload has no separate IsCancel check.
                if (!BTag.Report(_Progress, _CurrMethodName, ref i, 50))
                {
                    return false;
                }
                // One new id is taken in the target account for every item, before the branch, so
                // locally added and already-synced groups both get a fresh id.
                long _newGroupId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Group);

                // A Tag of 1 marks a group that was only created locally, so its editor row, its
                // group-list row and its pending tag record are all deleted outright.
                if ((int)item[GroupEditor.Tag] == 1)//新增的：删除本地记录
                {
                    _sorucecommands.Add(BGroupEditor.DeleteCommand(new List<long>() { (long)item[GroupEditor.GroupId] }));
                    //组推广计划
                    _sorucecommands.Add(BGroupList.DeleteCommand(new List<long>() { (long)item[GroupEditor.GroupId] }));
                    //删除未提交记录
                    _sorucecommands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[GroupEditor.GroupId] }, ELocalMateriayType.Group, true));
                }
                else
                {
                    // For any other Tag the source row is only marked as deleted, and a Delete tag
                    // is written under the source plan id so the removal stays pending for the
                    // source account.
                    _sorucecommands.Add(BGroupEditor.UpdateToDeleteCommand(new List<long>() { (long)item[GroupEditor.GroupId] }));
                    _sorucecommands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter(item, (long)item[GroupEditor.GroupId], (long)item[GroupList.PlanId], ETagType.Delete)));
                }
                //复制
                _targetcommands.Add(Sem.GroupEditor.Insert(BGroupEditor.GetInsertParameter(item, _newGroupId)));
                // The Add tag uses newPlanId, so the copied group is recorded as a pending
                // addition under the target plan rather than the source plan.
                _targetcommands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter(item, _newGroupId, newPlanId, ETagType.Add)));
                // The group-list row ties the new id to newPlanId and carries over the group name
                // read from the source row.
                _targetcommands.Add(BGroupList.InsertCommand(_newGroupId, newPlanId, (string)item[GroupEditor.GroupName]));

                //插入
                BTag.ExequteCommand(_targetcommands, _TargetIndex, 10000);
                //删除
                BTag.ExequteCommand(_sorucecommands, _SourceIndex, 10000);

                //移动其他附属物
                Parallel.Invoke(
                    () => BKeyword.CopyKeyWordToAccount(_Progress, aSourceAccount, aSourcePlanId, (long)item[GroupList.GroupId], aTargetAcc, newPlanId, _newGroupId),
                    () => BIdea.CopyIdeaToAccount(_Progress, aSourceAccount, aSourcePlanId, (long)item[GroupList.GroupId], aTargetAcc, newPlanId, _newGroupId),
                    () => BCrownStyle.CopyStyleToAccount(_Progress, aSourceAccount, aSourcePlanId, (long)item[GroupList.GroupId], aTargetAcc, newPlanId, _newGroupId),
                    () => BCrownList.CopyListToAccount(_Progress, aSourceAccount, aSourcePlanId, (long)item[GroupList.GroupId], aTargetAcc, newPlanId, _newGroupId),
                    () => BCrownCommonKey.CopyCrownKeyToAccount(_Progress, aSourceAccount, aSourcePlanId, (long)item[GroupList.GroupId], aTargetAcc, newPlanId, _newGroupId)
                );

                // Returning true lets Iterate go on to the next row.
                return true;
            });
        }

        /// <summary>
        /// 批量复制推广组到帐户
        /// </summary>
        static void CopyToAccount(Progress _Progress, long aSourceAccount, long aTargetAcc, long newPlanId, List<DataReaderItem> items, DBIndex _TargetIndex)
        {
            // One list, created outside the loop, collects the insert, tag and list commands of
            // every item.
            List<Command> commands = new List<Command>();

            int i = 0;
            items.Iterate(item =>
            {
                // A cancel request on the progress object ends iteration before the counter moves;
                // a null progress skips this check.
                if (_Progress != null && _Progress.IsCancel)
                {
                    return false;
                }
                i += 1;
                if (!BTag.Report(_Progress, _CopyToAccountMethodName, ref i, 50))
                {
                    return false;
                }
                // The new id comes from the target account, so the source group stays in place and
                // the copy lives under the target plan.
                long _newGroupId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Group);

                // The editor row is built from the source row with the new id, and the Add tag
                // below uses newPlanId so the copy is pending upload.
                commands.Add(Sem.GroupEditor.Insert(BGroupEditor.GetInsertParameter(item, _newGroupId)));
                commands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter(item, _newGroupId, newPlanId, ETagType.Add)));

                commands.Add(BGroupList.InsertCommand(_newGroupId, newPlanId, (string)item[GroupEditor.GroupName]));

                //插入
                BTag.ExequteCommand(commands, _TargetIndex, 10000);

                // The source group id is read into a local once so all five parallel lambdas
                // capture the same value.
                long groupId = (long)item[GroupEditor.GroupId];
                //移动其他附属物
                Parallel.Invoke(
                    () => BKeyword.CopyKeyWordToAccount(_Progress, aSourceAccount, groupId, aTargetAcc, newPlanId, _newGroupId),
                    () => BIdea.CopyIdeaToAccount(_Progress, aSourceAccount, groupId, aTargetAcc, newPlanId, _newGroupId),
                    () => BCrownStyle.CopyStyleToAccount(_Progress, aSourceAccount, groupId, aTargetAcc, newPlanId, _newGroupId),
                    () => BCrownList.CopyListToAccount(_Progress, aSourceAccount, groupId, aTargetAcc, newPlanId, _newGroupId),
                    () => BCrownCommonKey.CopyCrownKeyToAccount(_Progress, aSourceAccount, groupId, aTargetAcc, newPlanId, _newGroupId)
                );

                return true;
            });
        }

        /// <summary>
        /// 批量粘贴记录
        /// </summary>
        static bool PasteCopyItems(Progress aProgress, Column aColumn, object aValue, ref int i, ref int _SuccessCount, ValidResult _Valid, List<long> changeTreeIds, List<long> parentIds, DBIndex _Index, List<long> planIds, List<long> groupIds, List<Command> commands, int? _Status, DataReaderItem item)
        {
            // The counter is shared with the caller through ref; with a step of 10000 the report
            // fires far less often than in the copy methods.
            i += 1;
            if (!BTag.Report(aProgress, _CurrMethodName, ref i, 10000))
            {
                return false;
            }
            // The row's current value for the pasted column is read so the paste can be skipped
            // when nothing would change.
            var aLocalStatus = item[aColumn];

            // When both values are non-null and CheckPara finds them equal, the row counts as a
            // success with no command queued and no execute. Interlocked keeps the shared success
            // count atomic.
            if (aLocalStatus != null && aValue != null && BTag.CheckPara(aColumn, aValue, aLocalStatus))//与本地原有数据相同
            {
                Interlocked.Increment(ref _SuccessCount);
                return true;
            }
            else
            {
                // The row's LocalStatus JSON is parsed into a list and PasteCopyToVal builds the
                // new local-status string from it, the validation result and the column name.
                List<LocalStatusModel> lstItem = MyJson.Deserialize<List<LocalStatusModel>>((string)item[GroupEditor.LocalStatus]);
                string aGroupLocalStatus1 = PasteCopyToVal(_Valid, lstItem, aColumn.Name);

                // Every changed group id goes into changeTreeIds, while plan ids are added only
                // for a name change, because the parent plan must be refreshed.
                changeTreeIds.Add((long)item[GroupList.GroupId]);
                //变更组名称 需要更新所属计划
                if (aColumn.Name == GroupEditor.GroupName.Name)
                {
                    parentIds.Add((long)item[GroupList.PlanId]);
                }

                // NeedCommit decides whether this row was left uncommitted and is now being forced
                // to change.
                bool _NeedSend = NeedCommit(_Index, item);

                int aTag = (int)item[Sem.GroupEditor.Tag];
                if (_NeedSend)//未提交被强制修改的记录
                {
                    // Forcing the tag to 2 puts the row into the batch-edit queue, and its plan
                    // and group ids are recorded so their status can be refreshed.
                    aTag = 2;

                    planIds.Add((long)item[GroupList.PlanId]);
                    groupIds.Add((long)item[GroupEditor.GroupId]);
                }

                // The tag record uses aTag as the tag type, so a forced row is tagged 2 while
                // other rows keep the Tag they already had, together with the new local-status
                // string.
                commands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter((long)item[GroupEditor.GroupId], (long)item[GroupList.PlanId], (ETagType)aTag, aGroupLocalStatus1, 0)));

                commands.Add(Sem.GroupEditor.Update(GetUpdateColumn(aColumn, aValue, aTag, aGroupLocalStatus1, _Status), Sem.GroupEditor.GroupId == (string)item[GroupList.GroupId]));
            }

            // Execution is reached only from the change branch; an unchanged row returned earlier.
            BTag.ExequteCommand(commands, _Index, 10000);

            return true;
        }


        /// <summary>
        /// 模糊匹配
        /// </summary> 
        static bool WordCommonItems(Progress aProgress, WordCommonEditModel wordCommonEditModel, ConcurrentBag<long> _ParentIds, ref int i, DBIndex _Index, List<long> PlanIds, List<long> GroupIds, List<Command> commands, List<KeyValueItem> Names, DataReaderItem item)
        {
            // Progress is reported with a step of 10000 and a failed report returns false to the
            // caller.
            i += 1;
            if (!BTag.Report(aProgress, _CurrMethodName, ref i, 10000))
            {
                return false;
            }

            ParameterArray _ColumnsParas = new ParameterArray();
            // PassWordCommonItem fills _ColumnsParas through ref and returns false when the match
            // changes nothing; returning true then lets the caller move to the next row.
            if (!PassWordCommonItem((string)item[GroupEditor.LocalStatus], item, wordCommonEditModel, ref _ColumnsParas))
            {
                return true;//没修改
            }
            long _ParentId = (long)item[GroupList.PlanId];
            // The parent plan id goes into a ConcurrentBag for every changed row, in both the
            // backup and in-place branches, so the plan can be refreshed later.
            _ParentIds.Add(_ParentId);

            // The group and plan local-status strings are computed from the new column values, and
            // only the backup branch uses them.
            string aFullGKLocalStatus1 = PasteCopyToVal((string)item[GroupEditor.GroupName], _ColumnsParas);
            string aPlanLocalStatus1 = PasteCopyToPlanVal((string)item[PlanEditor.LocalStatus], _ColumnsParas);


            // With NeedBackup set, the change is handed to MoveToBakAccount with the new values
            // and status strings instead of updating the row in place.
            if (wordCommonEditModel.NeedBackup)
            {
                MoveToBakAccount(_Index, _ColumnsParas, (long)item[GroupEditor.GroupId], aFullGKLocalStatus1, aPlanLocalStatus1, _ParentId);
            }
            else
            {
                int aTag = (int)item[GroupEditor.Tag];

                //没有未提交的话，需要加入批量编辑队列
                if ((int)item[GroupEditor.Tag] == 0)
                {
                    _ColumnsParas.Add(GroupEditor.Tag, 2);
                    aTag = 2;
                    //需更新状态
                    PlanIds.Add((long)item[GroupList.PlanId]);
                    GroupIds.Add((long)item[GroupList.GroupId]);
                }

                // This status string is computed again after the Tag column may have been added to
                // _ColumnsParas, so it reflects the full set of values being written.
                string aGKLocalStatus1 = PasteCopyToVal((string)item[GroupEditor.GroupName], _ColumnsParas);
                // The group id string is parsed with MyConvert.ToLong, which falls back to 0, and
                // paired with the new status string for the caller's name list.
                KeyValueItem kv = new KeyValueItem(MyConvert.ToLong((string)item[GroupEditor.GroupId], 0), aGKLocalStatus1.ToString(), null);
                Names.Add(kv);

                commands.Add(
                    BGroupEditor.UpdateCommand(
                          Sem.GroupEditor.GroupId == (string)item[GroupEditor.GroupId],
                          _ColumnsParas
                      )
                );

                // The tag record gets the LocalStatus read from the row, not the newly built
                // string.
                commands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter((long)item[GroupEditor.GroupId], (long)item[GroupList.PlanId], (ETagType)aTag, (string)item[GroupEditor.LocalStatus], 0)));
            }

            // Execution runs for both branches, after MoveToBakAccount or after the update and tag
            // commands are queued.
            BTag.ExequteCommand(commands, _Index, 10000);

            return true;
        }

        /// <summary>
        /// 删除匹配词
        /// </summary>

        static bool WordDeleteItems(Progress aProgress, WordDeleteEditModel wordDeleteEditModel, ConcurrentBag<long> _ParentIds, ref int i, DBIndex _Index, List<long> PlanIds, List<long> GroupIds, List<Command> commands, List<KeyValueItem> Names, DataReaderItem item)
        {
            // Same flow as the fuzzy-match handler, with PassWordDeleteEditItem deciding which
            // words to remove.
            i += 1;
            if (!BTag.Report(aProgress, _CurrMethodName, ref i, 10000))
            {
                return false;
            }
            ParameterArray _ColumnsParas = new ParameterArray();

            string aGroupLocalStatus1 = (string)item[GroupEditor.LocalStatus];
            // The row's LocalStatus is read once and used both for the check and for the tag
            // record below.
            if (!PassWordDeleteEditItem(aGroupLocalStatus1, item, wordDeleteEditModel, ref _ColumnsParas))
            {
                return true;//没修改
            }

            long _ParentId = (long)item[GroupList.PlanId];

            // Parent plan ids again go into a ConcurrentBag for every changed row.
            _ParentIds.Add(_ParentId);

            string aFullGKLocalStatus1 = PasteCopyToVal((string)item[GroupEditor.GroupName], _ColumnsParas);
            string aPlanLocalStatus1 = PasteCopyToPlanVal((string)item[PlanEditor.LocalStatus], _ColumnsParas);


            // NeedBackup routes the change to MoveToBakAccount with the group and plan status
            // strings built above.
            if (wordDeleteEditModel.NeedBackup)
            {
                MoveToBakAccount(_Index, _ColumnsParas, (long)item[GroupEditor.GroupId], aFullGKLocalStatus1, aPlanLocalStatus1, _ParentId);
            }
            else
            {
                int aTag = (int)item[GroupEditor.Tag];

                //没有未提交的话，需要加入批量编辑队列
                if ((int)item[GroupEditor.Tag] == 0)
                {
                    _ColumnsParas.Add(GroupEditor.Tag, 2);
                    aTag = 2;
                    //需更新状态
                    PlanIds.Add((long)item[GroupList.PlanId]);
                    GroupIds.Add((long)item[GroupList.GroupId]);
                }

                // The name list gets the status string rebuilt after the possible Tag change,
                // keyed by the parsed group id or 0.
                string aGKLocalStatus1 = PasteCopyToVal((string)item[GroupEditor.GroupName], _ColumnsParas);
                KeyValueItem kv = new KeyValueItem(MyConvert.ToLong((string)item[GroupEditor.GroupId], 0), aGKLocalStatus1.ToString(), null);
                Names.Add(kv);

                commands.Add(
                    BGroupEditor.UpdateCommand(
                          Sem.GroupEditor.GroupId == (string)item[GroupEditor.GroupId],
                          _ColumnsParas
                      )
                );

                // The tag record uses the LocalStatus read before the change.
                commands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter((long)item[GroupEditor.GroupId], (long)item[GroupList.PlanId], (ETagType)aTag, aGroupLocalStatus1, 0)));
            }

            BTag.ExequteCommand(commands, _Index, 10000);

            return true;
        }

        /// <summary>
        /// 高级匹配替换
        /// </summary>
        static bool WordReplaceItems(Progress aProgress, WordReplaceEditModel wordReplaceEditModel, Regex _Regex, ConcurrentBag<long> _ParentIds, ref int i, DBIndex _Index, List<long> PlanIds, List<long> GroupIds, List<Command> commands, List<KeyValueItem> Names, DataReaderItem item)
        {
            // Same flow again, with the regex passed by the caller given to PassWordReplaceItem
            // for the matching.
            i += 1;
            if (!BTag.Report(aProgress, _CurrMethodName, ref i, 10000))
            {
                return false;
            }

            ParameterArray _ColumnsParas = new ParameterArray();

            string aGroupLocalStatus1 = (string)item[GroupEditor.LocalStatus];
            // A false return means the pattern changed nothing in this row, so it is skipped with
            // true.
            if (!PassWordReplaceItem(aGroupLocalStatus1, item, wordReplaceEditModel, _Regex, ref _ColumnsParas))
            {
                return true;//没修改
            }
            long _ParentId = (long)item[GroupList.PlanId];

            _ParentIds.Add(_ParentId);

            string aFullGKLocalStatus1 = PasteCopyToVal((string)item[GroupEditor.GroupName], _ColumnsParas);
            string aPlanLocalStatus1 = PasteCopyToPlanVal((string)item[PlanEditor.LocalStatus], _ColumnsParas);


            // Backup mode goes through MoveToBakAccount; otherwise the row is updated in place
            // below.
            if (wordReplaceEditModel.NeedBackup)
            {
                MoveToBakAccount(_Index, _ColumnsParas, (long)item[GroupEditor.GroupId], aFullGKLocalStatus1, aPlanLocalStatus1, _ParentId);
            }
            else
            {
                int aTag = (int)item[GroupEditor.Tag];

                //没有未提交的话，需要加入批量编辑队列
                if ((int)item[GroupEditor.Tag] == 0)
                {
                    _ColumnsParas.Add(GroupEditor.Tag, 2);
                    aTag = 2;
                    //需更新状态
                    PlanIds.Add((long)item[GroupList.PlanId]);
                    GroupIds.Add((long)item[GroupList.GroupId]);
                }

                // The status string for the name list is built after the possible Tag change.
                string aGKLocalStatus1 = PasteCopyToVal((string)item[GroupEditor.GroupName], _ColumnsParas);
                KeyValueItem kv = new KeyValueItem(MyConvert.ToLong((string)item[GroupEditor.GroupId], 0), aGKLocalStatus1.ToString(), null);
                Names.Add(kv);

                commands.Add(
                    BGroupEditor.UpdateCommand(
                          Sem.GroupEditor.GroupId == (string)item[GroupEditor.GroupId],
                          _ColumnsParas
                      )
                );

                commands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter((long)item[GroupEditor.GroupId], (long)item[GroupList.PlanId], (ETagType)aTag, aGroupLocalStatus1, 0)));
            }

            BTag.ExequteCommand(commands, _Index, 10000);

            return true;
        }

        /// <summary>
        /// 插入词
        /// </summary>
        static bool WordInsertItems(Progress aProgress, WordInsertEditModel wordInsertEditModel, List<long> _ParentIds, ref int i, DBIndex _Index, List<long> PlanIds, List<long> GroupIds, List<Command> commands, List<KeyValueItem> Names, DataReaderItem item)
        {
            // Same flow as the other word handlers, except that parent ids go into a plain
            // List<long> instead of a ConcurrentBag.
            i += 1;
            if (!BTag.Report(aProgress, _CurrMethodName, ref i, 10000))
            {
                return false;
            }
            ParameterArray _ColumnsParas = new ParameterArray();

            string aGroupLocalStatus1 = (string)item[GroupEditor.LocalStatus];
            // PassWordInsertItem decides whether the inserted word changes this row and fills
            // _ColumnsParas when it does.
            if (!PassWordInsertItem(aGroupLocalStatus1, item, wordInsertEditModel, ref _ColumnsParas))
            {
                return true;//没修改
            }

            long _ParentId = (long)item[GroupList.PlanId];

            _ParentIds.Add(_ParentId);

            string aFullGKLocalStatus1 = PasteCopyToVal((string)item[GroupEditor.GroupName], _ColumnsParas);
            string aPlanLocalStatus1 = PasteCopyToPlanVal((string)item[PlanEditor.LocalStatus], _ColumnsParas);


            // Backup mode hands the new values and status strings to MoveToBakAccount.
            if (wordInsertEditModel.NeedBackup)
            {
                MoveToBakAccount(_Index, _ColumnsParas, (long)item[GroupEditor.GroupId], aFullGKLocalStatus1, aPlanLocalStatus1, _ParentId);
            }
            else
            {
                int aTag = (int)item[GroupEditor.Tag];

                //没有未提交的话，需要加入批量编辑队列
                if ((int)item[GroupEditor.Tag] == 0)
                {
                    _ColumnsParas.Add(GroupEditor.Tag, 2);
                    aTag = 2;
                    //需更新状态
                    PlanIds.Add((long)item[GroupList.PlanId]);
                    GroupIds.Add((long)item[GroupList.GroupId]);
                }

                string aGKLocalStatus1 = PasteCopyToVal((string)item[GroupEditor.GroupName], _ColumnsParas);
                KeyValueItem kv = new KeyValueItem(MyConvert.ToLong((string)item[GroupEditor.GroupId], 0), aGKLocalStatus1.ToString(), null);
                Names.Add(kv);

                commands.Add(
                    BGroupEditor.UpdateCommand(
                          Sem.GroupEditor.GroupId == (string)item[GroupEditor.GroupId],
                          _ColumnsParas
                      )
                );

                // The tag record pairs the resulting tag type with the LocalStatus read before the
                // change.
                commands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter((long)item[GroupEditor.GroupId], (long)item[GroupList.PlanId], (ETagType)aTag, aGroupLocalStatus1, 0)));

            }

            BTag.ExequteCommand(commands, _Index, 10000);

            return true;
        }

        /// <summary>
        /// 修改价格
        /// </summary>
        static bool EditPriceItems(Progress aProgress, MEditPriceItem itemPrice, ref int i, List<long> PlanIds, List<long> GroupIds, List<Command> commands, DBIndex _Index, DataReaderItem item)
        {
            // The price handler has no backup branch and fills no name list.
            i += 1;
            if (!BTag.Report(aProgress, _CurrMethodName, ref i, 10000))
            {
                return false;
            }

            ParameterArray _ColumnsParas = new ParameterArray();
            var aGroupLocalStatus1 = (string)item[GroupEditor.LocalStatus];
            // PassGroupEditItemPrice compares the row with the requested price and fills
            // _ColumnsParas only when a price column would change.
            if (!PassGroupEditItemPrice(item, itemPrice, aGroupLocalStatus1, ref _ColumnsParas))
            {
                return true;//没修改
            }

            long _ParentId = (long)item[GroupList.PlanId];

            int aTag = (int)item[GroupEditor.Tag];

            //没有未提交的话，需要加入批量编辑队列
            if ((int)item[GroupEditor.Tag] == 0)
            {
                _ColumnsParas.Add(GroupEditor.Tag, 2);
                aTag = 2;
                //需更新状态
                PlanIds.Add((long)item[GroupList.PlanId]);
                GroupIds.Add((long)item[GroupEditor.GroupId]);
            }

            // The update is filtered by the group id read as a string from the editor column.
            commands.Add(
                BGroupEditor.UpdateCommand(
                      Sem.GroupEditor.GroupId == (string)item[GroupEditor.GroupId],
                      _ColumnsParas
                  )
            );

            commands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter((long)item[GroupEditor.GroupId], (long)item[GroupList.PlanId], (ETagType)aTag, aGroupLocalStatus1, 0)));

            // The queued commands are executed against the caller's index with the same 10000
            // argument used throughout.
            BTag.ExequteCommand(commands, _Index, 10000);

            return true;
        }
    }
}
