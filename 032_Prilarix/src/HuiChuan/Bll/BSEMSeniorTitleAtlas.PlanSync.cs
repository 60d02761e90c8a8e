/*
 * Copies senior title-atlas ideas from a source database into a target account and then cleans up
 * or marks the source rows. SyncSeniorTitleAtlas reads the joined idea and editor rows and
 * rewrites image paths when the accounts differ. It validates each row, gives it a new idea ID,
 * and batches inserts for the editor, idea-list and tag tables. Only after those target inserts
 * does it touch the source database. The private helpers build query commands, merge per-column
 * validation results into a JSON status, and assemble editor update parameters.
 */
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using Prilarix.HuiChuan.Valid;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using System.Linq;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorTitleAtlas
    {
        /// <summary>
        /// Runs in two phases: the loop only collects parameter lists, then the batched statements
        /// run. Any exception is logged and swallowed, so the caller gets no signal that the sync
        /// failed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SyncSeniorTitleAtlas(long fromLocalAccountID, long toLocalAccountID, long eventID, long toAccountID, long adgroupID, long userID)
        {
            try
            {
                // Source and target databases are chosen separately, so reads and cleanup go to
                // fromDBIndex and inserts go to toDBIndex.
                var fromDBIndex = DBKeyHelper.GetDBIndex(fromLocalAccountID);
                var toDBIndex = DBKeyHelper.GetDBIndex(toAccountID);
               
                List<SqlColumn> selector = new List<SqlColumn>();
                selector.AddRange(BaseColumns2);
                selector.AddRange(AtlasColumns);
                var data = HuiChuan.IdeaList.Select(selector.ToArray());
                data.InnerJoin(HuiChuan.SEMSeniorTitleAtlasEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId));
                // Filters the source rows by PlanId against toLocalAccountID, not
                // fromLocalAccountID.
                data.WhereBuilder = HuiChuan.IdeaList.PlanId == toLocalAccountID;
                var source = data.ExecuteDataReader(fromDBIndex);
                var paramForAdd = new List<Parameters>();
                var paramOfIdeaList = new List<Parameters>();
                var paramOfTag = new List<Parameters>();
                var paramOfTagForDelete = new List<Parameters>();
                var deletedIdeaIDs = new List<long>();
                var successfulIdeaIDs = new List<long>();
                // The casts inside the loop unbox or convert reader values; a value of the wrong
                // type throws, and the outer catch then stops the whole sync before any insert
                // runs.
                foreach (var sourceItem in source.Read())
                {
                    //生成图集所需参数
                    var Title = (string)sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.Title];
                    var Desctext = (string)sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.Desctext];
                    var Pic1img = (string)sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.Pic1img];
                    var Pic2img = (string)sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.Pic2img];
                    var Pic3img = (string)sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.Pic3img];

                    //转换为目标账户图片路径
                    if (toAccountID != fromLocalAccountID)
                    {
                        // Runs only when the target account differs from the source; otherwise the
                        // original paths are kept.
                        Pic1img = BTag.ConvertImagePath(toAccountID, fromLocalAccountID, Pic1img);
                        Pic2img = BTag.ConvertImagePath(toAccountID, fromLocalAccountID, Pic2img);
                        Pic3img = BTag.ConvertImagePath(toAccountID, fromLocalAccountID, Pic3img);
                    }
                    //基础验证
                    var columns = new Dictionary<SqlColumn, object>();
                    // The validator sees the converted image paths but the raw text and URL
                    // fields.
                    columns.Add(HuiChuan.SEMSeniorTitleAtlasEditor.Title, sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.Title]);
                    columns.Add(HuiChuan.SEMSeniorTitleAtlasEditor.Desctext, sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.Desctext]);
                    columns.Add(HuiChuan.SEMSeniorTitleAtlasEditor.Showurl, sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.Showurl]);
                    columns.Add(HuiChuan.SEMSeniorTitleAtlasEditor.Targeturl, sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.Targeturl]);
                    columns.Add(HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_1, sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_1]);
                    columns.Add(HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_2, sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_2]);
                    columns.Add(HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_3, sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_3]);
                    columns.Add(HuiChuan.SEMSeniorTitleAtlasEditor.Pic1img, Pic1img);
                    columns.Add(HuiChuan.SEMSeniorTitleAtlasEditor.Pic2img, Pic2img);
                    columns.Add(HuiChuan.SEMSeniorTitleAtlasEditor.Pic3img, Pic3img);
                    // The returned status goes into the new editor row and the add tag for that
                    // row.
                    var logicLocalStatus = SEMSeniorTitleAtlasValid.ValidColumns(columns, toAccountID);
                    //产生新的推送ID
                    var adgroupidAdd1 = AddMaterialID.GetAddID(toAccountID, ELocalMateriayType.Idea);
                    //图集表参数
                    if ((int)sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag] == 1)
                    {
                        // EditorTag 1 puts the row's source ID in the list that is removed
                        // outright after the copy. Any other value puts it in the list that is
                        // updated and given a delete tag.
                        successfulIdeaIDs.Add((long)sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId]);
                    }
                    else
                    {
                        deletedIdeaIDs.Add((long)sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId]);
                        //删除标签
                        paramOfTagForDelete.Add(BTag.GetParameter((long)sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId], eventID, toLocalAccountID, ETagType.Delete, ELocalMateriayType.SEMSeniorTitleAtlas, (string)sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus], (string)sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.RepeatTag]));
                    }
                    // Both branches still add the row to the target inserts, so every source row
                    // is copied whatever its EditorTag.
                    paramForAdd.Add(SemTitleAtlas.SemTitleAtlasQueries.BuildTitleParameters(sourceItem, adgroupidAdd1, logicLocalStatus, columns));
                    //IdeaList表的参数
                    paramOfIdeaList.Add(BSEMIdeaList.GetParameter(adgroupidAdd1, userID, adgroupID, Title, Desctext, 10147));
                    //Tag表参数
                    paramOfTag.Add(BTag.GetParameter(adgroupidAdd1, userID, adgroupID, ETagType.Add, ELocalMateriayType.SEMSeniorTitleAtlas, logicLocalStatus, (string)sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.RepeatTag]));
                }
                // The three target inserts run in this order, editor rows first, before any source
                // change.
                HuiChuan.SEMSeniorTitleAtlasEditor.Insert(paramForAdd.ToArray()).ExecuteNonQuery(toDBIndex);
                HuiChuan.IdeaList.Insert(paramOfIdeaList.ToArray()).ExecuteNonQuery(toDBIndex);
                HuiChuan.Tag.Insert(paramOfTag.ToArray()).ExecuteNonQuery(toDBIndex);
                if (deletedIdeaIDs.Count > 0)
                {
                    // The update runs before the delete tags are inserted, and only when at least
                    // one row had an EditorTag other than 1.
                    SemTitleAtlas.SemTitleAtlasQueries.UpdateEditorTagByIds(fromDBIndex, deletedIdeaIDs);
                    HuiChuan.Tag.Insert(paramOfTagForDelete.ToArray()).ExecuteNonQuery(fromDBIndex);
                }
                if (successfulIdeaIDs.Count > 0)
                {
                    // Removes the editor rows, their tags and their idea-list rows from the source
                    // for the ideas whose EditorTag was 1.
                    SemTitleAtlas.SemTitleAtlasQueries.DeleteByIdeaIds(fromDBIndex, successfulIdeaIDs);
                    BTag.DeleteTag(fromDBIndex, successfulIdeaIDs, ELocalMateriayType.SEMSeniorTitleAtlas);
                    BIdeaList.Delete(fromDBIndex, successfulIdeaIDs);
                }

            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), e);
            }
        }
        /// <summary>
        /// Returns true only for EditorTag 0; the dbIndex argument is not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsUntagged(DBIndex dbIndex, DataReaderItem sourceItem)
        {
               if ((int)sourceItem[HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Merges one column's validation result into statusList and returns the list as JSON. A
        /// non-null statusList is changed in place, so the caller sees the edit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string UpdateLocalStatus(ValidResult vr, List<LocalStatusModel> statusList, string ValidColumn)
        {//生成并整合验证结果
            // A result replaces any earlier entry for the same column. For example, [{Title, E1}]
            // plus a new Title result with code E2 gives [{Title, E2}].
            if (vr != null)
            {
                if (statusList == null)
                {
                    statusList = new List<LocalStatusModel>();
                }
                else
                {
                    statusList.RemoveAll(o => o.ColumnName == ValidColumn);
                }
                statusList.Add(new LocalStatusModel { ColumnName = ValidColumn, ErrorCode = vr.ErrorCode });
            }
            else if (statusList != null)
            {
                // A null result means the column passed, so its old entry is dropped. Dropping the
                // only entry leaves an empty list.
                statusList.RemoveAll(o => o.ColumnName == ValidColumn);
            }
            // An empty or missing list gives an empty string instead of serialized JSON.
            if (statusList == null || statusList.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(statusList);
        }
        /// <summary>
        /// Selects the given field plus the group, idea, plan, local status and editor tag columns
        /// for ideas that have an editor row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command BuildIdeaStatusQuery(Column field, List<long> ids)
        {
            var command = HuiChuan.IdeaList.Select(field, HuiChuan.IdeaList.GroupId, HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaList.PlanId, HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus, HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag);
            command.InnerJoin(HuiChuan.SEMSeniorTitleAtlasEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId));
            // A null or empty ids list adds no filter, so the command covers every joined row.
            if (ids != null && ids.Count > 0)
            {
                command.WhereBuilder = HuiChuan.IdeaList.IdeaId == ids.ToArray();
            }
            return command;
        }
        /// <summary>
        /// Builds update parameters for one column, adding editor bookkeeping fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameters BuildEditorParameters(Column col, object value, int editorTag, string LocalStatus = null, string ImageLibRelations = null)
        {
            var param = new ParameterArray();
            BTag.GetParameter(col, value, ref param);
            // Only editorTag 0 writes EditorTag 2; for any other value the EditorTag column is
            // left out of the parameters.
            if (editorTag == 0)
            {
                param.Add(HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag, 2);
            }
            // ImageLibRelations is written only when given, but LocalStatus is always added, even
            // when null.
            if (ImageLibRelations != null)
            {
                param.Add(HuiChuan.SEMSeniorTitleAtlasEditor.ImageLibRelations, ImageLibRelations);
            }
            param.Add(HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus, LocalStatus);
            return param;
        }
        /// <summary>
        /// Reads the editor fields and the idea's title, group and plan through an inner join, so
        /// editor rows with no idea-list row are left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command BuildEditorQuery(List<long> ids)
        {
            var columns = new List<SqlColumn>();
            columns.Add(HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId);
            columns.Add(HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag);
            columns.Add(HuiChuan.SEMSeniorTitleAtlasEditor.LocalStatus);
            columns.Add(HuiChuan.SEMSeniorTitleAtlasEditor.RepeatTag);
            columns.Add(HuiChuan.SEMSeniorTitleAtlasEditor.Targeturl);
            columns.Add(HuiChuan.IdeaList.Title);
            columns.Add(HuiChuan.IdeaList.GroupId);
            columns.Add(HuiChuan.IdeaList.PlanId);
            var command = HuiChuan.SEMSeniorTitleAtlasEditor.Select(columns.ToArray());
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId));
            // As in BuildIdeaStatusQuery, null or empty ids means no WHERE clause.
            if (ids != null && ids.Count > 0)
            {
                command.WhereBuilder = HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId == ids.ToArray();
            }
            return command;
        }
        /// <summary>
        /// Reads and writes the shared static DefaultColumns, so the setter changes the column set
        /// for every later caller.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DefaultColumns;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                DefaultColumns = value;
            }
        }
    }
}
