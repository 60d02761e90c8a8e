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

    public partial class BSEMSeniorArticleDetails
    {
        /// <summary>
        /// This property reads and replaces the shared static ColumnArray, so setting it changes
        /// the columns for every caller.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get
            {
                return ColumnArray;
            }
            set
            {
                ColumnArray = value;
            }
        }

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

        private static bool IsNotEdited(DBIndex sourceDBIndex, DataReaderItem item)
        {
            if((int)item[SEMSeniorArticleDetailsEditor.EditorTag] == (int)Prilarix.HuiChuan.ETagType.Default)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces any status entry for columnName with the new error, or only drops it when
        /// validResult is null. An empty or null list returns an empty string instead of "[]". For
        /// example, with entries for Title and Desctext and a null result for Title, only the
        /// Desctext entry is serialized. The passed list is changed in place.
        /// </summary>
        private static string GetJson(ValidResult validResult, List<LocalStatusModel> items, string columnName)
        {
            if (validResult != null)
            {
                if (items == null)
                {
                    items = new List<LocalStatusModel>();
                }
                else
                {
                    // This removes an earlier entry for the same column so that each column keeps
                    // at most one status.
                    items.RemoveAll(a => a.ColumnName == columnName);
                }
                items.Add(new LocalStatusModel { ColumnName = columnName, ErrorCode = validResult.ErrorCode });
            }
            else
            {
                if (items != null)
                {
                    items.RemoveAll(a => a.ColumnName == columnName);
                }
            }

            if (items == null || items.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(items);
        }


        /// <summary>
        /// Joins list entries to editor rows by idea id. With a null or empty id list no filter is
        /// set, so the query covers every joined row.
        /// </summary>
        private static Command BuildIdeaStatusQuery(Column editorTable, List<long> ideaId)
        {

            Command cmd = HuiChuan.IdeaList.Select(
                   editorTable,
                HuiChuan.IdeaList.GroupId,
                HuiChuan.IdeaList.IdeaId,
                HuiChuan.IdeaList.PlanId,
                SEMSeniorArticleDetailsEditor.LocalStatus,
                SEMSeniorArticleDetailsEditor.EditorTag);
            cmd.InnerJoin
                   (
                       HuiChuan.SEMSeniorArticleDetailsEditor,
                       new ColumnPair
                      (
                       HuiChuan.IdeaList.IdeaId,
                       SEMSeniorArticleDetailsEditor.IdeaId
                       )
                    );
            if (ideaId != null && ideaId.Count > 0)
            {
                cmd.WhereBuilder = HuiChuan.IdeaList.IdeaId == ideaId.ToArray();

            }

            return cmd;

        }
        /// <summary>
        /// A row still in the Default state is switched to Delete. Any other editor tag is left out
        /// of the parameters and so stays as it is.
        /// </summary>
        private static Parameters BuildTagParameters(Column fieldName, object value, int editorTag,  string localStatus = null, string relation = null)
        {
            ParameterArray parameters = new ParameterArray();
            BTag.GetParameter(fieldName, value, ref parameters, false);
     

            if (editorTag == (int)Prilarix.HuiChuan.ETagType.Default)
            {
                parameters.Add(SEMSeniorArticleDetailsEditor.EditorTag, (int)Prilarix.HuiChuan.ETagType.Delete, false);
            }

            // The image relations are written only when a value is given.
            if (relation != null)
            {
                parameters.Add(SEMSeniorArticleDetailsEditor.ImageLibRelations, relation, false);
            }
            // The local status is always written, even when it is null.
            parameters.Add(SEMSeniorArticleDetailsEditor.LocalStatus, localStatus, false);

            return parameters;
        }

        /// <summary>
        /// Selects the fields needed to tag and remove editor rows, joined to their list entries.
        /// Like the status query, a null or empty id list leaves it unfiltered.
        /// </summary>
        private static Command GetDeleteTableCommand(List<long> ideaId)
        {
            List<SqlColumn> selectedColumns = new List<SqlColumn>();
            selectedColumns.Add(SEMSeniorArticleDetailsEditor.IdeaId);

            selectedColumns.Add(SEMSeniorArticleDetailsEditor.EditorTag);
            selectedColumns.Add(SEMSeniorArticleDetailsEditor.LocalStatus);
            selectedColumns.Add(SEMSeniorArticleDetailsEditor.RepeatTag);
            selectedColumns.Add(SEMSeniorArticleDetailsEditor.Targeturl);
            selectedColumns.Add(HuiChuan.IdeaList.Title);

            selectedColumns.Add(HuiChuan.IdeaList.GroupId);
            selectedColumns.Add(HuiChuan.IdeaList.PlanId);



            Command cmd = HuiChuan.SEMSeniorArticleDetailsEditor.Select(selectedColumns.ToArray());
            cmd.InnerJoin
                (
                    HuiChuan.IdeaList,
                    new ColumnPair
                    (
                     HuiChuan.IdeaList.IdeaId,
                     SEMSeniorArticleDetailsEditor.IdeaId
                    )
                 );

            if (ideaId != null && ideaId.Count > 0)
            {
                cmd.WhereBuilder = SEMSeniorArticleDetailsEditor.IdeaId == ideaId.ToArray();
            }
            return cmd;
        }

    }
}
