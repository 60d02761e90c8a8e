/*
 * Copies or moves crown-list items into a target account through BTag.CreateTagData, which is
 * handed a callback that runs once per item. Each callback draws a fresh id from AddMaterialID and
 * checks the item's sub-level JSON against the target account with CrownListValid.ValidModel. It
 * then queues inserts for the editor row, its advanced-styles row and an Add tag. Move also queues
 * source-side removals and runs that batch before the target batch, while GetFields picks a column
 * selector from which link columns have a matching version.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownList
    {
        /// <summary>
        /// Copies the entries of aItem's JSON list into the target account, passing the item's own
        /// plan and group ids as the source location; newGroupId and newPlanId go by reference, so
        /// CreateTagData may change them before the callback uses them.
        /// </summary>
        public static bool Modify(long aTargetAcc, DataReaderItem aItem, long newGroupId, long newPlanId, Progress _Progress)
        {
            List<Command> commands = new List<Command>();
            DBIndex _TargetIndex = DBIndex.CreateIndex(aTargetAcc);

            int i = 0;
            return BTag.CreateTagData(aTargetAcc, aItem.GetJsonList(), ref newGroupId, ref newPlanId, ELocalMateriayType.CrownList, aItem.GetValue<long>(CrownListEditor.PlanId),
                aItem.GetValue<long>(CrownListEditor.GroupId), _Progress, delegate (DataReaderItem item)
                {
                    // Cancellation is checked before the counter moves, so a cancelled run returns
                    // false without reporting or queuing anything for this item.
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return false;
                    }
                    i++;
                    // A false result from BTag.Report ends this item's work before any command is
                    // queued.
                    if (!BTag.Report(_Progress, BCommon.Common_三项模板_正在创建, ref i, 100))
                    {
                        return false;
                    }

                    // One id is drawn per item, so the editor, styles and tag rows inserted below
                    // all share it.
                    long NewId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                    string aSubLevelSource = item.GetJsonValue(CrownListEditor.SubLevel);
                    List<LocalStatusModel> aValidModelList = CrownListValid.ValidModel(aSubLevelSource, aTargetAcc);
                    // The validated models are serialized with nulls omitted, read back and
                    // serialized again; the resulting string is stored both in the editor row and
                    // as the tag's local status.
                    string a = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(aValidModelList, "")), "");
                    commands.Add(new CrownListEditor().Insert(BCrownListEditor.GetEditorInsertParameter(item, NewId, a)));
                    commands.Add(BAdvancedStylesList.InsertCommand(NewId, newGroupId, newPlanId));

                    commands.Add(BTag.InsertTagCommand(NewId, newGroupId, newPlanId, ETagType.Add, ELocalMateriayType.CrownList, a, item.GetValue<string>(CrownListEditor.RepeatStatus)));
                    // The accumulated command list runs against the target account's index after
                    // each item, with 10000 passed alongside it.
                    BTag.ExequteCommand(commands, _TargetIndex, 10000);
                    return true;
                });
        }

        /// <summary>
        /// Validation is delegated entirely to CrownListValid, forwarding the Allowsetnone flag
        /// unchanged.
        /// </summary>
        public static string Valid(long aTargetAcc, DataReaderItem item, bool Allowsetnone = false)
        {
            return CrownListValid.Valid(aTargetAcc, item, Allowsetnone);
        }

        /// <summary>
        /// The items array must hold at least one element, because the first item's group id is
        /// read as the source group; an empty array throws IndexOutOfRangeException. The root id is
        /// passed as the source plan.
        /// </summary>
        public static bool Move(long aSourceAcc, long aSourceGroupId, long aSourcePlanId, long aTargetAcc, DataReaderItem[] items, long newGroupId, long newPlanId, Progress _Progress)
        {
            List<Command> _sourcecommands = new List<Command>();
            DBIndex _SourceIndex = DBIndex.CreateIndex(aSourceAcc);
            List<Command> _targetcommands = new List<Command>();
            DBIndex _TargetIndex = DBIndex.CreateIndex(aTargetAcc);

            int i = 0;
            return BTag.CreateTagData(aTargetAcc, items, ref newGroupId, ref newPlanId, ELocalMateriayType.CrownList, Data_ConstantV2.RootId, items[0].GetValue<long>(CrownListEditor.GroupId), _Progress, delegate (DataReaderItem item)
            {
                if (!BTag.Report(_Progress, BCommon.Common_三项模板_正在移动, ref i, 100))
                {
                    return false;
                }

                long NewId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.CrownList);

                // Items whose tag is Add have their editor row, styles row and tag deleted
                // outright; any other tag instead marks the row deleted and records a Delete tag
                // that carries the item's local status and the source group and plan ids.
                if (item.GetValue<int>(CrownListEditor.Tag) == (int)ETagType.Add)
                {
                    _sourcecommands.Add(BCrownListEditor.DeleteCommand(new List<long> { item.GetValue<long>(CrownListEditor.Id) }));
                    _sourcecommands.Add(BAdvancedStylesList.DeleteCommand(new List<long> { item.GetValue<long>(CrownListEditor.Id) }));
                    _sourcecommands.Add(BTag.DeleteTagCommand(new List<long> { item.GetValue<long>(CrownListEditor.Id) }, ELocalMateriayType.CrownList, true));
                }
                else
                {
                    _sourcecommands.Add(BCrownListEditor.UpdateToDeleteCommand(new List<long> { item.GetValue<long>(CrownListEditor.Id) }));
                    _sourcecommands.Add(new Tag().Insert(BTag.GetParameter(item.GetValue<long>(CrownListEditor.Id), aSourceGroupId,
                           aSourcePlanId, ETagType.Delete, ELocalMateriayType.CrownList, item.GetValue<string>(CrownListEditor.LocalStatus), item.GetValue<string>(CrownListEditor.RepeatStatus))));
                }
                string aSubLevelSource = item.GetJsonValue(CrownListEditor.SubLevel);
                List<LocalStatusModel> aValidModelList = CrownListValid.ValidModel(aSubLevelSource, aTargetAcc);
                // The sub-level string here comes from BuildSubLevel rather than the JSON round
                // trip that Modify uses.
                string a = new BCrownListEditor().BuildSubLevel(aValidModelList);
                _targetcommands.Add(new CrownListEditor().Insert(BCrownListEditor.GetEditorInsertParameter(item, NewId, a)));
                _targetcommands.Add(new AdvancedStylesList().Insert(BAdvancedStylesList.GetParameter(NewId, newGroupId, newPlanId)));
                _targetcommands.Add(new Tag().Insert(BTag.GetParameter(NewId, newGroupId,
                       newPlanId, ETagType.Add, ELocalMateriayType.CrownList, a, item.GetValue<string>(CrownListEditor.RepeatStatus))));

                // For each item the source batch runs before the target batch, so the removal
                // reaches the source account first.
                BTag.ExequteCommand(_sourcecommands, _SourceIndex, 10000);
                BTag.ExequteCommand(_targetcommands, _TargetIndex, 10000);
                return true;
            });
        }

        /// <summary>
        /// Returns "CrownLinkId" for the first LinkName or LinkUrl column whose entry in the target
        /// account's valid project list has MatchingVersion above zero, and "*" otherwise,
        /// including for an empty list. For example, ["Title", "LinkUrl"] with LinkUrl at version 2
        /// yields "CrownLinkId"; at version 0 it yields "*".
        /// </summary>
        public static string GetFields(long aTargetAcc, List<string> validColumn)
        {
            foreach (var ValidColumn in validColumn)
            {
                switch (ValidColumn)
                {
                    case "LinkName"://链接名称
                        {
                            // The valid project list is fetched again for each link column met,
                            // not once per call.
                            List<LocalStatusModel> aValidModelList = BLocalStatusBase.GetValidProject(aTargetAcc);
                            LocalStatusModel e = aValidModelList.FirstOrDefault(q => q.ColumnName == ValidColumn);
                            if (e != null && e.MatchingVersion > 0)
                            {
                                return "CrownLinkId";
                            }
                        }
                        break;
                    case "LinkUrl":// 链接Url
                        {
                            List<LocalStatusModel> aValidModelList = BLocalStatusBase.GetValidProject(aTargetAcc);
                            LocalStatusModel e = aValidModelList.FirstOrDefault(q => q.ColumnName == ValidColumn);
                            if (e != null && e.MatchingVersion > 0)
                            {
                                return "CrownLinkId";
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            return "*";
        }
    }
}
