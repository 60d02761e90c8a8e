using System;
using System.Collections.Generic;
using System.Linq;
using Diagnostics;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using SemEditorData;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    // The per-plan jobs that the plan paste chain calls (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the
    // pieces named beside them, which stay out (README).
    public partial class BSEMSeniorProductDetails
    {
        // CopyProductDetails: moved word for word from BSEMSeniorProductDetails.SyncHelpers.cs.
        /// <summary>
        /// Copies every product-detail creative under plan uid from the store for localId into the
        /// store for materialLayoutId. The new rows are attached to localGroupId and localUid, and
        /// the originals are then flagged or removed.
        /// </summary>
        internal static void CopyProductDetails(long localId, long uid, long groupId, long materialLayoutId, long localUid, long localGroupId)
        {
            try
            {
                DBIndex localDBIndex = DBKeyHelper.GetDBIndex(localId);
                DBIndex workDBIndex = DBKeyHelper.GetDBIndex(materialLayoutId);

                List<SqlColumn> sqlColumns = new List<SqlColumn>();
                sqlColumns.AddRange(BaseColumns);
                sqlColumns.AddRange(DeleteColumns);
                Command command = HuiChuan.IdeaList.Select(sqlColumns.ToArray());
                command.InnerJoin(HuiChuan.SEMSeniorProductDetailsEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorProductDetailsEditor.IdeaId));
                command.WhereBuilder = HuiChuan.IdeaList.PlanId == uid;
                DataReader dataReader = command.ExecuteDataReader(localDBIndex);

                List<Parameters> works = new List<Parameters>();
                List<Parameters> ideaWorks = new List<Parameters>();
                List<Parameters> tagWorks = new List<Parameters>();
                List<Parameters> tagRemoveWorks = new List<Parameters>();
                List<long> deleteIdeaIds = new List<long>();
                List<long> deleteSuccessIds = new List<long>();

                foreach (DataReaderItem item in dataReader.Read())
                {
                    string title = (string)item[HuiChuan.SEMSeniorProductDetailsEditor.Title];
                    string desctext = (string)item[HuiChuan.SEMSeniorProductDetailsEditor.Desctext];

                    string picImg = (string)item[HuiChuan.SEMSeniorProductDetailsEditor.Picimg_1];
                    // Image paths are rewritten only when the copy crosses to a different store;
                    // within one store the stored path is reused as is.
                    if (materialLayoutId != localId)
                    {
                        picImg = BTag.ConvertImagePath(materialLayoutId, localId, picImg);
                    }

                    Dictionary<SqlColumn, object> values = new Dictionary<SqlColumn, object>();
                    values.Add(HuiChuan.SEMSeniorProductDetailsEditor.Title, item[HuiChuan.SEMSeniorProductDetailsEditor.Title]);
                    values.Add(HuiChuan.SEMSeniorProductDetailsEditor.Desctext, item[HuiChuan.SEMSeniorProductDetailsEditor.Desctext]);
                    values.Add(HuiChuan.SEMSeniorProductDetailsEditor.Showurl, item[HuiChuan.SEMSeniorProductDetailsEditor.Showurl]);
                    values.Add(HuiChuan.SEMSeniorProductDetailsEditor.Targeturl, item[HuiChuan.SEMSeniorProductDetailsEditor.Targeturl]);
                    values.Add(HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_1, item[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_1]);
                    values.Add(HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_2, item[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_2]);
                    values.Add(HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_1, item[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_1]);
                    values.Add(HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_2, item[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_2]);
                    values.Add(HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_1, item[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_1]);
                    values.Add(HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_2, item[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_2]);
                    values.Add(HuiChuan.SEMSeniorProductDetailsEditor.Subpathurl_1, item[HuiChuan.SEMSeniorProductDetailsEditor.Subpathurl_1]);
                    values.Add(HuiChuan.SEMSeniorProductDetailsEditor.Picimg_1, picImg);

                    // Validation runs on the converted image path, so the status reflects what the
                    // copy will actually hold.
                    string localStatus = SEMSeniorProductDetailsValid.ValidColumns(values, materialLayoutId);

                    // Each copied row gets a fresh id in the target store, and the original id is
                    // kept only for flagging or deleting the source.
                    long newId = AddMaterialID.GetAddID(materialLayoutId, ELocalMateriayType.Idea);

                    // EditorTag 1 means the source row is already flagged for removal, so it is
                    // hard-deleted after the copy; any other value gets flagged instead and gets a
                    // Delete tag in the local store.
                    if ((int)item[HuiChuan.SEMSeniorProductDetailsEditor.EditorTag] == 1)
                    {
                        deleteSuccessIds.Add((long)item[HuiChuan.SEMSeniorProductDetailsEditor.IdeaId]);
                    }
                    else
                    {
                        deleteIdeaIds.Add((long)item[HuiChuan.SEMSeniorProductDetailsEditor.IdeaId]);

                        // The Delete tag keeps the original group and plan ids together with the
                        // source row's own status and repeat tag, so it still describes the
                        // original row.
                        tagRemoveWorks.Add(BTag.GetParameter((long)item[HuiChuan.SEMSeniorProductDetailsEditor.IdeaId], groupId, uid, ETagType.Delete, ELocalMateriayType.SEMSeniorProductDetails, (string)item[HuiChuan.SEMSeniorProductDetailsEditor.LocalStatus], (string)item[HuiChuan.SEMSeniorProductDetailsEditor.RepeatTag]));
                    }

                    works.Add(EditorQueries.BuildEditorInsertParameters(item, newId, localStatus, values));
                    ideaWorks.Add(BSEMIdeaList.GetParameter(newId, localGroupId, localUid, title, desctext, (int)ETemplateType.SEMSeniorProductDetails));
                    // The Add tag takes the freshly computed status, while the repeat tag is
                    // carried over from the source row.
                    tagWorks.Add(BTag.GetParameter(newId, localGroupId, localUid, ETagType.Add, ELocalMateriayType.SEMSeniorProductDetails, localStatus, (string)item[HuiChuan.SEMSeniorProductDetailsEditor.RepeatTag]));
                }

                // The three inserts share the same new ids, so editor rows, idea list rows and Add
                // tags stay keyed to one another. They run as separate statements, and a failure
                // between them leaves the earlier inserts in place.
                HuiChuan.SEMSeniorProductDetailsEditor.Insert(works.ToArray()).ExecuteNonQuery(workDBIndex);
                HuiChuan.IdeaList.Insert(ideaWorks.ToArray()).ExecuteNonQuery(workDBIndex);
                HuiChuan.Tag.Insert(tagWorks.ToArray()).ExecuteNonQuery(workDBIndex);

                // Flagging and deletion run only after the copies have been written, so an
                // exception during the inserts leaves every original untouched.
                if (deleteIdeaIds.Count > 0)
                {
                    EditorQueries.UpdateEditorTagByIdeaIds(localDBIndex, deleteIdeaIds);
                    HuiChuan.Tag.Insert(tagRemoveWorks.ToArray()).ExecuteNonQuery(localDBIndex);
                }

                if (deleteSuccessIds.Count > 0)
                {
                    EditorQueries.DeleteByIdeaIds(localDBIndex, deleteSuccessIds);
                    BTag.DeleteTag(localDBIndex, deleteSuccessIds, ELocalMateriayType.SEMSeniorProductDetails, true, null);
                    BIdeaList.Delete(localDBIndex, deleteSuccessIds);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("emi2w0wUfeNRGFI4dOcT", ex);
            }
        }
    }
}
