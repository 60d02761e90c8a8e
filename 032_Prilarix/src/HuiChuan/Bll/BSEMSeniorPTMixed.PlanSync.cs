/*
 * Copies the SEMSeniorPTMixed ideas of one plan into another plan, which may belong to a different
 * account and database, and then marks or removes the originals in the source database. Each
 * source row is read with its editor columns and validated against the target account. It gets a
 * newly allocated id, and its editor row, idea-list row and Add tag are written to the target
 * database. Originals whose editor tag is Add are deleted from the source, while all others are
 * marked and given a Delete tag. The remaining helpers build editor queries and update parameters,
 * and merge per-column validation errors into the JSON local-status string.
 */
using Diagnostics;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using static Prilarix.Data.V3.HuiChuan;
using ETemplate = Prilarix.HuiChuan.Common.EIdeaTemplateType;
using EEditor = Prilarix.HuiChuan.ETagType;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorPTMixed
    {
        /// <summary>
        /// Moves ideas by collecting three parameter lists and writing each with one bulk insert
        /// into the target database. The source database is changed only after all three target
        /// inserts have returned, so an exception during reading or inserting leaves the source
        /// plan untouched.
        /// </summary>
        internal static void AddMaterialByMove(long sourceAccount, long sourcePlanId, long sourceGroupId, long targetAccount, long targetPlanId, long targetGroupId)
        {
            try
            {
                // Reads below use sourceDB and writes use targetDB, because the two accounts may
                // map to different databases.
                DBIndex sourceDB = DBKeyHelper.GetDBIndex(sourceAccount);
                DBIndex targetDB = DBKeyHelper.GetDBIndex(targetAccount);
                List<SqlColumn> getColumn = new List<SqlColumn>();
                getColumn.AddRange(BaseColumns);
                getColumn.AddRange(EditorColumns);

                var cmd = IdeaList.Select(getColumn.ToArray());
                // The inner join skips any idea-list row that has no matching editor row.
                cmd.InnerJoin(SEMSeniorPTMixedEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorPTMixedEditor.IdeaId));

                cmd.WhereBuilder = IdeaList.PlanId == sourcePlanId;
                // Only ideas of the SemPcSeniorMixed template are moved; other templates in the
                // same plan stay where they are.
                cmd.WhereBuilder.And(IdeaList.TemplateId == (int)ETemplate.SemPcSeniorMixed);

                var reader = cmd.ExecuteDataReader(sourceDB);

                // parameterses, realTags and localTags hold the editor rows, idea-list rows and
                // Add tags for the target database; updateTags holds the Delete tags for kept
                // source originals.
                List<Parameters> parameterses = new List<Parameters>();
                List<Parameters> realTags = new List<Parameters>();
                List<Parameters> localTags = new List<Parameters>();
                List<Parameters> updateTags = new List<Parameters>();
                List<long> markedMaterial = new List<long>();
                List<long> deleteMaterial = new List<long>();
                foreach (var item in reader.Read())
                {
                    string title = (string)item[SEMSeniorPTMixedEditor.Title];
                    string adgroup = "";

                    string filepath = (string)item[SEMSeniorPTMixedEditor.Picimg];
                    // The image path is rewritten only when moving across accounts; within one
                    // account the stored path is reused unchanged.
                    if (targetAccount != sourceAccount)
                    {
                        filepath = BTag.ConvertImagePath(targetAccount, sourceAccount, filepath);
                    }

                    // Holds the values the copy will carry. Picimg uses the converted path, so
                    // validation and the new editor row both see the target account's image.
                    Dictionary<SqlColumn, object> valid = new Dictionary<SqlColumn, object>
                    {
                        { SEMSeniorPTMixedEditor.Title, item[SEMSeniorPTMixedEditor.Title] },
                        { SEMSeniorPTMixedEditor.Desc1text, item[SEMSeniorPTMixedEditor.Desc1text] },
                        { SEMSeniorPTMixedEditor.Desc2text, item[SEMSeniorPTMixedEditor.Desc2text] },
                        { SEMSeniorPTMixedEditor.Desc3text, item[SEMSeniorPTMixedEditor.Desc3text] },
                        { SEMSeniorPTMixedEditor.Showurl, item[SEMSeniorPTMixedEditor.Showurl] },
                        { SEMSeniorPTMixedEditor.Targeturl, item[SEMSeniorPTMixedEditor.Targeturl] },
                        { SEMSeniorPTMixedEditor.Picimg, filepath },
                    };

                    // Validates against the target account, and the result becomes the local
                    // status of the new editor row and its Add tag.
                    string localResult = SEMSeniorPTMixedValid.ValidColumns(valid, targetAccount);
                    //获取物料添加后ID
                    long NewId = AddMaterialID.GetAddID(targetAccount, ELocalMateriayType.Idea);
                    if ((int)item[SEMSeniorPTMixedEditor.EditorTag] == (int)EEditor.Add)
                    {
                        //添加物料在本地并未上传情况
                        deleteMaterial.Add((long)item[SEMSeniorPTMixedEditor.IdeaId]);
                    }
                    else
                    {
                        // Originals that are not Add-tagged keep their rows and are queued for
                        // marking, with a Delete tag that carries their current local status and
                        // repeat tag under the source group and plan.
                        markedMaterial.Add((long)item[SEMSeniorPTMixedEditor.IdeaId]);
                        updateTags.Add(BTag.GetParameter((long)item[SEMSeniorPTMixedEditor.IdeaId], sourceGroupId, sourcePlanId, ETagType.Delete,
                            ELocalMateriayType.SEMSeniorPTMixed, (string)item[SEMSeniorPTMixedEditor.LocalStatus], (string)item[SEMSeniorPTMixedEditor.RepeatTag]));
                    }

                    // The three parameter sets for one copy all use NewId, which ties its editor
                    // row, idea-list row and tag together.
                    parameterses.Add(IdeaCommandFactory.SemEditorQueries.BuildEditorValues(item, NewId, localResult, valid));
                    realTags.Add(BSEMIdeaList.GetParameter(NewId, targetGroupId, targetPlanId, title, adgroup, (int)ETemplate.SemPcSeniorMixed));
                    localTags.Add(BTag.GetParameter(NewId, targetGroupId, targetPlanId, ETagType.Add, ELocalMateriayType.SEMSeniorPTMixed, localResult, (string)item[SEMSeniorPTMixedEditor.RepeatTag]));
                }

                SEMSeniorPTMixedEditor.Insert(parameterses.ToArray()).ExecuteNonQuery(targetDB);
                IdeaList.Insert(realTags.ToArray()).ExecuteNonQuery(targetDB);
                Tag.Insert(localTags.ToArray()).ExecuteNonQuery(targetDB);
                // Marking and Delete tags are written only when at least one original was not
                // Add-tagged.
                if (markedMaterial.Count > 0)
                {
                    IdeaCommandFactory.SemEditorQueries.MarkEditorTagByIds(sourceDB, markedMaterial);
                    Tag.Insert(updateTags.ToArray()).ExecuteNonQuery(sourceDB);
                }

                if (deleteMaterial.Count > 0)
                {
                    // Unuploaded originals are removed from all three stores, which are the editor
                    // rows, their tags and their idea-list rows.
                    IdeaCommandFactory.SemEditorQueries.DeleteEditorRowsByIds(sourceDB, deleteMaterial);
                    BTag.DeleteTag(sourceDB, deleteMaterial, ELocalMateriayType.SEMSeniorPTMixed, true);
                    BIdeaList.Delete(sourceDB, deleteMaterial);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged with message 120540 and swallowed, so the caller
                // receives no failure signal.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }

        /// <summary>
        /// Works like AddMaterialByMove, but it selects every joined row in the source plan with no
        /// template filter. It builds per-row commands instead of bulk inserts and sends them in
        /// batches to the target database before updating the source.
        /// </summary>
        internal static void PasteMixedEditorIdeas(long sourceAccount, long sourcePlanId, long sourceGroupId, long targetAccount, long targetPlanId, long targetGroupId)
        {
            try
            {
                DBIndex sourceDB = DBKeyHelper.GetDBIndex(sourceAccount);
                DBIndex targetDB = DBKeyHelper.GetDBIndex(targetAccount);
                List<SqlColumn> getColumn = new List<SqlColumn>();
                getColumn.AddRange(BaseColumns);
                getColumn.AddRange(EditorColumns);

                var cmd = IdeaList.Select(getColumn.ToArray());
                cmd.InnerJoin(SEMSeniorPTMixedEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorPTMixedEditor.IdeaId));
                cmd.WhereBuilder = IdeaList.PlanId == sourcePlanId;
                var reader = cmd.ExecuteDataReader(sourceDB);

                List<Parameters> updateTags = new List<Parameters>();

                List<long> markedMaterial = new List<long>();
                List<long> deleteMaterial = new List<long>();

                // Collects the commands for the copies and is flushed in batches to keep each
                // execution bounded.
                List<Command> commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    string title = (string)item[SEMSeniorPTMixedEditor.Title];
                    string adgroup = "";

                    string filepath = (string)item[SEMSeniorPTMixedEditor.Picimg];
                    if (targetAccount != sourceAccount)
                    {
                        filepath = BTag.ConvertImagePath(targetAccount, sourceAccount, filepath);
                    }

                    Dictionary<SqlColumn, object> valid = new Dictionary<SqlColumn, object>
                    {
                        { SEMSeniorPTMixedEditor.Title, item[SEMSeniorPTMixedEditor.Title] },
                        { SEMSeniorPTMixedEditor.Desc1text, item[SEMSeniorPTMixedEditor.Desc1text] },
                        { SEMSeniorPTMixedEditor.Desc2text, item[SEMSeniorPTMixedEditor.Desc2text] },
                        { SEMSeniorPTMixedEditor.Desc3text, item[SEMSeniorPTMixedEditor.Desc3text] },
                        { SEMSeniorPTMixedEditor.Showurl, item[SEMSeniorPTMixedEditor.Showurl] },
                        { SEMSeniorPTMixedEditor.Targeturl, item[SEMSeniorPTMixedEditor.Targeturl] },
                        { SEMSeniorPTMixedEditor.Picimg, filepath },
                    };

                    string localResult = SEMSeniorPTMixedValid.ValidColumns(valid, targetAccount);
                    //获取物料添加后ID
                    long NewId = AddMaterialID.GetAddID(targetAccount, ELocalMateriayType.Idea);
                    if ((int)item[SEMSeniorPTMixedEditor.EditorTag] == (int)EEditor.Add)
                    {
                        deleteMaterial.Add((long)item[SEMSeniorPTMixedEditor.IdeaId]);
                    }
                    else
                    {
                        markedMaterial.Add((long)item[SEMSeniorPTMixedEditor.IdeaId]);
                        updateTags.Add(BTag.GetParameter((long)item[SEMSeniorPTMixedEditor.IdeaId], sourceGroupId, sourcePlanId, ETagType.Delete,
                            ELocalMateriayType.SEMSeniorPTMixed, (string)item[SEMSeniorPTMixedEditor.LocalStatus], (string)item[SEMSeniorPTMixedEditor.RepeatTag]));
                    }

                    // Appends the commands that insert this copy into the target database, using
                    // the given editor and tag insert command factories, under the new id, target
                    // group and target plan.
                    BCommandHelper.IdeaPasteByParent(commands, NewId, targetGroupId, targetPlanId, item, valid, localResult, IdeaCommandFactory.SemEditorQueries.CreateEditorInsertCommand, IdeaCommandFactory.SemEditorQueries.CreateTagInsertCommand, title, adgroup, (int)ETemplate.SemPcSeniorMixed);

                    // Once the pending commands exceed AppConfig.LargeTaskCount they are executed
                    // and cleared. For example, with a limit of 500 a flush happens when the 501st
                    // command is appended.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(targetDB, commands);
                        commands.Clear();
                    }
                }

                // Sends whatever remains after the last batch, and this may be an empty list when
                // the count ended exactly at a flush.
                BCommandHelper.ExCommandNoProgress(targetDB, commands);

                // The source-side handling matches the move path, so it runs only after all target
                // commands have executed.
                if (markedMaterial.Count > 0)
                {
                    IdeaCommandFactory.SemEditorQueries.MarkEditorTagByIds(sourceDB, markedMaterial);
                    Tag.Insert(updateTags.ToArray()).ExecuteNonQuery(sourceDB);
                }

                if (deleteMaterial.Count > 0)
                {
                    IdeaCommandFactory.SemEditorQueries.DeleteEditorRowsByIds(sourceDB, deleteMaterial);
                    BTag.DeleteTag(sourceDB, deleteMaterial, ELocalMateriayType.SEMSeniorPTMixed, true);
                    // Pasting also removes the idea-list rows of unuploaded originals, as the move
                    // path does.
                    BIdeaList.Delete(sourceDB, deleteMaterial);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }

        /// <summary>
        /// Returns true only when the row's editor tag is None, meaning it carries neither an Add
        /// nor an Edit mark.
        /// </summary>
        private static bool IsNotEditorTagged(DBIndex dbIndex, DataReaderItem reader)
        {
            if ((int)reader[SEMSeniorPTMixedEditor.EditorTag] == (int)EEditor.None)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Merges one column's validation result into the error list and returns the list as JSON,
        /// or an empty string when no errors remain. A non-null list is changed in place. For
        /// example, given [{Title,1},{Showurl,2}] and a Title result with code 5, it yields
        /// [{Showurl,2},{Title,5}]. With a null result and only {Title,1} present, the list empties
        /// and the method returns "".
        /// </summary>
        static string UpdateValidStatus(ValidResult result, List<LocalStatusModel> localErrors, string validColumn)
        {
            if (result != null)
            {
                if (localErrors == null)
                {
                    localErrors = new List<LocalStatusModel>();
                }
                else
                {
                    // Any previous entry for this column is removed first, so each column holds at
                    // most one error.
                    localErrors.RemoveAll(x => x.ColumnName == validColumn);
                }

                localErrors.Add(new LocalStatusModel
                {
                    ColumnName = validColumn,
                    ErrorCode = result.ErrorCode
                });
            }
            else if (localErrors != null)
            {
                localErrors.RemoveAll(x => x.ColumnName == validColumn);
            }

            if (localErrors == null || localErrors.Count == 0)
            {
                return "";
            }

            return Prilarix.Common.MyJson.SerializeObject(localErrors);
        }
        /// <summary>
        /// Builds a query that reads the requested column together with the group, idea and plan
        /// ids, the local status and the editor tag, so a caller can revalidate and retag each row.
        /// </summary>
        static Command BuildColumnCommand(Column getColumn, List<long> addIds)
        {
            var groupId = Prilarix.Data.V3.HuiChuan.IdeaList.GroupId;
            var planId = Prilarix.Data.V3.HuiChuan.IdeaList.PlanId;

            var cmd = Prilarix.Data.V3.HuiChuan.IdeaList.Select(new SqlColumn[]
                { getColumn, groupId, Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, planId, Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.LocalStatus, Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.EditorTag, });

            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor, new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, SEMSeniorPTMixedEditor.IdeaId));

            if (addIds != null && addIds.Count > 0)
            {
                cmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId == addIds.ToArray();
            }

            return cmd;
        }
        /// <summary>
        /// Builds the update parameters for one edited column. An untouched row (editor tag None)
        /// is promoted to Edit, while rows already tagged Add or Edit keep their tag, so an
        /// unuploaded addition is not turned into an edit.
        /// </summary>
        static Parameters BuildEditorParameters(Column column, object value, int editorTag, string localStatus = null, string imagePath = null)
        {
            var parameter = new ParameterArray();
            BTag.GetParameter(column, value, ref parameter, false);

            if (editorTag == (int)EEditor.None)
            {
                parameter.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.EditorTag, (int?)EEditor.Edit, false);
            }
            // The image-library relation is written only when a path is supplied.
            if (imagePath != null)
            {
                parameter.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.ImageLibRelations, imagePath, false);
            }

            // LocalStatus is always included, so a caller that omits localStatus passes null for
            // that column.
            parameter.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor.LocalStatus, localStatus, false);
            return parameter;
        }

        /// <summary>
        /// Reads the editor status fields, the target URL and the idea-list title, group and plan
        /// for the given ideas.
        /// </summary>
        static Command BuildEditorQuery(List<long> ideaIds)
        {
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.Add(SEMSeniorPTMixedEditor.IdeaId);
            columns.Add(SEMSeniorPTMixedEditor.EditorTag);
            columns.Add(SEMSeniorPTMixedEditor.LocalStatus);
            columns.Add(SEMSeniorPTMixedEditor.RepeatTag);
            columns.Add(SEMSeniorPTMixedEditor.Targeturl);
            columns.Add(IdeaList.Title);
            columns.Add(IdeaList.GroupId);
            columns.Add(IdeaList.PlanId);

            var cmd = SEMSeniorPTMixedEditor.Select(columns.ToArray());
            cmd.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, SEMSeniorPTMixedEditor.IdeaId));

            // As in BuildColumnCommand, a null or empty list means there is no WHERE clause, so
            // the query returns all rows.
            if (ideaIds != null && ideaIds.Count > 0)
            {
                cmd.WhereBuilder = SEMSeniorPTMixedEditor.IdeaId == ideaIds.ToArray();
            }

            return cmd;
        }

        /// <summary>
        /// Reads and writes go through the static SqlColumnCache, so setting this changes the
        /// columns every later reader sees.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get
            {
                return SqlColumnCache;
            }
            set
            {
                SqlColumnCache = value;
            }
        }
    }
}
