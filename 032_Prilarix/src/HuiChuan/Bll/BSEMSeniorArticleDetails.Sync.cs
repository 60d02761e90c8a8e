using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using SemArticleSync;
using System;
using System.Collections.Generic;
using System.Linq;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    // The per-plan jobs that the plan paste chain calls (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the
    // pieces named beside them, which stay out (README).
    public partial class BSEMSeniorArticleDetails
    {
        // SyncArticleDetails: moved word for word from BSEMSeniorArticleDetails.SyncHelpers.cs.
        /// <summary>
        /// Copies every advanced article creative of the source plan into the target plan and
        /// account, then removes or marks the source entries. Any exception is logged and
        /// swallowed, so callers get no failure signal. All target inserts run before any source
        /// change, so a failure after them leaves the copies in place with the source untouched.
        /// </summary>
        internal static void SyncArticleDetails(long sourceUserId, long planId, long groupId, long targetUserId, long targetPlanId, long targetGroupId)
        {
            try
            {
                DBIndex sourceDBIndex = DBKeyHelper.GetDBIndex(sourceUserId);
                DBIndex targetDBIndex = DBKeyHelper.GetDBIndex(targetUserId);

                List<SqlColumn> selectColumns = new List<SqlColumn>();
                selectColumns.AddRange(ArticleColumns);
                selectColumns.AddRange(ExtraSelectColumns);
                Command selectCmd = HuiChuan.IdeaList.Select(selectColumns.ToArray());
                selectCmd.InnerJoin
                (
                   HuiChuan.SEMSeniorArticleDetailsEditor,
                   new ColumnPair
                   (
                    HuiChuan.IdeaList.IdeaId,
                    SEMSeniorArticleDetailsEditor.IdeaId
                    )
                 );
                // Only the plan id filters the rows, so groupId does not narrow the selection. It
                // is used only on the source Delete tags.
                selectCmd.WhereBuilder = HuiChuan.IdeaList.PlanId == planId;

                DataReader dr = selectCmd.ExecuteDataReader(sourceDBIndex);

                List<Parameters> globalIdeaParams = new List<Parameters>();
                List<Parameters> globalIdeaListParams = new List<Parameters>();
                List<Parameters> globalTagParams = new List<Parameters>();

                List<Parameters> localTagParams = new List<Parameters>();
                
                List<long> needDeleteIdeaIds = new List<long>();
                List<long> needDeleteTagIdeaIds = new List<long>();
                foreach (var item in dr.Read())
                {
                    string title = (string)item[SEMSeniorArticleDetailsEditor.Title];
                    string desc = (string)item[SEMSeniorArticleDetailsEditor.Desctext];
                    string pic1 = (string)item[SEMSeniorArticleDetailsEditor.Pic1img];
                    string pic2 = (string)item[SEMSeniorArticleDetailsEditor.Pic2img];

                    // Image paths are rewritten only when copying across accounts. Within one
                    // account the stored paths are copied as they are.
                    if (targetUserId != sourceUserId)
                    {
                        pic1 = BTag.ConvertImagePath(targetUserId, sourceUserId, pic1);
                        pic2 = BTag.ConvertImagePath(targetUserId, sourceUserId, pic2);
                    }

                    Dictionary<SqlColumn, object> keyValues = new Dictionary<SqlColumn, object>();
                    keyValues.Add(SEMSeniorArticleDetailsEditor.Title, item[SEMSeniorArticleDetailsEditor.Title]);
                    keyValues.Add(SEMSeniorArticleDetailsEditor.Desctext, item[SEMSeniorArticleDetailsEditor.Desctext]);
                    keyValues.Add(SEMSeniorArticleDetailsEditor.Showurl, item[SEMSeniorArticleDetailsEditor.Showurl]);
                    keyValues.Add(SEMSeniorArticleDetailsEditor.Targeturl, item[SEMSeniorArticleDetailsEditor.Targeturl]);
                    keyValues.Add(SEMSeniorArticleDetailsEditor.Subtitleh1_1, item[SEMSeniorArticleDetailsEditor.Subtitleh1_1]);
                    keyValues.Add(SEMSeniorArticleDetailsEditor.Subdesch1_1, item[SEMSeniorArticleDetailsEditor.Subdesch1_1]);
                    keyValues.Add(SEMSeniorArticleDetailsEditor.Subpathurl_1, item[SEMSeniorArticleDetailsEditor.Subpathurl_1]);
                    keyValues.Add(SEMSeniorArticleDetailsEditor.Subtitleh1_2, item[SEMSeniorArticleDetailsEditor.Subtitleh1_2]);
                    keyValues.Add(SEMSeniorArticleDetailsEditor.Subdesch1_2, item[SEMSeniorArticleDetailsEditor.Subdesch1_2]);
                    keyValues.Add(SEMSeniorArticleDetailsEditor.Subpathurl_2, item[SEMSeniorArticleDetailsEditor.Subpathurl_2]);
                    keyValues.Add(SEMSeniorArticleDetailsEditor.Pic1img, pic1);
                    keyValues.Add(SEMSeniorArticleDetailsEditor.Pic2img, pic2);

                    // Validation runs on the converted image paths, because those are what the
                    // target account will hold. The result goes into both the editor row and the
                    // Add tag as its local status.
                    string validColumn = SEMSeniorArticleDetailsValid.ValidColumns(keyValues, targetUserId);

                    // Each copied row gets a fresh id from the target account, so copying the same
                    // plan twice creates separate creatives.
                    long globalId = AddMaterialID.GetAddID(targetUserId, ELocalMateriayType.Idea);
                    int editortag = (int)item[SEMSeniorArticleDetailsEditor.EditorTag];

                    // Rows tagged Add are deleted outright from the source, together with their
                    // tags and list entries. Every other row keeps its editor row, has its editor
                    // tag updated, and gets a Delete tag that carries its original local status
                    // and repeat tag.
                    if (editortag == (int)Prilarix.HuiChuan.ETagType.Add)
                    {
                        needDeleteTagIdeaIds.Add((long)item[SEMSeniorArticleDetailsEditor.IdeaId]);
                    }
                    else
                    {
                        needDeleteIdeaIds.Add((long)item[SEMSeniorArticleDetailsEditor.IdeaId]);

                        localTagParams.Add
                            (
                            BTag.GetParameter
                            (
                                (long)item[SEMSeniorArticleDetailsEditor.IdeaId],
                                groupId,
                                planId,
                                ETagType.Delete,
                                ELocalMateriayType.SEMSeniorArticleDetails, (string)item[SEMSeniorArticleDetailsEditor.LocalStatus], (string)item[SEMSeniorArticleDetailsEditor.RepeatTag])
                            );
                    }



                    //target
                    globalIdeaParams.Add
                    (                  
                        SemArticleQueries.BuildArticleParameters
                        (
                        item,
                        globalId,
                        validColumn,
                        keyValues
                        )
                    );
                    // Title and description come from the unconverted source row. The material
                    // type is fixed for every copied creative.
                    globalIdeaListParams.Add
                        (
                        BSEMIdeaList.GetParameter(globalId, targetGroupId, targetPlanId, title, desc, (int)ETemplateType.SEMSeniorArticleDetails)
                        );
                    // The repeat tag is carried over from the source, while the local status is
                    // the fresh validation result rather than the source one.
                    globalTagParams.Add
                        (                     
                        BTag.GetParameter
                        (
                        globalId,
                        targetGroupId,
                        targetPlanId,
                        ETagType.Add, 
                        ELocalMateriayType.SEMSeniorArticleDetails,
                        validColumn, 
                        (string)item[SEMSeniorArticleDetailsEditor.RepeatTag])
                        );
                 
                }

                // The editor rows, list entries and tags all share the same new ids, so these
                // three inserts must stay together.
                HuiChuan.SEMSeniorArticleDetailsEditor.Insert(globalIdeaParams.ToArray()).ExecuteNonQuery(targetDBIndex);
                HuiChuan.IdeaList.Insert(globalIdeaListParams.ToArray()).ExecuteNonQuery(targetDBIndex);
                HuiChuan.Tag.Insert(globalTagParams.ToArray()).ExecuteNonQuery(targetDBIndex);

                if (needDeleteIdeaIds.Count > 0)
                {
                    SemArticleQueries.UpdateEditorTagByIds
                    (
                     sourceDBIndex,
                     needDeleteIdeaIds);


                    // Delete tags are written only for rows that were marked rather than deleted.
                    // localTagParams gets entries only in that branch, so it is empty exactly when
                    // needDeleteIdeaIds is.
                    HuiChuan.Tag.Insert(localTagParams.ToArray()).ExecuteNonQuery(sourceDBIndex);
                }
                if (needDeleteTagIdeaIds.Count > 0)
                {
                    SemArticleQueries.DeleteArticlesByIds
                    (
                     sourceDBIndex,
                     needDeleteTagIdeaIds);

                    // The tags and list entries are removed after the editor rows, using the same
                    // id list.
                    BTag.DeleteTag(sourceDBIndex, needDeleteTagIdeaIds, ELocalMateriayType.SEMSeniorArticleDetails);
                    BIdeaList.Delete(sourceDBIndex, needDeleteTagIdeaIds);
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }
    }
}
