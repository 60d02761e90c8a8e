/*
 * Keeps the local editor tables in step when accounts, groups, plans, keywords and several kinds
 * of creatives are uploaded, edited or removed. Delete methods remove rows by id and then remove
 * the Tag rows that carry the same ids and material type. Most Update methods set each row's
 * EditorTag to 0 and optionally write its state, then clear the Tag rows or pass the ids on to
 * BCommandHelper.IdeaUpdateUpload. The Update2Complete-style methods run nothing: they only add,
 * to lists the caller owns and executes, a command that replaces a local id with a new one. The
 * private Parameters overloads build every SET list, and most public methods catch exceptions, log
 * them through JwLogger and return 0.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Prilarix.HuiChuan.Client
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// Holds only static members; apart from two name constants, the one piece of shared state is
    /// IdeaEditorTables, which the methods here only read.
    /// </summary>
    public class UploadSaveManager
    {
        /// <summary>
        /// Column name that ResetIdeaEditorTag sets to 0 on the table IdeaEditorTables maps the
        /// type to; each mapped table must define a column with exactly this name.
        /// </summary>
        private const string ResetTagColumnName = "ResetTagColumn";
        /// <summary>
        /// Key column name that DeleteComponentMaterial filters on; the table passed there must
        /// have a column with this name whose values are matched against the given ids.
        /// </summary>
        private const string ComponentKeyColumnName = "ComponentKeyColumn";

        /// <summary>
        /// Maps seven picture and video creative types to their editor tables. ResetIdeaEditorTag
        /// uses it to find the table, and a type missing here makes that reset return without doing
        /// anything. DeleteIdeaMaterial, UpdateIdeaMaterial and Update2Complete_Idea do not read
        /// this map; each keeps its own switch over the same seven types, so a new type has to be
        /// added in all four places.
        /// </summary>
        private static Dictionary<ELocalMateriayType, Table> IdeaEditorTables = new Dictionary<ELocalMateriayType, Table>
        {
            { ELocalMateriayType.IDEA_BIGPIC, HuiChuan.IdeaBigPicEditor },
            { ELocalMateriayType.IDEA_SMALLPIC, HuiChuan.IdeaSmallPicEditor },
            { ELocalMateriayType.IDEA_THREEPIC, HuiChuan.IdeaThreePicEditor },
            { ELocalMateriayType.IDEA_VERPIC, HuiChuan.IdeaVerPicEditor },
            { ELocalMateriayType.IDEA_HORVIDEO, HuiChuan.IdeaHorVideoEditor },
            { ELocalMateriayType.IDEA_VERVIDEO, HuiChuan.IdeaVerVideoEditor },
            { ELocalMateriayType.IDEA_TOPVIEW_VERVIDEO, HuiChuan.IdeaTopViewVerVideoEditor },
        };

        /// <summary>
        /// Returns true only when the account insert and the removal of GROUP tags both report a
        /// positive result. There is no try/catch, so a failing command throws to the caller
        /// instead of being logged.
        /// </summary>
        public static bool SaveAccount(DBIndex aIndex)
        {
            // Only EditorTag is given, and the one-column Parameters overload writes it as 0, so
            // the insert carries just that column.
            var fir = Operation.ExecuteNonQuery(aIndex, HuiChuan.AccountEditor
                .InsertIgnoreNull(Parameters(HuiChuan.AccountEditor.EditorTag)));
            // The filter checks only DataTypes, so every GROUP tag row goes, whatever its Id or
            // GroupID.
            var where = HuiChuan.Tag
                .DataTypes == (int)ELocalMateriayType.GROUP;
            var sec = Operation.ExecuteNonQuery(aIndex, HuiChuan.Tag.Delete(where));
            // If the insert ran but no GROUP tag rows existed, sec is 0 and the method reports
            // false even though the account row was written.
            if (fir > 0 && sec > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 删除计划的 KEYWORD
        /// </summary>
        internal static int DeleteKeyword(DBIndex dBIndex, List<long> id)
        {
            // Any exception from the delete or from the tag cleanup ends in the catch with 0, so a
            // caller cannot tell an error apart from deleting nothing.
            try
            {
                // Comparing a column with an array builds a filter that matches any of the ids, so
                // one statement removes the whole list; its result is treated as the number of
                // deleted rows.
                var res = HuiChuan.KeywordEditor.Delete(HuiChuan.KeywordEditor.KeywordId == id.ToArray()).ExecuteNonQuery(dBIndex);
                //对应的生僻词
                DeleteTagMaterialRelationship(dBIndex, ELocalMateriayType.KEYWORD, id);
                // A shortfall, such as 3 ids with only 2 rows removed, is only logged; the partial
                // count is still returned.
                if (res != id.Count)
                {
                    JwLogger.Error(@"删除KEYWORD的数量对不上");
                }
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"删除KEYWORD报错", ex);
                return 0;
            }
        }
        /// <summary>
        /// 更新关键词
        /// </summary>
        internal static int UpdateKeyword(DBIndex dBIndex, KeywordInfo[] keywords)
        {
            try
            {
                var res = 0;
                // Ids whose Tag rows are cleared once the batch has run.
                List<long> idList = new List<long>();
                List<Command> commands = new List<Command>();
                for (int i = 0; i < keywords.Length; i++)
                {
                    // Each update sets EditorTag to 0 and writes State only when Status has a
                    // value; otherwise only the tag column changes.
                    var command = HuiChuan.KeywordEditor
                         .Update(Parameters(HuiChuan.KeywordEditor.EditorTag, HuiChuan.KeywordEditor.State, keywords[i].Status), HuiChuan.KeywordEditor.KeywordId == keywords[i].KeywordId);
                    commands.Add(command);
                    res++;
                    // KeywordId.Value throws for a keyword with no id. That happens inside the
                    // loop, before any command has run, so the catch returns 0 and nothing is
                    // written.
                    idList.Add(keywords[i].KeywordId.Value);
                }
                // All updates go to the database in one call after the loop, and only then are the
                // keywords' Tag rows cleared as KEYWORD material.
                Operation.ExecuteNonQuery(dBIndex, commands.ToArray());
                DeleteTagMaterialRelationship(dBIndex, ELocalMateriayType.KEYWORD, idList);
                if (res != keywords.Length)
                {
                    JwLogger.Error(@"更新KEYWORD的数量对不上");
                }
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"更新KEYWORD报错", ex);
                return 0;
            }
        }
        /// <summary>
        /// Adds, without running it, an update that changes the keyword's id from keywordId to
        /// xiaoluKeywordId, writes state when it has a value and sets EditorTag to 0. The caller
        /// owns commands and idList and must run the batch itself; the 1 returned counts the one
        /// queued keyword, and 0 means building the command threw.
        /// </summary>
        internal static int Update2Complete_Keyword(List<long> idList, List<Command> commands, DBIndex dBIndex, long keywordId, long xiaoluKeywordId, int? state)
        {
            try
            {
                // The five-argument Parameters overload takes the id pair first, then the optional
                // state pair, then the column to set to 0.
                var com = HuiChuan.KeywordEditor
    .Update(Parameters(HuiChuan.KeywordEditor.KeywordId, xiaoluKeywordId, HuiChuan.KeywordEditor.State, state, HuiChuan.KeywordEditor.EditorTag), HuiChuan.KeywordEditor.KeywordId == keywordId);
                commands.Add(com);
                idList.Add(keywordId);
                return 1;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"更新KEYWORD报错", ex);
                return 0;
            }
        }
        /// <summary>
        /// 删除 计划
        /// </summary>
        /// <param name="dBIndex"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        // UploadManager's names: SaveGroup swaps a group's local id for the platform's
        // (UpdateGroupComposition), SaveGroups clears the edited groups' tags (UpdateGroupList).
        internal static int SaveGroup(DBIndex dBIndex, long localGroupId, long groupId) => UpdateGroupComposition(dBIndex, localGroupId, groupId);
        /// <summary>
        /// Pass-through to UpdateGroupList with the same arguments and result.
        /// </summary>
        internal static int SaveGroups(DBIndex dBIndex, GroupInfo[] groupInfos) => UpdateGroupList(dBIndex, groupInfos);

        /// <summary>
        /// Removes group rows, then two sets of Tag rows: those whose Id is a group id with the
        /// GROUP type, and those linked to the groups through GroupID.
        /// </summary>
        internal static int DeleteGroup(DBIndex dBIndex, List<long> id)
        {
            try
            {
                // One statement deletes every group in the list through the array filter.
                var res = HuiChuan.GroupEditor.Delete(HuiChuan.GroupEditor.GroupId == id.ToArray()).ExecuteNonQuery(dBIndex);
                DeleteTagMaterialRelationship(dBIndex, ELocalMateriayType.GROUP, id);
                // Runs after the Id-based cleanup and leaves out GROUP and KEYWORD_PLAN rows, so
                // tag rows of those two types stay even when their GroupID is one of these groups.
                DeleteTagGroupRelationship(dBIndex, id);
                // The count check looks only at the group rows, not at the tag deletes above.
                if (res != id.Count)
                {
                    JwLogger.Error(@"删除GROUP的数量对不上");
                }
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"删除GROUP报错", ex);
                return 0;
            }
        }
        /// <summary>
        /// 批量更新计划
        /// </summary>
        internal static int UpdateGroupList(DBIndex dBIndex, GroupInfo[] groupInfos)
        {
            try
            {
                var res = 0;
                List<long> groupIdList = new List<long>();
                for (int i = 0; i < groupInfos.Length; i++)
                {
                    // Unlike UpdateKeyword, each group's update runs at once, so an exception part
                    // way through leaves the earlier groups updated while no tags are cleared at
                    // all.
                    var num = HuiChuan.GroupEditor.
                          Update(Parameters(HuiChuan.GroupEditor.EditorTag), HuiChuan.GroupEditor.GroupId == groupInfos[i].GroupId.Value)
                          .ExecuteNonQuery(dBIndex);
                    // Only groups whose update reported a change get their Tag rows cleared, while
                    // res counts every group. Example: groups 7 and 8 where only 7 exists locally
                    // give res 2 and clear tags for 7 only.
                    if (num > 0)
                    {
                        groupIdList.Add(groupInfos[i].GroupId.Value);
                    }
                    res++;
                }
                if (res != groupInfos.Length)
                {
                    JwLogger.Error(@"更新Group的数量对不上");
                }
                // Runs once, after all groups, with just the groups that reported a change.
                DeleteTagMaterialRelationship(dBIndex, ELocalMateriayType.GROUP, groupIdList);
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"更新GROUP报错", ex);
                return 0;
            }
        }
        /// <summary>
        /// 高级提价投稿 计划ID
        /// </summary>
        /// <param name="dBIndex"></param>
        /// <param name="xlAccountId"></param>
        /// <param name="accountId"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        internal static int UpdateGroupComposition(DBIndex dBIndex, long xlAccountId, long accountId, int? tag = null)
        {
            try
            {
                // The seven commands below are collected and then run in one call, in this order.
                List<Command> commands = new List<Command>();
                // Replaces the editor row's GroupId xlAccountId with accountId and sets EditorTag
                // to 0; the null state skips the middle pair.
                commands.Add(HuiChuan.GroupEditor.Update(Parameters(HuiChuan.GroupEditor.GroupId, accountId, null, null, HuiChuan.GroupEditor.EditorTag), HuiChuan.GroupEditor.GroupId == xlAccountId));
                // The list row keyed by the old id is removed rather than rewritten.
                commands.Add(HuiChuan.GroupList.Delete(HuiChuan.GroupList.GroupId == xlAccountId));
                // Tag, PlanList, KeywordList and IdeaList rows that point at the old group id are
                // moved to the new one. Inside Parameters, Column == value acts as an assignment;
                // in the second argument it acts as a filter.
                commands.Add(HuiChuan.Tag.Update(new Parameters(HuiChuan.Tag.GroupID == accountId), HuiChuan.Tag.GroupID == xlAccountId));
                commands.Add(HuiChuan.PlanList.Update(new Parameters(HuiChuan.PlanList.GroupId == accountId), HuiChuan.PlanList.GroupId == xlAccountId));
                commands.Add(HuiChuan.KeywordList.Update(new Parameters(HuiChuan.KeywordList.GroupId == accountId), HuiChuan.KeywordList.GroupId == xlAccountId));
                commands.Add(HuiChuan.IdeaList.Update(new Parameters(HuiChuan.IdeaList.GroupId == accountId), HuiChuan.IdeaList.GroupId == xlAccountId));
                // Last, the group's own GROUP tag row is removed. It is keyed by the old id in Id,
                // which the GroupID rewrite above does not change.
                commands.Add(
                HuiChuan.Tag.Delete(
                    HuiChuan.Tag.Id == xlAccountId & HuiChuan.Tag.DataTypes == (int)ELocalMateriayType.GROUP));
                // The single call's result is returned as is, so the number depends on how
                // Operation.ExecuteNonQuery totals the batch.
                return Operation.ExecuteNonQuery(dBIndex, commands.ToArray());
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"高级提价投稿SetupCompositionById 报错", ex);
                return 0;
            }
        }

        /// <summary>
        /// Removes plan rows and their tags; unlike the other delete methods it has no count check
        /// and reports failure as -1.
        /// </summary>
        internal static int DeletePlanList(DBIndex dBIndex, List<long> id)
        {
            try
            {
                // One delete covers every plan id through the array filter.
                var res = HuiChuan.PlanEditor.Delete(HuiChuan.PlanEditor.PlanId == id.ToArray()).ExecuteNonQuery(dBIndex);
                // Removes each plan's own tag row, stored with Id equal to the plan id and the
                // KEYWORD_PLAN type.
                DeleteTagMaterialRelationship(dBIndex, ELocalMateriayType.KEYWORD_PLAN, id);
                // Then removes the other tags that point at these plans through PlanID.
                // KEYWORD_PLAN rows are left out of that filter, and the plans' own KEYWORD_PLAN
                // rows were already removed by Id in the previous call.
                DeleteTagPlanRelationship(dBIndex, id);
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"删除PlanList报错", ex);
                // Failure returns -1, not 0 as in the sibling methods, so callers can tell an
                // error apart from zero deleted rows.
                return -1;
            }
        }
        /// <summary>
        /// 更新计划状态
        /// </summary>
        internal static int UpdatePlanList(DBIndex dBIndex, PlanInfo[] planInfo)
        {
            try
            {
                var res = 0;
                List<long> idList = new List<long>();
                for (int i = 0; i < planInfo.Length; i++)
                {
                    // The enum state becomes an int. A null State leaves state null, and then
                    // Parameters writes only EditorTag = 0 and leaves the stored state as it was.
                    int? state = null;
                    if (planInfo[i].State.HasValue)
                    {
                        state = (int)(planInfo[i].State.Value);
                    }
                    // Runs at once for each plan, as in UpdateGroupList, so an exception mid-loop
                    // leaves earlier plans changed and no tags cleared.
                    var num = HuiChuan.PlanEditor.
                          Update(Parameters(HuiChuan.PlanEditor.EditorTag, HuiChuan.PlanEditor.State, state), HuiChuan.PlanEditor.PlanId == planInfo[i].PlanId)
                          .ExecuteNonQuery(dBIndex);
                    // Only plans whose update reported a change have their KEYWORD_PLAN tags
                    // cleared after the loop; res still counts every plan.
                    if (num > 0)
                    {
                        idList.Add(planInfo[i].PlanId.Value);
                    }
                    res++;
                }

                if (res != planInfo.Length)
                {
                    JwLogger.Error(@"更新PlanList的数量对不上");
                }
                DeleteTagMaterialRelationship(dBIndex, ELocalMateriayType.KEYWORD_PLAN, idList);
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"更新PlanList报错", ex);
                return 0;
            }
        }
        /// <summary>
        /// 忽略投稿计划ID
        /// </summary>
        internal static int IgnoreCampare(DBIndex dBIndex, long xlAccountId, long accountId, int? state)
        {
            try
            {
                // Eleven commands move every local reference from the plan id xlAccountId to
                // accountId, and all of them run in one call at the end.
                List<Command> commands = new List<Command>();
                // The editor row takes accountId in place of xlAccountId, the optional state and
                // EditorTag = 0.
                commands.Add(HuiChuan.PlanEditor.Update(Parameters(HuiChuan.PlanEditor.PlanId, accountId, HuiChuan.PlanEditor.State, state, HuiChuan.PlanEditor.EditorTag), HuiChuan.PlanEditor.PlanId == xlAccountId));
                // The objective and bid-type rows only have their PlanId changed. With no second
                // or third column, this Parameters overload adds no EditorTag reset.
                commands.Add(HuiChuan.PlanEditorObjective.Update(Parameters(HuiChuan.PlanEditorObjective.PlanId, accountId), HuiChuan.PlanEditorObjective.PlanId == xlAccountId));
                commands.Add(HuiChuan.PlanEditorBidType.Update(Parameters(HuiChuan.PlanEditorBidType.PlanId, accountId), HuiChuan.PlanEditorBidType.PlanId == xlAccountId));
                // The plan's list row and its own KEYWORD_PLAN tag under the old id are removed,
                // not rewritten.
                commands.Add(HuiChuan.PlanList.Delete(HuiChuan.PlanList.PlanId == xlAccountId));
                commands.Add(HuiChuan.Tag.Delete(HuiChuan.Tag.Id == xlAccountId & HuiChuan.Tag.DataTypes == (int)ELocalMateriayType.KEYWORD_PLAN));
                // Child rows in KeywordList, Tag, IdeaPubEdit, ProceduralIdeaEditor and IdeaList
                // that point at the old plan through PlanId or PlanID are moved to the new id.
                commands.Add(HuiChuan.KeywordList.Update(new Parameter[] { HuiChuan.KeywordList.PlanId == accountId }, HuiChuan.KeywordList.PlanId == xlAccountId));
                commands.Add(HuiChuan.Tag.Update(new Parameter[] { HuiChuan.Tag.PlanID == accountId }, HuiChuan.Tag.PlanID == xlAccountId));
                commands.Add(HuiChuan.IdeaPubEdit.Update(new Parameter[] { HuiChuan.IdeaPubEdit.PlanId == accountId }, HuiChuan.IdeaPubEdit.PlanId == xlAccountId));
                commands.Add(HuiChuan.ProceduralIdeaEditor.Update(new Parameter[] { HuiChuan.ProceduralIdeaEditor.PlanId == accountId }, HuiChuan.ProceduralIdeaEditor.PlanId == xlAccountId));
                commands.Add(HuiChuan.IdeaList.Update(new Parameter[] { HuiChuan.IdeaList.PlanId == accountId }, HuiChuan.IdeaList.PlanId == xlAccountId));

                // Procedural tag rows are keyed by the plan id in Id, as UpdateProcedural and
                // DeleteProcedural use plan ids for them. The PlanID rewrite above leaves the old
                // value in Id, so this last update sets both columns. Example: a Procedural tag
                // with Id 5 and PlanID 5 gets PlanID 900 in the earlier step and Id 900 here.
                commands.Add(HuiChuan
                    .Tag
                    .Update(
                        new Parameter[] { HuiChuan.Tag.PlanID == accountId, HuiChuan.Tag.Id == accountId },
                        HuiChuan.Tag.Id == xlAccountId
                        & HuiChuan.Tag.DataTypes == (int)ELocalMateriayType.Procedural));
                return Operation.ExecuteNonQuery(dBIndex, commands.ToArray());
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"IgnoreCampare 报错", ex);
                return 0;
            }
        }
        /// <summary>
        /// 删除关键词创意(所有类型)
        /// </summary>
        internal static int DeleteSEMIdea(DBIndex dBIndex, List<long> id)
        {
            try
            {
                // One delete covers every id in SEMIdeaEditor; the matching tags are removed as
                // SEMIDEA material.
                var res = HuiChuan.SEMIdeaEditor.Delete(HuiChuan.SEMIdeaEditor.IdeaId == id.ToArray()).ExecuteNonQuery(dBIndex);
                //对应的生僻词
                DeleteTagMaterialRelationship(dBIndex, ELocalMateriayType.SEMIDEA, id);
                // A mismatch is only logged, and the count returned is what the delete reported.
                if (res != id.Count)
                {
                    JwLogger.Error(@"删除SEMIdea的数量对不上");
                }
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"删除SEMIdea报错", ex);
                return 0;
            }
        }
        /// <summary>
        /// 更新关键词创意
        /// </summary>
        internal static int UpdateSEMIdea(DBIndex dbIndex, IdeaInfo[] idea)
        {
            try
            {
                List<long> idList = new List<long>();
                List<Command> cmds = new List<Command>();
                var res = 0;
                // A null IdeaId throws at .Value inside the loop, before the helper gets any
                // command, and the catch returns 0.
                for (int i = 0; i < idea.Length; i++)
                {
                    int? state = null;
                    if (idea[i].State.HasValue)
                    {
                        state = (int)(idea[i].State.Value);
                    }
                    // Each update sets EditorTag to 0 and writes State only when the idea has one.
                    var command = HuiChuan.SEMIdeaEditor
                         .Update(Parameters(HuiChuan.SEMIdeaEditor.EditorTag, HuiChuan.SEMIdeaEditor.State, state), HuiChuan.SEMIdeaEditor.IdeaId == idea[i].IdeaId.Value);
                    cmds.Add(command);
                    res++;
                    idList.Add(idea[i].IdeaId.Value);
                }
                // Nothing runs in this method: the batch, the ids and the SEMIDEA type go to
                // BCommandHelper.IdeaUpdateUpload, so execution and anything after it are up to
                // that helper.
                BCommandHelper.IdeaUpdateUpload(cmds, idList, ELocalMateriayType.SEMIDEA, dbIndex);
                if (res != idea.Length)
                {
                    JwLogger.Error(@"更新SEMIdea的数量对不上");
                }
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"更新SEMIdea报错", ex);
                return 0;
            }
        }
        /// <summary>
        /// Same queueing shape as Update2Complete_Keyword, for SEMIdeaEditor, but the state
        /// argument has no effect on the queued command.
        /// </summary>
        internal static int Update2Complete(List<long> idList, List<Command> commands, DBIndex dBIndex, long ideaId, long xiaoluIdeaId, int? state)
        {
            try
            {
                // Replaces whatever state the caller passed, so every SEM creative queued here
                // gets 4.
                state = 4;
                //状态
                var com = HuiChuan.SEMIdeaEditor
    .Update(Parameters(HuiChuan.SEMIdeaEditor.IdeaId, xiaoluIdeaId, HuiChuan.SEMIdeaEditor.State, state, HuiChuan.SEMIdeaEditor.EditorTag), HuiChuan.SEMIdeaEditor.IdeaId == ideaId);
                commands.Add(com);
                idList.Add(ideaId);
                return 1;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"更新SEMIdea报错", ex);
                return 0;
            }
        }
        /// <summary>
        /// 删除创意(图片、视频类型)
        /// </summary>
        internal static int DeleteIdeaMaterial(DBIndex dBIndex, List<long> id, ELocalMateriayType type)
        {
            try
            {
                var res = 0;
                // Each case removes rows from that type's own editor table and then clears tags of
                // the same type. A type with no case removes nothing and clears no tags, so res
                // stays 0 and any non-empty list reaches the mismatch log below.
                switch (type)
                {
                    case ELocalMateriayType.IDEA_BIGPIC:
                        res = HuiChuan.IdeaBigPicEditor.Delete(HuiChuan.IdeaBigPicEditor.IdeaId == id.ToArray()).ExecuteNonQuery(dBIndex);
                        DeleteTagMaterialRelationship(dBIndex, type, id);
                        break;
                    case ELocalMateriayType.IDEA_SMALLPIC:
                        res = HuiChuan.IdeaSmallPicEditor.Delete(HuiChuan.IdeaSmallPicEditor.IdeaId == id.ToArray()).ExecuteNonQuery(dBIndex);
                        DeleteTagMaterialRelationship(dBIndex, type, id);
                        break;
                    case ELocalMateriayType.IDEA_THREEPIC:
                        res = HuiChuan.IdeaThreePicEditor.Delete(HuiChuan.IdeaThreePicEditor.IdeaId == id.ToArray()).ExecuteNonQuery(dBIndex);
                        DeleteTagMaterialRelationship(dBIndex, type, id);
                        break;
                    case ELocalMateriayType.IDEA_VERPIC:
                        res = HuiChuan.IdeaVerPicEditor.Delete(HuiChuan.IdeaVerPicEditor.IdeaId == id.ToArray()).ExecuteNonQuery(dBIndex);
                        DeleteTagMaterialRelationship(dBIndex, type, id);
                        break;
                    case ELocalMateriayType.IDEA_HORVIDEO:
                        res = HuiChuan.IdeaHorVideoEditor.Delete(HuiChuan.IdeaHorVideoEditor.IdeaId == id.ToArray()).ExecuteNonQuery(dBIndex);
                        DeleteTagMaterialRelationship(dBIndex, type, id);
                        break;
                    case ELocalMateriayType.IDEA_VERVIDEO:
                        res = HuiChuan.IdeaVerVideoEditor.Delete(HuiChuan.IdeaVerVideoEditor.IdeaId == id.ToArray()).ExecuteNonQuery(dBIndex);
                        DeleteTagMaterialRelationship(dBIndex, type, id);
                        break;
                    case ELocalMateriayType.IDEA_TOPVIEW_VERVIDEO:
                        res = HuiChuan.IdeaTopViewVerVideoEditor.Delete(HuiChuan.IdeaTopViewVerVideoEditor.IdeaId == id.ToArray()).ExecuteNonQuery(dBIndex);
                        DeleteTagMaterialRelationship(dBIndex, type, id);
                        break;
                }
                // Shares its log text with the SEM creative methods, so the message does not show
                // which picture or video type fell short.
                if (res != id.Count)
                {
                    JwLogger.Error(@"删除SEMIdea的数量对不上");
                }
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"删除SEMIdea报错", ex);
                return 0;
            }
        }
        /// <summary>
        /// 更新创意(图片、视频类型)
        /// </summary>
        internal static int UpdateIdeaMaterial(DBIndex dBIndex, IdeaInfo[] objects, List<long> planIdList, ELocalMateriayType type)
        {
            try
            {
                List<long> idList = new List<long>();
                List<Command> commands = new List<Command>();
                var res = 0;
                // Plan ids of the updated ideas that also appear in planIdList, one entry per
                // matching idea, so the same plan can be listed more than once.
                List<long> matchedPlanIdList = new List<long>();
                for (int i = 0; i < objects.Length; i++)
                {
                    int? state = null;
                    if (objects[i].State.HasValue)
                    {
                        state = (int)(objects[i].State.Value);
                    }
                    // A type with no case adds no command, yet the idea is still counted in res
                    // and its id still goes into idList.
                    switch (type)
                    {
                        case ELocalMateriayType.IDEA_BIGPIC:
                            commands.Add(HuiChuan.IdeaBigPicEditor.Update(Parameters(HuiChuan.IdeaBigPicEditor.EditorTag, HuiChuan.IdeaBigPicEditor.State, state), HuiChuan.IdeaBigPicEditor.IdeaId == objects[i].IdeaId.Value));
                            break;
                        case ELocalMateriayType.IDEA_SMALLPIC:
                            commands.Add(HuiChuan.IdeaSmallPicEditor.Update(Parameters(HuiChuan.IdeaSmallPicEditor.EditorTag, HuiChuan.IdeaSmallPicEditor.State, state), HuiChuan.IdeaSmallPicEditor.IdeaId == objects[i].IdeaId.Value));
                            break;
                        case ELocalMateriayType.IDEA_THREEPIC:
                            commands.Add(HuiChuan.IdeaThreePicEditor.Update(Parameters(HuiChuan.IdeaThreePicEditor.EditorTag, HuiChuan.IdeaThreePicEditor.State, state), HuiChuan.IdeaThreePicEditor.IdeaId == objects[i].IdeaId.Value));
                            break;
                        case ELocalMateriayType.IDEA_VERPIC:
                            commands.Add(HuiChuan.IdeaVerPicEditor.Update(Parameters(HuiChuan.IdeaVerPicEditor.EditorTag, HuiChuan.IdeaVerPicEditor.State, state), HuiChuan.IdeaVerPicEditor.IdeaId == objects[i].IdeaId.Value));
                            break;
                        case ELocalMateriayType.IDEA_HORVIDEO:
                            commands.Add(HuiChuan.IdeaHorVideoEditor.Update(Parameters(HuiChuan.IdeaHorVideoEditor.EditorTag, HuiChuan.IdeaHorVideoEditor.State, state), HuiChuan.IdeaHorVideoEditor.IdeaId == objects[i].IdeaId.Value));
                            break;
                        case ELocalMateriayType.IDEA_VERVIDEO:
                            commands.Add(HuiChuan.IdeaVerVideoEditor.Update(Parameters(HuiChuan.IdeaVerVideoEditor.EditorTag, HuiChuan.IdeaVerVideoEditor.State, state), HuiChuan.IdeaVerVideoEditor.IdeaId == objects[i].IdeaId.Value));
                            break;
                        case ELocalMateriayType.IDEA_TOPVIEW_VERVIDEO:
                            commands.Add(HuiChuan.IdeaTopViewVerVideoEditor.Update(Parameters(HuiChuan.IdeaTopViewVerVideoEditor.EditorTag, HuiChuan.IdeaTopViewVerVideoEditor.State, state), HuiChuan.IdeaTopViewVerVideoEditor.IdeaId == objects[i].IdeaId.Value));
                            break;
                    }
                    res++;
                    // PlanId.Value throws for an idea with no plan; like a null IdeaId, this
                    // aborts the method before the helper receives any command.
                    if (planIdList.Contains(objects[i].PlanId.Value))
                    {
                        matchedPlanIdList.Add(objects[i].PlanId.Value);
                    }
                    idList.Add(objects[i].IdeaId.Value);
                }
                if (res != objects.Length)
                {
                    JwLogger.Error(@"更新SEMIdea的数量对不上");
                }
                // The batch and ids go to BCommandHelper.IdeaUpdateUpload with the same type; this
                // method does not run them itself.
                BCommandHelper.IdeaUpdateUpload(commands, idList, type, dBIndex);
                // The resets run only when at least one idea belongs to a listed plan. Example:
                // ideas 1 (plan 10) and 2 (plan 20) with planIdList [10] give matched [10];
                // IdeaPubEdit rows of plan 10 are reset, and the editor reset then covers both
                // ideas 1 and 2, because it takes the whole idList.
                if (matchedPlanIdList.Count > 0)
                {
                    // Both resets run at once, each as its own statement, outside the batch handed
                    // to the helper.
                    ResetIdeaPubEditorTag(dBIndex, matchedPlanIdList);
                    ResetIdeaEditorTag(dBIndex, idList, type);
                }
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"更新SEMIdea报错", ex);
                return 0;
            }
        }
        /// <summary>
        /// Sets EditorTag to 0 on every IdeaPubEdit row whose PlanId is in the list, in one
        /// statement; repeated plan ids only repeat a value in the filter.
        /// </summary>
        private static void ResetIdeaPubEditorTag(DBIndex dBIndex, List<long> planIdList)
        {
            var command = HuiChuan.IdeaPubEdit.Update(new Parameter[] { HuiChuan.IdeaPubEdit.EditorTag == 0 });
            // The filter is set after the command is built and has to be in place before
            // ExecuteNonQuery.
            command.WhereBuilder = HuiChuan.IdeaPubEdit.PlanId == planIdList.ToArray();
            command.ExecuteNonQuery(dBIndex);
        }
        /// <summary>
        /// Sets the ResetTagColumnName column to 0 for the given ideas in the editor table mapped
        /// to type.
        /// </summary>
        private static void ResetIdeaEditorTag(DBIndex dBIndex, List<long> idList, ELocalMateriayType type)
        {
            Table table;
            // Types missing from IdeaEditorTables return without touching anything.
            if (!IdeaEditorTables.TryGetValue(type, out table))
            {
                return;
            }
            // Columns are found by name at run time: the reset column through the constant and the
            // id column through the text IdeaId, so the mapped table must define both.
            var columns = table.GetColumns();
            var resetColumn = columns.Find(c => c.Name == ResetTagColumnName);
            var idColumn = columns.Find(c => c.Name == nameof(IdeaInfo.IdeaId));
            // Same build-then-filter order as ResetIdeaPubEditorTag: first set the column to 0,
            // then limit it to the given idea ids.
            var command = table.Update(new Parameter[] { resetColumn == 0 });
            command.WhereBuilder = idColumn == idList.ToArray();
            command.ExecuteNonQuery(dBIndex);
        }
        /// <summary>
        /// Queues the id change for one picture or video creative in the editor table for its type,
        /// passing state through unchanged and setting EditorTag to 0. For a type with no case
        /// nothing is queued, but ideaId still goes into idList and 1 is returned.
        /// </summary>
        internal static int Update2Complete_Idea(List<long> idList, List<Command> commands, DBIndex dBIndex, long ideaId, long xiaoluIdeaId, int? state, ELocalMateriayType type)
        {
            try
            {
                switch (type)
                {
                    case ELocalMateriayType.IDEA_BIGPIC:
                        commands.Add(HuiChuan.IdeaBigPicEditor.Update(Parameters(HuiChuan.IdeaBigPicEditor.IdeaId, xiaoluIdeaId, HuiChuan.IdeaBigPicEditor.State, state, HuiChuan.IdeaBigPicEditor.EditorTag), HuiChuan.IdeaBigPicEditor.IdeaId == ideaId));
                        break;
                    case ELocalMateriayType.IDEA_SMALLPIC:
                        commands.Add(HuiChuan.IdeaSmallPicEditor.Update(Parameters(HuiChuan.IdeaSmallPicEditor.IdeaId, xiaoluIdeaId, HuiChuan.IdeaSmallPicEditor.State, state, HuiChuan.IdeaSmallPicEditor.EditorTag), HuiChuan.IdeaSmallPicEditor.IdeaId == ideaId));
                        break;
                    case ELocalMateriayType.IDEA_THREEPIC:
                        commands.Add(HuiChuan.IdeaThreePicEditor.Update(Parameters(HuiChuan.IdeaThreePicEditor.IdeaId, xiaoluIdeaId, HuiChuan.IdeaThreePicEditor.State, state, HuiChuan.IdeaThreePicEditor.EditorTag), HuiChuan.IdeaThreePicEditor.IdeaId == ideaId));
                        break;
                    case ELocalMateriayType.IDEA_VERPIC:
                        commands.Add(HuiChuan.IdeaVerPicEditor.Update(Parameters(HuiChuan.IdeaVerPicEditor.IdeaId, xiaoluIdeaId, HuiChuan.IdeaVerPicEditor.State, state, HuiChuan.IdeaVerPicEditor.EditorTag), HuiChuan.IdeaVerPicEditor.IdeaId == ideaId));
                        break;
                    case ELocalMateriayType.IDEA_HORVIDEO:
                        commands.Add(HuiChuan.IdeaHorVideoEditor.Update(Parameters(HuiChuan.IdeaHorVideoEditor.IdeaId, xiaoluIdeaId, HuiChuan.IdeaHorVideoEditor.State, state, HuiChuan.IdeaHorVideoEditor.EditorTag), HuiChuan.IdeaHorVideoEditor.IdeaId == ideaId));
                        break;
                    case ELocalMateriayType.IDEA_VERVIDEO:
                        commands.Add(HuiChuan.IdeaVerVideoEditor.Update(Parameters(HuiChuan.IdeaVerVideoEditor.IdeaId, xiaoluIdeaId, HuiChuan.IdeaVerVideoEditor.State, state, HuiChuan.IdeaVerVideoEditor.EditorTag), HuiChuan.IdeaVerVideoEditor.IdeaId == ideaId));
                        break;
                    case ELocalMateriayType.IDEA_TOPVIEW_VERVIDEO:
                        commands.Add(HuiChuan.IdeaTopViewVerVideoEditor.Update(Parameters(HuiChuan.IdeaTopViewVerVideoEditor.IdeaId, xiaoluIdeaId, HuiChuan.IdeaTopViewVerVideoEditor.State, state, HuiChuan.IdeaTopViewVerVideoEditor.EditorTag), HuiChuan.IdeaTopViewVerVideoEditor.IdeaId == ideaId));
                        break;
                }
                idList.Add(ideaId);
                return 1;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"更新SEMIdea报错", ex);
                return 0;
            }
        }
        // FastAdd.InitiateRequests's name for UpdateProcedural (the published procedural creatives' local rows).
        internal static int SavePlan(DBIndex dBIndex, ProceduralIdeaInfo[] objects) => UpdateProcedural(dBIndex, objects);
        /// <summary>
        /// 更新大智投稿，并且返回是否更新成功
        /// </summary>
        internal static int UpdateProcedural(DBIndex dBIndex, ProceduralIdeaInfo[] objects)
        {
            try
            {
                List<Command> commands = new List<Command>();
                List<long> planIdList = new List<long>();
                // Each creative becomes one insert-or-update, and its row is matched by PlanId
                // rather than by a creative id.
                foreach (var ideaInfo in objects)
                {
                    planIdList.Add(ideaInfo.PlanId);
                    // dBIndex.ID is passed along as the account id stored inside each video entry
                    // built from the components.
                    var upd = ProceduralToModifyParameters(ideaInfo, dBIndex.ID);
                    var command = HuiChuan.ProceduralIdeaEditor.InsertOrUpdate(upd);
                    // The filter set after building the command is the one the insert-or-update
                    // matches on.
                    command.WhereBuilder = HuiChuan.ProceduralIdeaEditor.PlanId == ideaInfo.PlanId;
                    commands.Add(command);
                }
                // The whole batch runs in one call, and its result is not checked.
                Operation.ExecuteNonQuery(dBIndex, commands.ToArray());
                // Procedural tags are keyed by plan id, so the same plan ids clear them.
                DeleteTagMaterialRelationship(dBIndex, ELocalMateriayType.Procedural, planIdList);
                // Returns the number of creatives given, duplicates included, not a database
                // count.
                return planIdList.Count;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"大智培投稿保存失败", ex);
                return 0;
            }
        }
        /// <summary>
        /// Returns nothing: a failure is only logged, so the caller never learns whether the rows
        /// or their Procedural tags were removed.
        /// </summary>
        internal static void DeleteProcedural(DBIndex dBIndex, List<long> planIdList)
        {
            try
            {
                HuiChuan.ProceduralIdeaEditor.Delete(HuiChuan.ProceduralIdeaEditor.PlanId == planIdList.ToArray()).ExecuteNonQuery(dBIndex);
                DeleteTagMaterialRelationship(dBIndex, ELocalMateriayType.Procedural, planIdList);
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"删除大智培投稿", ex);
            }
        }
        /// <summary>
        /// 大智投稿result转model
        /// </summary>
        /// <param name="ideaInfo"></param>
        /// <returns></returns>
        private static ParameterArray ProceduralToModifyParameters(ProceduralIdeaInfo ideaInfo, long accId)
        {
            // Builds the column values for one ProceduralIdeaEditor row from a creative and its
            // components.
            var modifyParameters = new ParameterArray();

            // These five base columns are always set, even when the creative has no components.
            modifyParameters.Add(HuiChuan.ProceduralIdeaEditor.PlanId, ideaInfo.PlanId);
            modifyParameters.Add(HuiChuan.ProceduralIdeaEditor.ClickMonitorUrl, ideaInfo.ClickMonitorUrl);
            modifyParameters.Add(HuiChuan.ProceduralIdeaEditor.Label, ideaInfo.Label);
            modifyParameters.Add(HuiChuan.ProceduralIdeaEditor.Industry, ideaInfo.Industry);
            modifyParameters.Add(HuiChuan.ProceduralIdeaEditor.LogoId, ideaInfo.LogoId);
            // With null or empty ComponentTypes, none of the component columns below (raw lists,
            // extracted contents or counts) is added to the parameters at all.
            if (ideaInfo.ComponentTypes != null && ideaInfo.ComponentTypes.Length > 0)
            {
                // Components are grouped by StyleType and each group is routed by its key in the
                // switch; keys with no case are dropped.
                var gbValues = ideaInfo.ComponentTypes.GroupBy(i => i.StyleType);
                List<ComponentTypes> titleList = new List<ComponentTypes>();
                List<ComponentTypes> threePicList = new List<ComponentTypes>();
                List<ComponentTypes> videoList = new List<ComponentTypes>();
                List<ComponentTypes> picList = new List<ComponentTypes>();

                string titleResults = null;
                int titleCount = 0;

                string picResults = null;

                string threePicResults = null;
                string videoResults = null;
                string commonResults = null;
                foreach (var item in gbValues)
                {
                    switch (item.Key)
                    {
                        // Titles: the raw components are kept, and each Content is deserialized to
                        // pull out c_text. A Content that deserializes to null adds no text.
                        case 100080:
                            titleList.AddRange(item.ToList());

                            List<string> temp = new List<string>();
                            foreach (var value in item.ToArray())
                            {
                                var titleResult = MyJson.Deserialize<ProceduralIdeaModel.Procedural_Titles>(value.Content);
                                if (titleResult != null)
                                {
                                    temp.Add(titleResult.c_text);
                                }
                            }
                            titleResults = MyJson.SerializeObjectIgnoreNull(temp);
                            // titleCount counts every component of this style, including those
                            // whose text was skipped. Example: three titles where one deserializes
                            // to null give two texts in titleResults and a count of 3.
                            titleCount = item.Count();
                            break;
                        // Three style keys share the single-picture list.
                        case 101080:
                        case 101081:
                        case 101082:
                            picList.AddRange(item.ToList());
                            break;
                        case 105080:
                            threePicList.AddRange(item.ToList());
                            break;
                        // Two style keys share the video list; each video entry later records
                        // which of the two it came from.
                        case 105081:
                        case 105082:
                            videoList.AddRange(item.ToList());
                            break;
                        // Only the first component of this style is serialized, whole, into
                        // CommonSource; any others with the same key are ignored.
                        case 105084:
                            commonResults = MyJson.SerializeObjectIgnoreNull(item?.First());
                            break;
                        default:
                            break;
                    }
                }
                // Single pictures: each Content that deserializes contributes its c_image_url,
                // giving a JSON array of URLs.
                if (picList.Count > 0)
                {
                    List<string> temp = new List<string>();
                    foreach (var item in picList.ToArray())
                    {
                        var picResult = MyJson.Deserialize<ProceduralIdeaModel.Procedural_Pics>(item.Content);
                        if (picResult != null)
                        {
                            temp.Add(picResult.c_image_url);
                        }
                    }
                    picResults = MyJson.SerializeObjectIgnoreNull(temp);
                }
                // Each three-picture component becomes an inner list of three URLs in the order 1,
                // 2, 3, so the result is an array of arrays. The inner list holds three entries
                // even when one of the URLs is null.
                if (threePicList.Count > 0)
                {
                    List<List<string>> temp = new List<List<string>>();
                    foreach (var item in threePicList.ToArray())
                    {
                        var threePicResult = MyJson.Deserialize<ProceduralIdeaModel.Procedural_ThreePics>(item.Content);
                        if (threePicResult != null)
                        {
                            List<string> temp2 = new List<string>();
                            temp2.Add(threePicResult.c_image_url_picture_1);
                            temp2.Add(threePicResult.c_image_url_picture_2);
                            temp2.Add(threePicResult.c_image_url_picture_3);
                            temp.Add(temp2);
                        }

                    }
                    threePicResults = MyJson.SerializeObjectIgnoreNull(temp);
                }
                // Video components become editor entries that carry accId and their StyleType as
                // text; PicUrl and VideoPicUrl both take c_image_url_video_1.
                if (videoList.Count > 0)
                {
                    List<ProceduralIdeaModel.Procedural_VideoEditor> temp = new List<ProceduralIdeaModel.Procedural_VideoEditor>();
                    foreach (var item in videoList.ToArray())
                    {
                        var videoResult = MyJson.Deserialize<ProceduralIdeaModel.Procedural_Videos>(item.Content);
                        if (videoResult != null)
                        {
                            temp.Add(new ProceduralIdeaModel.Procedural_VideoEditor()
                            {
                                AccId = accId,
                                VideoId = videoResult.c_video_id_video_1,
                                PicUrl = videoResult.c_image_url_video_1,
                                VideoPicUrl = videoResult.c_image_url_video_1,
                                VideoUrl = videoResult.c_video_video_1,
                                VideoStyle = item.StyleType.ToString(),
                            });
                        }
                    }
                    videoResults = MyJson.SerializeObjectIgnoreNull(temp);
                }
                // The raw component lists go into Titles, Pics, Videos and ThreePics, and the
                // extracted values go into the Content columns. An empty list is still serialized
                // and written.
                modifyParameters.Add(HuiChuan.ProceduralIdeaEditor.Titles, MyJson.SerializeObjectIgnoreNull(titleList));
                modifyParameters.Add(HuiChuan.ProceduralIdeaEditor.Pics, MyJson.SerializeObjectIgnoreNull(picList));
                modifyParameters.Add(HuiChuan.ProceduralIdeaEditor.Videos, MyJson.SerializeObjectIgnoreNull(videoList));
                modifyParameters.Add(HuiChuan.ProceduralIdeaEditor.ThreePics, MyJson.SerializeObjectIgnoreNull(threePicList));

                // For a style with no components, its content stays null while its count is
                // written as 0.
                modifyParameters.Add(HuiChuan.ProceduralIdeaEditor.TitleContent, titleResults);
                modifyParameters.Add(HuiChuan.ProceduralIdeaEditor.TitlesCount, titleCount);

                modifyParameters.Add(HuiChuan.ProceduralIdeaEditor.PicContent, picResults);
                // Counts come from the raw lists, so, as with titles, components whose Content
                // deserialized to null are still counted.
                modifyParameters.Add(HuiChuan.ProceduralIdeaEditor.PicsCount, picList.Count);

                modifyParameters.Add(HuiChuan.ProceduralIdeaEditor.ThreePicContent, threePicResults);
                modifyParameters.Add(HuiChuan.ProceduralIdeaEditor.ThreePicsCount, threePicList.Count);

                modifyParameters.Add(HuiChuan.ProceduralIdeaEditor.VideoContent, videoResults);
                modifyParameters.Add(HuiChuan.ProceduralIdeaEditor.VideosCount, videoList.Count);

                // CommonSource stays null unless a component of the 105084 style was present.
                modifyParameters.Add(HuiChuan.ProceduralIdeaEditor.CommonSource, commonResults);
            }
            return modifyParameters;
        }

        /// <summary>
        /// 删除SEM短创意（公用方法）
        /// </summary>
        internal static int DeleteSEM_SEQ(DBIndex dBIndex, List<long> id)
        {
            try
            {
                // One delete covers every id in SEMSeniorHunterEditor; the matching tags are
                // removed as SEMIDEA_SEQ material.
                var res = HuiChuan.SEMSeniorHunterEditor.Delete(HuiChuan.SEMSeniorHunterEditor.IdeaId == id.ToArray()).ExecuteNonQuery(dBIndex);
                //对应的生僻词
                DeleteTagMaterialRelationship(dBIndex, ELocalMateriayType.SEMIDEA_SEQ, id);
                if (res != id.Count)
                {
                    JwLogger.Error(@"删除SEMIdea的数量对不上");
                }
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"删除SEMIdea报错", ex);
                return 0;
            }
        }

        /// <summary>
        /// SEM短创意（公用方法）
        /// </summary>
        internal static int UpdateSEM_SEQ(DBIndex dBIndex, IdeaInfo[] objects)
        {
            try
            {
                List<long> idList = new List<long>();
                List<Command> commands = new List<Command>();
                var res = 0;
                // Same shape as UpdateSEMIdea, against SEMSeniorHunterEditor.
                for (int i = 0; i < objects.Length; i++)
                {
                    int? state = null;
                    if (objects[i].State.HasValue)
                    {
                        state = (int)(objects[i].State.Value);
                    }
                    // EditorTag is set to 0, and State is written only when the idea has one.
                    commands.Add(HuiChuan.SEMSeniorHunterEditor.Update(Parameters(HuiChuan.SEMSeniorHunterEditor.EditorTag, HuiChuan.SEMSeniorHunterEditor.State, state), HuiChuan.SEMSeniorHunterEditor.IdeaId == objects[i].IdeaId.Value));
                    res++;
                    idList.Add(objects[i].IdeaId.Value);
                }
                // The batch goes to BCommandHelper.IdeaUpdateUpload with the SEMIDEA_SEQ type;
                // nothing runs here.
                BCommandHelper.IdeaUpdateUpload(commands, idList, ELocalMateriayType.SEMIDEA_SEQ, dBIndex);
                if (res != objects.Length)
                {
                    JwLogger.Error(@"更新SEMIdea的数量对不上");
                }
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"更新SEMIdea报错", ex);
                return 0;
            }
        }
        /// <summary>
        /// Queues the id change for one SEMSeniorHunterEditor row; the caller runs the batch.
        /// </summary>
        internal static int Update2Complete_Seq(List<long> idList, List<Command> commands, DBIndex dBIndex, long ideaId, long xiaoluIdeaId, int? state)
        {
            try
            {
                // The caller's state is replaced, so every row queued here gets 4.
                state = 4;
                //状态
                var com = HuiChuan.SEMSeniorHunterEditor
                    .Update(Parameters(HuiChuan.SEMSeniorHunterEditor.IdeaId, xiaoluIdeaId, HuiChuan.SEMSeniorHunterEditor.State, state, HuiChuan.SEMSeniorHunterEditor.EditorTag), HuiChuan.SEMSeniorHunterEditor.IdeaId == ideaId);
                commands.Add(com);
                idList.Add(ideaId);
                return 1;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"更新SEMIdea报错", ex);
                return 0;
            }
        }
        /// <summary>
        /// 删除SEM短创意标题摘要
        /// </summary>
        internal static int DeleteSEM_Seq_TagAbstract(DBIndex dBIndex, List<long> id)
        {
            try
            {
                // One delete covers every id in SEMTagAbstractEditor; the matching tags are
                // removed as SEM_SEQ_TagAbstract material.
                var res = HuiChuan.SEMTagAbstractEditor.Delete(HuiChuan.SEMTagAbstractEditor.IdeaId == id.ToArray()).ExecuteNonQuery(dBIndex);
                DeleteTagMaterialRelationship(dBIndex, ELocalMateriayType.SEM_SEQ_TagAbstract, id);
                if (res != id.Count)
                {
                    JwLogger.Error(@"删除SEMIdea的数量对不上");
                }
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"删除SEMIdea报错", ex);
                return 0;
            }
        }



        /// <summary>
        /// SEM短创意标题摘要
        /// </summary>
        internal static int UpdateSEM_Seq_TagAbstract(DBIndex dBIndex, IdeaInfo[] objects)
        {
            try
            {
                List<Command> commands = new List<Command>();
                List<long> idList = new List<long>();
                var res = 0;
                for (int i = 0; i < objects.Length; i++)
                {
                    int? state = null;
                    if (objects[i].State.HasValue)
                    {
                        state = (int)(objects[i].State.Value);
                    }
                    // EditorTag is set to 0, and State is written only when the idea has one.
                    commands.Add(HuiChuan.SEMTagAbstractEditor.Update(Parameters(HuiChuan.SEMTagAbstractEditor.EditorTag, HuiChuan.SEMTagAbstractEditor.State, state), HuiChuan.SEMTagAbstractEditor.IdeaId == objects[i].IdeaId.Value));
                    res++;
                    idList.Add(objects[i].IdeaId.Value);
                }
                if (res != objects.Length)
                {
                    JwLogger.Error(@"更新SEMIdea的数量对不上");
                }
                // Here the count check comes before the hand-off, so the order of the log and the
                // helper's work differs from UpdateSEM_SEQ.
                BCommandHelper.IdeaUpdateUpload(commands, idList, ELocalMateriayType.SEM_SEQ_TagAbstract, dBIndex);
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"更新SEMIdea报错", ex);
                return 0;
            }
        }


        /// <summary>
        /// Queues the id change for one SEMTagAbstractEditor row; the caller runs the batch.
        /// </summary>
        internal static int Update2Complete_Seq_TagAbstract(List<long> idList, List<Command> commands, DBIndex dBIndex, long ideaId, long xiaoluIdeaId, int? state)
        {
            try
            {
                // The caller's state is replaced, so every row queued here gets 4.
                state = 4;
                //状态
                var com = HuiChuan.SEMTagAbstractEditor
    .Update(Parameters(HuiChuan.SEMTagAbstractEditor.IdeaId, xiaoluIdeaId, HuiChuan.SEMTagAbstractEditor.State, state, HuiChuan.SEMTagAbstractEditor.EditorTag), HuiChuan.SEMTagAbstractEditor.IdeaId == ideaId);
                commands.Add(com);
                idList.Add(ideaId);
                return 1;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"更新SEMIdea报错", ex);
                return 0;
            }
        }

        /// <summary>
        /// 删除SEM短创意子链
        /// </summary>
        internal static int DeleteSEM_Seq_Child(DBIndex dBIndex, List<long> id)
        {
            try
            {
                // One delete covers every id in SEMSeniorSubChainEditor; the matching tags are
                // removed as SEM_SEQ_CHILD material.
                var res = HuiChuan.SEMSeniorSubChainEditor.Delete(HuiChuan.SEMSeniorSubChainEditor.IdeaId == id.ToArray()).ExecuteNonQuery(dBIndex);
                DeleteTagMaterialRelationship(dBIndex, ELocalMateriayType.SEM_SEQ_CHILD, id);
                if (res != id.Count)
                {
                    JwLogger.Error(@"删除SEMIdea的数量对不上");
                }
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"删除SEMIdea报错", ex);
                return 0;
            }
        }
        /// <summary>
        /// SEM短创意子链
        /// </summary>
        internal static int UpdateSEM_Seq_Child(DBIndex dBIndex, IdeaInfo[] objects)
        {
            try
            {
                List<Command> commands = new List<Command>();
                List<long> idList = new List<long>();
                var res = 0;
                for (int i = 0; i < objects.Length; i++)
                {
                    int? state = null;
                    if (objects[i].State.HasValue)
                    {
                        state = (int)(objects[i].State.Value);
                    }
                    // EditorTag is set to 0, and State is written only when the idea has one.
                    commands.Add(HuiChuan.SEMSeniorSubChainEditor.Update(Parameters(HuiChuan.SEMSeniorSubChainEditor.EditorTag, HuiChuan.SEMSeniorSubChainEditor.State, state), HuiChuan.SEMSeniorSubChainEditor.IdeaId == objects[i].IdeaId.Value));
                    res++;
                    idList.Add(objects[i].IdeaId.Value);
                }
                if (res != objects.Length)
                {
                    JwLogger.Error(@"更新SEMIdea的数量对不上");
                }
                // The batch goes to BCommandHelper.IdeaUpdateUpload with the SEM_SEQ_CHILD type;
                // nothing runs here.
                BCommandHelper.IdeaUpdateUpload(commands, idList, ELocalMateriayType.SEM_SEQ_CHILD, dBIndex);
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"更新SEMIdea报错", ex);
                return 0;
            }
        }
        /// <summary>
        /// Queues the id change for one SEMSeniorSubChainEditor row; the caller runs the batch.
        /// </summary>
        internal static int Update2Complete_Seq_Child(List<long> idList, List<Command> commands, DBIndex dBIndex, long ideaId, long xiaoluIdeaId, int? state)
        {
            try
            {
                // The caller's state is replaced, so every row queued here gets 4.
                state = 4;
                //状态
                var com = HuiChuan.SEMSeniorSubChainEditor
   .Update(Parameters(HuiChuan.SEMSeniorSubChainEditor.IdeaId, xiaoluIdeaId, HuiChuan.SEMSeniorSubChainEditor.State, state, HuiChuan.SEMSeniorSubChainEditor.EditorTag), HuiChuan.SEMSeniorSubChainEditor.IdeaId == ideaId);
                commands.Add(com);
                idList.Add(ideaId);
                return 1;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"更新SEMIdea报错", ex);
                return 0;
            }
        }

        /// <summary>
        /// 删除类型材料
        /// </summary>
        internal static int DeleteViewTypeMaterial(DBIndex dbIndex, List<long> id, Table table, ELocalMateriayType type)
        {
            try
            {
                // The id column is looked up by the name IdeaId on whatever table is passed, so
                // any table used here must have that column.
                var res = table.Delete(table[nameof(IdeaInfo.IdeaId)] == id.ToArray()).ExecuteNonQuery(dbIndex);
                //对应的生僻词
                DeleteTagMaterialRelationship(dbIndex, type, id);
                if (res != id.Count)
                {
                    // The log text starts with the type's GetAttachBinderData value, so the
                    // message names the material.
                    JwLogger.Error(type.GetAttachBinderData() + @"的数量对不上");
                }
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"删除SEMIdea报错", ex);
                return 0;
            }
        }

        // UploadTemplateManager's names for the view-type creatives' local saves: the edited, the added and the deleted.
        internal static int SaveModifySembotIdea(DBIndex dBIndex, IdeaInfo[] objects, Table table, ELocalMateriayType type) => UpdateViewTypeMaterial(dBIndex, objects, table, type);
        /// <summary>
        /// Pass-through to UpdateViewTypeMaterial2Oper with every argument in the same order.
        /// </summary>
        internal static int SaveAddSembotIdea(List<long> idList, List<Command> commands, DBIndex dBIndex, long ideaId, long xiaoluIdeaId, int? state, Table table, ELocalMateriayType type)
            => UpdateViewTypeMaterial2Oper(idList, commands, dBIndex, ideaId, xiaoluIdeaId, state, table, type);
        /// <summary>
        /// Pass-through to DeleteViewTypeMaterial.
        /// </summary>
        internal static int DelSembotIdea(DBIndex dbIndex, List<long> id, Table table, ELocalMateriayType type) => DeleteViewTypeMaterial(dbIndex, id, table, type);
        /// <summary>
        /// 更新类型创意模式
        /// </summary>
        internal static int UpdateViewTypeMaterial(DBIndex dBIndex, IdeaInfo[] objects, Table table, ELocalMateriayType type)
        {
            try
            {
                List<long> idList = new List<long>();
                List<Command> commands = new List<Command>();
                var res = 0;
                for (int i = 0; i < objects.Length; i++)
                {
                    int? state = null;
                    if (objects[i].State.HasValue)
                    {
                        state = (int)(objects[i].State.Value);
                    }
                    // nameof gives the plain names EditorTag and State, which the string overload
                    // of Parameters resolves on the passed table; IdeaBigPicEditor only supplies
                    // the name. The table therefore needs EditorTag, State and IdeaId columns.
                    commands.Add(table.Update(Parameters(nameof(HuiChuan.IdeaBigPicEditor.EditorTag), nameof(IdeaInfo.State), state, table), table[nameof(IdeaInfo.IdeaId)] == objects[i].IdeaId.Value));
                    res++;
                    idList.Add(objects[i].IdeaId.Value);
                }
                if (res != objects.Length)
                {
                    JwLogger.Error(type.GetAttachBinderData() + @"的数量对不上");
                }
                // The batch goes to BCommandHelper.IdeaUpdateUpload with the caller's type;
                // nothing runs here.
                BCommandHelper.IdeaUpdateUpload(commands, idList, type, dBIndex);
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"更新SEMIdea报错", ex);
                return 0;
            }
        }
        /// <summary>
        /// 更新类型创意为审核中
        /// </summary>
        internal static int UpdateViewTypeMaterial2Oper(List<long> idList, List<Command> commands, DBIndex dBIndex, long ideaId, long xiaoluIdeaId, int? state, Table db, ELocalMateriayType bindType)
        {
            try
            {
                // The caller's state is replaced by 4. The queued update then changes IdeaId to
                // xiaoluIdeaId, using column names taken from SEMIdeaEditor and
                // SEMSeniorImgLinkEditor but resolved on db, so db must define IdeaId, State and
                // EditorTag under those names.
                state = 4;
                //状态
                var com = db
   .Update(Parameters(HuiChuan.SEMIdeaEditor.IdeaId.Name, xiaoluIdeaId, HuiChuan.SEMSeniorImgLinkEditor.State.Name, state, HuiChuan.SEMSeniorImgLinkEditor.EditorTag.Name, db), db[nameof(IdeaInfo.IdeaId)] == ideaId);
                commands.Add(com);
                idList.Add(ideaId);
                return 1;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"更新SEMIdea报错", ex);
                return 0;
            }
        }

        /// <summary>
        /// 删除组件类型材料
        /// </summary>
        internal static int DeleteComponentMaterial(DBIndex dbIndex, List<long> id, Table table, ELocalMateriayType type)
        {
            try
            {
                // Rows are matched on the ComponentKeyColumnName column, not on IdeaId as in
                // DeleteViewTypeMaterial.
                var res = table.Delete(table[ComponentKeyColumnName] == id.ToArray()).ExecuteNonQuery(dbIndex);
                DeleteTagMaterialRelationship(dbIndex, type, id);
                if (res != id.Count)
                {
                    JwLogger.Error(type.GetAttachBinderData() + @"的数量对不上");
                }
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"删除Component报错", ex);
                return 0;
            }
        }

        /// <summary>
        /// 更新类型创意模式
        /// </summary>
        internal static int UpdateProceduralIdeaMaterial(DBIndex dBIndex, ComponentInfo[] objects, Table table, ELocalMateriayType type)
        {
            try
            {
                List<long> idList = new List<long>();
                List<Command> commands = new List<Command>();
                for (int i = 0; i < objects.Length; i++)
                {
                    // state is always a value here, so Status is written for every component and
                    // there is no null case.
                    int state = objects[i].Status;
                    // Column names come from ComponentStructDescriptionEditor and ComponentList
                    // but are resolved on the passed table, which must carry EditorTag, Status and
                    // ComponentId under those names.
                    commands.Add(table.Update(Parameters(HuiChuan.ComponentStructDescriptionEditor.EditorTag.Name, HuiChuan.ComponentStructDescriptionEditor.Status.Name, state, table), table[HuiChuan.ComponentList.ComponentId.Name] == objects[i].ComponentId.Value));
                    idList.Add(objects[i].ComponentId.Value);
                }
                var res = 0;
                // An empty input skips the database call; res stays 0, which equals a length of 0,
                // so nothing is logged.
                if (commands.Count > 0)
                {
                    // Unlike the idea methods, this one runs its own batch and compares the result
                    // with the number of components.
                    res = Operation.ExecuteNonQuery(dBIndex, commands.ToArray());
                }
                // Tags for every given component are cleared after this check, even when the batch
                // result fell short.
                if (res != objects.Length)
                {
                    JwLogger.Error(type.GetAttachBinderData() + @"的数量对不上");
                }
                //对应的生僻词
                DeleteTagMaterialRelationship(dBIndex, type, idList);
                return res;
            }
            catch (Exception ex)
            {
                JwLogger.Error(@"更新类型创意模式报错", ex);
                return 0;
            }
        }



        /// <summary>
        /// 更新类型创意为审核中
        /// </summary>
        internal static int UpdateProceduralIdeaMaterial2Oper(List<long> idList, List<Command> commands, DBIndex dBIndex, long ideaId, long xiaoluIdeaId, int? state, Table table, ELocalMateriayType type)
        {
            try
            {
                ///在这里修改成确定创意的state
                state = 1;
                //状态
                var com = table
   .Update(Parameters(HuiChuan.ComponentStructDescriptionEditor.ComponentID.Name, xiaoluIdeaId, HuiChuan.ComponentStructDescriptionEditor.Status.Name, state, HuiChuan.ComponentStructDescriptionEditor.EditorTag.Name, table), table[HuiChuan.ComponentList.ComponentId.Name] == ideaId);
                // The caller's state was replaced by 1, not 4 as in the other queueing methods.
                // The queued update sets the column named ComponentID to xiaoluIdeaId, Status to 1
                // and EditorTag to 0, for the row whose ComponentId column equals ideaId.
                commands.Add(com);
                idList.Add(ideaId);
                return 1;
            }
            catch (Exception ex)
            {
                JwLogger.Error(type.GetAttachBinderData() + @"更新失败", ex);
                return 0;
            }
        }
        #region 忽略
        /// <summary>
        /// Deletes Tag rows whose Id is one of the ids and whose DataTypes equals the material
        /// type, so the same id under another type is left alone. The result must equal the number
        /// of ids, one tag row per id. Example: ids [1,2,3] with tags only for 1 and 3 delete 2
        /// rows, which is logged and returns false. Every caller in this class ignores the bool.
        /// </summary>
        private static bool DeleteTagMaterialRelationship(DBIndex dBIndex, ELocalMateriayType materialType, List<long> idList)
        {
            WhereBuilder whereBuilder = HuiChuan.Tag.Id == idList.ToArray();
            // Adds the type condition to the id filter built on the line above.
            whereBuilder.And(HuiChuan.Tag.DataTypes == (int)materialType);
            if (HuiChuan.Tag.Delete(whereBuilder).ExecuteNonQuery(dBIndex) != idList.Count)
            {
                JwLogger.Error(materialType.GetAttachBinderData() + @"删除生僻词数量对不上");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes every Tag row whose PlanID is one of the plans, except KEYWORD_PLAN rows; there
        /// is no count check.
        /// </summary>
        private static void DeleteTagPlanRelationship(DBIndex dBIndex, List<long> idList)
        {
            WhereBuilder whereBuilder = HuiChuan.Tag.PlanID == idList.ToArray();
            whereBuilder.And(HuiChuan.Tag.DataTypes != (int)ELocalMateriayType.KEYWORD_PLAN);
            HuiChuan.Tag.Delete(whereBuilder).ExecuteNonQuery(dBIndex);
        }

        /// <summary>
        /// 删除计划时删除标签计划
        /// </summary>
        private static void DeleteTagGroupRelationship(DBIndex dBIndex, List<long> idList)
        {
            // Deletes Tag rows whose GroupID is one of the groups; there is no count check.
            WhereBuilder whereBuilder = HuiChuan.Tag.GroupID == idList.ToArray();
            // The two type conditions are joined with &, so GROUP and KEYWORD_PLAN rows under
            // these groups are kept.
            whereBuilder.And(HuiChuan.Tag.DataTypes != (int)ELocalMateriayType.KEYWORD_PLAN & HuiChuan.Tag.DataTypes != (int)ELocalMateriayType.GROUP);
            HuiChuan.Tag.Delete(whereBuilder).ExecuteNonQuery(dBIndex);
        }
        /// <summary>
        /// 高级提交投稿，批量更新计划ID
        /// </summary>
        private static void UpdateTagGroupRelationship(DBIndex dBIndex, long planId, long localPlanId)
        {
            // Rows whose GroupID equals planId get localPlanId, so the first id argument is the
            // value matched and the second the value written.
            var whereBuilder = HuiChuan.Tag.GroupID == planId;
            // Only a negative result is logged; zero updated rows pass without a message.
            if (HuiChuan.Tag.Update(new Parameters(HuiChuan.Tag.GroupID == localPlanId), whereBuilder).ExecuteNonQuery(dBIndex) < 0)
            {
                JwLogger.Error(@"高级提交投稿，批量更新计划ID失败");
            }
        }
        /// <summary>
        /// 提交投稿，更新计划ID
        /// </summary>
        private static void UpdateTagPlanRelationship(DBIndex dBIndex, long planId, long localPlanId)
        {
            // Rows whose PlanID equals planId get localPlanId, with the same argument order as
            // UpdateTagGroupRelationship.
            var whereBuilder = HuiChuan.Tag.PlanID == planId;
            // Only a negative result is logged; zero updated rows pass without a message.
            if (HuiChuan.Tag.Update(new Parameters(HuiChuan.Tag.PlanID == localPlanId), whereBuilder).ExecuteNonQuery(dBIndex) < 0)
            {
                JwLogger.Error(@"提交投稿，高级提交投稿，批量更新计划ID失败");
            }
        }
        /// <summary>
        /// SET list for the plain update methods: col1 is always written as 0, with the true flag
        /// every first column gets here, and col2 = val is added only when both are given. A null
        /// state therefore leaves the state column as it was.
        /// </summary>
        private static Parameters Parameters(Column col1, Column col2 = null, int? val = null)
        {
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(col1, 0, true);
            if (!(col2 is null) && val.HasValue)
            {
                parameterArray.Add(col2, val.Value);
            }
            return parameterArray;
        }
        /// <summary>
        /// Same as the overload above, but the column names are resolved on db, so a name missing
        /// from that table fails there.
        /// </summary>
        private static Parameters Parameters(string col1, string col2, int? val, Table db)
        {
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(db[col1], 0, true);
            if (col2 != null && val.HasValue)
            {
                parameterArray.Add(db[col2], val.Value);
            }
            return parameterArray;
        }
        /// <summary>
        /// SET list for the id changes: col1 = val1, then col2 = val2 when both are present, then
        /// col3 = 0 when given. Example: Parameters(PlanId, 900, State, null, EditorTag) writes
        /// PlanId 900 and EditorTag 0 and leaves State alone.
        /// </summary>
        private static Parameters Parameters(Column col1, long val1, Column col2 = null, int? val2 = null, Column col3 = null)
        {
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(col1, val1, true);
            if (!(col2 is null) && val2.HasValue)
            {
                parameterArray.Add(col2, val2.Value);
            }
            if (!(col3 is null))
            {
                parameterArray.Add(col3, 0, true);
            }
            return parameterArray;
        }

        /// <summary>
        /// String form of the id-change overload, with each name resolved on db; it applies the
        /// same presence rules to the second and third columns.
        /// </summary>
        private static Parameters Parameters(string col1, long val1, string col2, int? val2, string col3, Table db)
        {
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(db[col1], val1, true);
            if (col2 != null && val2.HasValue)
            {
                parameterArray.Add(db[col2], val2.Value);
            }
            if (col3 != null)
            {
                parameterArray.Add(db[col3], 0, true);
            }
            return parameterArray;
        }
        #endregion
    }
}
