/*
 * Copies the ideas of one plan, read from the source runner's database, into a target plan and
 * group in the target runner's database, and then either deletes each source idea or tags it.
 * SyncIdeas reads every source row, validates it against the target runner, gives it a new idea
 * id, and gathers parameter lists so each table gets one batch insert. The private helpers keep a
 * per-column list of validation errors as JSON, build joined idea and editor queries filtered by
 * idea ids, and build editor update parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using QuaveNor.v3;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using DataAccess;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMHunter
    {
        #region Hunter生成搜索计划
        /// <summary>
        /// Hunter生成搜索计划
        /// </summary>
        /// <param name="runer">搜索的Runner</param>
        /// <param name="sourcePlanId">看板的Plan</param>
        /// <param name="advertiserId">看板删除标记所用的Id</param>
        /// <param name="targetRunner">目标的Runner</param>
        /// <param name="planId">目标的Plan</param>
        /// <param name="groupId">目标的Group</param>
        internal static void SyncIdeas(long runer, long sourcePlanId, long advertiserId, long targetRunner, long planId, long groupId)
        {
            try
            {
                // Each runner maps to its own database index. Reads and clean-up use dbIndex and
                // inserts use targetDbIndex, so source and target may be different databases.
                var dbIndex = DBKeyHelper.GetDBIndex(runer);
                var targetDbIndex = DBKeyHelper.GetDBIndex(targetRunner);
                /**
                 * 2020年3月23日
                 * K覆词内，有过检的创意，投放端不满足投放条件，需创意迁移时，
                 * 也不能迁移的问题。解决方案：将编辑库迁移到投放库
                 */
                #region 从看板拉取创意到营销计划
                List<SqlColumn> sqlColumns = new List<SqlColumn>();
                // The loop reads Title, DescText, TargetUrl, ShowUrl, H11, EditorTag, IdeaId,
                // LocalStatus and RepeatTag from each row, so these columns need to be among the
                // two column sets selected here.
                sqlColumns.AddRange(BaseColumns);
                sqlColumns.AddRange(CutExtraColumns);
                var command = HuiChuan.IdeaList.Select(sqlColumns.ToArray());
                // Because this is an inner join, a source idea with no editor row is not read and
                // so is not copied.
                command.InnerJoin(HuiChuan.SEMSeniorHunterEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorHunterEditor.IdeaId));
                command.WhereBuilder = HuiChuan.IdeaList.PlanId == sourcePlanId;
                var dataReader = command.ExecuteDataReader(dbIndex);

                // These lists only collect work during the loop. Writes happen after it, so each
                // table gets a single batch insert.
                var insertEditorParamsList = new List<Parameters>();
                var insertIdeaListParamsList = new List<Parameters>();
                var insertTagParamsList = new List<Parameters>();
                var deleteTagParamsList = new List<Parameters>();
                var updateTagStatusIdList = new List<long>();
                var deleteIdeaIdList = new List<long>();
                foreach (var item in dataReader.Read())
                {
                    string title = (string)item[HuiChuan.SEMSeniorHunterEditor.Title];
                    string descText = (string)item[HuiChuan.SEMSeniorHunterEditor.DescText];

                    var validColumns = new Dictionary<SqlColumn, object>();
                    validColumns[HuiChuan.SEMSeniorHunterEditor.Title] = item[HuiChuan.SEMSeniorHunterEditor.Title];
                    validColumns[HuiChuan.SEMSeniorHunterEditor.DescText] = item[HuiChuan.SEMSeniorHunterEditor.DescText];
                    validColumns[HuiChuan.SEMSeniorHunterEditor.TargetUrl] = item[HuiChuan.SEMSeniorHunterEditor.TargetUrl];
                    validColumns[HuiChuan.SEMSeniorHunterEditor.ShowUrl] = item[HuiChuan.SEMSeniorHunterEditor.ShowUrl];
                    validColumns[HuiChuan.SEMSeniorHunterEditor.H11] = item[HuiChuan.SEMSeniorHunterEditor.H11];
                    // Validation runs against the target runner, so the copy gets a local status
                    // for the target account rather than the status stored on the source.
                    var localStatus = SEMHunterValid.ValidColumns(validColumns, targetRunner);
                    // Each row gets a new id from the target runner. The old id is used only for
                    // the source-side deletes and tags.
                    long ideaId = AddMaterialID.GetAddID(targetRunner, ELocalMateriayType.Idea);

                    // EditorTag 1 means the source idea is removed after the copy. Any other value
                    // keeps it, queues it for marking, and records a Delete tag with its stored
                    // status and repeat tag. For example, rows tagged 1 and 0 go to
                    // deleteIdeaIdList and updateTagStatusIdList respectively.
                    if ((int)item[HuiChuan.SEMSeniorHunterEditor.EditorTag] == 1)
                    {
                        deleteIdeaIdList.Add((long)item[HuiChuan.SEMSeniorHunterEditor.IdeaId]);
                    }
                    else
                    {
                        updateTagStatusIdList.Add((long)item[HuiChuan.SEMSeniorHunterEditor.IdeaId]);
                        deleteTagParamsList.Add(BTag.GetParameter((long)item[HuiChuan.SEMSeniorHunterEditor.IdeaId], advertiserId, sourcePlanId, ETagType.Delete, ELocalMateriayType.SEMHunter, (string)item[HuiChuan.SEMSeniorHunterEditor.LocalStatus], (string)item[HuiChuan.SEMSeniorHunterEditor.RepeatTag]));
                    }
                    // Every row is copied to the target, whichever branch it took above.
                    insertEditorParamsList.Add(SemIdeaQueries.BuildEditorParameters(item, ideaId, localStatus, null));
                    insertIdeaListParamsList.Add(BSEMIdeaList.GetParameter(ideaId, groupId, planId, title, descText, 10126));
                    insertTagParamsList.Add(BTag.GetParameter(ideaId, groupId, planId, ETagType.Add, ELocalMateriayType.SEMHunter, localStatus, (string)item[HuiChuan.SEMSeniorHunterEditor.RepeatTag]));
                }
                // The target tables are written in this order: editor rows, idea list rows, then
                // Add tags, all keyed by the new ids.
                HuiChuan.SEMSeniorHunterEditor.Insert(insertEditorParamsList.ToArray()).ExecuteNonQuery(targetDbIndex);
                HuiChuan.IdeaList.Insert(insertIdeaListParamsList.ToArray()).ExecuteNonQuery(targetDbIndex);
                HuiChuan.Tag.Insert(insertTagParamsList.ToArray()).ExecuteNonQuery(targetDbIndex);
                // Source-side marking happens only after all three target inserts have returned.
                // If one of them throws, control jumps to the catch and this step is skipped.
                if (updateTagStatusIdList.Count > 0)
                {
                    // The Delete tags go into the source database under sourcePlanId and
                    // advertiserId, not under the target plan.
                    SemIdeaQueries.MarkIdeasEditorTagged(dbIndex, updateTagStatusIdList);
                    HuiChuan.Tag.Insert(deleteTagParamsList.ToArray()).ExecuteNonQuery(dbIndex);
                }
                /**
                 * 2020年3月23日
                 * K覆词内，有过检的创意，投放端不满足投放条件，需创意迁移时，
                 * 也不能迁移的问题。解决方案：将编辑库迁移到投放库
                 */
                if (deleteIdeaIdList.Count > 0)
                {
                    // This removes the source's editor rows, their tags and their idea list rows
                    // for ideas that had EditorTag 1.
                    SemIdeaQueries.DeleteIdeasByIds(dbIndex, deleteIdeaIdList);
                    BTag.DeleteTag(dbIndex, deleteIdeaIdList, ELocalMateriayType.SEMHunter, true, null);
                    BIdeaList.Delete(dbIndex, deleteIdeaIdList);
                }

                #endregion
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller gets no error signal.
                AppLogger.Logger.Error(Lang.Bll_BIdeaList_205, ex);
            }
        }
        #endregion

        #region 通过SqlColumn来获取Bll层的与Web层顺序相对应的List数据源
        /// <summary>
        /// The setter replaces the shared static DefaultColumns, which changes the columns seen by
        /// every later reader of this property.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return DefaultColumns; }
            set { DefaultColumns = value; }
        }

        #endregion

        #region 拉取人群关键词于创意搜索
        /// <summary>
        /// Returns true only when the row's EditorTag is exactly 0.
        /// </summary>
        private static bool IsUntagged(DBIndex dbIndex, DataReaderItem item)
        {
            return (int)item[HuiChuan.SEMSeniorHunterEditor.EditorTag] == 0;
        }

        /// <summary>
        /// Replaces targetColumn's entry in the error list and returns the list as JSON. For
        /// example, given [Title:E1] with targetColumn Title and a null errorResult, the entry is
        /// removed and the result is "". With a non-null errorResult, any old Title entry is
        /// replaced by one with the new code. A list passed in is changed in place.
        /// </summary>
        private static string UpdateValidStatus(ValidResult errorResult, List<LocalStatusModel> list, string targetColumn)
        {
            if (errorResult != null)
            {
                if (list == null)
                    list = new List<LocalStatusModel>();
                else
                    list.RemoveAll(c => c.ColumnName == targetColumn);
                list.Add(new LocalStatusModel() { ColumnName = targetColumn, ErrorCode = errorResult.ErrorCode });
            }
            else if (list != null)
                list.RemoveAll(c => c.ColumnName == targetColumn);

            // "No errors" is returned as an empty string, never as a serialized empty list.
            if (list == null || list.Count == 0)
                return "";
            else
                return MyJson.SerializeObject(list, "");
        }

        /// <summary>
        /// UpdateCommand
        /// </summary>
        /// <param name="column">列</param>
        /// <param name="keyList">KeyList</param>
        /// <returns></returns>
        private static Command BuildIdeaSelect(Column column, List<long> keyList)
        {
            // Selects the caller's column together with the keys and editor status fields, so
            // callers can compare old values and tags for each idea.
            var command = HuiChuan.IdeaList.Select(column, HuiChuan.IdeaList.GroupId, HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaList.PlanId, HuiChuan.SEMSeniorHunterEditor.LocalStatus, HuiChuan.SEMSeniorHunterEditor.EditorTag);
            command.InnerJoin(HuiChuan.SEMSeniorHunterEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorHunterEditor.IdeaId));
            // A null or empty keyList adds no filter, so the command covers every joined row.
            if (keyList != null && keyList.Count > 0)
                command.WhereBuilder = HuiChuan.IdeaList.IdeaId == keyList.ToArray();
            return command;
        }

        /// <summary>
        /// The column's value is always set. EditorTag becomes 2 only when the current tag is 0,
        /// images are added only when given, and LocalStatus is always written, even when null.
        /// </summary>
        private static Parameters BuildEditorParameters(Column column, object value, int editorTag, string localStatus = null, string imgIdList = null)
        {
            ParameterArray paramArray = new ParameterArray();
            BTag.GetParameter(column, value, ref paramArray, false);
            if (editorTag == 0)
                paramArray.Add(HuiChuan.SEMSeniorHunterEditor.EditorTag, 2);
            if (imgIdList != null)
                paramArray.Add(HuiChuan.SEMSeniorHunterEditor.ImageLibRelations, imgIdList);
            paramArray.Add(HuiChuan.SEMSeniorHunterEditor.LocalStatus, localStatus);
            return paramArray;
        }


        /// <summary>
        /// Fetches the editor and idea fields needed to rebuild statuses and tags. The same rule
        /// applies here: an empty key list leaves the query unfiltered.
        /// </summary>
        private static Command BuildEditorSelect(List<long> keyList)
        {
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.Add(HuiChuan.SEMSeniorHunterEditor.IdeaId);
            columns.Add(HuiChuan.SEMSeniorHunterEditor.EditorTag);
            columns.Add(HuiChuan.SEMSeniorHunterEditor.LocalStatus);
            columns.Add(HuiChuan.SEMSeniorHunterEditor.RepeatTag);
            columns.Add(HuiChuan.SEMSeniorHunterEditor.TargetUrl);
            columns.Add(HuiChuan.IdeaList.Title);
            columns.Add(HuiChuan.IdeaList.GroupId);
            columns.Add(HuiChuan.IdeaList.PlanId);
            var command = HuiChuan.SEMSeniorHunterEditor.Select(columns.ToArray());
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorHunterEditor.IdeaId));
            if (keyList != null && keyList.Count > 0)
                command.WhereBuilder = HuiChuan.SEMSeniorHunterEditor.IdeaId == keyList.ToArray();
            return command;
        }
        #endregion
    }
}
