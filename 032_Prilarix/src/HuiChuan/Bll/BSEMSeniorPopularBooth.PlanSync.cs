/*
 * Copies popular-booth materials from a source plan's database to a target plan's database, and
 * supplies helpers that build booth queries, parameter sets and validation-status JSON.
 * SyncBoothMaterials reads the joined idea and booth rows, rewrites image paths when the plans
 * differ, and validates the fields. It queues booth, idea and tag inserts under newly allocated
 * local IDs, then writes them to the target in three batches. Afterwards the source rows are split
 * by editor tag: rows tagged 1 are deleted together with their tags and ideas, and the rest are
 * re-tagged and given a delete tag. Exceptions are logged, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using Prilarix.Data.V3.Huichuan;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorPopularBooth
    {
        /// <summary>
        /// The two plan IDs pick the databases: hcSubPlanID selects the source shard read here, and
        /// subPlanID selects the target shard written to. userID and hcSubGroupID label the
        /// source-side delete tags, while subUserID and subGroupID own the target-side rows.
        /// </summary>
        internal static void SyncBoothMaterials(long hcSubPlanID, long hcSubGroupID, long userID, long subPlanID, long subGroupID, long subUserID)
        {
            try
            {
                // When hcSubPlanID and subPlanID map to the same shard, reads and writes go to one
                // database.
                DBIndex idxChan = DBKeyHelper.GetDBIndex(hcSubPlanID);
                DBIndex idxLocal = DBKeyHelper.GetDBIndex(subPlanID);
                List<SqlColumn> lstColumn = new List<SqlColumn>();
                lstColumn.AddRange(BoothColumns);
                lstColumn.AddRange(CommonColumns);
                Command cmdPage = HuiChuan.IdeaList.Select(lstColumn.ToArray());
                cmdPage.InnerJoin(HuiChuan.SEMSeniorPopularBoothEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorPopularBoothEditor.IdeaId));
                // The filter compares IdeaList.PlanId against hcSubGroupID, so the group ID
                // argument decides which rows are copied.
                cmdPage.WhereBuilder = (HuiChuan.IdeaList.PlanId == hcSubGroupID);

                DataReader dr = cmdPage.ExecuteDataReader(idxChan);
                // Rows are only collected inside the loop; the database sees all the inserts after
                // the reader is exhausted, one batch per table.
                List<Parameters> lstInsertMaterial = new List<Parameters>();
                List<Parameters> lstInsertIdea = new List<Parameters>();
                List<Parameters> lstInsertTag = new List<Parameters>();
                List<Parameters> lstInsertLocalTag = new List<Parameters>();
                List<long> lstHcChangeIdeaId = new List<long>();
                List<long> lstHcUpdateIdeaId = new List<long>();

                // Each row adds exactly one booth, one idea and one target tag, plus either an ID
                // in lstHcUpdateIdeaId or an ID in lstHcChangeIdeaId with a source delete tag.
                foreach (DataReaderItem item in dr.Read())
                {
                    string strTitle = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Title];
                    string strAdGroupName = "";
                    string imgPath1 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Pic1img];
                    string imgPath2 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Pic2img];
                    string imgPath3 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Pic3img];

                    // Image paths are rewritten only for a cross-plan copy; copying within one
                    // plan keeps the stored paths unchanged.
                    if (subPlanID != hcSubPlanID)
                    {
                        imgPath1 = BTag.ConvertImagePath(subPlanID, hcSubPlanID, imgPath1);
                        imgPath2 = BTag.ConvertImagePath(subPlanID, hcSubPlanID, imgPath2);
                        imgPath3 = BTag.ConvertImagePath(subPlanID, hcSubPlanID, imgPath3);
                    }

                    // dicColIdea feeds both validation and BuildBoothParameters, so the validated
                    // values match the inserted ones; image columns carry the converted paths and
                    // the others the raw source values.
                    Dictionary<SqlColumn, object> dicColIdea = new Dictionary<SqlColumn, object>();
                    dicColIdea.Add(HuiChuan.SEMSeniorPopularBoothEditor.Title, item[HuiChuan.SEMSeniorPopularBoothEditor.Title]);
                    dicColIdea.Add(HuiChuan.SEMSeniorPopularBoothEditor.Showurl, item[HuiChuan.SEMSeniorPopularBoothEditor.Showurl]);
                    dicColIdea.Add(HuiChuan.SEMSeniorPopularBoothEditor.Targeturl, item[HuiChuan.SEMSeniorPopularBoothEditor.Targeturl]);
                    dicColIdea.Add(HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_1, item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_1]);
                    dicColIdea.Add(HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_1, item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_1]);
                    dicColIdea.Add(HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_1, item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_1]);
                    dicColIdea.Add(HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_2, item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_2]);
                    dicColIdea.Add(HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_2, item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_2]);
                    dicColIdea.Add(HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_2, item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_2]);
                    dicColIdea.Add(HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_3, item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_3]);
                    dicColIdea.Add(HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_3, item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_3]);
                    dicColIdea.Add(HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_3, item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_3]);
                    dicColIdea.Add(HuiChuan.SEMSeniorPopularBoothEditor.Pic1img, imgPath1);
                    dicColIdea.Add(HuiChuan.SEMSeniorPopularBoothEditor.Pic2img, imgPath2);
                    dicColIdea.Add(HuiChuan.SEMSeniorPopularBoothEditor.Pic3img, imgPath3);
                    //处理右下角验证方式
                    string validCol = SEMSeniorPopularBoothValid.ValidColumns(dicColIdea, subPlanID);


                    // A new local ID is taken from the target plan before the editor-tag branch,
                    // so every row is copied whichever branch it takes.
                    long newLocalId = AddMaterialID.GetAddID(subPlanID, ELocalMateriayType.Idea);
                    // EditorTag 1 sends the source ID to deletion; any other value (0, 2 and so
                    // on) sends it to re-tagging plus a delete tag that keeps the row's
                    // LocalStatus and RepeatTag.
                    if ((int)item[HuiChuan.SEMSeniorPopularBoothEditor.EditorTag] == 1)
                    {
                        lstHcUpdateIdeaId.Add((long)item[HuiChuan.SEMSeniorPopularBoothEditor.IdeaId]);
                    }
                    else
                    {
                        lstHcChangeIdeaId.Add((long)item[HuiChuan.SEMSeniorPopularBoothEditor.IdeaId]);
                        lstInsertLocalTag.Add(BTag.GetParameter((long)item[HuiChuan.SEMSeniorPopularBoothEditor.IdeaId], userID, hcSubGroupID, ETagType.Delete, ELocalMateriayType.SEMSeniorPopularBooth, (string)item[HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus], (string)item[HuiChuan.SEMSeniorPopularBoothEditor.RepeatTag]));
                    }


                    // The booth row is keyed by newLocalId and carries validCol, which holds the
                    // validation outcome for the copy.
                    lstInsertMaterial.Add(IdeaBoothQueries.BuildBoothParameters(item, newLocalId, validCol, dicColIdea));




                    // The idea row gets an empty group name and the fixed code 10116, with the
                    // title read before any conversion.
                    lstInsertIdea.Add(BSEMIdeaList.GetParameter(newLocalId, subUserID, subGroupID, strTitle, strAdGroupName, 10116));
                    //添加本地状态标签
                    lstInsertTag.Add(BTag.GetParameter(newLocalId, subUserID, subGroupID, ETagType.Add, ELocalMateriayType.SEMSeniorPopularBooth, validCol, (string)item[HuiChuan.SEMSeniorPopularBoothEditor.RepeatTag]));

                }

                //添加物料
                HuiChuan.SEMSeniorPopularBoothEditor.Insert(lstInsertMaterial.ToArray()).ExecuteNonQuery(idxLocal);
                //添加创意
                HuiChuan.IdeaList.Insert(lstInsertIdea.ToArray()).ExecuteNonQuery(idxLocal);
                //添加本地标签
                HuiChuan.Tag.Insert(lstInsertTag.ToArray()).ExecuteNonQuery(idxLocal);
                // Source-side changes run only after all three target inserts succeed; if an
                // insert throws, the catch skips them, so the source is never cleaned up for a
                // copy that was not written.
                if (lstHcChangeIdeaId.Count > 0)
                {
                    // The editor tags are updated before the delete tags are inserted; both use
                    // idxChan, the source shard.
                    IdeaBoothQueries.UpdateEditorTagByIds(idxChan, lstHcChangeIdeaId);
                    HuiChuan.Tag.Insert(lstInsertLocalTag.ToArray()).ExecuteNonQuery(idxChan);
                }
                if (lstHcUpdateIdeaId.Count > 0)
                {
                    // Booth rows, then their tags, then their ideas are removed from the source
                    // for rows tagged 1.
                    IdeaBoothQueries.DeleteBoothsByIds(idxChan, lstHcUpdateIdeaId);
                    //标签删除
                    BTag.DeleteTag(idxChan, lstHcUpdateIdeaId, ELocalMateriayType.SEMSeniorPopularBooth, true);
                    BIdeaList.Delete(idxChan, lstHcUpdateIdeaId);
                }
            }
            catch (Exception ex)
            {
                // Anything thrown, whether from a cast, a query or an insert, is logged under
                // message 120540 and swallowed. Batches that were already written stay in place,
                // and the caller gets no signal that the sync failed.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }

        /// <summary>
        /// Returns true only when EditorTag is exactly 0; values 1 and 2 both count as tagged.
        /// </summary>
        private static bool IsUntagged(DBIndex idx, DataReaderItem dataReaderItem)
        {
            if ((int)dataReaderItem[HuiChuan.SEMSeniorPopularBoothEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary> 
        /// 保存验证出错信息为json字符串.
        /// </summary>
        private static string UpdateValidStatus(ValidResult validResult, List<LocalStatusModel> lstModel, string validColumn)
        {
            #region 处理左上角状态

            // A non-null result replaces any entry for validColumn with one holding the new error
            // code, and a null result just removes that entry. For example, [{A,5},{B,7}] with
            // column A and code 9 becomes [{B,7},{A,9}]; with a null result it becomes [{B,7}].
            // The caller's list is changed in place.
            if (validResult != null)
            {
                //左上角
                if (lstModel == null)
                {
                    lstModel = new List<LocalStatusModel>();
                }
                else
                {
                    lstModel.RemoveAll(p => p.ColumnName == validColumn);
                }
                //处理本次验证失败消息
                lstModel.Add(new LocalStatusModel { ColumnName = validColumn, ErrorCode = validResult.ErrorCode });
            }
            else
            {
                #region left top
                if (lstModel != null)
                {
                    lstModel.RemoveAll(p => p.ColumnName == validColumn);
                }
                #endregion
            }
            #endregion
            // An empty or null list gives "" rather than an empty JSON array, so a cleared status
            // is stored as an empty string.
            if (lstModel == null || lstModel.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(lstModel);
        }



        /// <summary>
        /// Selects the given column with group, idea and plan IDs, local status and editor tag. A
        /// null or empty idLst adds no filter, so every joined row is returned.
        /// </summary>
        private static Command BuildIdeaStatusQuery(Column column, List<long> idLst)
        {
            Command cmd = HuiChuan.IdeaList.Select(column, HuiChuan.IdeaList.GroupId, HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaList.PlanId, HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus, HuiChuan.SEMSeniorPopularBoothEditor.EditorTag);
            cmd.InnerJoin(HuiChuan.SEMSeniorPopularBoothEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorPopularBoothEditor.IdeaId));
            if (idLst != null && idLst.Count > 0)
            {
                cmd.WhereBuilder = (HuiChuan.IdeaList.IdeaId == idLst.ToArray());
            }
            return cmd;
        }



        /// <summary>
        /// Id 关键词等不用更新，所以不要加
        /// </summary>
        private static Parameters BuildTagParameters(Column column, object obj, int editorTag, string validColumn = null, string materialPics = null)
        {
            // Parameters for column and obj come from BTag.GetParameter and are then extended
            // here.
            ParameterArray _param = new ParameterArray();
            BTag.GetParameter(column, obj, ref _param, false);
            // An editor tag of 0 is raised to 2 in the update; tags 1 and 2 are left as stored.
            if (editorTag == 0)
            {
                _param.Add(HuiChuan.SEMSeniorPopularBoothEditor.EditorTag, 2);
            }

            // ImageLibRelations is written only when materialPics is supplied, so a null keeps the
            // existing relations.
            if (materialPics != null)
            {
                _param.Add(HuiChuan.SEMSeniorPopularBoothEditor.ImageLibRelations, materialPics);
            }

            // LocalStatus is always written, so leaving out validColumn stores null over the
            // current status.
            _param.Add(HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus, validColumn);
            return _param;
        }

        /// <summary>
        /// Reads the booth fields needed for status and tag handling, joined to their ideas. As
        /// with BuildIdeaStatusQuery, a null or empty idLst leaves the query unfiltered.
        /// </summary>
        private static Command BuildPopularBoothQuery(List<long> idLst)
        {
            List<SqlColumn> lstColumn = new List<SqlColumn>();
            lstColumn.Add(HuiChuan.SEMSeniorPopularBoothEditor.IdeaId);
            lstColumn.Add(HuiChuan.SEMSeniorPopularBoothEditor.EditorTag);
            lstColumn.Add(HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus);
            lstColumn.Add(HuiChuan.SEMSeniorPopularBoothEditor.RepeatTag);
            lstColumn.Add(HuiChuan.SEMSeniorPopularBoothEditor.Targeturl);
            lstColumn.Add(HuiChuan.IdeaList.Title);
            lstColumn.Add(HuiChuan.IdeaList.GroupId);
            lstColumn.Add(HuiChuan.IdeaList.PlanId);
            Command cmd = HuiChuan.SEMSeniorPopularBoothEditor.Select(lstColumn.ToArray());
            cmd.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorPopularBoothEditor.IdeaId));
            if (idLst != null && idLst.Count > 0)
            {
                cmd.WhereBuilder = (HuiChuan.SEMSeniorPopularBoothEditor.IdeaId == idLst.ToArray());
            }
            return cmd;
        }



        /// <summary>
        /// Reads and replaces the static DefaultColumns, so a change made through the setter
        /// applies to every later caller of this class.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get
            {
                return DefaultColumns;
            }
            set
            {
                DefaultColumns = value;
            }
        }
    }
}
