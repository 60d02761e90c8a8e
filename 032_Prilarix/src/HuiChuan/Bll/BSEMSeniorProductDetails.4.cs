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

    public partial class BSEMSeniorProductDetails
    {
        #region 公开方法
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
        
        #endregion
        #region 私有方法
        private static bool IsNewEditorItem(DBIndex dBIndex, DataReaderItem item)
        {
            if ((int)item[HuiChuan.SEMSeniorProductDetailsEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 静态方法
        /// <summary>
        /// Replaces the entry for validColumn with the new error code, or drops that entry when
        /// validResult is null. It returns "" when no errors remain, otherwise the list as JSON.
        /// Example: entries for Title and Showurl, with a null result for Title, leave only
        /// Showurl.
        /// </summary>
        private static string UpdateLocalStatus(ValidResult validResult, List<LocalStatusModel> localStatus, string validColumn)
        {
            if (validResult != null)
            {
                if (localStatus == null)
                {
                    // A null list is replaced locally, so a caller that passed null does not see
                    // the new list; only the returned string carries it.
                    localStatus = new List<LocalStatusModel>();
                }
                else
                {
                    localStatus.RemoveAll(a => a.ColumnName == validColumn);
                }
                localStatus.Add(new LocalStatusModel()
                {
                    ColumnName = validColumn,
                    ErrorCode = validResult.ErrorCode,
                });
            }
            else
            {
                if (localStatus != null)
                {
                    localStatus.RemoveAll(a => a.ColumnName == validColumn);
                }
            }
            if (localStatus == null || localStatus.Count == 0)
            {
                return "";
            }
            return $@"{Prilarix.Common.MyJson.SerializeObject(localStatus)}";
        }
        private static Command SelectEditorRows(Column ImageLibRelations, List<long> ideaIds)
        {
            Command command = HuiChuan.IdeaList.Select(ImageLibRelations, HuiChuan.IdeaList.GroupId, HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaList.PlanId, HuiChuan.SEMSeniorProductDetailsEditor.LocalStatus, HuiChuan.SEMSeniorProductDetailsEditor.EditorTag);
            command.InnerJoin(HuiChuan.SEMSeniorProductDetailsEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorProductDetailsEditor.IdeaId));
            // With a null or empty id list no filter is applied, and the command selects every
            // joined row.
            if (ideaIds != null && ideaIds.Count > 0)
            {
                command.WhereBuilder = HuiChuan.IdeaList.IdeaId == ideaIds.ToArray();
            }
            return command;
        }
        private static Parameters BuildParameters(Column sqlColumn, object obj, int EditorTag, string LocalStatus = null, string ImageLibRelations = null)
        {
            ParameterArray parameterArray = new ParameterArray();
            BTag.GetParameter(sqlColumn, obj, ref parameterArray);
            // A row with EditorTag 0 is moved to 2 when its parameters are built; other tags are
            // left as they are.
            if (EditorTag == 0)
            {
                parameterArray.Add(HuiChuan.SEMSeniorProductDetailsEditor.EditorTag, 2);
            }
            if (ImageLibRelations != null)
            {
                parameterArray.Add(HuiChuan.SEMSeniorProductDetailsEditor.ImageLibRelations, ImageLibRelations);
            }
            // LocalStatus is always written, even when null, so an update through these parameters
            // clears any earlier status.
            parameterArray.Add(HuiChuan.SEMSeniorProductDetailsEditor.LocalStatus, LocalStatus);
            return parameterArray;
        }
        private static Command SelectIdeaStatuses(List<long> ideaIds)
        {
            List<SqlColumn> sqlColumns = new List<SqlColumn>();
            sqlColumns.Add(HuiChuan.SEMSeniorProductDetailsEditor.IdeaId);
            sqlColumns.Add(HuiChuan.SEMSeniorProductDetailsEditor.EditorTag);
            sqlColumns.Add(HuiChuan.SEMSeniorProductDetailsEditor.LocalStatus);
            sqlColumns.Add(HuiChuan.SEMSeniorProductDetailsEditor.RepeatTag);
            sqlColumns.Add(HuiChuan.SEMSeniorProductDetailsEditor.Targeturl);
            sqlColumns.Add(HuiChuan.IdeaList.Title);
            sqlColumns.Add(HuiChuan.IdeaList.GroupId);
            sqlColumns.Add(HuiChuan.IdeaList.PlanId);
            Command command = HuiChuan.SEMSeniorProductDetailsEditor.Select(sqlColumns.ToArray());
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorProductDetailsEditor.IdeaId));
            // A null or empty id list applies no filter here either, so every editor row is
            // returned.
            if (ideaIds != null && ideaIds.Count > 0)
            {
                command.WhereBuilder = HuiChuan.SEMSeniorProductDetailsEditor.IdeaId == ideaIds.ToArray();
            }
            return command;
        }
        #endregion
        #region 公开属性
        /// <summary>
        /// Reads and writes the shared ColumnArray, so a change is seen by every caller in the
        /// process.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return ColumnArray; }
            set { ColumnArray = value; }
        }
        #endregion 公开属性
        #region 构造函数
        public BSEMSeniorProductDetails()
        {
        }
        #endregion
    }
}
