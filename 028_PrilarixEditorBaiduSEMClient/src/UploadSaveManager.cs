/*
 * Writes the results of an upload back to the local database for accounts, plans, groups,
 * keywords, creatives, industry URLs and Ocpc target packages. Each kind except the account has
 * three handlers: a Save* one deletes the editor rows of uploaded deletions, an Update* one sets
 * Tag to 0 on edited editor rows, and a SaveNewId* one replaces a local id with the
 * server-returned id in the editor and list tables. Each of these handlers then calls
 * SaveDataTagChange, which deletes the pending-change rows in the Tag table for those ids and that
 * item type. Plan and group id swaps also move child list rows and Tag rows to the new parent id
 * through small callback objects run with Parallel.Invoke. These handlers catch every exception,
 * log it and return 0, except SavePlan, which returns -1.
 */
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DataMapping = Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Client
{
    /// <summary>
    /// 上传保存数据库管理
    /// </summary>
    public class UploadSaveManager
    {
        // The forms 028 UploadManager calls after a plan delete, add and edit: they hand on to SavePlan,
        // SaveNewIdPlan and UpdatePlan below.
        internal static int Delete_StateZero(DBIndex index, List<long> aPrimaryId) => SavePlan(index, aPrimaryId);
        /// <summary>
        /// Only the plan variant takes aTagFlag, which SaveNewIdPlan passes on to
        /// BPlanList.UpdateCommand.
        /// </summary>
        internal static int Save_Status0(DBIndex index, long aOldId, long aNewId, string aTagFlag) => SaveNewIdPlan(index, aOldId, aNewId, aTagFlag);
        internal static int UpdateBaiduOk(DBIndex index, List<long> aPrimaryId) => UpdatePlan(index, aPrimaryId);
        // The forms UploadManager.Ideas calls after a creative edit, add and delete: UpdateIdea, SaveNewIdIdea, SaveIdea.
        internal static int SaveIdeaUploadResult(DBIndex index, List<long> aPrimaryId) => UpdateIdea(index, aPrimaryId);
        internal static int SaveIdeaUploadAddResult(DBIndex index, long aOldId, long aNewId) => SaveNewIdIdea(index, aOldId, aNewId);
        internal static int DeleteIdeaUploadResult(DBIndex index, List<long> aPrimaryId) => SaveIdea(index, aPrimaryId);
        // The forms UploadManager.Keywords calls after a keyword edit, add and delete: UpdateKeyword, SaveNewIdKeyword, SaveKeyword.
        internal static int RsyncUploadOnlyEditId(DBIndex index, List<long> aPrimaryId) => UpdateKeyword(index, aPrimaryId);
        internal static int RsyncUploadAddId(DBIndex index, long aOldId, long aNewId) => SaveNewIdKeyword(index, aOldId, aNewId);
        internal static int RsyncUploadOnlyDelId(DBIndex index, List<long> aPrimaryId) => SaveKeyword(index, aPrimaryId);
        /// <summary>The stored marker of a cleared URL, sent as ""; the marker UploadManager.Keywords compares the URLs with.</summary>
        internal const string DESTINATION_URL_NONE = "K99999";

        #region 保存结构到本地数据
        /// <summary>
        /// 保存账户
        /// </summary>
        /// <param name="aIndex"></param>
        public static bool SaveAccount(DBIndex aIndex)
        {
            // Inserts the account editor row with its Tag assigned 0. The affected count feeds the
            // success test below.
            int i = Operation.ExecuteNonQuery(aIndex, DataMapping.Sem.AccountEditor.InsertIgnoreNull(GetUsersIdParameters(DataMapping.Sem.AccountEditor.Tag)));

            // Then removes every Tag row whose DataTypes equals 1, with no id filter.
            WhereBuilder where = (DataMapping.Sem.Tag.DataTypes) == 1;
            int i2 = Operation.ExecuteNonQuery(aIndex, DataMapping.Sem.Tag.Delete(where));
            // True only when both statements affected at least one row. If either matched nothing,
            // for instance when there were no pending Tag rows, the result is false even though
            // the other statement already ran. Exceptions are not caught here and reach the
            // caller.
            if (i > 0 && i2 > 0)
                return true;
            return false;
        }
        /// <summary>
        /// 保存计划
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        internal static int SavePlan(DBIndex index, List<long> aPrimaryId)
        {
            try
            {
                // Removes the editor rows of all uploaded plan deletions in one statement. Unlike
                // the other delete handlers, the count is returned as is and never compared with
                // aPrimaryId.Count.
                int result = DataMapping.Sem.PlanEditor.Delete(DataMapping.Sem.PlanEditor.PlanId == aPrimaryId.ToArray()).ExecuteNonQuery(index);
                //结果不考虑，只要上传的计划没有了就可以。
                SaveDataTagChange(index, ELocalMateriayType.EPlan, aPrimaryId);
                return result;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("SaveDataPlan:", ex);
                // -1 separates a failure from a delete that matched no rows. The other handlers
                // return 0 in both cases.
                return -1;
            }
        }
        /// <summary>
        /// 保存计划
        /// </summary>
        /// <param name="index"></param>
        /// <param name="aPrimaryId"></param>
        /// <returns></returns>
        internal static int UpdatePlan(DBIndex index, List<long> aPrimaryId)
        {
            try
            {
                // Sets Tag to 0 on every matched plan editor row, using the one-column parameter
                // set from GetUsersIdParameters as the assignment.
                int result = DataMapping.Sem.PlanEditor.Update(GetUsersIdParameters(DataMapping.Sem.PlanEditor.Tag), DataMapping.Sem.PlanEditor.PlanId == aPrimaryId.ToArray()).ExecuteNonQuery(index);

                // Example: ids {11, 12, 13} with only 11 and 12 present give result 2. The
                // mismatch is logged, the Tag rows for all three ids are still deleted, and 2 is
                // returned.
                if (result != aPrimaryId.Count)
                {
                    log4net.LogHelper.Error("上传计划返回更新条数和操作条数不一致！");
                }
                //结果不考虑，只要上传的计划已经不为0这就可以。
                SaveDataTagChange(index, ELocalMateriayType.EPlan, aPrimaryId);
                return result;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("UpdateDataPlan:", ex);
                return 0;
            }
        }


        /// <summary>
        /// 保存计划的新id
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        internal static int SaveNewIdPlan(DBIndex index, long aOldId, long aNewId, string aTagFlag)
        {
            try
            {
                // The callback captures both ids and the database index as fields, so its three
                // methods can later run as parameterless delegates in Parallel.Invoke.
                SaveNewIdPlanCallBack cb = new SaveNewIdPlanCallBack();
                cb.aOldId = aOldId;
                cb.aNewId = aNewId;
                cb.mIndex = index;

                // One parameter set writes the new id into PlanId and 0 into Tag.
                Parameters aNewIdParameters = GetUsersIdParameters(DataMapping.Sem.PlanEditor.PlanId, aNewId, DataMapping.Sem.PlanEditor.Tag);
                // Matches the row that still holds the local id. Only a negative count is logged,
                // so an update that matched no row passes silently.
                int result = DataMapping.Sem.PlanEditor.Update(aNewIdParameters, DataMapping.Sem.PlanEditor.PlanId == aOldId).ExecuteNonQuery(index);
                if (result < 0)
                {
                    log4net.LogHelper.Error("上传计划返回更新条数和操作条数不一致！");
                }

                // The second write goes through BPlanList.UpdateCommand with the new id, the tag
                // flag and the old id. Its count overwrites result, so the method returns this
                // command's count, not the editor update's.
                result = Prilarix.Editor.BaiduSEM.Bll.BPlanList.UpdateCommand(index, aNewId, aTagFlag, aOldId).ExecuteNonQuery(index);
                if (result < 0)
                {
                    log4net.LogHelper.Error("上传计划返回更新条数和操作条数不一致！");
                }

                //结果不考虑，只要上传的计划已经不为0这就可以。
                SaveDataTagChange(index, ELocalMateriayType.EPlan, new List<long> { aOldId });

                // Tag rows were deleted by the old id above because Tag.Id is not rewritten
                // anywhere here. The callbacks then move groups, keywords, creatives and their
                // Tag.PlanID references from the old plan id to the new one concurrently.
                // Parallel.Invoke waits for all three. A failure in any of them surfaces as an
                // AggregateException, caught below, and the method returns 0 after the editor and
                // list rows were already changed.
                Parallel.Invoke(cb.UpdateGroupList,
                                            cb.UpdateKeywordList,
                                            cb.UpdateIdeaList);
                return result;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("SaveDataPlan:", ex);
                return 0;
            }
        }
        /// <summary>
        /// 保存单元
        /// </summary>
        /// <param name="index"></param>
        internal static int SaveGroup(DBIndex index, List<long> aPrimaryId)
        {
            try
            {
                // Deletes the editor rows of uploaded group deletions. Tags are deleted before the
                // count check, so a mismatch only logs.
                int result = DataMapping.Sem.GroupEditor.Delete(DataMapping.Sem.GroupEditor.GroupId == aPrimaryId.ToArray()).ExecuteNonQuery(index);

                SaveDataTagChange(index, ELocalMateriayType.EAdGroup, aPrimaryId);

                if (result != aPrimaryId.Count)
                {
                    log4net.LogHelper.Error("上传单元返回更新条数和操作条数不一致！");
                }
                return result;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("SaveDataGroup:", ex);
                return 0;
            }
        }
        /// <summary>
        /// 保存单元
        /// </summary>
        /// <param name="index"></param>
        internal static int UpdateGroup(DBIndex index, List<long> aPrimaryId)
        {
            try
            {
                // Same flow as UpdatePlan for groups: Tag set to 0 on each matched editor row, a
                // count mismatch logged, pending tags deleted, and the count returned.
                int result = DataMapping.Sem.GroupEditor.Update(GetUsersIdParameters(DataMapping.Sem.GroupEditor.Tag), DataMapping.Sem.GroupEditor.GroupId == aPrimaryId.ToArray()).ExecuteNonQuery(index);

                if (result != aPrimaryId.Count)
                {
                    log4net.LogHelper.Error("上传单元返回更新条数和操作条数不一致！");
                }
                SaveDataTagChange(index, ELocalMateriayType.EAdGroup, aPrimaryId);
                return result;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("UpdateDataGroup:", ex);
                return 0;
            }
        }
        /// <summary>
        /// 保存单元
        /// </summary>
        /// <param name="index"></param>
        internal static int SaveNewIdGroup(DBIndex index, long aOldId, long aNewId)
        {
            try
            {
                SaveNewIdGroupCallBack cb = new SaveNewIdGroupCallBack();
                cb.aOldId = aOldId;
                cb.aNewId = aNewId;
                cb.mIndex = index;

                // The editor row gets the new GroupId and Tag 0. The list row below gets only the
                // new GroupId, because that overload is called without a tag column.
                Parameters aNewIdParameters = GetUsersIdParameters(DataMapping.Sem.GroupEditor.GroupId, aNewId, DataMapping.Sem.GroupEditor.Tag);
                int result = DataMapping.Sem.GroupEditor.Update(aNewIdParameters, DataMapping.Sem.GroupEditor.GroupId == aOldId).ExecuteNonQuery(index);

                if (result < 0)
                {
                    log4net.LogHelper.Error("提交上传单元更新条数和操作条数不一致！");
                }

                aNewIdParameters = GetUsersIdParameters(DataMapping.Sem.GroupList.GroupId, aNewId);

                // This GroupList count overwrites the editor count and is the one returned.
                result = DataMapping.Sem.GroupList.Update(aNewIdParameters, DataMapping.Sem.GroupList.GroupId == aOldId).ExecuteNonQuery(index);
                if (result < 0)
                {
                    log4net.LogHelper.Error("上传单元返回更新条数和操作条数不一致！");
                }

                SaveDataTagChange(index, ELocalMateriayType.EAdGroup, new List<long> { aOldId });

                // Moves keyword, creative and image-segment rows, plus Tag.GroupID, from the old
                // group id to the new one in parallel. The order among the three is not fixed, and
                // each callback finishes before the method returns.
                Parallel.Invoke(cb.UpdateKeywordList,
                                            cb.UpdateIdeaList,
                                            cb.UpdateJingXuanList);

                return result;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("上传单元：", ex);
                return 0;
            }
        }

        /// <summary>
        /// 保存关键词
        /// </summary>
        /// <param name="index"></param>
        /// <param name="aPrimaryId"></param>
        /// <returns></returns>
        internal static int SaveKeyword(DBIndex index, List<long> aPrimaryId)
        {
            try
            {
                // Deletes the editor rows of uploaded keyword deletions, then deletes their
                // pending tags whatever the count.
                int result = DataMapping.Sem.KeywordEditor.Delete(DataMapping.Sem.KeywordEditor.KeywordId == aPrimaryId.ToArray()).ExecuteNonQuery(index);

                SaveDataTagChange(index, ELocalMateriayType.EKeyword, aPrimaryId);

                if (result != aPrimaryId.Count)
                {
                    log4net.LogHelper.Error("上传关键词返回更新条数和操作条数不一致！");
                }
                return result;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("SaveDataKeyword:", ex);
                return 0;
            }
        }
        /// <summary>
        /// 保存关键词
        /// </summary>
        /// <param name="index"></param>
        /// <param name="aPrimaryId"></param>
        /// <returns></returns>
        internal static int UpdateKeyword(DBIndex index, List<long> aPrimaryId)
        {
            try
            {
                // Assigns Tag 0 to each edited keyword's editor row. Example: two ids with two
                // matching rows give 2, nothing is logged, and 2 is returned.
                int result = DataMapping.Sem.KeywordEditor.Update(GetUsersIdParameters(DataMapping.Sem.KeywordEditor.Tag), DataMapping.Sem.KeywordEditor.KeywordId == aPrimaryId.ToArray()).ExecuteNonQuery(index);

                if (result != aPrimaryId.Count)
                {
                    log4net.LogHelper.Error("上传关键词返回更新条数和操作条数不一致！");
                }
                SaveDataTagChange(index, ELocalMateriayType.EKeyword, aPrimaryId);
                return result;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("UpdateDataKeyword:", ex);
                return 0;
            }
        }
        internal static int SaveNewIdKeyword(DBIndex index, long aOldId, long aNewId)
        {
            try
            {
                // The editor row receives the server id and Tag 0 in one update keyed on the local
                // id. Example: old id 7, new id 9001 turns the row with KeywordId 7 into 9001.
                Parameters aNewIdParameters = GetUsersIdParameters(DataMapping.Sem.KeywordEditor.KeywordId, aNewId, DataMapping.Sem.KeywordEditor.Tag);
                int result = DataMapping.Sem.KeywordEditor.Update(aNewIdParameters, DataMapping.Sem.KeywordEditor.KeywordId == aOldId).ExecuteNonQuery(index);

                if (result < 0)
                {
                    log4net.LogHelper.Error("提交上传关键词更新条数和操作条数不一致！");
                }

                aNewIdParameters = GetUsersIdParameters(DataMapping.Sem.KeywordList.KeywordId, aNewId);
                // The list table only gets the id swap. Its count is what the method returns.
                result = DataMapping.Sem.KeywordList.Update(aNewIdParameters, DataMapping.Sem.KeywordList.KeywordId == aOldId).ExecuteNonQuery(index);

                if (result < 0)
                {
                    log4net.LogHelper.Error("上传关键词返回更新条数和操作条数不一致！");
                }
                // Pending tags are still keyed by the old id, so they are deleted by aOldId, not
                // aNewId.
                SaveDataTagChange(index, ELocalMateriayType.EKeyword, new List<long> { aOldId });

                return result;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("提交上传关键词：", ex);
                return 0;
            }
        }
        /// <summary>
        /// 上传创意
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        internal static int SaveIdea(DBIndex index, List<long> aPrimaryId)
        {
            try
            {

                // Deletes creative editor rows. The count is compared with the id count only for
                // logging, after the tags are gone.
                int result = DataMapping.Sem.IdeaEditor.Delete(DataMapping.Sem.IdeaEditor.IdeaId == aPrimaryId.ToArray()).ExecuteNonQuery(index);
                SaveDataTagChange(index, ELocalMateriayType.EIdea, aPrimaryId);
                if (result != aPrimaryId.Count)
                {
                    log4net.LogHelper.Error("上传关鍵词返回更新条数和操作条数不一致！");
                }
                return result;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("SaveDataIdea:", ex);
                return 0;
            }
        }
        /// <summary>
        /// 上传创意
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        internal static int UpdateIdea(DBIndex index, List<long> aPrimaryId)
        {
            try
            {
                // Sets Tag to 0 on the matched creative editor rows, then deletes their pending
                // tags.
                int result = DataMapping.Sem.IdeaEditor.Update(GetUsersIdParameters(DataMapping.Sem.IdeaEditor.Tag), DataMapping.Sem.IdeaEditor.IdeaId == aPrimaryId.ToArray()).ExecuteNonQuery(index);
                if (result != aPrimaryId.Count)
                {
                    log4net.LogHelper.Error("上传关鍵词返回更新条数和操作条数不一致！");
                }
                SaveDataTagChange(index, ELocalMateriayType.EIdea, aPrimaryId);
                return result;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("UpdateDataIdea:", ex);
                return 0;
            }
        }
        /// <summary>
        /// 上传创意
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        internal static int SaveNewIdIdea(DBIndex index, long aOldId, long aNewId)
        {
            try
            {
                // Swaps the creative's local id for the server id in the editor table and assigns
                // Tag 0 in the same statement.
                Parameters aNewIdParameters = GetUsersIdParameters(DataMapping.Sem.IdeaEditor.IdeaId, aNewId, DataMapping.Sem.IdeaEditor.Tag);
                int result = DataMapping.Sem.IdeaEditor.Update(aNewIdParameters, DataMapping.Sem.IdeaEditor.IdeaId == aOldId).ExecuteNonQuery(index);

                if (result < 0)
                {
                    log4net.LogHelper.Error("提交上传关键词更新条数和操作条数不一致！");
                }
                aNewIdParameters = GetUsersIdParameters(DataMapping.Sem.IdeaList.IdeaId, aNewId);
                // Only the id changes in the creative list table. This count is the return value.
                result = DataMapping.Sem.IdeaList.Update(aNewIdParameters, DataMapping.Sem.IdeaList.IdeaId == aOldId).ExecuteNonQuery(index);

                if (result < 0)
                {
                    log4net.LogHelper.Error("上传创意返回更新条数和操作条数不一致！");
                }
                SaveDataTagChange(index, ELocalMateriayType.EIdea, new List<long> { aOldId });

                return result;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("上传创意：", ex);
                return 0;
            }
        }
        /// <summary>
        /// 保存IndustryUrl
        /// </summary>
        /// <param name="index"></param>
        internal static int SaveIndustryUrl(DBIndex index, List<long> aPrimaryId)
        {
            try
            {
                // Industry URL rows are keyed by UrlInfoId. Their pending tags use the
                // WhitelistSiteEiitor type.
                int result = DataMapping.Sem.IndustryUrlEditor.Delete(DataMapping.Sem.IndustryUrlEditor.UrlInfoId == aPrimaryId.ToArray()).ExecuteNonQuery(index);

                SaveDataTagChange(index, ELocalMateriayType.WhitelistSiteEiitor, aPrimaryId);

                if (result != aPrimaryId.Count)
                {
                    log4net.LogHelper.Error("上传关鍵词返回更新条数和操作条数不一致！");
                }
                return result;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("SaveDataKeyword:", ex);
                return 0;
            }
        }
        /// <summary>
        /// 保存IndustryUrl
        /// </summary>
        /// <param name="index"></param>
        internal static int UpdateIndustryUrl(DBIndex index, List<long> aPrimaryId)
        {
            try
            {

                // Assigns Tag 0 to the matched industry URL editor rows. The count is compared
                // with the number of ids only for logging.
                int result = DataMapping.Sem.IndustryUrlEditor.Update(GetUsersIdParameters(DataMapping.Sem.IndustryUrlEditor.Tag), DataMapping.Sem.IndustryUrlEditor.UrlInfoId == aPrimaryId.ToArray()).ExecuteNonQuery(index);

                if (result != aPrimaryId.Count)
                {
                    log4net.LogHelper.Error("上传关鍵词返回更新条数和操作条数不一致！");
                }
                SaveDataTagChange(index, ELocalMateriayType.WhitelistSiteEiitor, aPrimaryId);
                return result;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("UpdateDataKeyword:", ex);
                return 0;
            }
        }
        /// <summary>
        /// 保存新id
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        internal static int SaveNewIdIndustryUrl(DBIndex index, long aOldId, long aNewId)
        {
            try
            {
                // This method works on the site-list editor and list tables and clears
                // WhitelistSiteEiitor tags.
                Parameters aNewIdParameters = GetUsersIdParameters(DataMapping.Sem.IndustryUrlEditor.UrlInfoId, aNewId, DataMapping.Sem.IndustryUrlEditor.Tag);
                int result = DataMapping.Sem.IndustryUrlEditor.Update(aNewIdParameters, DataMapping.Sem.IndustryUrlEditor.UrlInfoId == aOldId).ExecuteNonQuery(index);

                if (result < 0)
                {
                    log4net.LogHelper.Error("提交上传关键词更新条数和操作条数不一致！");
                }
                aNewIdParameters = GetUsersIdParameters(DataMapping.Sem.IndustryUrlList.UrlInfoId, aNewId);
                // The list table gets only the new UrlInfoId. Its count overwrites the editor
                // count.
                result = DataMapping.Sem.IndustryUrlList.Update(aNewIdParameters, DataMapping.Sem.IndustryUrlList.UrlInfoId == aOldId).ExecuteNonQuery(index);

                if (result < 0)
                {
                    log4net.LogHelper.Error("上传创意返回更新条数和操作条数不一致！");
                }
                SaveDataTagChange(index, ELocalMateriayType.WhitelistSiteEiitor, new List<long> { aOldId });

                return result;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("提交上传关键词：", ex);
                return 0;
            }
        }
        /// <summary>
        /// 保存Ocpc
        /// </summary>
        /// <param name="index"></param>
        internal static int SaveOcpc(DBIndex index, List<long> aPrimaryId)
        {
            try
            {

                // Ocpc rows are keyed by TargetPackageId. Their pending tags use the OcpcEditor
                // type.
                int result = DataMapping.Sem.OcpcEditor.Delete(DataMapping.Sem.OcpcEditor.TargetPackageId == aPrimaryId.ToArray()).ExecuteNonQuery(index);
                SaveDataTagChange(index, ELocalMateriayType.OcpcEditor, aPrimaryId);
                if (result != aPrimaryId.Count)
                {
                    log4net.LogHelper.Error("上传关鍵词返回更新条数和操作条数不一致！");
                }
                return result;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("SaveDataKeyword:", ex);
                return 0;
            }
        }
        /// <summary>
        /// 保存Ocpc
        /// </summary>
        /// <param name="index"></param>
        internal static int UpdateOcpc(DBIndex index, List<long> aPrimaryId)
        {
            try
            {

                // Sets Tag to 0 on each matched Ocpc editor row, then deletes the pending tags.
                int result = DataMapping.Sem.OcpcEditor.Update(GetUsersIdParameters(DataMapping.Sem.OcpcEditor.Tag), DataMapping.Sem.OcpcEditor.TargetPackageId == aPrimaryId.ToArray()).ExecuteNonQuery(index);

                if (result != aPrimaryId.Count)
                {
                    log4net.LogHelper.Error("上传关鍵词返回更新条数和操作条数不一致！");
                }
                SaveDataTagChange(index, ELocalMateriayType.OcpcEditor, aPrimaryId);
                return result;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("UpdateDataKeyword:", ex);
                return 0;
            }
        }
        /// <summary>
        /// 上传Ocpc
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        internal static int SaveNewIdOcpc(DBIndex index, long aOldId, long aNewId)
        {
            try
            {
                // Writes the server TargetPackageId and Tag 0 into the editor row that still has
                // the local id.
                Parameters aNewIdParameters = GetUsersIdParameters(DataMapping.Sem.OcpcEditor.TargetPackageId, aNewId, DataMapping.Sem.OcpcEditor.Tag);
                int result = DataMapping.Sem.OcpcEditor.Update(aNewIdParameters, DataMapping.Sem.OcpcEditor.TargetPackageId == aOldId).ExecuteNonQuery(index);

                if (result < 0)
                {
                    log4net.LogHelper.Error("提交上传关键词更新条数和操作条数不一致！");
                }
                aNewIdParameters = GetUsersIdParameters(DataMapping.Sem.OcpcList.TargetPackageId, aNewId);
                // The Ocpc list row gets only the id swap. Its count is returned.
                result = DataMapping.Sem.OcpcList.Update(aNewIdParameters, DataMapping.Sem.OcpcList.TargetPackageId == aOldId).ExecuteNonQuery(index);

                if (result < 0)
                {
                    log4net.LogHelper.Error("上传创意返回更新条数和操作条数不一致！");
                }
                SaveDataTagChange(index, ELocalMateriayType.OcpcEditor, new List<long> { aOldId });

                return result;
            }
            catch (Exception ex)
            {
                log4net.LogHelper.Error("上传创意：", ex);
                return 0;
            }
        }
        #endregion


        #region 工具
        /// <summary>
        /// 清除标志
        /// </summary>
        /// <param name="index"></param>
        /// <param name="elocalMateriayType"></param>
        /// <param name="aPrimaryId"></param>
        /// <returns></returns>
        private static bool SaveDataTagChange(DBIndex index, ELocalMateriayType elocalMateriayType, List<long> aPrimaryId)
        {
            // Restricts the delete to these ids and this item type, so the same id used by another
            // type keeps its tag.
            WhereBuilder where = (DataMapping.Sem.Tag.Id == aPrimaryId.ToArray());
            where.And(DataMapping.Sem.Tag.DataTypes == (int)elocalMateriayType);
            // Example: three ids with only two matching Tag rows delete 2. Because 2 differs from
            // 3, the type's GetAttachBinderData text is logged and false returned. Every caller in
            // this class ignores the result.
            if (DataMapping.Sem.Tag.Delete(where).ExecuteNonQuery(index) != aPrimaryId.Count)
            {

                log4net.LogHelper.Error(elocalMateriayType.GetAttachBinderData() + "上传并清除更改标志时没有成功！");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取创建服务器数据参数
        /// </summary>
        /// <param name="aTag"></param>
        /// <returns></returns>
        private static Parameters GetUsersIdParameters(Column aTag)
        {
            // A single assignment, tag column = 0, used as the SET part of Update or
            // InsertIgnoreNull.
            ParameterArray array = new ParameterArray();
            array.Add(aTag, 0, true);
            return array;
        }
        /// <summary>
        /// 获取服务器操作数据字段值集合
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aId"></param>
        /// <returns></returns>
        private static Parameters GetUsersIdParameters(Column aColumn, long aId, Column aTag = null)
        {
            ParameterArray array = new ParameterArray();
            array.Add(aColumn, aId, true);
            // ReferenceEquals is needed because == on a Column is overloaded to build query
            // conditions, as in the queries above, so it may not act as a plain null test.
            if (!ReferenceEquals(aTag, null))
            {
                array.Add(aTag, 0, true);
            }
            return array;
        }
        #endregion




        #region 上传修改新Id
        /// <summary>
        /// Holds the index and both group ids as fields so its methods fit the Action parameters of
        /// Parallel.Invoke. Each method rewrites the group id in one child table and then in
        /// Tag.GroupID.
        /// </summary>
        private sealed class SaveNewIdGroupCallBack
        {
            public DBIndex mIndex;
            public long aOldId;
            public long aNewId;

            internal void UpdateKeywordList()
            {
                // Update takes GroupId == aNewId as the assignment, and the WhereBuilder set next
                // limits it to rows still at aOldId.
                Command command = DataMapping.Sem.KeywordList.Update(DataMapping.Sem.KeywordList.GroupId == aNewId);
                command.WhereBuilder = DataMapping.Sem.KeywordList.GroupId == aOldId;
                command.ExecuteNonQuery(mIndex);
                // Moves every Tag row that references the old group to the new id. There is no
                // DataTypes filter, so tags of all types follow, not only keyword tags.
                command = DataMapping.Sem.Tag.Update(DataMapping.Sem.Tag.GroupID == aNewId);
                command.WhereBuilder = DataMapping.Sem.Tag.GroupID == aOldId;
                command.ExecuteNonQuery(mIndex);
            }
            internal void UpdateIdeaList()
            {
                // Same two-step rewrite for creatives that belong to the group.
                Command command = DataMapping.Sem.IdeaList.Update(DataMapping.Sem.IdeaList.GroupId == aNewId);
                command.WhereBuilder = DataMapping.Sem.IdeaList.GroupId == aOldId;
                command.ExecuteNonQuery(mIndex);
                command = DataMapping.Sem.Tag.Update(DataMapping.Sem.Tag.GroupID == aNewId);
                command.WhereBuilder = DataMapping.Sem.Tag.GroupID == aOldId;
                command.ExecuteNonQuery(mIndex);
            }
            internal void UpdateJingXuanList()
            {
                // The image-segment list names its group column AdgroupId, but the rewrite pattern
                // is the same.
                Command command = DataMapping.Sem.ImageSegmentList.Update(DataMapping.Sem.ImageSegmentList.AdgroupId == aNewId);
                command.WhereBuilder = DataMapping.Sem.ImageSegmentList.AdgroupId == aOldId;
                command.ExecuteNonQuery(mIndex);
                command = DataMapping.Sem.Tag.Update(DataMapping.Sem.Tag.GroupID == aNewId);
                command.WhereBuilder = DataMapping.Sem.Tag.GroupID == aOldId;
                command.ExecuteNonQuery(mIndex);
            }
        }


        /// <summary>
        /// Plan counterpart of the group callback: the same fields, with each method moving one
        /// child table and Tag.PlanID from the old plan id to the new one.
        /// </summary>
        private sealed class SaveNewIdPlanCallBack
        {
            public DBIndex mIndex;
            public long aOldId;
            public long aNewId;

            internal void UpdateGroupList()
            {
                // Groups under the plan take the new PlanId, limited by the WhereBuilder to rows
                // at aOldId.
                Command command = DataMapping.Sem.GroupList.Update(DataMapping.Sem.GroupList.PlanId == aNewId);
                command.WhereBuilder = DataMapping.Sem.GroupList.PlanId == aOldId;
                command.ExecuteNonQuery(mIndex);
                // Every Tag row that references the old plan moves to the new PlanID, whatever its
                // DataTypes.
                command = DataMapping.Sem.Tag.Update(DataMapping.Sem.Tag.PlanID == aNewId);
                command.WhereBuilder = DataMapping.Sem.Tag.PlanID == aOldId;
                command.ExecuteNonQuery(mIndex);
            }

            internal void UpdateKeywordList()
            {
                // Keywords under the plan get the new PlanId directly in addition to the group
                // rewrite.
                Command command = DataMapping.Sem.KeywordList.Update(DataMapping.Sem.KeywordList.PlanId == aNewId);
                command.WhereBuilder = DataMapping.Sem.KeywordList.PlanId == aOldId;
                command.ExecuteNonQuery(mIndex);
                command = DataMapping.Sem.Tag.Update(DataMapping.Sem.Tag.PlanID == aNewId);
                command.WhereBuilder = DataMapping.Sem.Tag.PlanID == aOldId;
                command.ExecuteNonQuery(mIndex);
            }
            internal void UpdateIdeaList()
            {
                // Creatives under the plan get the new PlanId, followed by the same Tag.PlanID
                // rewrite.
                Command command = DataMapping.Sem.IdeaList.Update(DataMapping.Sem.IdeaList.PlanId == aNewId);
                command.WhereBuilder = DataMapping.Sem.IdeaList.PlanId == aOldId;
                command.ExecuteNonQuery(mIndex);
                command = DataMapping.Sem.Tag.Update(DataMapping.Sem.Tag.PlanID == aNewId);
                command.WhereBuilder = DataMapping.Sem.Tag.PlanID == aOldId;
                command.ExecuteNonQuery(mIndex);
            }

        }
        #endregion
    }
}
