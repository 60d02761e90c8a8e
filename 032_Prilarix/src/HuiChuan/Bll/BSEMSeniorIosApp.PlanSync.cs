/*
 * Handles plan-level upkeep for iOS-app creatives: clearing creatives from a plan after a paste,
 * and moving a plan's creatives from a source database into a target plan and group.
 * DeleteIdeasInPlan reads the plan's idea IDs and sorts their editor rows by editor tag. Locally
 * added rows are deleted, and the other changed rows get update commands built from a joined
 * report query. SyncIdeas writes editor, idea-list and tag rows into the target under newly
 * allocated material IDs, then marks or removes the originals in the source. The remaining helpers
 * build validation-status JSON, editor parameters and joined selects.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using EditorTag = Prilarix.HuiChuan.ETagType;

    // SEM创意组件-iOS应用
    public partial class BSEMSeniorIosApp
    {
        /// <summary>
        /// Reads and replaces the static ColumnArray, so a set changes the columns seen by every
        /// later caller of this class.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return ColumnArray; }
            set { ColumnArray = value; }
        }

        #region 复制粘贴

        /// <summary>
        /// 清除粘贴后计划下的创意
        /// </summary>
        internal static void DeleteIdeasInPlan(long targetDbId, long targetPlanId, Progress progress)
        {
            int resultCount = 0;
            // A null progress means the work cannot be cancelled; a cancel here returns before any
            // query runs.
            if (progress != null && progress.IsCancel)
            {
                return;
            }

            DBIndex targetDB = DBKeyHelper.GetDBIndex(targetDbId);
            /// 创意表Select
            Command command = HuiChuan.IdeaList.Select(HuiChuan.IdeaList.IdeaId);
            command.WhereBuilder = HuiChuan.IdeaList.PlanId == targetPlanId;
            DataReader dataReader = command.ExecuteDataReader(targetDB);
            List<long> allIdeaIDs = new List<long>();
            foreach (var item in dataReader.Read())
            {
                allIdeaIDs.Add((long)item[HuiChuan.IdeaList.IdeaId]);
            }
            // A plan with no ideas returns early, so no IN query runs with an empty array and no
            // tags are deleted.
            if (allIdeaIDs == null || allIdeaIDs.Count == 0)
            {
                // 粘贴为空，不需要处理
                return;
            }
            List<long> addIds = new List<long>();
            List<long> editorIds = new List<long>();
            Command selectCommand = HuiChuan.SEMSeniorIosAppEditor.Select(new SqlColumn[] {
                HuiChuan.SEMSeniorIosAppEditor.IdeaId,
                HuiChuan.SEMSeniorIosAppEditor.EditorTag
            });
            selectCommand.WhereBuilder = HuiChuan.SEMSeniorIosAppEditor.IdeaId == allIdeaIDs.ToArray();
            DataReader selectReader = selectCommand.ExecuteDataReader(targetDB);

            // Prepared once but executed only when edited ideas exist; its WHERE is filled in
            // later with those IDs.
            Command updateSelect = HuiChuan.IdeaList.Select(ReportColumns.ToArray());
            updateSelect.LeftJoin(HuiChuan.SEMSeniorIosApp,
                new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorIosApp.IdeaId));
            // Rows tagged Normal are skipped, Add rows go to addIds, and any other non-Normal tag
            // goes to editorIds.
            foreach (DataReaderItem item in selectReader.Read())
            {
                // Deletes and updates run only after this loop, so a cancel here leaves the target
                // database unchanged.
                if (progress != null && progress.IsCancel)
                {
                    return;
                }
                /// 本地修改过的数据
                if ((int)item[HuiChuan.SEMSeniorIosAppEditor.EditorTag] != (int)EditorTag.Normal)
                {
                    if ((int)item[HuiChuan.SEMSeniorIosAppEditor.EditorTag] == (int)EditorTag.Add)
                    {
                        /// 删除本地ID
                        addIds.Add((long)item[HuiChuan.SEMSeniorIosAppEditor.IdeaId]);
                    }
                    else
                    {
                        editorIds.Add((long)item[HuiChuan.SEMSeniorIosAppEditor.IdeaId]);
                    }
                }
            }
            // The editor rows are deleted first, and a zero row count is only logged. The
            // idea-list rows are deleted either way.
            if (addIds.Count > 0)
            {
                int rows = SemHelpers.IosAppIdeaQueries.DeleteByIds(targetDB, addIds);
                if (rows <= 0)
                {
                    AppLogger.Logger.Error(ErrorCode.Default10091);
                }
                BSEMIdeaList.Delete(targetDB, addIds);
                resultCount += rows;
            }
            if (editorIds.Count > 0)
            {
                updateSelect.WhereBuilder = HuiChuan.SEMSeniorIosApp.IdeaId == editorIds.ToArray();
                DataReader insertReader = updateSelect.ExecuteDataReader(targetDB);
                List<Command> insertCommands = new List<Command>();
                foreach (var item in insertReader.Read())
                {
                    // A cancel here drops every collected update, but the Add deletions above have
                    // already been executed.
                    if (progress != null && progress.IsCancel)
                    {
                        return;
                    }
                    // Only non-null commands are queued and counted, so a row for which no command
                    // is built is skipped.
                    Command command1 = SemHelpers.IosAppIdeaQueries.BuildUpdateFromReader(item, (long)item[HuiChuan.SEMSeniorIosApp.IdeaId]);
                    if (command1 != null)
                    {
                        insertCommands.Add(command1);
                        Interlocked.Increment(ref resultCount);
                    }
                }
                if (insertCommands.Count > 0)
                {
                    // All collected updates are executed in one batch against the target database.
                    Operation.ExecuteNonQuery(targetDB, insertCommands.ToArray());
                }
            }
            // 删除没有使用的标签
            BTag.DeleteTag(targetDB, allIdeaIDs, ELocalMateriayType.SEMSeniorIosApp, true);
        }
        #endregion

        #region 创意片段-复制粘贴


        #endregion

        #region 创意片段-剪切

        /// <summary>
        /// 保存数据到Sql
        /// </summary>
        internal static void SyncIdeas(long sourceDbId, long newPlanId, long sourceGroupId, long targetTaskId,
            long targetPlanId, long targetGroupId)
        {
            // Any exception is logged with Default10090 and swallowed. Statements already
            // executed, such as the target inserts, are not undone by this method.
            try
            {
                /// 创建数据库连接
                DBIndex sourceDB = DBKeyHelper.GetDBIndex(sourceDbId);
                // The target database is resolved from targetTaskId; the same ID is compared with
                // sourceDbId later to detect a move within one database.
                DBIndex targetDB = DBKeyHelper.GetDBIndex(targetTaskId);
                /// 复制的字段
                List<SqlColumn> addSqlColumns = new List<SqlColumn>();
                // The rows are read with the AiodJP49Rq columns followed by AppColumns.
                addSqlColumns.AddRange(AiodJP49Rq);
                addSqlColumns.AddRange(AppColumns);

                #region 创意

                /// 创意表Select
                Command addSelect = HuiChuan.IdeaList.Select(addSqlColumns.ToArray());
                // The inner join skips ideas that have no editor row in the source.
                addSelect.InnerJoin(HuiChuan.SEMSeniorIosAppEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorIosAppEditor.IdeaId));
                /// 只查询对应计划的数据
                addSelect.WhereBuilder = HuiChuan.IdeaList.PlanId == newPlanId;
                DataReader dataReader = addSelect.ExecuteDataReader(sourceDB);
                /// 源方案对象
                List<Parameters> createEditors = new List<Parameters>();
                List<Parameters> createIdeas = new List<Parameters>();
                List<Parameters> createTags = new List<Parameters>();
                List<Parameters> updateIdeaTags = new List<Parameters>();
                List<long> updateIdeaIds = new List<long>();
                List<long> editorIds = new List<long>();

                foreach (var item in dataReader.Read())
                {
                    // The editor title becomes the name of the new idea-list row.
                    string newGroupName = (string)item[HuiChuan.SEMSeniorIosAppEditor.Title];
                    string newLibRelations = "";
                    string newAppPic = (string)item[HuiChuan.SEMSeniorIosAppEditor.Apppic];
                    // An Appid that converts to 0 (for example "0", or text that is not a number,
                    // since the default is 0) has its picture path rewritten for the target task;
                    // an Appid such as "12345" keeps its picture.
                    if (MyConvert.ToLong((string)item[HuiChuan.SEMSeniorIosAppEditor.Appid], 0) == 0)
                    {
                        // 没有对应应用中心的ID，需要处理图片
                        newAppPic = BTag.ConvertImagePath(targetTaskId, sourceDbId, newAppPic);
                    }

                    #region 验证
                    // These values are validated against the target task. The picture entry uses
                    // the possibly rewritten path rather than the source value.
                    Dictionary<SqlColumn, object> columnValues = new Dictionary<SqlColumn, object>();
                    columnValues.Add(HuiChuan.SEMSeniorIosAppEditor.Title, item[HuiChuan.SEMSeniorIosAppEditor.Title]);
                    columnValues.Add(HuiChuan.SEMSeniorIosAppEditor.Showurl, item[HuiChuan.SEMSeniorIosAppEditor.Showurl]);
                    columnValues.Add(HuiChuan.SEMSeniorIosAppEditor.Targeturl, item[HuiChuan.SEMSeniorIosAppEditor.Targeturl]);
                    columnValues.Add(HuiChuan.SEMSeniorIosAppEditor.Appdesc, item[HuiChuan.SEMSeniorIosAppEditor.Appdesc]);
                    columnValues.Add(HuiChuan.SEMSeniorIosAppEditor.Appid, item[HuiChuan.SEMSeniorIosAppEditor.Appid]);
                    columnValues.Add(HuiChuan.SEMSeniorIosAppEditor.Appname, item[HuiChuan.SEMSeniorIosAppEditor.Appname]);
                    columnValues.Add(HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl, item[HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl]);
                    columnValues.Add(HuiChuan.SEMSeniorIosAppEditor.MaterialLibRelations, item[HuiChuan.SEMSeniorIosAppEditor.MaterialLibRelations]);
                    columnValues.Add(HuiChuan.SEMSeniorIosAppEditor.Apppic, newAppPic);
                    if (sourceDbId == targetTaskId)
                    {
                        columnValues[HuiChuan.SEMSeniorIosAppEditor.Appid] = item[HuiChuan.SEMSeniorIosAppEditor.Appid];
                        columnValues[HuiChuan.SEMSeniorIosAppEditor.MaterialLibRelations] = item[HuiChuan.SEMSeniorIosAppEditor.MaterialLibRelations];
                    }
                    // The validation result becomes the local status stored on both the new editor
                    // row and its Add tag.
                    string localStatus = SEMSeniorIosAppValid.ValidColumns(columnValues, targetTaskId);
                    #endregion

                    // Every source row gets a fresh material ID from the target task, so copies
                    // never reuse source IDs.
                    long newMaterialID = Common.AddMaterialID.GetAddID(targetTaskId, ELocalMateriayType.Idea);
                    // Add-tagged originals exist only locally and are removed from the source
                    // later. Other originals stay and get a Delete tag under their source group
                    // and plan.
                    if ((int)item[HuiChuan.SEMSeniorIosAppEditor.EditorTag] == (int)EditorTag.Add)
                    {
                        // 本地新加的数据
                        editorIds.Add((long)item[HuiChuan.SEMSeniorIosAppEditor.IdeaId]);
                    }
                    else
                    {
                        // 已经保存在数据库中
                        updateIdeaIds.Add((long)item[HuiChuan.SEMSeniorIosAppEditor.IdeaId]);
                        updateIdeaTags.Add(BTag.GetParameter((long)item[HuiChuan.SEMSeniorIosAppEditor.IdeaId], sourceGroupId, newPlanId,
                            ETagType.Delete, ELocalMateriayType.SEMSeniorIosApp,
                            (string)item[HuiChuan.SEMSeniorIosAppEditor.LocalStatus],
                            (string)item[HuiChuan.SEMSeniorIosAppEditor.RepeatTag]));
                    }

                    // Each source row yields one editor row, one idea-list row and one Add tag,
                    // all keyed by the same new material ID.
                    createEditors.Add(SemHelpers.IosAppIdeaQueries.BuildEditorParameters(item, newMaterialID, localStatus, columnValues));
                    createIdeas.Add(BSEMIdeaList.GetParameter(newMaterialID, targetGroupId, targetPlanId, newGroupName, newLibRelations, 10127));
                    // 增加标签
                    createTags.Add(BTag.GetParameter(newMaterialID, targetGroupId, targetPlanId, ETagType.Add,
                        ELocalMateriayType.SEMSeniorIosApp, localStatus, (string)item[HuiChuan.SEMSeniorIosAppEditor.RepeatTag]));
                }

                // Inserts run in the order editor, idea list, tag, all against the target
                // database.
                HuiChuan.SEMSeniorIosAppEditor.Insert(createEditors.ToArray()).ExecuteNonQuery(targetDB);
                HuiChuan.IdeaList.Insert(createIdeas.ToArray()).ExecuteNonQuery(targetDB);
                HuiChuan.Tag.Insert(createTags.ToArray()).ExecuteNonQuery(targetDB);

                if (updateIdeaIds.Count > 0)
                {
                    // Saved originals are updated in the source through SetEditorTagByIds, and
                    // their Delete tags are inserted there.
                    SemHelpers.IosAppIdeaQueries.SetEditorTagByIds(sourceDB, updateIdeaIds);
                    HuiChuan.Tag.Insert(updateIdeaTags.ToArray()).ExecuteNonQuery(sourceDB);
                }

                if (editorIds.Count > 0)
                {
                    // Locally added originals are removed from the source: editor rows, then tags,
                    // then idea-list rows.
                    SemHelpers.IosAppIdeaQueries.DeleteByIds(sourceDB, editorIds);
                    BTag.DeleteTag(sourceDB, editorIds, ELocalMateriayType.SEMSeniorIosApp, true);
                    BIdeaList.Delete(sourceDB, editorIds);
                }

                #endregion
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Common.ErrorCode.Default10090, ex);
            }
        }
        #endregion

        #region 验证

        /// <summary>
        /// Returns true only when the row's editor tag is Normal; the db argument is not read.
        /// </summary>
        static bool IsUnmarkedEditor(DBIndex db, DataReaderItem dataReader)
        {
            if ((int)dataReader[HuiChuan.SEMSeniorIosAppEditor.EditorTag] == (int)EditorTag.Normal)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Merges one column's validation result into the status list, changing the passed list in
        /// place. Any old entry for ValidColumn is replaced, or simply removed when result is null.
        /// For example, a list holding only a Title error with a null result for Title ends up
        /// empty, so "" is returned. Otherwise the list is serialized.
        /// </summary>
        static string BuildValidStatusJson(ValidResult result, List<LocalStatusModel> localStatusModels, string ValidColumn)
        {
            if (result != null)
            {
                if (localStatusModels == null)
                {
                    localStatusModels = new List<LocalStatusModel>();
                }
                else
                {
                    localStatusModels.RemoveAll(p => p.ColumnName == ValidColumn);
                }
                localStatusModels.Add(new LocalStatusModel
                {
                    ColumnName = ValidColumn,
                    ErrorCode = result.ErrorCode
                });
            }
            else if (localStatusModels != null)
            {
                localStatusModels.RemoveAll(p => p.ColumnName == ValidColumn);
            }
            if (localStatusModels == null || localStatusModels.Count == 0)
            {
                return "";
            }
            else
            {
                return localStatusModels.SerializeObject();
            }
        }

        /// <summary>
        /// Joins idea-list rows to their editor rows and selects the given column plus the group,
        /// idea, plan, status and tag columns. A null or empty ID list adds no WHERE, so every
        /// joined idea is selected.
        /// </summary>
        static Command BuildIdeaQuery(Column column, List<long> ideaIDs)
        {
            Command select = HuiChuan.IdeaList.Select(new SqlColumn[] {
                column,
                HuiChuan.IdeaList.GroupId,
                HuiChuan.IdeaList.IdeaId,
                HuiChuan.IdeaList.PlanId,
                HuiChuan.SEMSeniorIosAppEditor.LocalStatus,
                HuiChuan.SEMSeniorIosAppEditor.EditorTag
            });
            select.InnerJoin(HuiChuan.SEMSeniorIosAppEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorIosAppEditor.IdeaId));
            if (ideaIDs != null && ideaIDs.Count > 0)
            {
                select.WhereBuilder = (HuiChuan.IdeaList.IdeaId == ideaIDs.ToArray());
            }
            return select;
        }
        #endregion

        #region 编辑器
        // 添加编辑器
        static Parameters BuildEditorParameters(Column column, object newValue, int editorTag, string localStatus = null, string imagePath = null)
        {
            ParameterArray array = new ParameterArray();
            BTag.GetParameter(column, newValue, ref array, false);
            if (editorTag == 0)
            {
                array.Add(HuiChuan.SEMSeniorIosAppEditor.EditorTag, 2);
            }
            if (imagePath != null)
            {
                array.Add(HuiChuan.SEMSeniorIosAppEditor.ImageLibRelations, imagePath);
            }
            array.Add(HuiChuan.SEMSeniorIosAppEditor.LocalStatus, localStatus);
            return array;
        }

        /// <summary>
        /// Selects the editor fields and idea-list title, group and plan needed to process editor
        /// rows. As in BuildIdeaQuery, a null or empty ID list selects every joined row.
        /// </summary>
        static Command BuildEditorSelect(List<long> ideaIDs)
        {
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.Add(HuiChuan.SEMSeniorIosAppEditor.IdeaId);
            columns.Add(HuiChuan.SEMSeniorIosAppEditor.EditorTag);
            columns.Add(HuiChuan.SEMSeniorIosAppEditor.LocalStatus);
            columns.Add(HuiChuan.SEMSeniorIosAppEditor.RepeatTag);
            columns.Add(HuiChuan.SEMSeniorIosAppEditor.Targeturl);
            columns.Add(HuiChuan.IdeaList.Title);
            columns.Add(HuiChuan.IdeaList.GroupId);
            columns.Add(HuiChuan.IdeaList.PlanId);
            Command select = HuiChuan.SEMSeniorIosAppEditor.Select(columns.ToArray());
            select.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorIosAppEditor.IdeaId));
            if (ideaIDs != null && ideaIDs.Count > 0)
            {
                select.WhereBuilder = (HuiChuan.SEMSeniorIosAppEditor.IdeaId == ideaIDs.ToArray());
            }

            return select;
        }
        #endregion
    }
}
