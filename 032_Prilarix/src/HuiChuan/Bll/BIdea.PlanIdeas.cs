/*
 * Copies, restores and removes the idea rows that belong to one plan. Editor rows are read from
 * the plan's database, joined to IdeaList and usually to IdeaPubEdit through the plan id. Each
 * row's EditorTag picks its path. Rows are then turned into insert, restore or delete work, which
 * runs against the right database in batches or in one bulk insert. The smaller helpers build the
 * select commands, the per-column insert parameters and the per-column local-status JSON used by
 * the editor tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.ImportExport.Import;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BIdea
    {
        #region 检查关联(计划是否完整)
        /// <summary>
        /// Returns true for any EditorTag value other than 0. The column must hold a boxed int, or
        /// the cast throws.
        /// </summary>
        private static bool HasEditorTag(DBIndex db, DataReaderItem row)
        {
            int editorTag = (int)row[IdeaBigPicEditor.EditorTag];
            if (editorTag != 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reads the CommonEditorTag of the row's idea with a scalar query. A missing value (null
        /// result) counts as true, and so does any nonzero tag. Only a stored 0 gives false.
        /// </summary>
        private static bool HasEditorRows(DBIndex db, DataReaderItem row)
        {
            Command cmd = IdeaBigPicEditor.Select(IdeaBigPicEditor.CommonEditorTag);
            cmd.WhereBuilder = IdeaBigPicEditor.IdeaId == (string)row[IdeaBigPicEditor.IdeaId];
            object objault = cmd.ExecuteScalar(db);
            var sql = cmd.GetSqlText(db);
            if (objault == null)
            {
                return true;
            }
            else
            {
                int info = (int)objault;
                if (info != 0)
                    return true;
                else
                    return false;
            }
        }
        #endregion

        #region 实现方法
        /// <summary>
        /// Merges one column's check result into a list of per-column status entries, so each
        /// column name has at most one entry. Example: the list holds entries for A and B, and
        /// column is A. A non-null result drops the old A entry and appends a new A with its error
        /// code. A null result only drops A. The caller's list is changed in place. A list created
        /// here for a null input is only seen in the returned JSON.
        /// </summary>
        private static string BuildLocalStatusJson(ValidResult checkResults, List<LocalStatusModel> jsonModel,
            string column)
        {
            if (checkResults != null)
            {
                if (jsonModel == null)
                {
                    jsonModel = new List<LocalStatusModel>();
                }
                else
                {
                    // Removing before adding stops an edited column from piling up duplicate
                    // entries.
                    jsonModel.RemoveAll(p => p.ColumnName == column);
                }
                jsonModel.Add(new LocalStatusModel()
                {
                    ColumnName = column,
                    ErrorCode = checkResults.ErrorCode,
                });
            }
            else
            {
                // No result means the column is now valid, so any earlier entry for it is cleared.
                if (jsonModel != null)
                {
                    jsonModel.RemoveAll(p => p.ColumnName == column);
                }
            }

            // An empty or absent list serializes to an empty string rather than a JSON array, so
            // "no errors" is stored as a blank status.
            if (jsonModel == null || jsonModel.Count == 0)
            {
                return "";
            }
            else
            {
                return MyJson.SerializeObject(jsonModel);
            }
        }

        /// <summary>
        /// Builds the idea-list query with the requested column and a fixed set of editor and pub
        /// fields. The inner join drops ideas that have no editor row. The left join on plan id
        /// keeps ideas whose plan has no IdeaPubEdit row, with those pub fields empty.
        /// </summary>
        private static Command BuildIdeaListQuery(Column column, List<long> ideaIds)
        {
            Command select = IdeaList.Select(column, IdeaList.GroupId, IdeaList.IdeaId, IdeaList.PlanId, IdeaBigPicEditor.LocalStatus, IdeaBigPicEditor.EditorTag, IdeaPubEdit.LogoId, IdeaPubEdit.ShowMode,
            IdeaPubEdit.ClickMonitorUrl, IdeaPubEdit.CommonSource, IdeaPubEdit.ExposureMonitorUrl, IdeaPubEdit.Label, IdeaPubEdit.Industry, IdeaBigPicEditor.RepeatTag);
            select.InnerJoin(IdeaList, IdeaBigPicEditor, new ColumnPair(IdeaList.IdeaId, IdeaBigPicEditor.IdeaId));
            select.LeftJoin(IdeaList, IdeaPubEdit, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
            // With no ids the command keeps no filter, so it selects every joined row.
            if (ideaIds != null && ideaIds.Count > 0)
            {
                select.WhereBuilder = IdeaList.IdeaId == ideaIds.ToArray();
            }
            var sql = select.GetSqlText(DBKeyHelper.GetDBIndex(ideaIds.FirstOrDefault()));
            return select;
        }

        /// <summary>
        /// Sets one column through AddColumnValue and always writes LocalStatus, which is null when
        /// classModel is omitted. EditorTag is set to 2 only when the incoming tag is 0. Any other
        /// tag leaves EditorTag out of the parameters.
        /// </summary>
        static Parameters BuildEditorInsertParameter(Column column,object value,int tag,string classModel = null)
        {
            ParameterArray parameters = new ParameterArray();
            AddColumnValue(column, value, parameters);
            if (tag == 0)
            {
                parameters.Add(IdeaBigPicEditor.EditorTag, 2);
            }
            parameters.Add(IdeaBigPicEditor.LocalStatus, classModel);
            return parameters;
        }

        /// <summary>
        /// Like the editor variant, but it keys on CommonEditorTag. Any tag other than 1 (for
        /// example 0 or 2) writes 4, and tag 1 leaves the column untouched.
        /// </summary>
        static Parameters BuildCommonEditorParameter(Column column, object value, int tag, string classModel = null)
        {
            ParameterArray parameters = new ParameterArray();
            AddColumnValue(column, value, parameters);
            if (tag != 1)
            {
                parameters.Add(IdeaBigPicEditor.CommonEditorTag, 4);
            }
            parameters.Add(IdeaBigPicEditor.LocalStatus, classModel);
            return parameters;
        }
        /// <summary>
        /// Matches the column name against looked-up resource strings to choose how the value is
        /// stored. The first group is stored as its ToString text. The second group is converted
        /// with MyConvert.ToInt, falling back to 0. A column in neither group adds no parameter at
        /// all.
        /// </summary>
        private static void AddColumnValue(Column column, object value, ParameterArray paraArray)
        {
            string name = column.Name;
            if (name == StringResources.StringLookup.GetMessage(4434)
                || name == StringResources.StringLookup.GetMessage(4448)
                || name == StringResources.StringLookup.GetMessage(124726)
                || name == StringResources.StringLookup.GetMessage(124754)
                || name == StringResources.StringLookup.GetMessage(1934)
                || name == StringResources.StringLookup.GetMessage(124788)
                || name == StringResources.StringLookup.GetMessage(3702))
            {
                string strValue = value.ToString();
                paraArray.Add(column, strValue, true);
            }
            else if (name == StringResources.StringLookup.GetMessage(25744)
                || name == StringResources.StringLookup.GetMessage(120714)
                || name == StringResources.StringLookup.GetMessage(124638))
            {
                int intValue = MyConvert.ToInt(value, 0);
                paraArray.Add(column, intValue, true);
            }
        }

        /// <summary>
        /// Selects editor fields plus GroupId and PlanId through an inner join to IdeaList, so
        /// editor rows with no list row are left out. A null or empty id list leaves the query
        /// unfiltered.
        /// </summary>
        private static Command CreateEditorSelectCommand(List<long> ideaPubEditIds)
        {
            var columns = new List<SqlColumn>();
            columns.Add(IdeaBigPicEditor.IdeaId);
            columns.Add(IdeaBigPicEditor.LocalStatus);
            columns.Add(IdeaBigPicEditor.EditorTag);
            columns.Add(IdeaBigPicEditor.Title);
            columns.Add(IdeaBigPicEditor.ClickMonitorUrl);
            columns.Add(IdeaList.GroupId);
            columns.Add(IdeaList.PlanId);
            var select = IdeaBigPicEditor.Select(columns.ToArray());
            select.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, IdeaBigPicEditor.IdeaId));
            if (ideaPubEditIds != null && ideaPubEditIds.Count > 0)
            {
                select.WhereBuilder = IdeaBigPicEditor.IdeaId == ideaPubEditIds.ToArray();
            }
            return select;
        }
        #endregion

        /// <summary>
        /// Clears a plan's ideas in the ad group's database. Rows with EditorTag 0 are ignored.
        /// Every nonzero tag queues the idea's tag records for deletion. Tag 1 queues the idea for
        /// hard deletion, and any other tag rebuilds a restore command from the exported idea and
        /// pub columns. Cancellation is checked once up front and again per row. Returning on
        /// cancel leaves unflushed batches unexecuted, while batches already flushed stay applied.
        /// </summary>
        internal static void DeletePlanIdeas(long adgroupid, long planId, Progress progress)
        {
            if (progress != null && progress.IsCancel)
            {
                return;
            }
            DBIndex db = DBKeyHelper.GetDBIndex(adgroupid);
            Command cmdT = IdeaList.Select(IdeaList.IdeaId);
            cmdT.WhereBuilder = IdeaList.PlanId == planId;
            DataReader dr = cmdT.ExecuteDataReader(db);
            List<long> dicIds = new List<long>();
            foreach (DataReaderItem item in dr.Read())
            {
                dicIds.Add((long)item[IdeaList.IdeaId]);
            }
            // The list is never null here, so the empty check is what stops a plan with no ideas
            // from going further.
            if (dicIds == null || dicIds.Count == 0)
            {
                return;
            }

            Command command = IdeaBigPicEditor.Select(IdeaBigPicEditor.IdeaId, IdeaBigPicEditor.EditorTag);
            command.WhereBuilder = IdeaBigPicEditor.IdeaId == dicIds.ToArray();
            DataReader reader = command.ExecuteDataReader(db);
            List<long> errorIds = new List<long>();
            List<Command> ideaCommandList = new List<Command>();
            List<long> tagIds = new List<long>();
            foreach (DataReaderItem row in reader.Read())
            {
                if (progress != null && progress.IsCancel)
                {
                    return;
                }
                int typeId = (int)row[IdeaBigPicEditor.EditorTag];
                if (typeId != 0)
                {
                    tagIds.Add((long)row[IdeaBigPicEditor.IdeaId]);
                    if (typeId == 1)
                    {
                        errorIds.Add((long)row[IdeaBigPicEditor.IdeaId]);
                    }
                    else
                    {
                        Command select = IdeaList.Select(exportColumnBuffer.ToArray());
                        select.LeftJoin(Idea, new ColumnPair(IdeaList.IdeaId, Idea.IdeaId));
                        select.InnerJoin(IdeaPub, new ColumnPair(IdeaList.PlanId, IdeaPub.PlanId));
                        select.WhereBuilder = IdeaList.IdeaId == (string)row[IdeaBigPicEditor.IdeaId];
                        DataReader pubReader = select.ExecuteDataReader(db);
                        // With no exported row there is nothing to restore from. The idea was
                        // already added to tagIds, so its tags are still deleted.
                        if (pubReader == null || pubReader.Count == 0)
                        {
                            continue;
                        }
                        DataReaderItem pubRow = pubReader.Read().FirstOrDefault();
                        ideaCommandList.Add(BIdeaBigPicEditor.RestoreCommand(pubRow, (long)row[IdeaBigPicEditor.IdeaId]));
                    }
                    // Each queue is flushed once it exceeds AppConfig.TaskCount. For example, with
                    // a count of 100 a batch runs when the 101st item is added, then the queue
                    // starts over.
                    if (errorIds.Count > AppConfig.TaskCount)
                    {
                        BIdeaBigPicEditor.Delete(db, errorIds);
                        BSEMIdeaList.Delete(db, errorIds);
                        errorIds.Clear();
                    }
                    if (ideaCommandList.Count > AppConfig.TaskCount)
                    {
                        Operation.ExecuteNonQuery(db, ideaCommandList.ToArray());
                        ideaCommandList.Clear();
                    }

                    if (tagIds.Count > AppConfig.TaskCount)
                    {
                        BTag.DeleteTag(db, tagIds, ELocalMateriayType.Idea, true);
                        tagIds.Clear();
                    }
                }
            }

            // Final flush of whatever is left. The plan's IdeaPubEdit row is deleted only in this
            // step, and only when tag-1 ids remain after the last in-loop batch.
            if (errorIds.Count > 0)
            {
                BIdeaBigPicEditor.Delete(db, errorIds);
                BIdeaPubEdit.Delete(db, new List<long>() { planId }, true);
                BSEMIdeaList.Delete(db, errorIds);
            }
            if (ideaCommandList.Count > 0)
            {
                Operation.ExecuteNonQuery(db, ideaCommandList.ToArray());
            }


            if (tagIds.Count > 0)
            {
                BTag.DeleteTag(db, tagIds, ELocalMateriayType.Idea, true);
            }
        }

        #region 埋词替换
        /// <summary>
        /// Copies every editor row of the plan into the user's database under new ids. Each source
        /// row yields four insert commands: the editor row, the pub-edit row keyed by editorId, the
        /// idea-list row and an Add tag record. Any exception is logged and swallowed, and batches
        /// that already ran are not rolled back.
        /// </summary>
        internal static void ReplaceTag(long aDGroupId, long planId, long userId, long editorId, long groupId)
        {
            try
            {
                DBIndex dbPlan = DBKeyHelper.GetDBIndex(aDGroupId);
                DBIndex dbIdeaEditor = DBKeyHelper.GetDBIndex(userId);
                var selectTemp = IdeaBigPicEditor.Select(EditorColumns.ToArray());
                selectTemp.InnerJoin(IdeaList, new ColumnPair(IdeaBigPicEditor.IdeaId, IdeaList.IdeaId));
                selectTemp.InnerJoin(IdeaList, IdeaPubEdit, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
                selectTemp.WhereBuilder = IdeaList.PlanId == planId;
                selectTemp.GetSqlText(dbPlan);
                DataReader reader = selectTemp.ExecuteDataReader(dbPlan);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in reader.Read())
                {
                    Dictionary<Column, object> pubValues = new Dictionary<Column, object>();
                    pubValues[IdeaBigPicEditor.Title] = item[IdeaBigPicEditor.Title].ToString();
                    pubValues[IdeaPubEdit.ClickMonitorUrl] = item[IdeaPubEdit.ClickMonitorUrl].ToString();
                    pubValues[IdeaPubEdit.ExposureMonitorUrl] = item[IdeaPubEdit.ExposureMonitorUrl].ToString();
                    pubValues[IdeaPubEdit.CommonSource] = item[IdeaPubEdit.CommonSource].ToString();
                    pubValues[IdeaPubEdit.LogoId] = MyConvert.ToLong((string)item[IdeaPubEdit.LogoId]);
                    List <ValidResult> validResults = new List<ValidResult>() ;

                    // The status is an empty string when there are no validation results;
                    // otherwise it is the serialized error models.
                    string localState = (validResults == null || validResults.Count == 0)
                        ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResults));
                    // A fresh id is drawn per row from the user's id source. The same id links the
                    // editor, list and tag rows written for that row.
                    long addId = Common.AddMaterialID.GetAddID(userId, ELocalMateriayType.Idea);
                    commands.Add(IdeaBigPicEditor.Insert(BIdeaBigPicEditor.GetEditorInsertParameter(item, addId, localState)));
                    commands.Add(IdeaPubEdit.Insert(BIdeaBigPicEditor.GetPubEditorInsertParameter(item, editorId)));
                    commands.Add(BSEMIdeaList.InsertCommand(addId, groupId, editorId, (string)item[IdeaBigPicEditor.Title], null, 0));
                    commands.Add(BTag.InsertTagCommand(addId, editorId, groupId, ETagType.Add, ELocalMateriayType.Idea, localState, (string)item[IdeaBigPicEditor.RepeatTag]));

                    // Each row adds four commands, so the LargeTaskCount threshold is crossed in
                    // steps of four, and a batch may exceed it by up to three.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        Operation.ExecuteNonQuery(dbIdeaEditor, commands.ToArray());
                        commands.Clear();
                    }
                }
                // Sends the remainder, which is smaller than a full batch.
                if (commands.Count > 0)
                {
                    Operation.ExecuteNonQuery(dbIdeaEditor, commands.ToArray());
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }
        #endregion

        #region 覆盖
        /// <summary>
        /// Overwrites the plan's ideas into the editor database and then retires the originals in
        /// the plan database. Every row is copied under a new id, whatever its tag. The source is
        /// then handled by tag: rows with EditorTag 1 are deleted along with their tags. Other rows
        /// are marked through UpdateToDelete and get Delete tag records. Inserts run before any
        /// source change, so a failure after them leaves the copies in place with the originals
        /// unchanged; the exception is only logged.
        /// </summary>
        internal static void UpdatePlanIdeas(long aDGroupId, long planId,long userId, long editorId, long groupId, long autoGroupId)
        {
            // One model instance is reused for every row. Each field it sets is overwritten before
            // BuildIdeaErrors reads it.
            MIdea ideamodel = new MIdea();
            try
            {
                DBIndex dbPlan = DBKeyHelper.GetDBIndex(aDGroupId);
                DBIndex dbIdeaEditor = DBKeyHelper.GetDBIndex(editorId);
                var selectTemp = IdeaBigPicEditor.Select(EditorColumns.ToArray());
                selectTemp.InnerJoin(IdeaList, new ColumnPair(IdeaBigPicEditor.IdeaId, IdeaList.IdeaId));
                selectTemp.InnerJoin(IdeaList, IdeaPubEdit, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
                selectTemp.WhereBuilder = IdeaList.PlanId == planId;
                selectTemp.GetSqlText(dbPlan);
                DataReader reader = selectTemp.ExecuteDataReader(dbPlan);
                List<Parameters> editorsInsert = new List<Parameters>();
                List<Parameters> pubEditorsInsert = new List<Parameters>();
                List<Parameters> listInsert = new List<Parameters>();
                List<Parameters> TagInsert = new List<Parameters>();
                List<Parameters> TagDelInsert = new List<Parameters>();
                List<long> updateIds = new List<long>();
                List<long> deleteIds = new List<long>();
                foreach (DataReaderItem item in reader.Read())
                {
                    string title = (string)item[IdeaBigPicEditor.Title];
                    string logoid = (string)item[IdeaPubEdit.LogoId];
                    string clickUrl = (string)item[IdeaPubEdit.ClickMonitorUrl];
                    string exposureurl = (string)item[IdeaPubEdit.ExposureMonitorUrl];
                    string commonSource = (string)item[IdeaPubEdit.CommonSource];
                    ideamodel.IdeaTitle = title;
                    ideamodel.LogoId = MyConvert.ToLong(logoid, 0);
                    ideamodel.ClickMonitorUrl = clickUrl;
                    ideamodel.CommonSource = commonSource;
                    string localStatus = BuildIdeaErrors(editorId, ideamodel);

                    // The new id is drawn before the tag check, so rows on both branches are
                    // copied.
                    long id = Common.AddMaterialID.GetAddID(editorId, ELocalMateriayType.Idea);
                    if ((int)item[IdeaBigPicEditor.EditorTag] == 1)
                    {
                        deleteIds.Add((long)item[IdeaBigPicEditor.IdeaId]);
                    }
                    else
                    {
                        updateIds.Add((long)item[IdeaBigPicEditor.IdeaId]);
                        // The Delete tag record keeps the original idea id and its stored
                        // LocalStatus and RepeatTag, and is recorded under userId and planId.
                        TagDelInsert.Add(BTag.GetParameter((long)item[IdeaBigPicEditor.IdeaId],
                            userId,
                            planId,
                            ETagType.Delete,
                            ELocalMateriayType.Idea,
                            (string)item[IdeaBigPicEditor.LocalStatus],
                            (string)item[IdeaBigPicEditor.RepeatTag]));
                    }
                    editorsInsert.Add(BIdeaBigPicEditor.GetEditorInsertParameter(item, id, localStatus));
                    pubEditorsInsert.Add(BIdeaBigPicEditor.GetPubEditorInsertParameter(item, groupId));
                    listInsert.Add(BSEMIdeaList.GetParameter(id, autoGroupId, groupId, (string)item[IdeaBigPicEditor.Title], null, 0));
                    // The copy's Add tag record uses the new id with autoGroupId and groupId,
                    // carrying over the source row's LocalStatus and RepeatTag.
                    TagInsert.Add(BTag.GetParameter(id,
                        autoGroupId,
                        groupId,
                        ETagType.Add,
                        ELocalMateriayType.Idea,
                        (string)item[IdeaBigPicEditor.LocalStatus],
                        (string)item[IdeaBigPicEditor.RepeatTag]));
                }


                // Each table gets one multi-row insert built from the collected parameters, in
                // this order, in the editor database.
                IdeaBigPicEditor.Insert(editorsInsert.ToArray()).ExecuteNonQuery(dbIdeaEditor);
                IdeaPubEdit.Insert(pubEditorsInsert.ToArray()).ExecuteNonQuery(dbIdeaEditor);
                IdeaList.Insert(listInsert.ToArray()).ExecuteNonQuery(dbIdeaEditor);
                Tag.Insert(TagInsert.ToArray()).ExecuteNonQuery(dbIdeaEditor);
                // The source rows are retired only after the copies are written. The Delete tag
                // records go to the plan database, next to the rows they describe.
                if (updateIds.Count > 0)
                {
                    BIdeaBigPicEditor.UpdateToDelete(dbPlan, updateIds);
                    Tag.Insert(TagDelInsert.ToArray()).ExecuteNonQuery(dbPlan);
                }

                // Rows tagged 1 are removed outright together with their tag records rather than
                // marked.
                if (deleteIds.Count > 0)
                {
                    BIdeaBigPicEditor.Delete(dbPlan, deleteIds);
                    BTag.DeleteTag(dbPlan, deleteIds, ELocalMateriayType.Idea, true);
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }
        #endregion
    }
}
