/*
 * Copies, updates, deletes and pastes SEM senior PT mixed ideas between account databases, with
 * each account turned into a database index by DBKeyHelper.GetDBIndex. CopyIdeasByPlan and
 * UpdateMixedIdeas share one context across all source keys and create a per-key state object
 * whose method Parallel.ForEach runs over chunks of that key's list. BuildIdeaInsertCommands and
 * PasteIdeasToPlan turn one source row into a column set, rewriting the image path across
 * accounts, validate it into a remark, and queue insert commands that are flushed in batches to
 * the target index. DeletePlanIdeas sorts a plan's ideas by editor tag, deletes or restores them,
 * then removes their tags.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorPTMixed
    {
        //复制
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyIdeasByPlan(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceList, Progress _Progress)
        {
            // One context is shared by every per-key state created below, so the progress, target
            // account, target plans and target index are set once for the whole run.
            CopyContext context = new CopyContext();
            context._Progress = _Progress;
            context.aTargetAcc = aTargetAcc;
            context.targetPlans = targetPlans;
            try
            {
                // Resolved inside the try so that a failure here is logged like any other.
                context._TargetIndex = DBKeyHelper.GetDBIndex(context.aTargetAcc);
                // Each key is resolved to its own database index in the same way as the target
                // account, and its list of ids is copied separately.
                foreach (var item in sourceList.Keys)
                {
                    CopyItemState state = new CopyItemState();
                    state.Context = context;
                    state.item = item;
                    // Cancellation is checked only between keys, so a cancel raised while
                    // Parallel.ForEach runs is not seen here until the next key.
                    if (state.Context._Progress != null && state.Context._Progress.IsCancel)
                    {
                        return;
                    }
                    state._SourceIndex = DBKeyHelper.GetDBIndex(state.item);
                    // Parallel.ForEach blocks until every chunk is done, so keys run one after
                    // another while the chunks of one key run concurrently on the same state
                    // object.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceList[state.item], AppConfig.TaskCount), state.CopyPlans);
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the loop for all remaining keys, and keys already copied stay
                // copied.
                AppLogger.Logger.Error("复制类型一 出现异常", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BuildIdeaInsertCommands(long aTargetAcc, long sourceAcc, DataReaderItem dataReaderItem, Dictionary<long, List<long>> targetPlans, List<Command> commandList, Progress _Progress)
        {
            // The title is reused for the idea list row, while desc1 is always passed as an empty
            // string.
            string title = (string)dataReaderItem[SEMSeniorPTMixedEditor.Title];
            string desc1 = "";
            string picpath = (string)dataReaderItem[SEMSeniorPTMixedEditor.Picimg];
            if (aTargetAcc != sourceAcc)
            {
                picpath = BTag.ConvertImagePath(aTargetAcc, sourceAcc, picpath);
            }
            // Six columns are copied from the source row as they are. Only Picimg is replaced, and
            // only when the accounts differ.
            Dictionary<SqlColumn, object> columns = new Dictionary<SqlColumn, object>()
            {
                {SEMSeniorPTMixedEditor.Title, dataReaderItem[SEMSeniorPTMixedEditor.Title]},
                {SEMSeniorPTMixedEditor.Desc1text, dataReaderItem[SEMSeniorPTMixedEditor.Desc1text]},
                {SEMSeniorPTMixedEditor.Desc2text, dataReaderItem[SEMSeniorPTMixedEditor.Desc2text]},
                {SEMSeniorPTMixedEditor.Desc3text, dataReaderItem[SEMSeniorPTMixedEditor.Desc3text]},
                {SEMSeniorPTMixedEditor.Showurl, dataReaderItem[SEMSeniorPTMixedEditor.Showurl]},
                {SEMSeniorPTMixedEditor.Targeturl, dataReaderItem[SEMSeniorPTMixedEditor.Targeturl]},
                {SEMSeniorPTMixedEditor.Picimg, picpath}
            };
            // The remark is computed once per source row and reused for every target id, in both
            // the editor insert and the tag insert.
            string remark = SEMSeniorPTMixedValid.ValidColumns(columns, aTargetAcc);
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (long parentId in targetPlans.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }
                    // Parents with a null or empty target list are skipped without error.
                    if (targetPlans[parentId] != null && targetPlans[parentId].Count != 0)
                    {
                        foreach (long targetId in targetPlans[parentId])
                        {
                            if (_Progress != null && _Progress.IsCancel)
                            {
                                return;
                            }
                            // Each target gets a fresh material id, so one source row under 2
                            // parents with 3 targets each yields 6 ideas and 18 commands.
                            long materialid = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                            // The editor row, idea list row and tag row all share materialid and
                            // are queued in that order, three commands per idea.
                            commandList.Add(IdeaCommandFactory.SemEditorQueries.CreateEditorInsertCommand(dataReaderItem, materialid, remark, columns));
                            commandList.Add(BSEMIdeaList.InsertCommand(materialid, parentId, targetId, title, desc1, 10010));
                            commandList.Add(BTag.InsertTagCommand(materialid, targetId, parentId, ETagType.Add, ELocalMateriayType.SEMSeniorPTMixed, remark, (string)dataReaderItem[SEMSeniorPTMixedEditor.RepeatTag]));
                            // When the list goes over LargeTaskCount it is flushed. Since each
                            // idea adds three commands, Count / 3 is the number of ideas in the
                            // batch. Commands below the threshold stay in the caller's list.
                            if (commandList.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_TargetIndex, commandList, _Progress, ExCommandTitle, commandList.Count / 3);
                                commandList.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Commands added before the exception stay in commandList.
                AppLogger.Logger.Error("生成复制创意命令出现异常", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void UpdateMixedIdeas(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceList, Progress _Progress)
        {
            // As in CopyIdeasByPlan, one context is shared by all keys. It also carries a select
            // command that is built once and reused.
            PlanUpdateContext context = new PlanUpdateContext();
            context._Progress = _Progress;
            context.aTargetAcc = aTargetAcc;
            context.targetPlans = targetPlans;
            try
            {
                context._TargetIndex = DBKeyHelper.GetDBIndex(context.aTargetAcc);
                // The base columns come before the editor columns, the same order PasteIdeasToPlan
                // uses.
                List<SqlColumn> selectColumns = new List<SqlColumn>();
                selectColumns.AddRange(BaseColumns);
                selectColumns.AddRange(EditorColumns);
                context._SelectCommand = IdeaCommandFactory.SemEditorQueries.SelectEditorJoinedIdeas(selectColumns);
                foreach (var item in sourceList.Keys)
                {
                    PlanUpdateWorker worker = new PlanUpdateWorker();
                    worker.Context = context;
                    worker.item = item;
                    if (worker.Context._Progress != null && worker.Context._Progress.IsCancel)
                    {
                        return;
                    }
                    worker._SourceIndex = DBKeyHelper.GetDBIndex(worker.item);
                    // The lists are fresh for each key. They are read only after Parallel.ForEach
                    // returns, so whatever the chunks collect is applied in one batch per key.
                    worker._DeleteAddId = new List<long>();
                    worker._UpdateId = new List<long>();
                    worker._UpdateTags = new List<Parameters>();
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceList[worker.item], AppConfig.TaskCount), worker.ApplyPlanUpdates);
                    // The collected ids get EditorTag set to 3 in a single update, and then the
                    // collected tag parameters are inserted. Both run against the key's own index,
                    // not the target index.
                    if (worker._UpdateId.Count > 0)
                    {
                        Command updateCommand = SEMSeniorPTMixedEditor.Update(new Parameter[] { SEMSeniorPTMixedEditor.EditorTag == 3 });
                        updateCommand.WhereBuilder = SEMSeniorPTMixedEditor.IdeaId == worker._UpdateId.ToArray();
                        updateCommand.ExecuteNonQuery(worker._SourceIndex);
                        Tag.Insert(worker._UpdateTags.ToArray()).ExecuteNonQuery(worker._SourceIndex);
                    }
                    if (worker._DeleteAddId.Count > 0)
                    {
                        // The collected ids are removed from the editor rows, the tags and the
                        // idea list, all on the key's index.
                        IdeaCommandFactory.SemEditorQueries.DeleteEditorRowsByIds(worker._SourceIndex, worker._DeleteAddId);
                        BTag.DeleteTag(worker._SourceIndex, worker._DeleteAddId, ELocalMateriayType.SEMSeniorPTMixed, true, null);
                        BSEMIdeaList.Delete(worker._SourceIndex, worker._DeleteAddId);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops processing of the remaining keys. Keys already handled keep
                // their changes.
                AppLogger.Logger.Error("复制类型一 出现异常", ex);
            }
        }

        //删除
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeletePlanIdeas(long aTargetAcc, long ownerid, Progress _Progress)
        {
            int opCount = 0;
            if (_Progress != null && _Progress.IsCancel)
            {
                return;
            }
            // Every read and write in this method uses the one index of aTargetAcc, and nothing is
            // caught here, so exceptions reach the caller.
            var _SourceIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
            //拿到所有要删除的ideaId
            Command command = IdeaList.Select(IdeaList.IdeaId);
            command.WhereBuilder = IdeaList.PlanId == ownerid;
            DataReader dataReader = command.ExecuteDataReader(_SourceIndex);
            List<long> sourceIdeaId = new List<long>();
            foreach (DataReaderItem item in dataReader.Read())
            {
                sourceIdeaId.Add((long)item[IdeaList.IdeaId]);
            }
            // A plan with no ideas returns before any delete, including the tag delete at the end.
            if (sourceIdeaId == null || sourceIdeaId.Count == 0)
            {
                return;
            }
            List<long> normalList = new List<long>();
            List<long> modifyList = new List<long>();
            //将所有idea的编辑状态拿出来
            Command dataCmd = SEMSeniorPTMixedEditor.Select(SEMSeniorPTMixedEditor.IdeaId, SEMSeniorPTMixedEditor.EditorTag);
            dataCmd.WhereBuilder = SEMSeniorPTMixedEditor.IdeaId == sourceIdeaId.ToArray();
            DataReader dataReader1 = dataCmd.ExecuteDataReader(_SourceIndex);
            //已修改idea的查询语句
            Command selectModify = IdeaList.Select(ExtraColumns.ToArray());
            selectModify.LeftJoin(SEMSeniorPTMixed, new ColumnPair(IdeaList.IdeaId, SEMSeniorPTMixed.IdeaId));
            foreach (DataReaderItem temp in dataReader1.Read())
            {
                // Returning here leaves everything undeleted, because no write has run yet.
                if (_Progress != null && _Progress.IsCancel == true)
                {
                    return;
                }
                int state = (int)temp[SEMSeniorPTMixedEditor.EditorTag];
                if (state != 0)
                {
                    if (state == 1)
                    {
                        normalList.Add((long)temp[SEMSeniorPTMixedEditor.IdeaId]);
                    }
                    //已修改
                    else
                    {
                        modifyList.Add((long)temp[SEMSeniorPTMixedEditor.IdeaId]);
                    }
                }
            }
            if (normalList.Count > 0)
            {
                //直接删除
                int startstopcount = IdeaCommandFactory.SemEditorQueries.DeleteEditorRowsByIds(_SourceIndex, normalList);
                if (startstopcount <= 0)
                {
                    AppLogger.Logger.Error(ResourceHelper.In("GR_295"));
                }
                BSEMIdeaList.Delete(_SourceIndex, normalList);
                opCount += startstopcount;
            }
            if (modifyList.Count > 0)
            {
                // Modified ideas are read from the SEMSeniorPTMixed join rather than the editor
                // table, and each row becomes an update of its editor row.
                selectModify.WhereBuilder = SEMSeniorPTMixed.IdeaId == modifyList.ToArray();
                DataReader dataReader2 = selectModify.ExecuteDataReader(_SourceIndex);
                //插入云台旧数据
                List<Command> commandlist = new List<Command>();
                foreach (var temp in dataReader2.Read())
                {
                    // Cancelling here skips the collected updates and the tag deletion, but the
                    // normal ideas are already deleted.
                    if (_Progress != null && _Progress.IsCancel == true)
                    {
                        return;
                    }
                    Command subCommand = IdeaCommandFactory.SemEditorQueries.CreateEditorUpdateCommand(temp, (long)temp[SEMSeniorPTMixed.IdeaId]);
                    if (subCommand != null)
                    {
                        commandlist.Add(subCommand);
                        Interlocked.Increment(ref opCount);
                    }
                }
                if (commandlist.Count > 0)
                {
                    // All restore updates are sent together in one call.
                    Operation.ExecuteNonQuery(_SourceIndex, commandlist.ToArray());
                }
            }
            // Tags are removed for every idea id of the plan, whatever its editor tag.
            BTag.DeleteTag(_SourceIndex, sourceIdeaId, ELocalMateriayType.SEMSeniorPTMixed, true, null);
        }
        //一键粘贴
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PasteIdeasToPlan(long sourceAcc, long sourcePlan, long targetAcc, long targetPlan, long adgroupid, ParameterOperat operation = ParameterOperat.None)
        {
            try
            {
                // Rows are read from the source index and every insert goes to the target index.
                DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(sourceAcc);
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(targetAcc);
                List<SqlColumn> selectColumns = new List<SqlColumn>();
                selectColumns.AddRange(BaseColumns);
                selectColumns.AddRange(EditorColumns);
                Command command = IdeaList.Select(selectColumns.ToArray());
                // The inner join means only ideas that have an editor row are pasted.
                command.InnerJoin(SEMSeniorPTMixedEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorPTMixedEditor.IdeaId));
                command.WhereBuilder = IdeaList.PlanId == sourcePlan;
                DataReader dataReader = command.ExecuteDataReader(_SourceIndex);
                List<Command> commandList = new List<Command>();
                foreach (var dataReaderItem in dataReader.Read())
                {
                    string title = (string)dataReaderItem[SEMSeniorPTMixedEditor.Title];
                    string desc1 = "";
                    string picpath = (string)dataReaderItem[SEMSeniorPTMixedEditor.Picimg];
                    if (sourceAcc != targetAcc)
                    {
                        picpath = BTag.ConvertImagePath(targetAcc, sourceAcc, picpath);
                    }
                    string targeturl = (string)dataReaderItem[SEMSeniorPTMixedEditor.Targeturl];
                    // Yes appends the default parameter formatted with the target account to the
                    // target URL, No strips it, and None leaves the URL unchanged.
                    if (operation == ParameterOperat.Yes)
                    {
                        var para = string.Format(DefaultValueConfig.DefaultXLPara, targetAcc);
                        targeturl = BTag.GetAddXlParamNewUrl(targeturl, para);
                    }
                    else if (operation == ParameterOperat.No)
                    {
                        targeturl = BTag.GetDelXlParamNewUrl(targeturl);
                    }
                    // Unlike BuildIdeaInsertCommands, Targeturl here takes the adjusted value
                    // rather than the raw source column.
                    Dictionary<SqlColumn, object> columns = new Dictionary<SqlColumn, object>() {
                         {SEMSeniorPTMixedEditor.Title, dataReaderItem[SEMSeniorPTMixedEditor.Title]},
                         {SEMSeniorPTMixedEditor.Desc1text, dataReaderItem[SEMSeniorPTMixedEditor.Desc1text]},
                         {SEMSeniorPTMixedEditor.Desc2text, dataReaderItem[SEMSeniorPTMixedEditor.Desc2text]},
                         {SEMSeniorPTMixedEditor.Desc3text, dataReaderItem[SEMSeniorPTMixedEditor.Desc3text]},
                         {SEMSeniorPTMixedEditor.Showurl, dataReaderItem[SEMSeniorPTMixedEditor.Showurl]},
                         {SEMSeniorPTMixedEditor.Targeturl, targeturl},
                         {SEMSeniorPTMixedEditor.Picimg, picpath},
                     };
                    string remark = SEMSeniorPTMixedValid.ValidColumns(columns, targetAcc);

                    // Each source row gets one new material id under adgroupid and targetPlan. The
                    // editor and tag insert builders are passed in for IdeaPasteByParent to call.
                    BCommandHelper.IdeaPasteByParent(commandList, AddMaterialID.GetAddID(targetAcc, ELocalMateriayType.Idea), adgroupid, targetPlan, dataReaderItem, columns, remark,
                        IdeaCommandFactory.SemEditorQueries.CreateEditorInsertCommand, IdeaCommandFactory.SemEditorQueries.CreateTagInsertCommand, title, desc1, 10010);
                    // Batches are flushed without progress reporting once they go over
                    // LargeTaskCount.
                    if (commandList.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(_TargetIndex, commandList);
                        commandList.Clear();
                    }
                }
                // This flushes the remainder after the loop, and it is called even when the list
                // is empty.
                BCommandHelper.ExCommandNoProgress(_TargetIndex, commandList);
            }
            catch (Exception ex)
            {
                // Batches flushed before the exception stay written to the target.
                AppLogger.Logger.Error("一键粘贴出现异常", ex);
            }
        }

    }
}
