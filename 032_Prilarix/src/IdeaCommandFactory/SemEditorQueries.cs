/*
 * Reads and writes an editor table of mixed SEM ideas, keyed by IdeaId, and builds the matching
 * rows for the Tag table. Editor rows are filled in three ways: copied from another editor-shaped
 * row, refreshed from the source SEMSeniorPTMixed row, or bulk-copied from IdeaList joined to the
 * source table. Methods that take a DBIndex run their command at once and return the affected-row
 * count. The others return an unexecuted Command or a Parameter array, so the caller picks the
 * database and can batch them. The class keeps no state; every member is static.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;

namespace IdeaCommandFactory
{
    internal class SemEditorQueries
    {
        /// <summary>
        /// Tag表匹配参数
        /// </summary>
        /// <param name="row"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Parameter[] BuildTagMatchParameters(DataReaderItem row, ETagType type)
        {
            // Builds equality conditions that identify one Tag row from an editor row. The row
            // must also carry IdeaList.GroupId and IdeaList.PlanId, so it has to come from a query
            // joined to IdeaList, such as SelectEditorJoinedIdeas. The editor's Repeat column maps
            // to Tag.RepeatStatus, and DataTypes is always fixed to the SEMSeniorPTMixed material
            // type.
            return new Parameter[]{
                Tag.Id == row[HuiChuan.SEMSeniorPTMixedEditor.IdeaId],
                Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorPTMixed,
                Tag.Tags == (int)type,
                Tag.LocalStatus == row[HuiChuan.SEMSeniorPTMixedEditor.LocalStatus],
                Tag.RepeatStatus == row[HuiChuan.SEMSeniorPTMixedEditor.Repeat],
                Tag.GroupID == row[IdeaList.GroupId],
                Tag.PlanID == row[IdeaList.PlanId]
                };
        }

        /// <summary>
        /// 批量获取列表
        /// </summary>
        /// <returns></returns>
        public static Command SelectEditorJoinedIdeas(List<SqlColumn> columns)
        {
            // Only the requested columns are selected. A caller that later uses
            // BuildTagMatchParameters must include IdeaId, LocalStatus, Repeat, IdeaList.GroupId
            // and IdeaList.PlanId in the list.
            var cmd = HuiChuan.SEMSeniorPTMixedEditor.Select(columns.ToArray());
            // Because this is an inner join, editor rows with no IdeaList row of the same IdeaId
            // are left out of the result. The command is returned without being executed.
            cmd.InnerJoin(IdeaList, new ColumnPair(HuiChuan.SEMSeniorPTMixedEditor.IdeaId, IdeaList.IdeaId));
            return cmd;
        }

        /// <summary>
        /// 批量更新编辑表
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static int MarkEditorTagByIds(DBIndex dbIndex, List<long> ids)
        {
            // Marks rows as deleted by setting EditorTag to ETagType.Delete; the rows stay in the
            // table. DeleteEditorRowsByIds is the variant that physically removes them.
            var cmd = HuiChuan.SEMSeniorPTMixedEditor.Update(HuiChuan.SEMSeniorPTMixedEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete);
            // Comparing the column to an array builds a set-membership condition, so every editor
            // row whose IdeaId is in ids is marked in one statement.
            cmd.WhereBuilder = HuiChuan.SEMSeniorPTMixedEditor.IdeaId == ids.ToArray();
            return cmd.ExecuteNonQuery(dbIndex);
        }

        /// <summary>
        /// 批量删除编辑表
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static int DeleteEditorRowsByIds(DBIndex dbIndex, List<long> ids)
        {
            // Unlike MarkEditorTagByIds, this removes the rows outright. It returns the number of
            // rows the database reports as deleted.
            return HuiChuan.SEMSeniorPTMixedEditor.Delete(HuiChuan.SEMSeniorPTMixedEditor.IdeaId == ids.ToArray()).ExecuteNonQuery(dbIndex);
        }

        /// <summary>
        /// 插入编辑表
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <param name="row"></param>
        /// <param name="ideaid"></param>
        /// <param name="localStatus"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static int InsertEditor(DBIndex dbIndex,
               DataReaderItem row, long ideaid, string localStatus, Dictionary<SqlColumn, object> parameters = null)
        {
            // Executes at once. CreateEditorInsertCommand builds the same values but returns the
            // command for the caller to run.
            return HuiChuan.SEMSeniorPTMixedEditor.Insert(BuildEditorValues(row, ideaid, localStatus, parameters)).ExecuteNonQuery(dbIndex);
        }

        /// <summary>
        /// 插入编辑表
        /// </summary>
        /// <param name="row"></param>
        /// <param name="ideaid"></param>
        /// <param name="localStatus"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static Command CreateEditorInsertCommand(
            DataReaderItem row, long ideaid, string localStatus, Dictionary<SqlColumn, object> parameters = null)
        {
            // Same values as InsertEditor, but the caller runs the command, for example together
            // with a Tag insert built by CreateTagInsertCommand.
            return HuiChuan.SEMSeniorPTMixedEditor.Insert(BuildEditorValues(row, ideaid, localStatus, parameters));
        }

        /// <summary>
        /// 构建插入参数
        /// </summary>
        /// <param name="row"></param>
        /// <param name="ideaid"></param>
        /// <param name="localStatus"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static Parameter[] BuildEditorValues(
            DataReaderItem row, long ideaid,
            string localStatus = null,
            Dictionary<SqlColumn, object> parameters = null)
        {
            // The override dictionary is keyed by SqlColumn, but lookups below use Column, so the
            // keys are reduced to their Column. ToDictionary throws if two SqlColumns share the
            // same Column.
            Dictionary<Column, object> _tempParaDic = null;
            if (parameters != null)
                _tempParaDic = parameters.ToDictionary(p => p.Key.Column, p => p.Value);
            // The row's own LocalStatus is the default. Any non-null localStatus replaces it, and
            // an empty string counts as non-null, so passing "" clears the value.
            string tempString = row[HuiChuan.SEMSeniorPTMixedEditor.LocalStatus];
            if (localStatus != null)
            {
                tempString = localStatus;
            }
            // The initial value is never read: TryGetValue always assigns tempObj before it is
            // used.
            object tempObj = "";
            // The row must have the editor table's columns, since each value is read by its
            // SEMSeniorPTMixedEditor column. IdeaId comes from ideaid, which lets one idea's
            // content be copied under another id. Only Targeturl and Picimg can be overridden from
            // parameters. For example, if parameters is {Targeturl: "u"}, Targeturl becomes "u"
            // and Picimg is still taken from the row. EditorTag is always set to Add, and State is
            // set to the effect status for ELocalMateriayType.Idea, whatever the row holds.
            var newPara = new Parameter[]{
                HuiChuan.SEMSeniorPTMixedEditor.IdeaId == ideaid,
                HuiChuan.SEMSeniorPTMixedEditor.Title == row[HuiChuan.SEMSeniorPTMixedEditor.Title],
                HuiChuan.SEMSeniorPTMixedEditor.Desc1text == row[HuiChuan.SEMSeniorPTMixedEditor.Desc1text],
                HuiChuan.SEMSeniorPTMixedEditor.Desc2text == row[HuiChuan.SEMSeniorPTMixedEditor.Desc2text],
                HuiChuan.SEMSeniorPTMixedEditor.Desc3text == row[HuiChuan.SEMSeniorPTMixedEditor.Desc3text],
                HuiChuan.SEMSeniorPTMixedEditor.Showurl == row[HuiChuan.SEMSeniorPTMixedEditor.Showurl],
                HuiChuan.SEMSeniorPTMixedEditor.Targeturl == 
                 ((_tempParaDic != null && _tempParaDic.TryGetValue(HuiChuan.SEMSeniorPTMixedEditor.Targeturl,out tempObj))
                   ? MyConvert.ToString(tempObj):row[HuiChuan.SEMSeniorPTMixedEditor.Targeturl]),
                HuiChuan.SEMSeniorPTMixedEditor.Picimg == 
                ((_tempParaDic != null && _tempParaDic.TryGetValue(HuiChuan.SEMSeniorPTMixedEditor.Picimg, out tempObj))
                    ? MyConvert.ToString(tempObj) :row[HuiChuan.SEMSeniorPTMixedEditor.Picimg]),
                HuiChuan.SEMSeniorPTMixedEditor.ImageLibRelations == row[HuiChuan.SEMSeniorPTMixedEditor.ImageLibRelations],
                HuiChuan.SEMSeniorPTMixedEditor.AppLibRelations == row[HuiChuan.SEMSeniorPTMixedEditor.AppLibRelations],
                HuiChuan.SEMSeniorPTMixedEditor.PhoneLibRelation == row[HuiChuan.SEMSeniorPTMixedEditor.PhoneLibRelation],
                HuiChuan.SEMSeniorPTMixedEditor.NegativeReason == row[HuiChuan.SEMSeniorPTMixedEditor.NegativeReason],
                HuiChuan.SEMSeniorPTMixedEditor.Pause == row[HuiChuan.SEMSeniorPTMixedEditor.Pause],
                HuiChuan.SEMSeniorPTMixedEditor.ShowMode == row[HuiChuan.SEMSeniorPTMixedEditor.ShowMode],
                HuiChuan.SEMSeniorPTMixedEditor.RepeatTag == row[HuiChuan.SEMSeniorPTMixedEditor.RepeatTag],
                HuiChuan.SEMSeniorPTMixedEditor.Repeat == row[HuiChuan.SEMSeniorPTMixedEditor.Repeat],
                HuiChuan.SEMSeniorPTMixedEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Add,
                HuiChuan.SEMSeniorPTMixedEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea),
                HuiChuan.SEMSeniorPTMixedEditor.LocalStatus == tempString
            };
            return newPara;
        }

        /// <summary>
        /// 构建更新命令
        /// </summary>
        /// <param name="row"></param>
        /// <param name="ideaid"></param>
        /// <returns></returns>
        public static Command CreateEditorUpdateCommand(DataReaderItem row,long ideaid)
        {
            // Refreshes an editor row from a source SEMSeniorPTMixed row, so the row must have the
            // source table's columns. EditorTag goes back to Default and LocalStatus is emptied.
            // Pause and State fall back to 0 when they cannot be converted. ShowMode, RepeatTag
            // and Repeat are not touched. The column list must stay identical to
            // UpdateEditorRow's.
            var tempCMD = HuiChuan.SEMSeniorPTMixedEditor.Update(
              HuiChuan.SEMSeniorPTMixedEditor.Title == row[HuiChuan.SEMSeniorPTMixed.Title].ToString(),
              HuiChuan.SEMSeniorPTMixedEditor.Desc1text == row[HuiChuan.SEMSeniorPTMixed.Desc1text].ToString(),
              HuiChuan.SEMSeniorPTMixedEditor.Desc2text == row[HuiChuan.SEMSeniorPTMixed.Desc2text].ToString(),
              HuiChuan.SEMSeniorPTMixedEditor.Desc3text == row[HuiChuan.SEMSeniorPTMixed.Desc3text].ToString(),
              HuiChuan.SEMSeniorPTMixedEditor.Showurl == row[HuiChuan.SEMSeniorPTMixed.Showurl].ToString(),
              HuiChuan.SEMSeniorPTMixedEditor.Targeturl == row[HuiChuan.SEMSeniorPTMixed.Targeturl].ToString(),
              HuiChuan.SEMSeniorPTMixedEditor.Picimg == row[HuiChuan.SEMSeniorPTMixed.Picimg].ToString(),
              HuiChuan.SEMSeniorPTMixedEditor.ImageLibRelations == row[HuiChuan.SEMSeniorPTMixed.ImageLibRelations].ToString(),
              HuiChuan.SEMSeniorPTMixedEditor.AppLibRelations == row[HuiChuan.SEMSeniorPTMixed.AppLibRelations].ToString(),
              HuiChuan.SEMSeniorPTMixedEditor.PhoneLibRelation == row[HuiChuan.SEMSeniorPTMixed.PhoneLibRelation].ToString(),
              HuiChuan.SEMSeniorPTMixedEditor.NegativeReason == row[HuiChuan.SEMSeniorPTMixed.NegativeReason].ToString(),
              HuiChuan.SEMSeniorPTMixedEditor.Pause == MyConvert.ToShort(row[HuiChuan.SEMSeniorPTMixed.Pause], 0),
              HuiChuan.SEMSeniorPTMixedEditor.UpdateTime == MyConvert.ToDateTime(row[HuiChuan.SEMSeniorPTMixed.UpdateTime]),
              HuiChuan.SEMSeniorPTMixedEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
              HuiChuan.SEMSeniorPTMixedEditor.LocalStatus == "",
              HuiChuan.SEMSeniorPTMixedEditor.State == MyConvert.ToShort(row[HuiChuan.SEMSeniorPTMixed.State], 0)

                );
            // Limits the update to the single idea being refreshed.
            tempCMD.WhereBuilder = HuiChuan.SEMSeniorPTMixedEditor.IdeaId == ideaid;
            return tempCMD;
        }

        /// <summary>
        /// 更新编辑表
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <param name="row"></param>
        /// <param name="ideaid"></param>
        /// <returns></returns>
        public static int UpdateEditorRow(DBIndex dbIndex, DataReaderItem row, long ideaid)
        {
            // Sets the same values as CreateEditorUpdateCommand but runs the command at once on
            // dbIndex and returns the affected-row count. A change to one list of columns must be
            // made in the other as well.
            var tempCMD = HuiChuan.SEMSeniorPTMixedEditor.Update(
                HuiChuan.SEMSeniorPTMixedEditor.Title ==row[HuiChuan.SEMSeniorPTMixed.Title].ToString(),
                HuiChuan.SEMSeniorPTMixedEditor.Desc1text == row[HuiChuan.SEMSeniorPTMixed.Desc1text].ToString(),
                HuiChuan.SEMSeniorPTMixedEditor.Desc2text == row[HuiChuan.SEMSeniorPTMixed.Desc2text].ToString(),
                HuiChuan.SEMSeniorPTMixedEditor.Desc3text == row[HuiChuan.SEMSeniorPTMixed.Desc3text].ToString(),
                HuiChuan.SEMSeniorPTMixedEditor.Showurl == row[HuiChuan.SEMSeniorPTMixed.Showurl].ToString(),
                HuiChuan.SEMSeniorPTMixedEditor.Targeturl == row[HuiChuan.SEMSeniorPTMixed.Targeturl].ToString(),
                HuiChuan.SEMSeniorPTMixedEditor.Picimg == row[HuiChuan.SEMSeniorPTMixed.Picimg].ToString(),
                HuiChuan.SEMSeniorPTMixedEditor.ImageLibRelations == row[HuiChuan.SEMSeniorPTMixed.ImageLibRelations].ToString(),
                HuiChuan.SEMSeniorPTMixedEditor.AppLibRelations == row[HuiChuan.SEMSeniorPTMixed.AppLibRelations].ToString(),
                HuiChuan.SEMSeniorPTMixedEditor.PhoneLibRelation == row[HuiChuan.SEMSeniorPTMixed.PhoneLibRelation].ToString(),
                HuiChuan.SEMSeniorPTMixedEditor.NegativeReason == row[HuiChuan.SEMSeniorPTMixed.NegativeReason].ToString(),
                HuiChuan.SEMSeniorPTMixedEditor.Pause == MyConvert.ToShort(row[HuiChuan.SEMSeniorPTMixed.Pause], 0),
                HuiChuan.SEMSeniorPTMixedEditor.UpdateTime == MyConvert.ToDateTime(row[HuiChuan.SEMSeniorPTMixed.UpdateTime]),
                HuiChuan.SEMSeniorPTMixedEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
                HuiChuan.SEMSeniorPTMixedEditor.LocalStatus == "",
                HuiChuan.SEMSeniorPTMixedEditor.State == MyConvert.ToShort(row[HuiChuan.SEMSeniorPTMixed.State], 0)

                );
            tempCMD.WhereBuilder = HuiChuan.SEMSeniorPTMixedEditor.IdeaId == ideaid;
            return tempCMD.ExecuteNonQuery(dbIndex);
        }

        /// <summary>
        /// 根据Parameters更新编辑表
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <param name="whereBuilder"></param>
        /// <param name="aParameters"></param>
        public static void UpdateWhere(DBIndex dbIndex, WhereBuilder whereBuilder, params Parameters[] aParameters)
        {
            // Starts with no values; the SET list comes entirely from aParameters. Each argument
            // is a whole Parameters group, not a single column.
            var tempCmd = HuiChuan.SEMSeniorPTMixedEditor.Update();
            if (aParameters != null) 
                tempCmd.Parameters = aParameters;
            // When whereBuilder is null, the command keeps whatever condition Update() starts
            // with. The affected-row count is discarded.
            if (whereBuilder != null)
                tempCmd.WhereBuilder = whereBuilder;
            tempCmd.ExecuteNonQuery(dbIndex);
        }

        /// <summary>
        /// 查询编辑表
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <returns></returns>
        public static DataReader SelectEditorRows(DBIndex dbIndex, SqlColumn[] lstColumn, WhereBuilder where = null)
        {
            // lstColumn is passed through unchanged, including null, as
            // BuildEditorValuesFromEditorRow does. The caller receives the open DataReader.
            var tempCmd = HuiChuan.SEMSeniorPTMixedEditor.Select(lstColumn);
            if (where != null)
            {
                tempCmd.WhereBuilder = where;
            }
            return tempCmd.ExecuteDataReader(dbIndex);
        }

        
        /// <summary>
        /// Copies an existing editor row under a new IdeaId: it reads the row of sourceIdeaId and
        /// rebuilds its values for targetIdeaId.
        /// </summary>
        public static Parameter[] BuildEditorValuesFromEditorRow(DBIndex dbIndex, long sourceIdeaId, long targetIdeaId)
        {
            // First() throws InvalidOperationException when sourceIdeaId has no editor row. All
            // matching rows are read into an array before the first one is taken.
            var tempRow = SelectEditorRows(dbIndex, null,
                HuiChuan.SEMSeniorPTMixedEditor.IdeaId == sourceIdeaId).Read().ToArray().First();

            // With localStatus null, the copy keeps the source row's LocalStatus. EditorTag is
            // still forced to Add and State to the effect status.
            return BuildEditorValues(tempRow, targetIdeaId, null, null);
        }

        #region Tag表


        /// <summary>
        /// Omitted arguments give an empty LocalStatus and RepeatStatus 0. If a caller passes null
        /// explicitly, LocalStatus is stored as null rather than "".
        /// </summary>
        public static Parameter[] BuildTagValues(long ideaId, long planId, long groupId, ETagType type, string localstatus = "", 
            long repeatStatus = 0)
        {
            return new Parameter[]{
                Tag.Id == ideaId,
                Tag.PlanID == planId,
                Tag.GroupID == groupId,
                Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorPTMixed,
                Tag.Tags == (int)type,
                Tag.LocalStatus == localstatus,
                Tag.RepeatStatus == repeatStatus
                };
        }

        /// <summary>
        /// Builds the same values as CreateEditorInsertCommand, with the id given first and no
        /// Targeturl or Picimg overrides.
        /// </summary>
        public static Command CreateEditorInsertFromIdea(long ideaId, DataReaderItem row, string localStatus = null)
        {
            return HuiChuan.SEMSeniorPTMixedEditor.Insert(BuildEditorValues(row, ideaId, localStatus, null));
        }

        public static Command CreateTagInsertFromIdea(long ideaId, DataReaderItem row, ETagType type, string localStatus = null)
        {
            // The row must carry IdeaList.PlanId and IdeaList.GroupId, cast to long. localStatus
            // is forwarded as is, so its null default reaches Tag.LocalStatus as null.
            // RepeatStatus is always 0.
            return Tag.Insert(BuildTagValues(ideaId, (long)row[IdeaList.PlanId], (long)row[IdeaList.GroupId], type, localStatus, 0));
        }

        public static Command CreateUpdateByIdCommand(long ideaId, ParameterArray parameters)
        {
            // Sets only the columns given in parameters on the row of that one idea. The command
            // is returned without being executed.
            var tempCmd = HuiChuan.SEMSeniorPTMixedEditor.Update(parameters.ToArray());
            tempCmd.WhereBuilder = HuiChuan.SEMSeniorPTMixedEditor.IdeaId == ideaId;
            return tempCmd;
        }

        public static Command CreateTagInsertCommand(long ideaId, long groupId, long planId, ETagType type, string localStatus = null)
        {
            // This signature takes groupId before planId while BuildTagValues takes planId first;
            // the arguments are reordered here so each lands in its own column.
            return Tag.Insert(BuildTagValues(ideaId, planId, groupId, type, localStatus, 0));
        }

        public static Command InsertSelectFromIdeaList(long[] lstId)
        {
            // The select list is positional: each of its 18 entries feeds the editor column at the
            // same index in the InsertSelect list below. For example, the constant 0 fills
            // EditorTag and IdeaList.TemplateId fills StyleType. Adding, removing or reordering an
            // entry in one list without the other shifts every later value into the wrong column.
            var temp = HuiChuan.IdeaList.Select(IdeaList.IdeaId, SEMSeniorPTMixed.Pause, SEMSeniorPTMixed.State,
                SEMSeniorPTMixed.UpdateTime,
                SEMSeniorPTMixed.ImageLibRelations, SEMSeniorPTMixed.AppLibRelations,
                SEMSeniorPTMixed.PhoneLibRelation, SEMSeniorPTMixed.NegativeReason,
                Column.ToValue(0)/*EditorTag*/, SEMSeniorPTMixed.Title, SEMSeniorPTMixed.Desc1text,
                SEMSeniorPTMixed.Desc2text, SEMSeniorPTMixed.Desc3text, SEMSeniorPTMixed.Picimg,
                SEMSeniorPTMixed.Showurl, SEMSeniorPTMixed.Targeturl,
                SEMSeniorPTMixed.ShowMode, IdeaList.TemplateId);
            // Only ideas that have both an IdeaList row and a SEMSeniorPTMixed row are copied.
            temp.InnerJoin(IdeaList, SEMSeniorPTMixed, new ColumnPair(IdeaList.IdeaId, SEMSeniorPTMixed.IdeaId));

            // lstId must not be null, since Length is read directly. An empty array adds no
            // condition, so every joined idea is selected and copied.
            if (lstId.Length > 0)
            {
                temp.WhereBuilder = IdeaList.IdeaId == (lstId.Select(p => new Value(p)).ToArray());
            }

            // Builds an INSERT ... SELECT that copies the selected ideas into the editor table in
            // one statement. The command is returned unexecuted, and any existing editor rows for
            // those ids are not removed first.
            return HuiChuan.SEMSeniorPTMixedEditor.InsertSelect(new SqlColumn[]{
                     SEMSeniorPTMixedEditor.IdeaId, SEMSeniorPTMixedEditor.Pause, SEMSeniorPTMixedEditor.State,
                     SEMSeniorPTMixedEditor.UpdateTime, SEMSeniorPTMixedEditor.ImageLibRelations,
                     SEMSeniorPTMixedEditor.AppLibRelations, SEMSeniorPTMixedEditor.PhoneLibRelation,
                     SEMSeniorPTMixedEditor.NegativeReason, SEMSeniorPTMixedEditor.EditorTag, SEMSeniorPTMixedEditor.Title, SEMSeniorPTMixedEditor.Desc1text,
                     SEMSeniorPTMixedEditor.Desc2text, SEMSeniorPTMixedEditor.Desc3text, SEMSeniorPTMixedEditor.Picimg, SEMSeniorPTMixedEditor.Showurl,
                     SEMSeniorPTMixedEditor.Targeturl, SEMSeniorPTMixedEditor.ShowMode, SEMSeniorPTMixedEditor.StyleType}, temp);


        }




        #endregion
    }
}
