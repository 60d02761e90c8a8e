/*
 * Copies senior atlas creatives from one plan to another plan and group, possibly in a different
 * account's database, and builds query commands and parameter sets for editor rows.
 * SaveSeniorAtlas reads the joined idea list and editor rows of the source plan and validates each
 * row against the target account. It then gathers batches of editor rows, idea rows and add tags
 * for the target, and delete tags for the source. Target inserts run first, then source rows are
 * either retagged or deleted, depending on their editor tag.
 */
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Prilarix.Data.V3;
using Diagnostics;
using SemAtlasEditing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorAtlas
    {
        /// <summary>
        /// This is a static property, so a set replaces DefaultColumns for all users of the class.
        /// </summary>
        public static SqlColumn[] SelectedColumn { get => DefaultColumns; set => DefaultColumns = value; }

        /// <summary>
        /// The source rows are picked by fromPlanId alone. fromGroupId is used only in the source
        /// delete tags, and toGroupId only in the target idea and tag rows.
        /// </summary>
        internal static void SaveSeniorAtlas(long fromAccountId, long fromPlanId, long fromGroupId, long toAccountId, long toPlanId, long toGroupId)
        {
            try
            {
                // The database index comes from the account id, so source and target can be
                // different databases. Reads and source cleanup use fromIndex, and all inserts use
                // toIndex.
                var fromIndex = DBKeyHelper.GetDBIndex(fromAccountId);
                var toIndex = DBKeyHelper.GetDBIndex(toAccountId);
                var columnList = new List<SqlColumn>();
                columnList.AddRange(BaseColumns2);
                columnList.AddRange(EditorColumns);
                // Because of the inner join, ideas of the plan with no editor row are not copied.
                var cmd = HuiChuan.IdeaList.Select(columnList.ToArray());
                cmd.InnerJoin(HuiChuan.SEMSeniorAtlasEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorAtlasEditor.IdeaId));
                cmd.WhereBuilder = HuiChuan.IdeaList.PlanId == fromPlanId;
                var reader = cmd.ExecuteDataReader(fromIndex);
                // pa holds the target editor rows, pb the target idea list rows, pc the target add
                // tags, and pd the delete tags for source rows that are kept.
                var pa = new List<Parameters>();
                var pb = new List<Parameters>();
                var pc = new List<Parameters>();
                var pd = new List<Parameters>();
                // Source ideas with editor tag 1 go to staIdeaIds and are deleted after the copy.
                // Ideas with any other tag go to addIdeaIds, are kept and get a delete tag.
                var staIdeaIds = new List<long>();//本地状态处理
                var addIdeaIds = new List<long>();
                foreach (var drItem in reader.Read())
                {
                    var title = (string)drItem[HuiChuan.SEMSeniorAtlasEditor.Title];
                    var desc = (string)drItem[HuiChuan.SEMSeniorAtlasEditor.Desctext];
                    //参数数据
                    var p1Parameters = (string)drItem[HuiChuan.SEMSeniorAtlasEditor.Pic1img];
                    var p2Parameters = (string)drItem[HuiChuan.SEMSeniorAtlasEditor.Pic2img];
                    var p3Parameters = (string)drItem[HuiChuan.SEMSeniorAtlasEditor.Pic3img];
                    // Image strings are rewritten only for cross-account copies. A same-account
                    // copy reuses them as read.
                    if (toAccountId != fromAccountId)
                    {
                        //同步跨账户需要处理图片
                        p1Parameters = BTag.ConvertImagePath(toAccountId, fromAccountId, p1Parameters);
                        p2Parameters = BTag.ConvertImagePath(toAccountId, fromAccountId, p2Parameters);
                        p3Parameters = BTag.ConvertImagePath(toAccountId, fromAccountId, p3Parameters);
                    }

                    // Title, description and the two URLs are copied from the row as read. The
                    // three image columns take the possibly converted strings.
                    var updateItems = new Dictionary<SqlColumn, object>();
                    updateItems.Add(HuiChuan.SEMSeniorAtlasEditor.Title, drItem[HuiChuan.SEMSeniorAtlasEditor.Title]);
                    updateItems.Add(HuiChuan.SEMSeniorAtlasEditor.Desctext, drItem[HuiChuan.SEMSeniorAtlasEditor.Desctext]);
                    updateItems.Add(HuiChuan.SEMSeniorAtlasEditor.Showurl, drItem[HuiChuan.SEMSeniorAtlasEditor.Showurl]);
                    updateItems.Add(HuiChuan.SEMSeniorAtlasEditor.Targeturl, drItem[HuiChuan.SEMSeniorAtlasEditor.Targeturl]);
                    updateItems.Add(HuiChuan.SEMSeniorAtlasEditor.Pic1img, p1Parameters);
                    updateItems.Add(HuiChuan.SEMSeniorAtlasEditor.Pic2img, p2Parameters);
                    updateItems.Add(HuiChuan.SEMSeniorAtlasEditor.Pic3img, p3Parameters);

                    // The local status comes from validating these values for the target account.
                    // It is stored both in the new editor row and in the new add tag.
                    var localStatus = Valid.SEMSeniorAtlasValid.ValidColumns(updateItems, toAccountId);

                    // A new target idea id is allocated for every source row, whichever branch
                    // follows. Each source row therefore yields exactly one editor row, one idea
                    // row and one add tag on the target.
                    var addIdeaId = AddMaterialID.GetAddID(toAccountId, ELocalMateriayType.Idea);
                    // Only the value 1 takes the delete path. Any other value, such as 0 or 2,
                    // keeps the source row and records a delete tag that carries the source's own
                    // local status and repeat tag.
                    if ((int)drItem[HuiChuan.SEMSeniorAtlasEditor.EditorTag] == 1)
                    {
                        staIdeaIds.Add((long)drItem[HuiChuan.SEMSeniorAtlasEditor.IdeaId]);
                    }
                    else
                    {
                        addIdeaIds.Add((long)drItem[HuiChuan.SEMSeniorAtlasEditor.IdeaId]);

                        pd.Add(BTag.GetParameter(
                            (long)drItem[HuiChuan.SEMSeniorAtlasEditor.IdeaId],
                            fromGroupId,
                            fromPlanId,
                            ETagType.Delete,
                            ELocalMateriayType.SEMSeniorAtlas,
                            (string)drItem[HuiChuan.SEMSeniorAtlasEditor.LocalStatus],
                            (string)drItem[HuiChuan.SEMSeniorAtlasEditor.RepeatTag]));
                    }
                    pa.Add(SemAtlasEditorQueries.BuildEditorIdeaValues(drItem,
                        addIdeaId,
                        localStatus,
                        updateItems));
                    pb.Add(BSEMIdeaList.GetParameter(addIdeaId, toGroupId, toPlanId, title, desc, 10146));
                    pc.Add(BTag.GetParameter(addIdeaId, toGroupId, toPlanId, ETagType.Add, ELocalMateriayType.SEMSeniorAtlas, localStatus, (string)drItem[HuiChuan.SEMSeniorAtlasEditor.RepeatTag]));
                }
                //插入新数据表
                HuiChuan.SEMSeniorAtlasEditor.Insert(pa.ToArray()).ExecuteNonQuery(toIndex);
                HuiChuan.IdeaList.Insert(pb.ToArray()).ExecuteNonQuery(toIndex);
                HuiChuan.Tag.Insert(pc.ToArray()).ExecuteNonQuery(toIndex);
                // The count checks keep the update, delete and tag calls from being issued with an
                // empty id list.
                if (addIdeaIds.Count > 0)
                {
                    SemAtlasEditorQueries.UpdateEditorTagByIds(fromIndex, addIdeaIds);
                    HuiChuan.Tag.Insert(pd.ToArray()).ExecuteNonQuery(fromIndex);
                }
                if (staIdeaIds.Count > 0)
                {
                    SemAtlasEditorQueries.DeleteIdeasByIds(fromIndex, staIdeaIds);
                    //修改标签(原有的)
                    BTag.DeleteTag(fromIndex, staIdeaIds, ELocalMateriayType.SEMSeniorAtlas, true);
                    //修改状态
                    BIdeaList.Delete(fromIndex, staIdeaIds);
                }
                return;
            }
            catch (Exception ex)
            {
                // Any exception from reading, validating or writing is logged and swallowed. The
                // caller gets no sign of failure, and this code does not undo writes that already
                // finished.
                AppLogger.Logger.Error("同步创意", ex);
                return;
            }
        }

        /// <summary>
        /// 选择本地数据项
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private static bool IsUntagged(DBIndex index, DataReaderItem dataItem)
        {
            // True only when the editor tag is exactly 0. Tags 1 and 2 both count as tagged.
            if ((int)dataItem[HuiChuan.SEMSeniorAtlasEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 验证长度
        /// </summary>
        /// <param name="validResult"></param>
        /// <param name="validStatusResult"></param>
        /// <param name="cres"></param>
        /// <returns></returns>
        private static string BuildLocalStatusJson(ValidResult validResult, List<LocalStatusModel> validStatusResult, string cres)
        {
            // The passed list is changed in place. Any entry for column cres is replaced by one
            // with the new error code, or removed when validResult is null. For example, with the
            // list [{Title, E1}], cres Title and validResult null, the list becomes empty and the
            // result is an empty string.
            if (validResult != null)
            {
                // A null list is created only when there is an error to record. With no error and
                // a null list, nothing is allocated.
                if (validStatusResult == null) validStatusResult = new List<LocalStatusModel>();
                else
                {
                    validStatusResult.RemoveAll(t => t.ColumnName == cres);
                }
                validStatusResult.Add(new LocalStatusModel()
                {
                    ColumnName = cres,
                    ErrorCode = validResult.ErrorCode
                });
            }
            else if (validStatusResult != null)
            {
                validStatusResult.RemoveAll(t => t.ColumnName == cres);
            }
            // The result is JSON only when at least one column error remains, otherwise an empty
            // string.
            return validStatusResult != null && validStatusResult.Count > 0 ?
                 MyJson.SerializeObject(validStatusResult) : "";
        }

        /// <summary>
        /// This selects the given title or description column with the group, idea and plan ids and
        /// the editor status and tag. With null or empty addIds no filter is set, so the command
        /// covers every joined row.
        /// </summary>
        private static Command SelectIdeasForEditor(Column titleOrDesc, List<long> addIds)
        {
            var cmd = HuiChuan.IdeaList.Select(new SqlColumn[] { (SqlColumn)titleOrDesc,
                HuiChuan.IdeaList.GroupId,
               HuiChuan.IdeaList.IdeaId ,
                HuiChuan.IdeaList.PlanId,
                HuiChuan.SEMSeniorAtlasEditor.LocalStatus,
                HuiChuan.SEMSeniorAtlasEditor.EditorTag});
            cmd.InnerJoin(HuiChuan.SEMSeniorAtlasEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorAtlasEditor.IdeaId));
            if (addIds != null && addIds.Count > 0)
            {
                cmd.WhereBuilder =
                    HuiChuan.IdeaList.IdeaId == addIds.ToArray();
            }
            return cmd;
        }

        /// <summary>
        /// 构建参数
        /// </summary>
        /// <param name="sqlColumn"></param>
        /// <param name="srcValue"></param>
        /// <param name="editorTag"></param>
        /// <param name="reulst"></param>
        /// <param name="relations"></param>
        /// <returns></returns>
        private static Parameters BuildEditorParameters(
            Column sqlColumn,
            object srcValue,
            int editorTag,
            string reulst = null,
            string relations = null)
        {
            // BTag.GetParameter fills the column and value pair into p before the editor fields
            // are added.
            var p = new ParameterArray();
            BTag.GetParameter(sqlColumn, srcValue, ref p);
            // An untouched row (tag 0) is moved to tag 2. Rows already tagged keep their tag.
            if (editorTag == 0)
            {
                p.Add(HuiChuan.SEMSeniorAtlasEditor.EditorTag, 2);
            }
            if (relations != null)
            {
                p.Add(HuiChuan.SEMSeniorAtlasEditor.ImageLibRelations, relations);
            }
            //修改长度标识
            p.Add(HuiChuan.SEMSeniorAtlasEditor.LocalStatus, reulst);
            return p;
        }

        /// <summary>
        /// These are the same columns and filter rules as SelectIdeasForEditor, but starting from
        /// the editor table. It returns ids, tag, status, repeat tag and target URL along with the
        /// idea's title, group and plan.
        /// </summary>
        private static Command SelectEditorRows(List<long> addIds)
        {
            var columns = new List<SqlColumn>();
            columns.Add(HuiChuan.SEMSeniorAtlasEditor.IdeaId);
            columns.Add(HuiChuan.SEMSeniorAtlasEditor.EditorTag);
            columns.Add(HuiChuan.SEMSeniorAtlasEditor.LocalStatus);
            columns.Add(HuiChuan.SEMSeniorAtlasEditor.RepeatTag);
            columns.Add(HuiChuan.SEMSeniorAtlasEditor.Targeturl);
            columns.Add(HuiChuan.IdeaList.Title);
            columns.Add(HuiChuan.IdeaList.GroupId);
            columns.Add(HuiChuan.IdeaList.PlanId);
            var cmd = HuiChuan.SEMSeniorAtlasEditor.Select(columns.ToArray());
            cmd.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorAtlasEditor.IdeaId));

            // With null or empty addIds the command is left unfiltered and selects all joined
            // editor rows.
            if (addIds != null && addIds.Count > 0)
            {
                cmd.WhereBuilder = HuiChuan.SEMSeniorAtlasEditor.IdeaId == addIds.ToArray();
            }
            return cmd;
        }
    }
}
