/*
 * Keeps local SEM editing tables in step with upload and download results for plans, groups,
 * keywords, ideas and three crown-style kinds. Each kind gets three operations. A DELETE method
 * runs its deletes at once against the given DBIndex. An INSERT method only appends Command
 * objects to a caller-owned list, clearing the Tag column and copying statuses. An UPDATE method
 * appends commands that move a local ID to a new one. Everything runs through the two GetParmeter
 * overloads and the Sem.Tag cleanup helpers, and the queued commands take effect only when the
 * caller runs the list in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.SEM.Model;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Data.V3;
using System.Windows;
using Prilarix.Control;
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using QuaveNor.Sogou;
using KeywordInfo = QuaveNor.Model.KeywordInfo;
using IdeaInfo = QuaveNor.Model.IdeaInfo;
using PlanInfo = QuaveNor.Model.PlanInfo;
using GroupInfo = QuaveNor.Model.GroupInfo;
namespace Prilarix.Editor.SogouSEM.Client
{
    /// <summary>
    /// 上传下载都会用到本部分代码
    /// </summary>
    public partial class UploadSaveManager
    {
        /// <summary>
        /// 保存账户
        /// </summary>
        /// <param name="aIndex"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool SaveAccount(DBIndex aIndex)
        {
            // Runs two statements directly and in sequence, not as a queued Command list, so the
            // insert stays in place even when the tag delete that follows affects nothing.
            int aR0;
            // The single-argument GetParmeter yields only Tag = 0, so the insert writes an account
            // row whose Tag column is zero.
            aR0 = Operation.ExecuteNonQuery(aIndex, Sem.AccountEditor.InsertIgnoreNull(new[]
            {
                UploadSaveManager.GetParmeter(Sem.AccountEditor.Tag)
            }));
            WhereBuilder aR1;
            // Only Sem.Tag rows of the account tag type are removed; tags of plans, groups and
            // other kinds are untouched here.
            aR1 = Sem.Tag.DataTypes == (int)ELocalMateriayType.CpcaccountTag;
            int aR2;
            aR2 = Operation.ExecuteNonQuery(aIndex, (Sem.Tag.Delete(aR1)));
            // True needs both counts above zero. If no account tag rows existed, aR2 is 0 and the
            // method reports false although the insert succeeded.
            if (aR0 > 0 && aR2 > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 计划删除
        /// </summary>
        /// <param name="planIDs"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int DELETE_PLAN_BY_PLANID(DBIndex aIndex, List<long> planIDs)
        {
            // Deletes immediately in three steps. The PlanEditor rows go first, then plan-type tag
            // rows whose Id is one of the plan IDs, then every other tag row whose PlanID is in
            // the list. The two helper results are not checked.
            try
            {
                //计划
                int aR0 = (Sem.PlanEditor.Delete(Sem.PlanEditor.PlanId == planIDs.ToArray())).ExecuteNonQuery(aIndex);

                //标签
                UploadSaveManager.DELETE_TAG_BY_TYPE(aIndex, ELocalMateriayType.CpcplanTag, planIDs);

                //计划下的其他标签
                UploadSaveManager.DELETE_TAG_BY_PLANIDS(aIndex, planIDs);

                // Only the PlanEditor delete count is returned. Unlike the group and keyword
                // deletes, no mismatch against planIDs.Count is logged.
                return aR0;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadManager.DELETE_PLAN_BY_PLANID", ex);
                // Failure yields -1 here, while the sibling delete methods return 0. Callers
                // comparing against 0 must handle this value separately.
                return -1;
            }
        }
        /// <summary>
        /// 计划新增
        /// </summary>
        /// <param name="plans"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int INSERT_PLAN(PlanInfo[] plans, List<Command> command)
        {
            // Builds commands without executing them. For each plan it appends one update that
            // sets Tag = 0 and, when the plan's Status has a value, copies it. Then one Tag delete
            // for all plan IDs is appended. The return value is the number of plans processed.
            try
            {
                int result = 0;
                List<long> planIds = new List<long>();

                for (int i = 0; i < plans.Length; i++)
                {
                    // This call goes to the first GetParmeter overload: Tag is the reset column
                    // and Status/plans[i].Status is the optional pair. A null Status leaves the
                    // stored status unchanged.
                    Command aC0 = Sem.PlanEditor.Update(UploadSaveManager.GetParmeter(Sem.PlanEditor.Tag, Sem.PlanEditor.Status, plans[i].Status), Sem.PlanEditor.PlanId == plans[i].PlanId);

                    command.Add(aC0);
                    // PlanId.Value throws InvalidOperationException when the ID is null. The catch
                    // then returns 0, but the updates appended for earlier plans stay in the
                    // caller's list.
                    planIds.Add(plans[i].PlanId.Value);
                    result++;
                }

                //删除计划标签带过去
                Command aC1 = Sem.Tag.Delete();
                // A single delete covers every collected ID, limited to plan-type tags. With an
                // empty array this command is still appended and the method returns 0, the same
                // value as on failure.
                aC1.WhereBuilder = Sem.Tag.Id == planIds.ToArray() & Sem.Tag.DataTypes == (int)ELocalMateriayType.CpcplanTag;
                command.Add(aC1);

                // Equals plans.Length whenever the loop completes, because result is incremented
                // once per plan.
                return result;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadManager.CREATE_PLAN", ex);
                return 0;
            }
        }
        /// <summary>
        /// 计划想更新为新ID
        /// </summary>
        /// <param name="oldPlanID"></param>
        /// <param name="newPlanID"></param>
        /// <param name="status"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int UPDATE_PLANID(long oldPlanID, long newPlanID, int? status, List<Command> command)
        {
            // Appends eight commands that move every reference from oldPlanID to newPlanID. These
            // cover the plan row (with status and Tag reset), the PlanList row, the plan's own
            // tag, the PlanID of tag rows, and group, keyword, idea and advanced-style rows.
            // Nothing runs here; the caller executes the list.
            try
            {
                //更新PlanID
                Command aC0 = Sem.PlanEditor.Update(UploadSaveManager.GetParmeter(Sem.PlanEditor.PlanId, newPlanID, Sem.PlanEditor.Status, status, Sem.PlanEditor.Tag), Sem.PlanEditor.PlanId == oldPlanID);
                // Uses the second GetParmeter overload: PlanId = newPlanID, Status only when
                // status has a value, and Tag = 0, all matched on the old ID.
                command.Add(aC0);

                //删除PlanList中的数据，以免插入PK冲突
                Command aC1 = Sem.PlanList.Delete(Sem.PlanList.PlanId == oldPlanID);
                command.Add(aC1);

                //删除计划标签
                Command aC2 = Sem.Tag.Delete();
                // Queued before the PlanID re-point so that, when run in order, the plan-type tag
                // row with Id equal to the old plan is already removed before the next update
                // touches tag rows.
                aC2.WhereBuilder = Sem.Tag.Id == oldPlanID & Sem.Tag.DataTypes == (int)ELocalMateriayType.CpcplanTag;
                command.Add(aC2);

                //更新PlanID为新的
                Command aC3 = Sem.Tag.Update(new Parameters(Sem.Tag.PlanID == newPlanID), Sem.Tag.PlanID == oldPlanID);
                // Unlike RESET_TAGS_PLANID, this re-point has no DataTypes filter, so every
                // remaining tag row carrying the old PlanID is moved.
                command.Add(aC3);

                //更新单元的PlanID
                Command aC4 = Sem.GroupList.Update(Sem.GroupList.PlanId == newPlanID);
                aC4.WhereBuilder = Sem.GroupList.PlanId == oldPlanID;
                // The child tables are re-pointed one by one with the same old-to-new filter. A
                // child table left out of this sequence would keep rows pointing at the old plan
                // ID.
                command.Add(aC4);

                //更新关键词的PlanID
                Command aC5 = Sem.KeywordList.Update(Sem.KeywordList.PlanId == newPlanID);
                aC5.WhereBuilder = Sem.KeywordList.PlanId == oldPlanID;
                command.Add(aC5);

                //更新创意的PlanID
                Command aC6 = Sem.IdeaList.Update(Sem.IdeaList.PlanId == newPlanID);
                aC6.WhereBuilder = Sem.IdeaList.PlanId == oldPlanID;
                command.Add(aC6);


                //更新高级样式的PlanID
                Command aC7 = Sem.AdvancedStylesList.Update(Sem.AdvancedStylesList.PlanId == newPlanID);
                aC7.WhereBuilder = Sem.AdvancedStylesList.PlanId == oldPlanID;
                command.Add(aC7);

                // Returns 1 after queuing all eight commands; 0 only when building a command
                // throws, and then the commands queued so far remain in the list.
                return 1;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadSaveManager.UPDATE_PLANID", ex);
                return 0;
            }
        }
        /// <summary>
        /// 单元删除
        /// </summary>
        /// <param name="groupIDs"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int DELETE_GROUP_BY_GROUPID(DBIndex aIndex, List<long> groupIDs)
        {
            // Mirrors the plan delete for groups. GroupEditor rows are removed, then group-type
            // tags by Id, then all other tag rows under those GroupIDs except plan and group
            // types. The GroupEditor count is what gets returned.
            try
            {
                //单元
                int aR0 = (Sem.GroupEditor.Delete(Sem.GroupEditor.GroupId == groupIDs.ToArray())).ExecuteNonQuery(aIndex);

                //标签
                UploadSaveManager.DELETE_TAG_BY_TYPE(aIndex, ELocalMateriayType.CpcgroupTag, groupIDs);

                //单元下的其他标签
                UploadSaveManager.DELETE_TAG_BY_GROUPIDS(aIndex, groupIDs);

                // A count that differs from the requested IDs is only logged. For example, 5 IDs
                // with 3 rows deleted returns 3 without any exception.
                if (aR0 != groupIDs.Count)
                {
                    JWLogger.Error("UploadSaveManager.DELETE_GROUP_BY_GROUPID返回数据<>提交数据");
                }
                return aR0;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadSaveManager.DELETE_GROUP_BY_GROUPID", ex);
                return 0;
            }
        }
        /// <summary>
        /// 单元新增
        /// </summary>
        /// <param name="groupinfos"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int INSERT_GROUP(GroupInfo[] groupinfos, List<Command> command)
        {
            // Same queuing pattern as INSERT_PLAN. For each group it appends one update (Tag = 0,
            // Status copied when present), then one group-type Tag delete for all collected group
            // IDs.
            try
            {
                int result = 0;
                List<long> groupIds = new List<long>();
                for (int i = 0; i < groupinfos.Length; i++)
                {
                    // GroupId.Value is read inside the where clause, so a null GroupId throws
                    // before the command is added. The catch returns 0 while earlier commands stay
                    // queued.
                    Command aC0 = Sem.GroupEditor.Update(UploadSaveManager.GetParmeter(Sem.GroupEditor.Tag, Sem.GroupEditor.Status, groupinfos[i].Status), Sem.GroupEditor.GroupId == groupinfos[i].GroupId.Value);
                    command.Add(aC0);
                    groupIds.Add(groupinfos[i].GroupId.Value);
                    result++;
                }

                //删除单元标签带过去
                Command aC1 = Sem.Tag.Delete();
                // One delete covers all groups in the batch and is restricted to group-type tag
                // rows.
                aC1.WhereBuilder = Sem.Tag.Id == groupIds.ToArray() & Sem.Tag.DataTypes == (int)ELocalMateriayType.CpcgroupTag;
                command.Add(aC1);

                return result;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadManager.CREATE_GROUP", ex);
                return 0;
            }
        }
        /// <summary>
        /// 单元想更新为新ID
        /// </summary>
        /// <param name="oldGroupID"></param>
        /// <param name="newGroupId"></param>
        /// <param name="status"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        
        internal static int UPDATE_GROUPID(long oldGroupID, long newGroupId, int? status, List<Command> command)
        {
            // Appends seven commands moving oldGroupID to newGroupId. These cover the group row,
            // the GroupList row, the group's own tag, the GroupID of tag rows, and keyword, idea
            // and advanced-style rows.
            try
            {
                //更新GroupId
                Command aC0 = Sem.GroupEditor.Update(UploadSaveManager.GetParmeter(Sem.GroupEditor.GroupId, newGroupId, Sem.GroupEditor.Status, status, Sem.GroupEditor.Tag), Sem.GroupEditor.GroupId == oldGroupID);
                command.Add(aC0);

                //删除GroupList中的数据，以免插入PK冲突
                Command aC1 = Sem.GroupList.Delete(Sem.GroupList.GroupId == oldGroupID);
                // GroupList rows under the old ID are deleted rather than re-pointed, which
                // differs from how keyword, idea and style rows are handled below.
                command.Add(aC1);

                //删除单元标签
                Command aC2 = Sem.Tag.Delete();
                aC2.WhereBuilder = Sem.Tag.Id == oldGroupID & Sem.Tag.DataTypes == (int)ELocalMateriayType.CpcgroupTag;
                command.Add(aC2);

                //更新GroupId为新的
                Command aC3 = Sem.Tag.Update(new Parameters(Sem.Tag.GroupID == newGroupId), Sem.Tag.GroupID == oldGroupID);
                // Re-points GroupID on all remaining tag rows, whatever their DataTypes, and is
                // queued after the group-tag delete so that row is not carried over.
                command.Add(aC3);

                //更新关键词的GroupId
                Command aC4 = Sem.KeywordList.Update(Sem.KeywordList.GroupId == newGroupId);
                aC4.WhereBuilder = Sem.KeywordList.GroupId == oldGroupID;
                command.Add(aC4);

                //更新创意的GroupId
                Command aC5 = Sem.IdeaList.Update(Sem.IdeaList.GroupId == newGroupId);
                aC5.WhereBuilder = Sem.IdeaList.GroupId == oldGroupID;
                command.Add(aC5);


                //更新高级样式的GroupId
                Command aC6 = Sem.AdvancedStylesList.Update(Sem.AdvancedStylesList.GroupId == newGroupId);
                aC6.WhereBuilder = Sem.AdvancedStylesList.GroupId == oldGroupID;
                command.Add(aC6);

                // Returns 1 once all seven commands are queued.
                return 1;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadSaveManager.UPDATE_GROUPID", ex);
                return 0;
            }
        }
        /// <summary>
        /// 关键词删除
        /// </summary>
        /// <param name="KeywordIDs"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int DELETE_KEYWORDS(DBIndex aIndex, List<long> KeywordIDs)
        {
            // Deletes KeywordEditor rows, then keyword-type tags by Id, both immediately. No other
            // tag rows are cascaded, unlike the plan and group deletes.
            try
            {
                //关键词
                int aR0 = (Sem.KeywordEditor.Delete(Sem.KeywordEditor.KeywordId == KeywordIDs.ToArray())).ExecuteNonQuery(aIndex);

                //标签
                UploadSaveManager.DELETE_TAG_BY_TYPE(aIndex, ELocalMateriayType.CpckeywordTag, KeywordIDs);

                // A mismatch between deleted and requested counts is only logged; the actual
                // deleted count is still returned.
                if (aR0 != KeywordIDs.Count)
                {
                    JWLogger.Error("UploadSaveManager.DELETE_KEYWORDS返回数据<>提交数据");
                }
                return aR0;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadSaveManager.DELETE_KEYWORDS", ex);
                return 0;
            }
        }
        /// <summary>
        /// 关键词新增
        /// </summary>
        /// <param name="keywordInfos"></param>
        /// <param name="command"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int INSERT_KEYWORD(KeywordInfo[] keywordInfos, List<Command> command)
        {
            // Queues one update per keyword (Tag = 0, Status copied when it has a value) and then
            // one keyword-type Tag delete covering all collected keyword IDs.
            try
            {
                int result = 0;
                List<long> keywordIds = new List<long>();
                for (int i = 0; i < keywordInfos.Length; i++)
                {
                    Command aC0 = Sem.KeywordEditor.Update(UploadSaveManager.GetParmeter(Sem.KeywordEditor.Tag, Sem.KeywordEditor.Status, keywordInfos[i].Status), Sem.KeywordEditor.KeywordId == keywordInfos[i].KeywordId);
                    command.Add(aC0);
                    result++;
                    keywordIds.Add(keywordInfos[i].KeywordId.Value);
                }

                if (result != keywordInfos.Length)
                {
                    JWLogger.Error("新增关键词可能有问题");
                }
                //删除关键词标签带过去
                Command aC1 = Sem.Tag.Delete();
                // Built from keywordIds, so it covers only the keywords whose Value read succeeded
                // before the loop ended.
                aC1.WhereBuilder = Sem.Tag.Id == keywordIds.ToArray() & Sem.Tag.DataTypes == (int)ELocalMateriayType.CpckeywordTag;
                command.Add(aC1);

                return result;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadManager.CREATE_KEYWORD", ex);
                return 0;
            }
        }
        /// <summary>
        /// 关键词想更新为新ID
        /// </summary>
        /// <param name="oldKeywordID"></param>
        /// <param name="newKeywordId"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int UPDATE_KEYWORDID(long oldKeywordID, long newKeywordId, KeywordInfo keywordInfo, int? OriginalStatus, List<Command> command)
        {
            // Queues three commands. The KeywordEditor row gets the new ID, a status and Tag = 0;
            // the KeywordList row gets the new ID and keywordInfo.Keyword; and the keyword-type
            // tag of the old ID is deleted.
            try
            {
                if (!OriginalStatus.HasValue)
                {
                    OriginalStatus = 406;//本地创建的关键词
                }
                // When OriginalStatus is null, the fixed default assigned above is what gets
                // written into Status.
                Command aC0 = Sem.KeywordEditor.Update(UploadSaveManager.GetParmeter(Sem.KeywordEditor.KeywordId, newKeywordId, Sem.KeywordEditor.Status, OriginalStatus, Sem.KeywordEditor.Tag), Sem.KeywordEditor.KeywordId == oldKeywordID);
                command.Add(aC0);


                ParameterArray aPs = new ParameterArray();
                aPs.Add(Sem.KeywordList.KeywordId, newKeywordId);
                // A null keywordInfo throws here after aC0 has already been appended. The catch
                // returns 0 and leaves that one command in the list.
                aPs.Add(Sem.KeywordList.Keyword, keywordInfo.Keyword);
                Command aC1 = Sem.KeywordList.Update(aPs, Sem.KeywordList.KeywordId == oldKeywordID);
                command.Add(aC1);

                //删除关键词标签
                Command aC2 = Sem.Tag.Delete();
                // The keyword's own tag is removed rather than re-pointed, so the keyword under
                // its new ID has no keyword-type tag row from this method.
                aC2.WhereBuilder = Sem.Tag.Id == oldKeywordID & Sem.Tag.DataTypes == (int)ELocalMateriayType.CpckeywordTag;
                command.Add(aC2);
                return 1;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadSaveManager.UPDATE_KEYWORDID", ex);
                return 0;
            }
        }
        /// <summary>
        /// 创意删除
        /// </summary>
        /// <param name="ideaIds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int DELETE_IDEAS(DBIndex aIndex, List<long> ideaIds)
        {
            // Deletes IdeaEditor rows and idea-type tags by Id immediately, logging when the
            // deleted count differs from ideaIds.Count.
            try
            {
                //创意
                int aR0 = (Sem.IdeaEditor.Delete(Sem.IdeaEditor.IdeaId == ideaIds.ToArray())).ExecuteNonQuery(aIndex);

                //标签
                UploadSaveManager.DELETE_TAG_BY_TYPE(aIndex, ELocalMateriayType.CpcideaTag, ideaIds);

                if (aR0 != ideaIds.Count)
                {
                    JWLogger.Error("UploadSaveManager.DELETE_KEYWORDS返回数据<>提交数据");
                }
                return aR0;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadSaveManager.DELETE_KEYWORDS", ex);
                return 0;
            }
        }
        /// <summary>
        /// 创意新增
        /// </summary>
        /// <param name="ideaInfos"></param>
        /// <param name="command"></param>
        /// <param name="ideaIds"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int INSERT_IDEAS(IdeaInfo[] ideaInfos, List<Command> command, List<long> ideaIds)
        {
            // Unlike the plan, group and keyword inserts, no Tag delete is queued here. The IDs
            // are appended to the caller's ideaIds list instead, and the caller must handle any
            // tag cleanup.
            try
            {
                int result = 0;
                for (int i = 0; i < ideaInfos.Length; i++)
                {
                    Command aC0 = Sem.IdeaEditor.Update(UploadSaveManager.GetParmeter(Sem.IdeaEditor.Tag, Sem.IdeaEditor.Status, ideaInfos[i].Status), Sem.IdeaEditor.IdeaId == ideaInfos[i].IdeaId.Value);
                    command.Add(aC0);
                    // ideaIds is only appended to, never cleared, so reusing the same list across
                    // calls accumulates IDs from every call.
                    ideaIds.Add(ideaInfos[i].IdeaId.Value);
                    result++;
                }

                if (result != ideaInfos.Length)
                {
                    JWLogger.Error("新增创意可能有问题");
                }


                // The count of ideas processed, equal to ideaInfos.Length when no exception
                // occurs.
                return result;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadManager.CREATE_IDEA", ex);
                return 0;
            }
        }
        /// <summary>
        /// 创意想更新为新ID
        /// </summary>
        /// <param name="oldIdeaID"></param>
        /// <param name="newIdeaId"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int UPDATE_IDEAID(long oldIdeaID, long newIdeaId, IdeaInfo ideaInfo, int? OriginalStatus, List<Command> command)
        {
            // Queues two commands. The IdeaEditor row gets the new ID, a status (defaulted when
            // null) and Tag = 0, and the IdeaList row gets the new ID plus the title and both
            // descriptions from ideaInfo. No tag command is added.
            try
            {
                if (!OriginalStatus.HasValue)
                {
                    OriginalStatus = 304;//本地创建的创意
                }
                // Goes through the second GetParmeter overload, so Status is written because
                // OriginalStatus always has a value by this point.
                Command aC0 = Sem.IdeaEditor.Update(UploadSaveManager.GetParmeter(Sem.IdeaEditor.IdeaId, newIdeaId, Sem.IdeaEditor.Status, OriginalStatus, Sem.IdeaEditor.Tag), Sem.IdeaEditor.IdeaId == oldIdeaID);
                command.Add(aC0);


                ParameterArray aPs = new ParameterArray();
                aPs.Add(Sem.IdeaList.IdeaId, newIdeaId);
                aPs.Add(Sem.IdeaList.Title, ideaInfo.Title);
                aPs.Add(Sem.IdeaList.Description1, ideaInfo.Description1);
                aPs.Add(Sem.IdeaList.Description2, ideaInfo.Description2);
                // ideaInfo is dereferenced while the parameters are built, so a null ideaInfo
                // throws after aC0 is queued and the method returns 0.
                Command aC1 = Sem.IdeaList.Update(aPs, Sem.IdeaList.IdeaId == oldIdeaID);
                command.Add(aC1);

                return 1;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadSaveManager.UPDATE_IDEAID", ex);
                return 0;
            }
        }
        /// <summary>
        /// 组合样式删除
        /// </summary>
        /// <param name="crownIds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int DELETE_CROWN_STYLES(DBIndex aIndex, List<long> crownIds)
        {
            // Deletes CrownStyleEditor rows and crown-style tags by Id immediately. It returns the
            // deleted row count, which is compared to the requested count only for logging.
            try
            {
                //组合样式
                int aR0 = (Sem.CrownStyleEditor.Delete(Sem.CrownStyleEditor.Id == crownIds.ToArray())).ExecuteNonQuery(aIndex);

                //标签
                UploadSaveManager.DELETE_TAG_BY_TYPE(aIndex, ELocalMateriayType.CpcCrownstyleTag, crownIds);

                if (aR0 != crownIds.Count)
                {
                    // The log text is prefixed with the GetAttachBinderData value of the tag type,
                    // the same scheme used by the other crown deletes.
                    JWLogger.Error(ELocalMateriayType.CpcCrownstyleTag.GetAttachBinderData() + "UploadSaveManager.DELETE_KEYWORDS返回数据<>提交数据");
                }
                return aR0;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadSaveManager.DELETE_KEYWORDS", ex);
                return 0;
            }
        }
        /// <summary>
        /// 组合样式新增
        /// </summary>
        /// <param name="cpcExtraIdeaTypes"></param>
        /// <param name="command"></param>
        /// <param name="crownIds"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int INSERT_CROWN_STYLES(CpcExtraIdeaType[] cpcExtraIdeaTypes, List<Command> command, List<long> crownIds)
        {
            // Queues one update per crown style and appends each ID to the caller's crownIds list.
            // No Tag delete is queued here.
            try
            {
                int result = 0;
                for (int i = 0; i < cpcExtraIdeaTypes.Length; i++)
                {
                    // Tag is read through a cast to TableEditor. SubChainStatus and PicStatus fill
                    // the first overload's two optional pairs, and each is written only when its
                    // value is non-null.
                    Command aC0 = Sem.CrownStyleEditor.Update(UploadSaveManager.GetParmeter(((Prilarix.Data.V3.SEM.TableEditor)Sem.CrownStyleEditor).Tag,
                                                                                            Sem.CrownStyleEditor.SubChainStatus, cpcExtraIdeaTypes[i].subChainModiCheckStatus,
                                                                                            Sem.CrownStyleEditor.PicStatus, cpcExtraIdeaTypes[i].picModiCheckStatus),
                                                                                            Sem.CrownStyleEditor.Id == cpcExtraIdeaTypes[i].cpcExtraIdeaId.Value);
                    command.Add(aC0);
                    crownIds.Add(cpcExtraIdeaTypes[i].cpcExtraIdeaId.Value);
                    result++;
                }

                if (result != cpcExtraIdeaTypes.Length)
                {
                    JWLogger.Error(ELocalMateriayType.CpcCrownstyleTag.GetAttachBinderData() + "新增组合样式可能有问题");
                }


                return result;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadManager.CREATE_IDEA", ex);
                return 0;
            }
        }
        /// <summary>
        /// 组合样式想更新为新ID
        /// </summary>
        /// <param name="oldCrownId"></param>
        /// <param name="newCrownId"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int UPDATE_CROWNID(long oldCrownId, long newCrownId, CpcExtraIdeaType cpcExtraIdeaType, int? subChainStatus, int? picStatus, List<Command> command)
        {
            // Queues two commands: the CrownStyleEditor row gets the new Id, both statuses and Tag
            // = 0, and AdvancedStylesList rows are moved from the old Id to the new one.
            try
            {
                if (!subChainStatus.HasValue)
                {
                    subChainStatus = 52;
                }
                if (!picStatus.HasValue)
                {
                    picStatus = 62;
                }

                // In the second overload, SubChainStatus is the status pair, Tag is reset to 0,
                // and PicStatus is the extra pair. Both statuses have values by now because of the
                // defaults above.
                Command aC0 = Sem.CrownStyleEditor.Update(UploadSaveManager.GetParmeter(Sem.CrownStyleEditor.Id, newCrownId,
                                                                                        Sem.CrownStyleEditor.SubChainStatus, subChainStatus,
                                                                                        ((Prilarix.Data.V3.SEM.TableEditor)Sem.CrownStyleEditor).Tag,
                                                                                        Sem.CrownStyleEditor.PicStatus, picStatus), 
                                                                                        Sem.CrownStyleEditor.Id == oldCrownId);
                command.Add(aC0);


                ParameterArray aPs = new ParameterArray();
                aPs.Add(Sem.AdvancedStylesList.Id, newCrownId);
                // AdvancedStylesList is matched on Id alone, the same way the crown list and
                // common-key ID updates below re-point it.
                Command aC1 = Sem.AdvancedStylesList.Update(aPs, Sem.AdvancedStylesList.Id == oldCrownId);
                command.Add(aC1);

                return 1;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadSaveManager.UPDATE_CROWNID", ex);
                return 0;
            }
        }
        /// <summary>
        /// 皇冠列表删除
        /// </summary>
        /// <param name="crownIds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int DELETE_CROWN_LISTS(DBIndex aIndex, List<long> crownIds)
        {
            // Same immediate delete pattern as the crown styles, applied to CrownListEditor rows
            // and crown-list tags.
            try
            {
                //皇冠列表
                int aR0 = (Sem.CrownListEditor.Delete(Sem.CrownListEditor.Id == crownIds.ToArray())).ExecuteNonQuery(aIndex);

                //标签
                UploadSaveManager.DELETE_TAG_BY_TYPE(aIndex, ELocalMateriayType.CpcCrownListTag, crownIds);

                if (aR0 != crownIds.Count)
                {
                    JWLogger.Error(ELocalMateriayType.CpcCrownListTag.GetAttachBinderData() + "UploadSaveManager.DELETE_KEYWORDS返回数据<>提交数据");
                }
                return aR0;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadSaveManager.DELETE_KEYWORDS", ex);
                return 0;
            }
        }
        /// <summary>
        /// 皇冠列表新增
        /// </summary>
        /// <param name="CrownListTypes"></param>
        /// <param name="command"></param>
        /// <param name="crownIds"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int INSERT_CROWN_LISTS(CrownListType[] CrownListTypes, List<Command> command, List<long> crownIds)
        {
            // Queues one update per crown list, setting Tag = 0 and copying status when present.
            // Each crownListId is collected into the caller's crownIds list.
            try
            {
                int result = 0;
                for (int i = 0; i < CrownListTypes.Length; i++)
                {
                    // crownListId.Value is read in the where clause, so a null ID aborts the loop
                    // through the catch, which returns 0.
                    Command aC0 = Sem.CrownListEditor.Update(UploadSaveManager.GetParmeter(((Prilarix.Data.V3.SEM.TableEditor)Sem.CrownListEditor).Tag, Sem.CrownListEditor.Status, CrownListTypes[i].status), Sem.CrownListEditor.Id == CrownListTypes[i].crownListId.Value);
                    command.Add(aC0);
                    crownIds.Add(CrownListTypes[i].crownListId.Value);
                    result++;
                }

                if (result != CrownListTypes.Length)
                {
                    JWLogger.Error(ELocalMateriayType.CpcCrownListTag.GetAttachBinderData() + "新增皇冠通用词可能有问题");
                }


                return result;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadManager.CREATE_IDEA", ex);
                return 0;
            }
        }
        /// <summary>
        /// 皇冠列表想更新为新ID
        /// </summary>
        /// <param name="oldCrownId"></param>
        /// <param name="newCrownId"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int UPDATE_CROWNLISTID(long oldCrownId, long newCrownId, CrownListType crownListType, int? OriginalStatus, List<Command> command)
        {
            // Queues a CrownListEditor update (new Id, status defaulted when null, Tag = 0) and an
            // AdvancedStylesList Id re-point from the old ID to the new one.
            try
            {
                if (!OriginalStatus.HasValue)
                {
                    OriginalStatus = 93;
                }
                Command aC0 = Sem.CrownListEditor.Update(UploadSaveManager.GetParmeter(Sem.CrownListEditor.Id, newCrownId, Sem.CrownListEditor.Status, OriginalStatus, ((Prilarix.Data.V3.SEM.TableEditor)Sem.CrownListEditor).Tag), Sem.CrownListEditor.Id == oldCrownId);
                command.Add(aC0);


                ParameterArray aPs = new ParameterArray();
                aPs.Add(Sem.AdvancedStylesList.Id, newCrownId);
                // Moves every AdvancedStylesList row whose Id equals oldCrownId, with no filter on
                // which crown kind the row belongs to.
                Command aC1 = Sem.AdvancedStylesList.Update(aPs, Sem.AdvancedStylesList.Id == oldCrownId);
                command.Add(aC1);

                return 1;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadSaveManager.UPDATE_CROWNLISTID", ex);
                return 0;
            }
        }
        /// <summary>
        /// 皇冠通用词删除
        /// </summary>
        /// <param name="crownIds"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int DELETE_CROWN_COMMONKEYS(DBIndex aIndex, List<long> crownIds)
        {
            // Same immediate delete pattern, applied to CrownCommonKeyEditor rows and common-key
            // tags.
            try
            {
                //皇冠通用词
                int aR0 = (Sem.CrownCommonKeyEditor.Delete(Sem.CrownCommonKeyEditor.Id == crownIds.ToArray())).ExecuteNonQuery(aIndex);

                //标签
                UploadSaveManager.DELETE_TAG_BY_TYPE(aIndex, ELocalMateriayType.CpcCrownCommonKeyTag, crownIds);

                if (aR0 != crownIds.Count)
                {
                    JWLogger.Error(ELocalMateriayType.CpcCrownCommonKeyTag.GetAttachBinderData() + "UploadSaveManager.DELETE_KEYWORDS返回数据<>提交数据");
                }
                return aR0;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadSaveManager.DELETE_KEYWORDS", ex);
                return 0;
            }
        }
        /// <summary>
        /// 皇冠通用词新增
        /// </summary>
        /// <param name="crownCommonKeyTypes"></param>
        /// <param name="command"></param>
        /// <param name="crownIds"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int INSERT_CROWN_COMMONKEYS(CrownCommonKeyType[] crownCommonKeyTypes, List<Command> command, List<long> crownIds)
        {
            // Queues one update per common key (Tag = 0, status copied when present) and collects
            // each crownCommonKeyId into crownIds.
            try
            {
                int result = 0;
                for (int i = 0; i < crownCommonKeyTypes.Length; i++)
                {
                    Command aC0 = Sem.CrownCommonKeyEditor.Update(UploadSaveManager.GetParmeter(((Prilarix.Data.V3.SEM.TableEditor)Sem.CrownCommonKeyEditor).Tag, Sem.CrownCommonKeyEditor.Status, crownCommonKeyTypes[i].status), Sem.CrownCommonKeyEditor.Id == crownCommonKeyTypes[i].crownCommonKeyId.Value);
                    command.Add(aC0);
                    crownIds.Add(crownCommonKeyTypes[i].crownCommonKeyId.Value);
                    result++;
                }

                if (result != crownCommonKeyTypes.Length)
                {
                    JWLogger.Error(ELocalMateriayType.CpcCrownCommonKeyTag.GetAttachBinderData() + "新增皇冠通用词可能有问题");
                }


                return result;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadManager.CREATE_IDEA", ex);
                return 0;
            }
        }
        /// <summary>
        /// 皇冠通用词想更新为新ID
        /// </summary>
        /// <param name="oldCrownId"></param>
        /// <param name="newCrownId"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int UPDATE_CROWNCOMMONKEYID(long oldCrownId, long newCrownId, CrownCommonKeyType crownListType, int? OriginalStatus, List<Command> command)
        {
            // Queues a CrownCommonKeyEditor update (new Id, status defaulted when null, Tag = 0)
            // and an AdvancedStylesList Id re-point from the old ID to the new one.
            try
            {
                if (!OriginalStatus.HasValue)
                {
                    OriginalStatus = 93;
                }
                Command aC0 = Sem.CrownCommonKeyEditor.Update(UploadSaveManager.GetParmeter(Sem.CrownCommonKeyEditor.Id, newCrownId, Sem.CrownCommonKeyEditor.Status, OriginalStatus, ((Prilarix.Data.V3.SEM.TableEditor)Sem.CrownCommonKeyEditor).Tag), Sem.CrownCommonKeyEditor.Id == oldCrownId);
                command.Add(aC0);


                ParameterArray aPs = new ParameterArray();
                aPs.Add(Sem.AdvancedStylesList.Id, newCrownId);
                // Same unfiltered AdvancedStylesList re-point as UPDATE_CROWNID and
                // UPDATE_CROWNLISTID.
                Command aC1 = Sem.AdvancedStylesList.Update(aPs, Sem.AdvancedStylesList.Id == oldCrownId);
                command.Add(aC1);

                return 1;
            }
            catch (Exception ex)
            {
                JWLogger.Error("UploadSaveManager.UPDATE_CROWNCOMMONKEYID", ex);
                return 0;
            }
        }
        /// <summary>
        /// Tag删除
        /// </summary>
        /// <param name="type"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool DELETE_TAG_BY_TYPE(DBIndex aIndex, ELocalMateriayType type, List<long> ids)
        {
            // Deletes immediately every Sem.Tag row whose Id is in ids and whose DataTypes equals
            // the given type. It reports success only when exactly one row went per ID.
            WhereBuilder aWb0 = (Sem.Tag.Id == ids.ToArray());
            aWb0.And(Sem.Tag.DataTypes == (int)type);

            int aR0 = (Sem.Tag.Delete(aWb0)).ExecuteNonQuery(aIndex);

            // Worked case: 3 ids with only 2 matching tag rows deletes those 2, logs, and returns
            // false. The calling delete methods do not inspect this result.
            if (aR0 != ids.Count)
            {
                JWLogger.Error(type.GetAttachBinderData() + "标签删除失败");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 删除Plan相关的非plan的标签
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void DELETE_TAG_BY_PLANIDS(DBIndex aIndex, List<long> ids)
        {
            // Removes every tag row under the given plans except plan-type rows, which
            // DELETE_TAG_BY_TYPE already handles by Id. It runs immediately, and the count is not
            // checked.
            WhereBuilder aWb0 = (Sem.Tag.PlanID == ids.ToArray());
            aWb0.And(Sem.Tag.DataTypes != (int)ELocalMateriayType.CpcplanTag);

            (Sem.Tag.Delete(aWb0)).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 删除带单元相关的所有非单元的标签
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void DELETE_TAG_BY_GROUPIDS(DBIndex aIndex, List<long> ids)
        {
            // Removes tag rows under the given groups, excluding both plan-type and group-type
            // rows, and runs immediately.
            WhereBuilder aWb0 = (Sem.Tag.GroupID == ids.ToArray());
            aWb0.And(Sem.Tag.DataTypes != (int)ELocalMateriayType.CpcplanTag
                & Sem.Tag.DataTypes != (int)ELocalMateriayType.CpcgroupTag);

            (Sem.Tag.Delete(aWb0)).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 重置单元Tag GroupID
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="newGroupId"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void RESET_TAGS_GROUPID(DBIndex aIndex, long groupId, long newGroupId)
        {
            // Runs at once rather than queuing. It moves GroupID from groupId to newGroupId only
            // on tag rows that are neither plan-type nor group-type.
            WhereBuilder aWb0 = (Sem.Tag.GroupID == groupId);
            aWb0.And(Sem.Tag.DataTypes != (int)ELocalMateriayType.CpcplanTag
                   & Sem.Tag.DataTypes != (int)ELocalMateriayType.CpcgroupTag);
            Command aR0 = Sem.Tag.Update(new Parameters(Sem.Tag.GroupID == newGroupId), aWb0);

            // Only a negative result is logged; zero rows affected counts as success.
            if (aR0.ExecuteNonQuery(aIndex) < 0)
            {
                JWLogger.Error("单元Tag更新失败");
            }
        }

        /// <summary>
        /// Runs at once and moves PlanID from planId to newPlanId on every tag row except plan-type
        /// ones. The queued re-point in UPDATE_PLANID applies no such filter, so the two give
        /// different results on plan-type rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void RESET_TAGS_PLANID(DBIndex aIndex, long planId, long newPlanId)
        {
            WhereBuilder whereBuilder = (Sem.Tag.PlanID == planId);
            whereBuilder.And(Sem.Tag.DataTypes != (int)ELocalMateriayType.CpcplanTag);

            Command aR0 = Sem.Tag.Update(new Parameters(Sem.Tag.PlanID == newPlanId), whereBuilder);

            if (aR0.ExecuteNonQuery(aIndex) < 0)
            {
                JWLogger.Error("计划Tag更新失败");
            }
        }

        /// <summary>
        /// Builds the parameters for INSERT-style updates. The first column is always set to 0, and
        /// the remaining two column/value pairs are written only when both the column and the value
        /// are supplied. Callers pass the Tag column first and a status column or two after it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Parameters GetParmeter(Column colOrg, Column colTag = null, int? valTag = null, Column colStatus = null, int? valStatus = null)
        {
            ParameterArray aPs = new ParameterArray();
            // The first column receives 0 with the true flag. With a Tag column first, every
            // INSERT-style update clears Tag.
            aPs.Add(colOrg, 0, true);
            if ((object)colTag != null && valTag.HasValue)
            {
                aPs.Add(colTag, valTag.Value);
            }
            if ((object)colTag != null && valTag.HasValue)
            {
                aPs.Add(colTag, valTag.Value);
            }
            // In INSERT_CROWN_STYLES this pair carries PicStatus; a null value leaves that column
            // out of the update.
            if ((object)colStatus != null && valStatus.HasValue)
            {
                aPs.Add(colStatus, valStatus.Value);
            }

            return aPs;
        }
        /// <summary>
        /// Builds the parameters for ID-change updates. newValCol gets newVal, the status pair is
        /// added only when valStatus has a value, colTag is set to 0 when given, and the extra pair
        /// is added only when both parts are present.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Parameters GetParmeter(Column newValCol, long newVal, Column colStatus = null, int? valStatus = null, Column colTag = null, Column colExtra = null, int? valExtra = null)
        {
            ParameterArray aPs = new ParameterArray();
            // The new ID is written with the true flag, the same form used for the reset column in
            // the other overload.
            aPs.Add(newValCol, newVal, true);
            if ((object)colStatus != null && valStatus.HasValue)
            {
                aPs.Add(colStatus, valStatus.Value);
            }
            // Only the column is needed here; any non-null colTag is written as 0. That is how
            // each UPDATE_*ID method clears Tag on the renamed row.
            if ((object)colTag != null)
            {
                aPs.Add(colTag, 0, true);
            }
            if ((object)colExtra != null && valExtra.HasValue)
            {
                aPs.Add(colExtra, valExtra.Value);
            }

            return aPs;
        }
    }
}
