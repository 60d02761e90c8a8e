/*
 * Carries out table-level edits on ad groups in the local store: copying rows as tab-separated
 * text, and deleting, re-creating or pasting groups together with their keywords, ideas and crown
 * records. Each public routine reads rows through a caller-supplied select command and handles
 * them one at a time inside the ExecuteDataReader callback. It queues Command objects that
 * BTag.ExequteCommand runs during the read and once more after it. Each row's tag column, parsed
 * into ETagType, decides whether the group is removed outright, marked deleted with a Delete tag,
 * or skipped. Child records are handled per group through Parallel.Invoke, and all five calls
 * finish before the next row is read.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BGroup
    {
        #region Filter
        /// <summary>
        /// Predicates that match a Parameter by column name. The local-status one compares with the
        /// plan editor's LocalStatus column, and the group-name one with the group editor's
        /// GroupName column.
        /// </summary>
        private static readonly Func<Parameter, bool> IsLocalStatusParameter = e => e.Column.Name.Equals(Sem.PlanEditor.LocalStatus.Name);
        private static readonly Func<Parameter, bool> IsGroupNameParameter = e => e.Column.Name.Equals(Sem.GroupEditor.GroupName.Name);
        #endregion

        #region Copy
        /// <summary>
        /// Builds clipboard text from the rows of selectCommand: group names only when Name is
        /// true, otherwise the account name followed by the mCopyColumn values.
        /// </summary>
        public static string GetCopyText(long acc, IEnumerable<AccItem> accounts, Command selectCommand, DBIndex _Index, Progress aProgress, bool Name)
        {
            // A null accounts sequence, or no Aid matching acc, leaves account null, so rows then
            // start with an empty account name; Aid values that do not convert compare as 0.
            AccItem account = accounts?.FirstOrDefault(e => MyConvert.ToLong(e.Aid, 0L) == acc);
            StringBuilder _Builder = new StringBuilder();
            string _AccountName = account == null ? string.Empty : account.Name;
            // Row counter passed by reference to BTag.Report, which may change it.
            int i = 0;
            selectCommand.ExecuteDataReader(_Index, delegate (DataReaderItem item)
            {
                i++;
                // When BTag.Report returns false, the callback returns false to the reader, so the
                // copy ends with the text built so far.
                if (!BTag.Report(aProgress, o8dj3RUooj, ref i, 10000))
                {
                    return false;
                }
                // In name mode each row adds just the group name and a line break, e.g. groups G1
                // and G2 give G1, newline, G2, newline.
                if (Name)
                {
                    _Builder.Append(MyConvert.ToString(item[Sem.GroupEditor.GroupName]));
                    _Builder.AppendLine();
                    return true;
                }
                // Full mode writes the line break first, so the text starts with an empty line,
                // and every value including the last is followed by a tab: account A with values x
                // and y gives a newline, then A, tab, x, tab, y, tab.
                _Builder.AppendLine();
                _Builder.Append(_AccountName);
                _Builder.Append("\t");
                foreach (SqlColumn column in mCopyColumn)
                {
                    _Builder.Append(Ae5w7j813Y(column, item));
                    _Builder.Append("\t");
                }
                return true;
            }, 10000, true);
            return _Builder.ToString();
        }
        #endregion

        #region UpLoadData
        /// <summary>
        /// Tag-aware delete of the groups whose ids are in ids, adding each read row's plan id to
        /// _PlanIds.
        /// </summary>
        private static void DeleteGroupBatch(List<long> ids, Progress aProgress, bool isBatch, DBIndex _Index, ConcurrentBag<long> _PlanIds)
        {
            try
            {
                // A cancelled progress stops the batch before any query runs; a null progress is
                // allowed.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The plan id comes from the group list and the other columns from the group
                // editor, so each row carries both the group and its parent plan.
                Command command = BGroupEditor.GetJoinCommand(new List<SqlColumn>() { Sem.GroupList.PlanId, Sem.GroupEditor.Tag, Sem.GroupEditor.GroupId, Sem.GroupEditor.LocalStatus, Sem.GroupEditor.RepeatTag });
                command.WhereBuilder = Sem.GroupEditor.GroupId == ids.ToArray();
                List<Command> commands = new List<Command>();
                int i = 0;
                command.ExecuteDataReader(_Index, delegate (DataReaderItem item)
                {
                    i++;
                    if (!BTag.Report(aProgress, mZTjantKyK, ref i, 10000))
                    {
                        return false;
                    }
                    long groupId = (long)item[Sem.GroupEditor.GroupId];
                    long planId = (long)item[Sem.GroupList.PlanId];
                    // Every read row adds its plan id to the caller's bag, including rows skipped
                    // below, so the bag can hold duplicates.
                    _PlanIds.Add(planId);
                    ETagType eTagType = (ETagType)MyConvert.ToInt((string)item[Sem.GroupEditor.Tag], 0);
                    // In batch mode a group still tagged Add is removed from the editor table, the
                    // group list and the tag table outright. Outside batch mode such a group is
                    // skipped, as is any group already tagged Delete; e.g. isBatch false with tag
                    // Add takes the return at the next check.
                    if (isBatch && eTagType == ETagType.Add)
                    {
                        commands.Add(BGroupEditor.DeleteCommand(new List<long>() { groupId }));
                        commands.Add(BGroupList.DeleteCommand(new List<long>() { groupId }));
                        commands.Add(BTag.DeleteTagCommand(new List<long>() { groupId }, ELocalMateriayType.Group, true, null));
                        BTag.ExequteCommand(commands, _Index, 10000);
                        return true;
                    }
                    if (eTagType == ETagType.Delete || (!isBatch && eTagType == ETagType.Add))
                    {
                        return true;
                    }
                    // Other groups stay in the table, marked deleted, and get a Delete tag row
                    // carrying their plan id.
                    commands.Add(BGroupEditor.UpdateToDeleteCommand(new List<long>() { groupId }));
                    eTagType = ETagType.Delete;
                    commands.Add(((Table)Sem.Tag).Insert(BGroupEditor.GetEditorTagParameter(item, groupId, planId, eTagType)));
                    BTag.ExequteCommand(commands, _Index, 10000);
                    return true;
                }, 10000, true);
                BTag.ExequteCommand(commands, _Index, 0);
            }
            catch (Exception ex)
            {
                // The exception is logged under this code and not rethrown, so the caller gets no
                // signal that the batch stopped partway.
                MyLog.Error("UUVBGroup02", ex);
            }
        }

        /// <summary>
        /// Tag-aware delete of the selected groups. Returns the plan ids of groups it removed or
        /// marked, and adds the plan id of every read row to _PlanIds.
        /// </summary>
        public static List<long> DeleteGroup(long acc, Command selectCommand, DBIndex _Index, Progress aProgress, ConcurrentBag<long> _PlanIds)
        {
            List<long> _plan = new List<long>();
            List<Command> commands = new List<Command>();
            int i = 0;
            selectCommand.ExecuteDataReader(_Index, delegate (DataReaderItem item)
            {
                i++;
                if (!BTag.Report(aProgress, o8dj3RUooj, ref i, 10000))
                {
                    return false;
                }
                long groupId = (long)item[Sem.GroupEditor.GroupId];
                long planId = (long)item[Sem.GroupList.PlanId];
                _PlanIds.Add(planId);
                ETagType eTagType = (ETagType)MyConvert.ToInt((string)item[Sem.GroupEditor.Tag], 0);
                if (eTagType == ETagType.Delete)
                {
                    return true;
                }
                if (eTagType == ETagType.Add)
                {
                    _plan.Add(planId);
                    commands.Add(BGroupEditor.DeleteCommand(new List<long>() { groupId }));
                    commands.Add(BGroupList.DeleteCommand(new List<long>() { groupId }));
                    commands.Add(BTag.DeleteTagCommand(new List<long>() { groupId }, ELocalMateriayType.Group, true, null));
                }
                else
                {
                    _plan.Add(planId);
                    // Setting eTagType to Delete here means the child cleanup further down runs
                    // only for groups that were originally tagged Add.
                    eTagType = ETagType.Delete;
                    commands.Add(BGroupEditor.UpdateToDeleteCommand(new List<long>() { groupId }));
                    // Each insert carries only this group's tag parameter.
                    commands.Add(((Table)Sem.Tag).Insert(BGroupEditor.GetEditorTagParameter(item, groupId, planId, eTagType)));
                }
                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    // The plan list is deduplicated only when the batch call returns true.
                    _plan = _plan.Distinct().ToList();
                }
                if (eTagType == ETagType.Add)
                {
                    // Keywords, ideas and the three crown tables under the group are deleted in
                    // parallel, and the row loop waits for all five before reading on.
                    Parallel.Invoke(delegate
                    {
                        BKeyword.DeleteKeywordByParent(acc, groupId, aProgress);
                    }, delegate
                    {
                        BIdea.DeleteIdeaByParent(acc, groupId, aProgress);
                    }, delegate
                    {
                        BCrownStyle.DeleteByParent(acc, groupId, aProgress);
                    }, delegate
                    {
                        BCrownList.DeleteByParent(acc, groupId, aProgress);
                    }, delegate
                    {
                        BCrownCommonKey.DeleteByParent(acc, groupId, aProgress);
                    });
                }
                return true;
            }, 10000, true);
            // Called again after the read on the same command list, with 0 in place of the 10000
            // used inside the callback.
            BTag.ExequteCommand(commands, _Index, 0);
            return _plan;
        }

        /// <summary>
        /// Like DeleteGroup, but it returns nothing and collects no plan ids. Child records are
        /// deleted for every group not already tagged Delete.
        /// </summary>
        public static void DeleteGroupWithChildren(long acc, Command selectCommand, DBIndex _Index, Progress aProgress)
        {
            List<Command> commands = new List<Command>();
            int i = 0;
            selectCommand.ExecuteDataReader(_Index, delegate (DataReaderItem item)
            {
                i++;
                if (!BTag.Report(aProgress, mZTjantKyK, ref i, 10000))
                {
                    return false;
                }
                long groupId = (long)item[Sem.GroupEditor.GroupId];
                ETagType eTagType = (ETagType)MyConvert.ToInt((string)item[Sem.GroupEditor.Tag], 0);
                // A group tagged Add gets the three removal commands and does not return, so it
                // also runs through the mark-deleted, tag-insert and child-deletion steps below.
                if (eTagType == ETagType.Add)
                {
                    commands.Add(BGroupEditor.DeleteCommand(new List<long>() { groupId }));
                    commands.Add(BGroupList.DeleteCommand(new List<long>() { groupId }));
                    commands.Add(BTag.DeleteTagCommand(new List<long>() { groupId }, ELocalMateriayType.Group, true, null));
                }
                if (eTagType == ETagType.Delete)
                {
                    return true;
                }
                commands.Add(BGroupEditor.UpdateToDeleteCommand(new List<long>() { groupId }));
                eTagType = ETagType.Delete;
                commands.Add(((Table)Sem.Tag).Insert(BGroupEditor.GetEditorTagParameter(item, groupId, (long)item[Sem.GroupList.PlanId], eTagType)));
                Parallel.Invoke(delegate
                {
                    BKeyword.DeleteKeywordByParent(acc, groupId, aProgress);
                }, delegate
                {
                    BIdea.DeleteIdeaByParent(acc, groupId, aProgress);
                }, delegate
                {
                    BCrownStyle.DeleteByParent(acc, groupId, aProgress);
                }, delegate
                {
                    BCrownList.DeleteByParent(acc, groupId, aProgress);
                }, delegate
                {
                    BCrownCommonKey.DeleteByParent(acc, groupId, aProgress);
                });
                BTag.ExequteCommand(commands, _Index, 10000);
                return true;
            }, 10000, true);
        }

        /// <summary>
        /// Re-creates each selected group under a freshly requested local id in the same plan, with
        /// its children passed to that id, and returns the plan ids involved.
        /// </summary>
        public static List<long> InsertGroup(long acc, Command selectCommand, DBIndex _Index, Progress aProgress)
        {
            List<Command> _Command = new List<Command>();
            List<long> _plan = new List<long>();
            List<long> GroupIds = new List<long>();
            int i = 0;
            selectCommand.ExecuteDataReader(_Index, delegate (DataReaderItem item)
            {
                i++;
                if (!BTag.Report(aProgress, o8dj3RUooj, ref i, 10000))
                {
                    return false;
                }
                long groupId = (long)item[Sem.GroupEditor.GroupId];
                GroupIds.Add(groupId);
                // The new id is requested before the tag check, so it is requested also for rows
                // that are then skipped.
                long ID = AddMaterialID.GetAddID(acc, ELocalMateriayType.Group);
                ETagType eTagType = (ETagType)MyConvert.ToInt((string)item[Sem.GroupEditor.Tag], 0);
                // Groups tagged Add or Delete are left as they are; only other rows are
                // re-created.
                if (eTagType == ETagType.Add || eTagType == ETagType.Delete)
                {
                    return true;
                }
                // The source group goes first to the list-based DeleteGroup overload, with null
                // progress and false. The copy is then queued with an Add tag, e.g. group 5 in
                // plan 9 becomes an Add-tagged group with id ID in plan 9.
                DeleteGroup(acc, new List<long>
                {
                    groupId
                }, null, false);
                _Command.Add(((Table)Sem.GroupEditor).Insert(BGroupEditor.GetInsertParameter(item, ID)));
                _Command.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter(item, ID, (long)item[Sem.GroupList.PlanId], ETagType.Add)));
                _plan.Add((long)item[Sem.GroupList.PlanId]);
                _plan = _plan.Distinct().ToList();
                long _NewPlanId = (long)item[Sem.GroupList.PlanId];
                _Command.Add(BGroupList.InsertCommand(ID, (long)item[Sem.GroupList.PlanId], (string)item[Sem.GroupEditor.GroupName]));
                #region boost | Table.ExequteCommand
                if (BTag.ExequteCommand(_Command, _Index, 10000))
                {
                    _plan = _plan.Distinct().ToList();
                }
                #endregion
                #region boost | Parallel.Invoke
                // Each child call gets the old group id, the new id and the plan id, and all five
                // finish before the next row.
                Parallel.Invoke(delegate
                {
                    BKeyword.H1K0i2f8BG(acc, groupId, ID, _NewPlanId, aProgress);
                }, delegate
                {
                    BIdea.XaOjJmOTMy(acc, groupId, ID, _NewPlanId, aProgress);
                }, delegate
                {
                    BCrownStyle.VgRoxMpJFS(acc, groupId, ID, _NewPlanId, aProgress);
                }, delegate
                {
                    BCrownList.x5qiwYJaKx(acc, groupId, ID, _NewPlanId, aProgress);
                }, delegate
                {
                    BCrownCommonKey.f6GiYS5Spq(acc, groupId, ID, _NewPlanId, aProgress);
                });
                #endregion
                return true;
            }, 10000, true);
            BTag.ExequteCommand(_Command, _Index, 0);
            return _plan;
        }

        /// <summary>
        /// Copies each selected group into plan aNewPlanId under a freshly requested id and an Add
        /// tag, then runs the five child calls for it. Unlike InsertGroup, it deletes nothing from
        /// the source.
        /// </summary>
        public static void PasteGroup(long acc, long aNewPlanId, Command selectCommand, DBIndex _Index, Progress aProgress)
        {
            List<Command> commands = new List<Command>();
            int i = 0;
            selectCommand.ExecuteDataReader(_Index, delegate (DataReaderItem item)
            {
                i++;
                if (!BTag.Report(aProgress, o8dj3RUooj, ref i, 10000))
                {
                    return false;
                }
                int tag = MyConvert.ToInt((string)item[Sem.GroupEditor.Tag], 0);
                long ID = AddMaterialID.GetAddID(acc, ELocalMateriayType.Group);
                // Rows whose tag parses to 1 are skipped after their new id has been requested; an
                // unparsable tag parses to 0 and is pasted.
                if (tag == 1)
                {
                    return true;
                }
                long groupId = (long)item[Sem.GroupEditor.GroupId];
                commands.Add(((Table)Sem.GroupEditor).Insert(BGroupEditor.GetInsertParameter(item, ID)));
                commands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter(item, ID, aNewPlanId, ETagType.Add)));
                commands.Add(BGroupList.InsertCommand(ID, aNewPlanId, (string)item[Sem.GroupEditor.GroupName]));
                BTag.ExequteCommand(commands, _Index, 10000);
                // The child calls receive aNewPlanId in place of the source row's plan id.
                Parallel.Invoke(delegate
                {
                    BKeyword.H1K0i2f8BG(acc, groupId, ID, aNewPlanId, aProgress);
                }, delegate
                {
                    BIdea.XaOjJmOTMy(acc, groupId, ID, aNewPlanId, aProgress);
                }, delegate
                {
                    BCrownStyle.VgRoxMpJFS(acc, groupId, ID, aNewPlanId, aProgress);
                }, delegate
                {
                    BCrownList.x5qiwYJaKx(acc, groupId, ID, aNewPlanId, aProgress);
                }, delegate
                {
                    BCrownCommonKey.f6GiYS5Spq(acc, groupId, ID, aNewPlanId, aProgress);
                });
                return true;
            }, 10000, true);
            // Queued commands are passed to BTag.ExequteCommand once more after the read, with 0
            // as the last argument.
            BTag.ExequteCommand(commands, _Index, 0);
        }
        #endregion
    }
}
