/*
 * Copies SEM senior nebula banner creatives from one plan into a new plan, and builds the query
 * and update helpers for the banner editor table. The copy reads every banner of the old plan from
 * the database chosen by the old id. It writes new editor, idea list and add-tag rows into the
 * database chosen by the new id, then either marks or removes each source row depending on its
 * editor tag. CreateJson keeps a per-column validation status list serialized as JSON, and
 * SaveMaterial builds the column values for an update. CreatCommand and SelectCommand build joined
 * queries over the idea list and the editor table.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using SemBannerData;
using System;
using System.Collections.Generic;
using System.Linq;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
	/// 巨幕学习业务
	/// </summary>
	public partial class BSEMSeniorNebulaBanner
    {
        /// <summary>
        /// Static, so it is shared by every caller; it reads and writes the static field vLAuWI8vwj
        /// directly, with no checks.
        /// </summary>
        public static Data.V3.SqlColumn[] SelectedColumn
        {
            get { return BSEMSeniorNebulaBanner.vLAuWI8vwj; }
            set { BSEMSeniorNebulaBanner.vLAuWI8vwj = value; }
        }

        /// <summary>
		/// 从新建意向创意巨幕学习
		/// </summary>
		internal static void CreatIdeaSEMIntentionSeniorNebulaBannerEditor(long oldId, long oldPlanId, long oldGroupId, long newId, long newGroupId, long newPlanId)
        {
            // The whole copy runs inside one try block, so any failure is logged and swallowed and
            // the caller gets no signal. No transaction is opened in this method, so inserts
            // already executed before a failure stay.
            try
            {
                // Source and destination may sit in different databases: reads and source-side
                // changes use the index from oldId, and all new rows go to the index from newId.
                DBIndex dbIndexNotProcessed = DBKeyHelper.GetDBIndex(oldId);
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(newId);

                // Editor columns plus group and plan columns; the loop reads content, editor tag,
                // local status, repeat tag and idea id from each joined row.
                var columns = new List<SqlColumn>();
                columns.AddRange(EditorColumns);
                columns.AddRange(GroupPlanColumns);

                Command command = IdeaList.Select(columns.ToArray());
                command.InnerJoin(SEMSeniorNebulaBannerEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorNebulaBannerEditor.IdeaId));
                // Only the old plan id filters the rows; oldGroupId is used only on the delete
                // tags.
                command.WhereBuilder = IdeaList.PlanId == oldPlanId;

                DataReader dataReader = command.ExecuteDataReader(dbIndexNotProcessed);

                var listSource = new List<Parameters>();
                //插入创意
                var listDestIdeaList = new List<Parameters>();
                //插入标识
                var listTag = new List<Parameters>();
                //删除标识
                var listDeleteTag = new List<Parameters>();

                //新增的有关键词匹配的意向创意
                var listAddIdeaIds = new List<long>();
                //未操作的有关键词匹配的意向创意
                var listNoAddIdeaIds = new List<long>();

                var sem = SEMSeniorNebulaBannerEditor;

                foreach (DataReaderItem row in dataReader.Read())
                {
                    string title = (string)row[sem.Title];
                    string desc = (string)row[sem.Desctext];
                    string picture = (string)row[sem.Picimg];
                    // When the ids differ, the image path is rewritten for the new id; with equal
                    // ids the stored path is reused unchanged.
                    if (newId != oldId)
                        picture = BTag.ConvertImagePath(newId, oldId, picture);

                    // Content values for the new row: Picimg holds the possibly rewritten path,
                    // and the rest come straight from the source row. They are validated below and
                    // passed into the insert parameters.
                    Dictionary<SqlColumn, object> dicCons = new Dictionary<SqlColumn, object>();
                    dicCons.Add(SEMSeniorNebulaBannerEditor.Title, row[sem.Title]);
                    dicCons.Add(SEMSeniorNebulaBannerEditor.Showurl, row[sem.Showurl]);
                    dicCons.Add(SEMSeniorNebulaBannerEditor.Targeturl, row[sem.Targeturl]);
                    dicCons.Add(SEMSeniorNebulaBannerEditor.Desctext, row[sem.Desctext]);
                    dicCons.Add(SEMSeniorNebulaBannerEditor.Subpathh1_1, row[sem.Subpathh1_1]);
                    dicCons.Add(SEMSeniorNebulaBannerEditor.Subpathurl_1, row[sem.Subpathurl_1]);
                    dicCons.Add(SEMSeniorNebulaBannerEditor.Subpathh1_2, row[sem.Subpathh1_2]);
                    dicCons.Add(SEMSeniorNebulaBannerEditor.Subpathurl_2, row[sem.Subpathurl_2]);
                    dicCons.Add(SEMSeniorNebulaBannerEditor.Subpathh1_3, row[sem.Subpathh1_3]);
                    dicCons.Add(SEMSeniorNebulaBannerEditor.Subpathurl_3, row[sem.Subpathurl_3]);
                    dicCons.Add(SEMSeniorNebulaBannerEditor.Picimg, picture);

                    // Validation runs against the destination id, and its string result is stored
                    // both with the new banner and on its add tag.
                    string validColumns = SEMSeniorNebulaBannerValid.ValidColumns(dicCons, newId);

                    // One fresh id per row, shared by the editor row, the idea list row and the
                    // add tag so the three stay linked.
                    long addId = AddMaterialID.GetAddID(newId, ELocalMateriayType.Idea);
                    // A row not marked HasEdit keeps its source row, which is later updated by id
                    // and given a delete tag under the old group and plan. A row marked HasEdit
                    // goes to listNoAddIdeaIds, and its source editor, tag and idea list rows are
                    // deleted after the copy.
                    if ((int)row[sem.EditorTag] != (int)EIdeaEditorTag.HasEdit)
                    {
                        listAddIdeaIds.Add((long)row[sem.IdeaId]);
                        listDeleteTag.Add(BTag.GetParameter((long)row[sem.IdeaId],
                                                            oldGroupId,
                                                            oldPlanId,
                                                            ETagType.Delete,
                                                            ELocalMateriayType.SEMSeniorNebulaBanner,
                                                            (string)row[sem.LocalStatus],
                                                            (string)row[sem.RepeatTag]));
                    }
                    else
                    {
                        listNoAddIdeaIds.Add((long)row[sem.IdeaId]);
                    }
                    //保存创意
                    listSource.Add(SemBannerRepository.BuildBannerParameters(row,
                                                addId,
                                                validColumns,
                                                dicCons
                    ));
                    //保存allidea
                    listDestIdeaList.Add(BSEMIdeaList.GetParameter(addId, newPlanId, newGroupId, title, desc, 10117));
                    //保存标识
                    listTag.Add(BTag.GetParameter(addId,
                                                  newPlanId,
                                                  newGroupId,
                                                  ETagType.Add,
                                                  ELocalMateriayType.SEMSeniorNebulaBanner,
                                                  validColumns,
                                                  (string)row[sem.RepeatTag]));
                }
                // Destination inserts run in this order: editor rows, idea list rows, then add
                // tags, each as one batch built in the loop.
                SEMSeniorNebulaBannerEditor.Insert(listSource.ToArray()).ExecuteNonQuery(dbIndex);
                IdeaList.Insert(listDestIdeaList.ToArray()).ExecuteNonQuery(dbIndex);
                Tag.Insert(listTag.ToArray()).ExecuteNonQuery(dbIndex);
                // Source-side work runs only after all three destination inserts return; an
                // exception in any insert skips it.
                if (listAddIdeaIds.Count > 0)
                {
                    SemBannerRepository.UpdateEditorTagByIds(dbIndexNotProcessed, listAddIdeaIds);
                    //删除标识
                    Tag.Insert(listDeleteTag.ToArray()).ExecuteNonQuery(dbIndexNotProcessed);
                }
                // For HasEdit rows, the source banner, its tags and its idea list entries are all
                // removed from the old database.
                if (listNoAddIdeaIds.Count > 0)
                {
                    SemBannerRepository.DeleteByIds(dbIndexNotProcessed, listNoAddIdeaIds);
                    BTag.DeleteTag(dbIndexNotProcessed, listNoAddIdeaIds, Model.ELocalMateriayType.SEMSeniorNebulaBanner, true, null);
                    BIdeaList.Delete(dbIndexNotProcessed, listNoAddIdeaIds);
                }


            }
            catch (Exception ex)
            {
                // Logged with a fixed resource message; the exception does not propagate.
                AppLogger.Logger.Error(StringResource.CreatSEMIntentionSeniorNebulaBanner, ex);
            }
        }

        /// <summary>
        /// The result depends only on the row's EditorTag: it is true exactly when the tag equals
        /// UnEdit.
        /// </summary>
        static bool matchKeyword(DBIndex dbIndex, DataReaderItem row)
        {
            if ((int)row[SEMSeniorNebulaBannerEditor.EditorTag] == (int)EIdeaEditorTag.UnEdit)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Merges one column's validation outcome into the status list and returns the list as
        /// JSON, changing the passed list in place. With validResult set, any entries for
        /// validColumn are replaced by one entry carrying its ErrorCode. With null, entries for
        /// that column are only removed. Example: a list with Title and Desctext entries and a null
        /// result for Title leaves only the Desctext entry to serialize.
        /// </summary>
        static string CreateJson(ValidResult validResult, List<LocalStatusModel> listLocalStatus, string validColumn)
        {
            if (validResult != null)
            {
                if (listLocalStatus == null)
                {
                    // A null list is created only when there is a result to add; the caller's
                    // variable still holds null.
                    listLocalStatus = new List<LocalStatusModel>();
                }
                else
                {
                    listLocalStatus.RemoveAll(
                        (m) =>
                        {
                            return m.ColumnName == validColumn;
                        });
                }
                listLocalStatus.Add(new LocalStatusModel()
                {
                    ColumnName = validColumn,
                    ErrorCode = validResult.ErrorCode
                });
            }
            else
            {
                if (listLocalStatus != null)
                    listLocalStatus.RemoveAll(
                    (m) =>
                    {
                        return m.ColumnName == validColumn;
                    });
            }
            // A null list and an empty list both give an empty string rather than an empty JSON
            // array.
            if (listLocalStatus == null || listLocalStatus.Count == 0)
            {
                return "";
            }
            else
            {
                return MyJson.SerializeObject(listLocalStatus);
            }
        }

        /// <summary>
        /// Selects the given column together with the group, idea and plan ids and the editor's
        /// LocalStatus and EditorTag, joining idea list rows to their editor rows on IdeaId.
        /// </summary>
        static Command CreatCommand(Column column, List<long> ideaIds)
        {
            Command command = IdeaList.Select(
                    (SqlColumn)column,
                    IdeaList.GroupId,
                    IdeaList.IdeaId,
                    IdeaList.PlanId,
                    SEMSeniorNebulaBannerEditor.LocalStatus,
                    SEMSeniorNebulaBannerEditor.EditorTag);
            command.InnerJoin(
                    SEMSeniorNebulaBannerEditor,
                    new ColumnPair(IdeaList.IdeaId, SEMSeniorNebulaBannerEditor.IdeaId));
            // A null or empty id list adds no filter, so the command covers every joined row
            // instead of none.
            if (ideaIds != null && ideaIds.Count > 0)
            {
                command.WhereBuilder = IdeaList.IdeaId == ideaIds.ToArray();
            }

            return command;
        }

        /// <summary>
        /// Builds the update values for one column. An UnEdit banner is moved to MatchkeyEdit, and
        /// image relations are added only when given.
        /// </summary>
        static Parameters SaveMaterial(Column column,
                                       object value,
                                       int editorTag,
                                       string validColumns = null,
                                       string imageRelationMaterialIds = null)
        {
            ParameterArray arr = new ParameterArray();

            BTag.GetParameter(column, value, ref arr, false);

            if (editorTag == (int)EIdeaEditorTag.UnEdit)
            {
                arr.Add(SEMSeniorNebulaBannerEditor.EditorTag, (int)EIdeaEditorTag.MatchkeyEdit, false);
            }


            if (imageRelationMaterialIds != null)
            {
                arr.Add(SEMSeniorNebulaBannerEditor.ImageLibRelations, imageRelationMaterialIds, false);
            }
            // Always added, so leaving validColumns at its null default passes null for
            // LocalStatus rather than keeping the stored status.
            arr.Add(SEMSeniorNebulaBannerEditor.LocalStatus, validColumns, false);
            return arr;
        }

        /// <summary>
        /// Same join as CreatCommand but driven from the editor table. It uses a fixed set of
        /// columns: status, repeat tag, target URL, and the idea's title, group and plan.
        /// </summary>
        static Command SelectCommand(List<long> ids)
        {
            List<SqlColumn> listColumns = new List<SqlColumn>();
            listColumns.Add(SEMSeniorNebulaBannerEditor.IdeaId);
            listColumns.Add(SEMSeniorNebulaBannerEditor.EditorTag);

            listColumns.Add(SEMSeniorNebulaBannerEditor.LocalStatus);
            listColumns.Add(SEMSeniorNebulaBannerEditor.RepeatTag);
            listColumns.Add(SEMSeniorNebulaBannerEditor.Targeturl);

            listColumns.Add(IdeaList.Title);
            listColumns.Add(IdeaList.GroupId);
            listColumns.Add(IdeaList.PlanId);

            Command command = SEMSeniorNebulaBannerEditor.Select(listColumns.ToArray());

            command.InnerJoin(
                    IdeaList,
                    new ColumnPair(IdeaList.IdeaId, SEMSeniorNebulaBannerEditor.IdeaId));
            // As in CreatCommand, no ids means no filter.
            if (ids != null && ids.Count > 0)
            {
                command.WhereBuilder = SEMSeniorNebulaBannerEditor.IdeaId == ids.ToArray();
            }

            return command;
        }

    }
}
