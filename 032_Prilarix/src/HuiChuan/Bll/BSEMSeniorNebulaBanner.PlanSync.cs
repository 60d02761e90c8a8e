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
using EIdeaEditorTag = Prilarix.HuiChuan.ETagType;

namespace Prilarix.HuiChuan.Bll
{
	// The per-plan jobs of the plan paste chain (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the piece named
	// beside each, which stays out (README).
	public partial class BSEMSeniorNebulaBanner
	{
	    // CreatIdeaSEMIntentionSeniorNebulaBannerEditor: moved word for word from BSEMSeniorNebulaBanner.SyncHelpers.cs.
        /// <summary>
		/// 从新建意向创意巨幕学习
		/// </summary>
		internal static void CreatIdeaSEMIntentionSeniorNebulaBannerEditor(long oldId, long oldPlanId, long oldGroupId, long newId, long newGroupId, long newPlanId)
        {
            try
            {
                // Rows are read from the old id's database and the copies are written to the new
                // id's database. The originals are then tagged or removed back in the old one.
                DBIndex dbIndexNotProcessed = DBKeyHelper.GetDBIndex(oldId);
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(newId);

                var columns = new List<SqlColumn>();
                columns.AddRange(EditorColumns);
                columns.AddRange(GroupPlanColumns);

                Command command = IdeaList.Select(columns.ToArray());
                command.InnerJoin(SEMSeniorNebulaBannerEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorNebulaBannerEditor.IdeaId));
                // Only the old plan filters the rows. Every banner in that plan is copied,
                // whatever its group, so oldGroupId only labels the delete tags.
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
                    // The image path is rewritten only when copying across ids. Within the same id
                    // the copy keeps the original path.
                    if (newId != oldId)
                        picture = BTag.ConvertImagePath(newId, oldId, picture);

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

                    // Validation runs against the destination id. Its result is stored as the
                    // copy's local status and on its add tag.
                    string validColumns = SEMSeniorNebulaBannerValid.ValidColumns(dicCons, newId);

                    // Each copied row gets a fresh id from the destination's Idea sequence.
                    long addId = AddMaterialID.GetAddID(newId, ELocalMateriayType.Idea);
                    // Originals not yet marked HasEdit are kept, get their editor tag updated and
                    // receive a delete tag. HasEdit originals are removed outright at the end.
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
                // The copies, their idea-list rows and their add tags are all inserted before any
                // original is touched.
                SEMSeniorNebulaBannerEditor.Insert(listSource.ToArray()).ExecuteNonQuery(dbIndex);
                IdeaList.Insert(listDestIdeaList.ToArray()).ExecuteNonQuery(dbIndex);
                Tag.Insert(listTag.ToArray()).ExecuteNonQuery(dbIndex);
                // The editor-tag update and the delete tags apply only to the kept originals.
                if (listAddIdeaIds.Count > 0)
                {
                    SemBannerRepository.UpdateEditorTagByIds(dbIndexNotProcessed, listAddIdeaIds);
                    //删除标识
                    Tag.Insert(listDeleteTag.ToArray()).ExecuteNonQuery(dbIndexNotProcessed);
                }
                if (listNoAddIdeaIds.Count > 0)
                {
                    // The banner row, its tag and its idea-list entry are all removed, so no
                    // orphan entry stays for a dropped original.
                    SemBannerRepository.DeleteByIds(dbIndexNotProcessed, listNoAddIdeaIds);
                    BTag.DeleteTag(dbIndexNotProcessed, listNoAddIdeaIds, Model.ELocalMateriayType.SEMSeniorNebulaBanner, true, null);
                    BIdeaList.Delete(dbIndexNotProcessed, listNoAddIdeaIds);
                }


            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the caller gets no sign that the copy
                // stopped partway.
                AppLogger.Logger.Error(StringResource.CreatSEMIntentionSeniorNebulaBanner, ex);
            }
        }

		// GroupPlanColumns: the idea-list columns the plan copy selects beside EditorColumns, which no piece holds;
		// written as its name says (the group and plan of each idea).
		private static readonly List<SqlColumn> GroupPlanColumns = new List<SqlColumn> { IdeaList.GroupId, IdeaList.PlanId };
	}
}
