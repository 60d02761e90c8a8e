/*
 * Copies, moves and removes senior panorama idea rows between account databases, keyed by plan and
 * group ids. CopyPlanIdeas and SyncPlanIdeas walk each source key and split that key's id list
 * with AppConfig.TaskCount. They process the parts in parallel through a per-key context object
 * that shares the target index, the plan map and the progress. BuildIdeaInsertCommands turns one
 * source row into three insert commands for each target plan and group pair, and runs them in
 * batches. DeletePlanIdeas and ApplyPlanSync sort rows by their EditorTag value into delete and
 * update sets before writing. The methods that take a Progress check IsCancel and return early,
 * and writes already done stay in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorEditorTable = Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using log4net;
using Newtonsoft.Json;
namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorPanorama
    {
        /// <summary>
        /// For each source key, a CopyBatchContext is created that points at one shared
        /// CopyTargetContext, and its CopyPlanBatch runs in parallel over the parts of that key's
        /// id list. An exception stops the remaining keys and is only logged, so the caller gets no
        /// failure signal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyPlanIdeas(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourcePlans, Progress _Progress)
        {
            CopyTargetContext context = new CopyTargetContext();
            context._Progress = _Progress;
            context.aTargetAcc = aTargetAcc;
            context.targetPlans = targetPlans;
            try
            {
                // The target index is resolved once and reaches every batch through the shared
                // context.
                context._TargetIndex = DBKeyHelper.GetDBIndex(context.aTargetAcc);
                foreach (var item in sourcePlans.Keys)
                {
                    CopyBatchContext batch = new CopyBatchContext();
                    batch.Context = context;
                    batch.item = item;

                    // Cancellation is checked only between source keys; parts already handed to
                    // Parallel.ForEach run to completion.
                    if (batch.Context._Progress != null && batch.Context._Progress.IsCancel)
                    {
                        return;
                    }
                    // The source key itself is passed to GetDBIndex, the same call used for the
                    // target account, to find the database for this batch.
                    batch._SourceIndex = DBKeyHelper.GetDBIndex(batch.item);
                    var planLists = ListSplitHelper<long>.SplitByCount(sourcePlans[batch.item], AppConfig.TaskCount);
                    // Parallel.ForEach blocks until all parts finish, so source keys are handled
                    // strictly one after another.
                    Parallel.ForEach(planLists, batch.CopyPlanBatch);
                }
            }
            catch (Exception ex)
            {

                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }

        }

        /// <summary>
        /// Reads one source editor row and, for every group id of every plan in targetPlans, draws
        /// a new idea id and queues an editor insert, an idea-list insert and a tag insert under
        /// it. For example, 2 plans with 3 groups each give 6 new ids and 18 commands. The commands
        /// list belongs to the caller; commands left below the flush threshold remain in it for the
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BuildIdeaInsertCommands(long targetAcc, long sourceAcc, DataReaderItem item, Dictionary<long, List<long>> targetPlans, List<Command> commands, Progress _Progress)
        {
            string title = (string)item[SEMSeniorPanoramaEditor.Title];
            string desctext = (string)item[SEMSeniorPanoramaEditor.Desctext];
            string picimg = (string)item[SEMSeniorPanoramaEditor.Picimg];
            // The image path is rewritten only when copying across accounts; within one account
            // the stored path is kept.
            if (targetAcc != sourceAcc)
            {
                picimg = BTag.ConvertImagePath(targetAcc, sourceAcc, picimg);
            }

            // @params holds the values validated for the target account; only Picimg may differ
            // from the source row, because it carries the converted path.
            Dictionary<SqlColumn, object> @params = new Dictionary<SqlColumn, object>();
            @params.Add(SEMSeniorPanoramaEditor.Title, item[SEMSeniorPanoramaEditor.Title]);
            @params.Add(SEMSeniorPanoramaEditor.Showurl, item[SEMSeniorPanoramaEditor.Showurl]);
            @params.Add(SEMSeniorPanoramaEditor.Targeturl, item[SEMSeniorPanoramaEditor.Targeturl]);
            @params.Add(SEMSeniorPanoramaEditor.Desctext, item[SEMSeniorPanoramaEditor.Desctext]);
            @params.Add(SEMSeniorPanoramaEditor.Picimg, picimg);
            // Validation runs once per source row, and the resulting string is reused for every
            // copy made below.
            string extension = SEMSeniorPanoramaValid.ValidColumns(@params, targetAcc);
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(targetAcc);
                foreach (long planId in targetPlans.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }

                    // Plans whose group list is null or empty produce no ideas.
                    if (targetPlans[planId] != null && targetPlans[planId].Count != 0)
                    {
                        foreach (long groupId in targetPlans[planId])
                        {
                            if (_Progress != null && _Progress.IsCancel)
                            {
                                return;
                            }

                            // Each plan and group pair draws its own id, so no two copies share an
                            // idea id.
                            long ideaAddId = AddMaterialID.GetAddID(targetAcc, ELocalMateriayType.Idea);

                            commands.Add(CommandHost.PanoramaEditorQueries.BuildInsertEditor(item, ideaAddId, extension, @params));

                            commands.Add(BSEMIdeaList.InsertCommand(ideaAddId, planId, groupId, title, desctext, 10134));

                            commands.Add(BTag.InsertTagCommand(
                                ideaAddId, groupId, planId, ETagType.Add,
                                ELocalMateriayType.SEMSeniorPanorama,
                                extension,
                                (string)item[SEMSeniorPanoramaEditor.RepeatTag]));

                            // Commands are run once the queue exceeds LargeTaskCount. Every idea
                            // adds three commands, so commands.Count / 3 counts ideas when the
                            // list holds only such triples; for example, 303 commands give 101.
                            if (commands.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_TargetIndex, commands, _Progress, ExecuteLabel, commands.Count / 3);
                                // Clearing after execution keeps the same commands from being run
                                // again at the next flush or by the caller.
                                commands.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // Errors are logged and swallowed; commands queued since the last flush stay in
                // the caller's list.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(140204), ex);
            }

        }

        /// <summary>
        /// Uses the same per-key parallel layout as CopyPlanIdeas, but each key gets an
        /// UpdateTagsContext whose id and tag lists the UpdateIdeaTags parts fill. After the
        /// parallel pass, those lists are applied to the source database: update ids get EditorTag
        /// set to 3 plus new tag rows, and delete ids have their editor, tag and idea-list rows
        /// removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SyncPlanIdeas(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourcePlans, Progress _Progress)
        {
            CopyPlanContext context = new CopyPlanContext();
            context._Progress = _Progress;
            context.aTargetAcc = aTargetAcc;
            context.targetPlans = targetPlans;
            try
            {
                context._TargetIndex = DBKeyHelper.GetDBIndex(context.aTargetAcc);
                List<SqlColumn> sqlColumns = new List<SqlColumn>();
                sqlColumns.AddRange(BaseColumns2);
                sqlColumns.AddRange(EditorColumns);
                // The joined select command is built once and shared by all batches through the
                // context.
                context._SelectCommand = CommandHost.PanoramaEditorQueries.SelectIdeasJoined(sqlColumns);

                foreach (var item in sourcePlans.Keys)
                {
                    UpdateTagsContext batch = new UpdateTagsContext();
                    batch.Context = context;
                    batch.item = item;

                    if (batch.Context._Progress != null && batch.Context._Progress.IsCancel)
                    {
                        return;
                    }
                    batch._SourceIndex = DBKeyHelper.GetDBIndex(batch.item);
                    // The lists are created fresh for each key, so ids gathered from one source
                    // database are never applied to another.
                    batch._DeleteAddId = new List<long>();
                    batch._UpdateId = new List<long>();
                    batch._UpdateTags = new List<Parameters>();
                    var sourceLists = ListSplitHelper<long>.SplitByCount(sourcePlans[batch.item], AppConfig.TaskCount);
                    Parallel.ForEach(sourceLists, batch.UpdateIdeaTags);
                    // This runs only after Parallel.ForEach returns, so the ids from every part
                    // are present.
                    if (batch._UpdateId.Count > 0)
                    {
                        // A single statement filtered by the whole id array sets EditorTag to 3 on
                        // every collected idea.
                        Command updateIdea = SEMSeniorPanoramaEditor.Update(SEMSeniorPanoramaEditor.EditorTag == 3);
                        updateIdea.WhereBuilder = SEMSeniorPanoramaEditor.IdeaId == batch._UpdateId.ToArray();
                        updateIdea.ExecuteNonQuery(batch._SourceIndex);
                        Tag.Insert(batch._UpdateTags.ToArray()).ExecuteNonQuery(batch._SourceIndex);

                    }
                    // The delete ids are passed, in this order, to the editor delete, the tag
                    // delete and the idea-list delete, all against the source index.
                    if (batch._DeleteAddId.Count > 0)
                    {
                        CommandHost.PanoramaEditorQueries.DeleteByIds(batch._SourceIndex, batch._DeleteAddId);
                        BTag.DeleteTag(batch._SourceIndex, batch._DeleteAddId, ELocalMateriayType.SEMSeniorPanorama, true);
                        BSEMIdeaList.Delete(batch._SourceIndex, batch._DeleteAddId);
                    }
                }

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }

        }
        /// <summary>
        /// Clears a plan's ideas in the target account in three stages. It reads the plan's idea
        /// ids, then reads EditorTag for each id. Rows with 0 are skipped, rows with 1 are deleted
        /// along with their idea-list rows, and rows with any other value are rewritten from the
        /// joined panorama row. Tags are deleted at the end for every idea of the plan, including
        /// those with EditorTag 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeletePlanIdeas(long aTargetAcc, long PlanId, Progress _Progress)
        {
            int count = 0;
            if (_Progress != null && _Progress.IsCancel)
            {
                return;
            }

            DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
            //根据计划获取物料Id
            Command command = IdeaList.Select(
                IdeaList.IdeaId);
            command.WhereBuilder = IdeaList.PlanId == PlanId;
            List<long> ideaIds = new List<long>();
            DataReader dataReader = command.ExecuteDataReader(_TargetIndex);
            foreach (DataReaderItem item in dataReader.Read())
            {
                ideaIds.Add((long)item[IdeaList.IdeaId]);
            }

            // A plan with no ideas returns here, so no rows or tags are touched.
            if (ideaIds == null || ideaIds.Count == 0)
            {
                return;
            }

            List<long> deleteIds = new List<long>();
            List<long> updateIds = new List<long>();

            Command tagCommand = SEMSeniorPanoramaEditor.Select((SqlColumn)((SEMSeniorTable)SEMSeniorPanoramaEditor).IdeaId, (SqlColumn)((SEMSeniorEditorTable)SEMSeniorPanoramaEditor).EditorTag);
            tagCommand.WhereBuilder = SEMSeniorPanoramaEditor.IdeaId == ideaIds.ToArray();
            DataReader dataReader2 = tagCommand.ExecuteDataReader(_TargetIndex);
            // The panorama left join is prepared up front but runs only when there are update ids.
            Command command2 = IdeaList.Select(ExtraColumns.ToArray());
            command2.LeftJoin(SEMSeniorPanorama,
                new ColumnPair(IdeaList.IdeaId,
                SEMSeniorPanorama.IdeaId));
            foreach (DataReaderItem item in dataReader2.Read())
            {
                // Cancelling during this read returns before any delete or update, so nothing of
                // the plan has been changed yet.
                if (_Progress != null && _Progress.IsCancel)
                {
                    return;
                }

                // Example: tags 0, 1 and 2 on three ideas lead to skip, delete and update
                // respectively.
                if ((int)item[SEMSeniorPanoramaEditor.EditorTag] == 0)
                {
                    continue;
                }

                if ((int)item[SEMSeniorPanoramaEditor.EditorTag] == 1)
                {
                    deleteIds.Add((long)item[SEMSeniorPanoramaEditor.IdeaId]);
                    continue;
                }
                updateIds.Add((long)item[SEMSeniorPanoramaEditor.IdeaId]);
            }

            if (deleteIds.Count > 0)
            {
                int deleted = CommandHost.PanoramaEditorQueries.DeleteByIds(_TargetIndex, deleteIds);

                // A delete that reports zero rows is logged, but the idea-list delete and the
                // count still proceed.
                if (deleted <= 0)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                }
                BSEMIdeaList.Delete(_TargetIndex, deleteIds);
                count += deleted;
            }

            if (updateIds.Count > 0)
            {
                command2.WhereBuilder = SEMSeniorPanorama.IdeaId == updateIds.ToArray();
                DataReader dataReader3 = command2.ExecuteDataReader(_TargetIndex);
                List<Command> list = new List<Command>();
                foreach (DataReaderItem item in dataReader3.Read())
                {
                    // Cancelling here returns after the deletes but before the updates and the
                    // final tag removal.
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }

                    Command updateCommand = CommandHost.PanoramaEditorQueries.BuildUpdateFromItem(item, (long)item[SEMSeniorPanorama.IdeaId]);
                    // Rows for which no update command is built are skipped and not counted.
                    if (updateCommand != null)
                    {
                        list.Add(updateCommand);
                        Interlocked.Increment(ref count);
                    }
                }
    
                if (list.Count > 0)
                {
                    // All collected updates are sent in one call against the target index.
                    Operation.ExecuteNonQuery(_TargetIndex, list.ToArray());
                }
            }
            //删除标记
            BTag.DeleteTag(_TargetIndex, ideaIds, ELocalMateriayType.SEMSeniorPanorama, true);
        }


        /// <summary>
        /// Moves a source plan's ideas to a target plan and group. Every editor row joined with the
        /// idea list for sourcePlanId gets a new target id plus editor, idea-list and tag rows in
        /// the target database. On the source side, rows with EditorTag 1 are deleted and the rest
        /// are passed to MarkAsUpdate and given a delete tag that carries the source group and
        /// plan. Errors are only logged, and each step is a separate statement, so earlier writes
        /// stay if a later one fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyPlanSync(long sourceAcc, long sourcePlanId, long sourceGroupId,
            long targetAcc, long targetPlanId, long targetGroupId)
        {
            try
            {
                DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(sourceAcc);
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(targetAcc);

                //根据计划获取物料Id
                List<SqlColumn> sqlColumns = new List<SqlColumn>();
                sqlColumns.AddRange(BaseColumns2);
                sqlColumns.AddRange(EditorColumns);
                Command command = IdeaList.Select(sqlColumns.ToArray());
                command.InnerJoin(SEMSeniorPanoramaEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorPanoramaEditor.IdeaId));
                command.WhereBuilder = IdeaList.PlanId == sourcePlanId;
                DataReader dataReader = command.ExecuteDataReader(_SourceIndex);
                List<Parameters> listEditor = new List<Parameters>();
                List<Parameters> listIdeaList = new List<Parameters>();
                List<Parameters> listIdeaListTag = new List<Parameters>();
                List<Parameters> listDeleteTag = new List<Parameters>();

                List<long> listUpdateIdeaId = new List<long>();
                List<long> listDeleteAddId = new List<long>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    string title = (string)item[SEMSeniorPanoramaEditor.Title];
                    string desctext = (string)item[SEMSeniorPanoramaEditor.Desctext];
                    string picimg = (string)item[SEMSeniorPanoramaEditor.Picimg];
                    if (targetAcc != sourceAcc)
                    {
                        picimg = BTag.ConvertImagePath(targetAcc, sourceAcc, picimg);
                    }

                    Dictionary<SqlColumn, object> @params = new Dictionary<SqlColumn, object>();
                    @params.Add(SEMSeniorPanoramaEditor.Title, item[SEMSeniorPanoramaEditor.Title]);
                    @params.Add(SEMSeniorPanoramaEditor.Showurl, item[SEMSeniorPanoramaEditor.Showurl]);
                    @params.Add(SEMSeniorPanoramaEditor.Targeturl, item[SEMSeniorPanoramaEditor.Targeturl]);
                    @params.Add(SEMSeniorPanoramaEditor.Desctext, item[SEMSeniorPanoramaEditor.Desctext]);
                    @params.Add(SEMSeniorPanoramaEditor.Picimg, picimg);

                    string r = SEMSeniorPanoramaValid.ValidColumns(@params, targetAcc);
                    // A new target id is drawn for every row, including rows to be deleted from
                    // the source, so each source row yields exactly one target copy.
                    long num = AddMaterialID.GetAddID(targetAcc, ELocalMateriayType.Idea);

                    // EditorTag decides only what happens on the source side; both branches still
                    // fall through to the target inserts below.
                    if ((int)item[SEMSeniorPanoramaEditor.EditorTag] == 1)
                    {
                        listDeleteAddId.Add((long)item[SEMSeniorPanoramaEditor.IdeaId]);
                    }
                    else
                    {
                        listUpdateIdeaId.Add((long)item[SEMSeniorPanoramaEditor.IdeaId]);
                        // The delete tag keeps the row's LocalStatus and RepeatTag and uses the
                        // source group and plan, not the target ones.
                        listDeleteTag.Add(BTag.GetParameter((long)item[SEMSeniorPanoramaEditor.IdeaId], sourceGroupId, sourcePlanId, ETagType.Delete, ELocalMateriayType.SEMSeniorPanorama, (string)item[SEMSeniorPanoramaEditor.LocalStatus],
                           (string)item[SEMSeniorPanoramaEditor.RepeatTag]));
                    }

                    listEditor.Add(CommandHost.PanoramaEditorQueries.BuildEditorParameters(item, num, r, @params));
                    listIdeaList.Add(BSEMIdeaList.GetParameter(num, targetGroupId, targetPlanId, title, desctext, 10134));
                    listIdeaListTag.Add(BTag.GetParameter(num, targetGroupId, targetPlanId, ETagType.Add, ELocalMateriayType.SEMSeniorPanorama, r,
                       (string)item[SEMSeniorPanoramaEditor.RepeatTag]));
                }
                // All target inserts run before any source change, so a failure here leaves the
                // source rows untouched.
                SEMSeniorPanoramaEditor.Insert(listEditor.ToArray()).ExecuteNonQuery(_TargetIndex);
                IdeaList.Insert(listIdeaList.ToArray()).ExecuteNonQuery(_TargetIndex);
                Tag.Insert(listIdeaListTag.ToArray()).ExecuteNonQuery(_TargetIndex);
                if (listUpdateIdeaId.Count > 0)
                {
                    CommandHost.PanoramaEditorQueries.MarkAsUpdate(_SourceIndex, listUpdateIdeaId);
                    Tag.Insert(listDeleteTag.ToArray()).ExecuteNonQuery(_SourceIndex);
                }
                // Rows with EditorTag 1 lose their editor, tag and idea-list rows in the source
                // database after their copies exist in the target.
                if (listDeleteAddId.Count > 0)
                {
                    CommandHost.PanoramaEditorQueries.DeleteByIds(_SourceIndex, listDeleteAddId);
                    BTag.DeleteTag(_SourceIndex, listDeleteAddId, ELocalMateriayType.SEMSeniorPanorama, true);
                    BIdeaList.Delete(_SourceIndex, listDeleteAddId);
                }
            }
            catch (Exception ex)
            {

                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }

        /// <summary>
        /// Returns true only when the row's EditorTag is 0, the value that DeletePlanIdeas skips.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsEditorTagNone(DBIndex index, DataReaderItem item)
        {
            return (int)item[SEMSeniorPanoramaEditor.EditorTag] == 0;
        }
    }
}
