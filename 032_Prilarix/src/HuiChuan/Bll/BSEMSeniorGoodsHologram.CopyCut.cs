/*
 * Copies or moves senior goods hologram ideas between promotion plans and accounts, and clears a
 * plan's hologram ideas. Paste sends the request to CopyPlans or CutPlans. Each of those builds
 * one shared context holding the target account, its database index and the target plan map. It
 * then walks the source dictionary one key at a time, splitting that key's id list into chunks
 * that run in parallel. CutPlans finishes each key by updating and deleting rows in that key's own
 * database. PasteIdeasToPlan and DeletePlanIdeas each work on a single whole plan.
 */
using Diagnostics;
using GoodsHologramAds;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 描述：sem高级创意商品全息
    /// </summary>
    public partial class BSEMSeniorGoodsHologram
    {
        /// <param name="aTargetAcc">当前账户</param>
        /// <param name="targetPlans">目标推广计划</param>
        /// <param name="editType">复制粘贴操作类型</param>
        /// <param name="sourceDic">源粘贴数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType,
           Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // Only Copy and Cut do any work; any other CopyCutPasteType value leaves the switch
            // without touching a database.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    CutPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }
        }

        /// <summary>
        /// Copies ideas for every key of sourceDic. One CopyContext is shared by all keys, so each
        /// CopyBatch sees the same target account, target index, progress and plan map. Only the
        /// key and its source index differ from one batch to the next.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic,
           Progress aProgress)
        {
            CopyContext context = new CopyContext();
            context._Progress = aProgress;
            context.aTargetAcc = aTargetAcc;
            context.targetPlans = targetPlans;
            try
            {
                // The target index is resolved once, before the loop, and every batch reuses it
                // through the shared context.
                context._TargetIndex = DBKeyHelper.GetDBIndex(context.aTargetAcc);
                foreach (var item in sourceDic.Keys)
                {
                    CopyBatch batch = new CopyBatch();
                    batch.Context = context;
                    batch.item = item;
                    // Cancellation is checked once per source key, before its batch starts. The
                    // return ends the whole copy, so keys not yet processed are skipped, while
                    // chunks already run stay done.
                    if (batch.Context._Progress != null && batch.Context._Progress.IsCancel) { return; }
                    // The source key goes through the same GetDBIndex call as an account, so each
                    // key picks the database its batch reads from.
                    batch._SourceIndex = DBKeyHelper.GetDBIndex(batch.item);
                    // The key's id list is split by AppConfig.TaskCount and each chunk is passed
                    // to batch.CopyIdeas on the thread pool. ForEach returns only after every
                    // chunk finishes, so keys are processed one after another.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[batch.item], AppConfig.TaskCount), batch.CopyIdeas);
                }
            }
            catch (Exception ex) { AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex); }
        }

        /// <summary>
        /// Turns one source editor row into insert commands for every target plan and appends them
        /// to the caller's list. The list is flushed to the target database whenever it grows past
        /// AppConfig.LargeTaskCount. Commands added after the last flush stay in the list for the
        /// caller to run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private void BuildPasteCommands(long aTargetAcc, long aSourceAcc, DataReaderItem drEdt, Dictionary<long, List<long>> targetPlans,
            List<Command> commands, Progress aProgress)
        {
            string title = (string)drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Title];
            string des1 = "";
            string picimg = (string)drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Picimg];
            // The image path is rewritten only when the idea moves to another account; within one
            // account the stored path is kept unchanged.
            if (aTargetAcc != aSourceAcc)
            {
                picimg = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, picimg);
            }
            Dictionary<SqlColumn, object> dic = new Dictionary<SqlColumn, object>
            {
                { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Title, drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Title] },
                { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Showurl, drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Showurl] },
                { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Targeturl, drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Targeturl] },
                { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Priceh1, drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Priceh1] },
                { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2h1, drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2h1] },
                { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2subpathtext, drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2subpathtext] },
                { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3h1, drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3h1] },
                { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3subpathtext, drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3subpathtext] },
                { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Subpathurl_1, drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Subpathurl_1] },
                { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Picimg, picimg },
            };
            // Validation runs once per source row, and the same validColumns string is stamped on
            // the insert and tag commands of every target plan.
            string validColumns = SEMSeniorGoodsHologramValid.ValidColumns(dic, aTargetAcc);
            try
            {
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (long toGroupId in targetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    // Groups that map to a null or empty plan list are skipped and add no
                    // commands.
                    if (targetPlans[toGroupId] != null && targetPlans[toGroupId].Count != 0)
                    {
                        foreach (long toPlanId in targetPlans[toGroupId])
                        {
                            if (aProgress != null && aProgress.IsCancel) { return; }
                            // Each target plan gets a fresh id, so pasting one idea into three
                            // plans creates three separate ideas. Each one writes a hologram row,
                            // an idea list row and an add tag.
                            long addId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                            commands.Add(HologramAdRepository.CreateInsertHologramAd(drEdt, addId, validColumns, dic));
                            //写入IdeaList的Command
                            commands.Add(BSEMIdeaList.InsertCommand(addId, toGroupId, toPlanId, title, des1, 10135));
                            //写入Tag的Command
                            commands.Add(BTag.InsertTagCommand(addId, toPlanId, toGroupId, ETagType.Add, ELocalMateriayType.SEMSeniorGoodsHologram,
                                validColumns, (string)drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologram.RepeatTag]));
                            // Each plan adds exactly three commands, so when the list holds only
                            // these triples, Count / 3 is the number of ideas in the batch. For
                            // example, with LargeTaskCount 300 the flush happens at 303 commands
                            // and reports 101.
                            if (commands.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(targetIndex, commands, aProgress, CommandTitle, commands.Count / 3);
                                commands.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(136750), ex); }
        }

        /// <summary>
        /// Moves ideas by processing every source key. After the parallel pass over a key's ids, it
        /// applies that key's collected updates and deletes to the key's own database. The select
        /// command is built once and shared through the context by all items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private void CutPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic,
           Progress aProgress)
        {
            CutContext context = new CutContext();
            context._Progress = aProgress;
            context.aTargetAcc = aTargetAcc;
            context.targetPlans = targetPlans;
            try
            {
                context._TargetIndex = DBKeyHelper.GetDBIndex(context.aTargetAcc);
                // The select reads the base columns followed by the status columns, in that order,
                // through a join with the idea table.
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(StatusColumns);
                context._SelectCommand = HologramAdRepository.SelectWithIdeaJoin(columns);
                foreach (var item in sourceDic.Keys)
                {
                    CutItemContext itemContext = new CutItemContext();
                    itemContext.Context = context;
                    itemContext.item = item;
                    if (itemContext.Context._Progress != null && itemContext.Context._Progress.IsCancel) { return; }
                    itemContext._SourceIndex = DBKeyHelper.GetDBIndex(itemContext.item);
                    // These lists start empty for each key and are read only after the parallel
                    // pass has returned, so they hold just that key's results.
                    itemContext._DeleteAddId = new List<long>();
                    itemContext._UpdateId = new List<long>();
                    itemContext._UpdateTags = new List<Parameters>();
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[itemContext.item], AppConfig.TaskCount), itemContext.CollectTagChanges);
                    // Ideas listed for update keep their rows but get EditorTag 3. The collected
                    // tag rows are inserted afterwards in the same source database.
                    // DeletePlanIdeas later treats tag 3, like any value other than 0 and 1, as a
                    // row to restore rather than delete.
                    if (itemContext._UpdateId.Count > 0)
                    {
                        Command update = Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Update(
                            new Parameter[] { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.EditorTag == 3 });
                        update.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId == itemContext._UpdateId.ToArray();
                        update.ExecuteNonQuery(itemContext._SourceIndex);
                        Prilarix.Data.V3.HuiChuan.Tag.Insert(itemContext._UpdateTags.ToArray()).ExecuteNonQuery(itemContext._SourceIndex);
                    }
                    // For ids to delete, the hologram rows, their tags and their idea list entries
                    // are removed in that order, all from the source database.
                    if (itemContext._DeleteAddId.Count > 0)
                    {
                        HologramAdRepository.DeleteHologramsByIds(itemContext._SourceIndex, itemContext._DeleteAddId);
                        BTag.DeleteTag(itemContext._SourceIndex, itemContext._DeleteAddId, ELocalMateriayType.SEMSeniorGoodsHologram, true, null);
                        BSEMIdeaList.Delete(itemContext._SourceIndex, itemContext._DeleteAddId);
                    }
                }
            }
            catch (Exception ex) { AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex); }
        }

        /// <summary>
        /// Clears the hologram ideas of one plan according to each idea's EditorTag. It ends by
        /// deleting the tags of every idea that belongs to the plan.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal void DeletePlanIdeas(long aAcc, long aPlanId, Progress aProgress)
        {
            if (aProgress != null && aProgress.IsCancel) { return; }
            DBIndex index = DBKeyHelper.GetDBIndex(aAcc);
            Command ideaSelect = Prilarix.Data.V3.HuiChuan.IdeaList.Select(new SqlColumn[] { Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId });
            ideaSelect.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaList.PlanId == aPlanId;
            DataReader ideaReader = ideaSelect.ExecuteDataReader(index);
            List<long> ideaIds = new List<long>();
            // Collects every idea id in the plan, whatever its type. A plan with no ideas returns
            // here without running any further query.
            foreach (DataReaderItem row in ideaReader.Read())
            {
                ideaIds.Add((long)row[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
            }
            if (ideaIds == null || ideaIds.Count == 0) { return; }

            List<long> deleteIds = new List<long>();
            List<long> restoreIds = new List<long>();
            Command editorSelect = Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Select(new SqlColumn[]
            {
                Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId,
                Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.EditorTag
            });
            editorSelect.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId == ideaIds.ToArray();
            DataReader editorReader = editorSelect.ExecuteDataReader(index);
            // The restore query joins the idea list to the hologram table, but its filter is set
            // only later, once the restore ids are known.
            Command restoreSelect = Prilarix.Data.V3.HuiChuan.IdeaList.Select(IdeaOnlyColumns.ToArray());
            restoreSelect.LeftJoin(Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologram, new ColumnPair[]
            {
                new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologram.IdeaId)
            });
            foreach (DataReaderItem row in editorReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                int editorTag = (int)row[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.EditorTag];
                // Tag 0 rows are left alone, tag 1 rows are deleted and every other value is
                // restored. For example, tags 0, 1 and 3 on ideas A, B and C leave A, delete B and
                // restore C. Ideas with no editor row land in neither list.
                if (editorTag == 0) { continue; }
                if (editorTag == 1)
                {
                    deleteIds.Add((long)row[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId]);
                }
                else
                {
                    restoreIds.Add((long)row[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId]);
                }
            }
            if (deleteIds.Count > 0)
            {
                int deleted = HologramAdRepository.DeleteHologramsByIds(index, deleteIds);
                // A delete that reports zero or fewer rows is logged but does not stop the method;
                // the idea list entries are still deleted.
                if (deleted <= 0)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                }
                BSEMIdeaList.Delete(index, deleteIds);
            }
            if (restoreIds.Count > 0)
            {
                restoreSelect.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologram.IdeaId == restoreIds.ToArray();
                DataReader restoreReader = restoreSelect.ExecuteDataReader(index);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem row in restoreReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    // Each joined row becomes one update command keyed by its hologram idea id. A
                    // null command is skipped, and all kept commands run together in one call.
                    Command command = HologramAdRepository.CreateUpdateFromReader(row, (long)row[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologram.IdeaId]);
                    if (command != null)
                    {
                        commands.Add(command);
                    }
                }
                if (commands.Count > 0)
                {
                    Operation.ExecuteNonQuery(index, commands.ToArray());
                }
            }
            // Tags are removed for every idea id read from the plan, including tag 0 ideas and
            // ideas with no editor row. A cancel inside either loop above returns before this step
            // runs.
            BTag.DeleteTag(index, ideaIds, ELocalMateriayType.SEMSeniorGoodsHologram, true, null);
        }

        /// <summary>
        /// Copies every idea of one source plan into one target plan, optionally adding or removing
        /// a URL parameter. Commands are run in batches against the target database without
        /// progress reporting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal void PasteIdeasToPlan(long aSourceAcc, long aSourcePlanId, long aTargetAcc, long aTargetGroupId, long aTargetPlanId,
            ParameterOperat aParameterOperat = ParameterOperat.None)
        {
            try
            {
                DBIndex sourceIndex = DBKeyHelper.GetDBIndex(aSourceAcc);
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(StatusColumns);
                Command select = Prilarix.Data.V3.HuiChuan.IdeaList.Select(columns.ToArray());
                // The inner join keeps only ideas that have an editor row, so ideas missing from
                // the editor table are not copied.
                select.InnerJoin(Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor, new ColumnPair[]
                {
                    new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId)
                });
                select.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaList.PlanId == aSourcePlanId;
                DataReader reader = select.ExecuteDataReader(sourceIndex);
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem drEdt in reader.Read())
                {
                    string title = (string)drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Title];
                    string des1 = "";
                    string picimg = (string)drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Picimg];
                    if (aSourceAcc != aTargetAcc)
                    {
                        picimg = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, picimg);
                    }
                    string targetUrl = (string)drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Targeturl];
                    string subpathUrl = (string)drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Subpathurl_1];
                    // With Yes, the parameter value is built by formatting DefaultXLPara with the
                    // target account id and added to both the target URL and the subpath URL. With
                    // No, it is removed from both. With None, both URLs are copied unchanged.
                    if (aParameterOperat == ParameterOperat.Yes)
                    {
                        string aid = string.Format(DefaultValueConfig.DefaultXLPara, aTargetAcc);
                        targetUrl = BTag.GetAddXlParamNewUrl(targetUrl, aid);
                        subpathUrl = BTag.GetAddXlParamNewUrl(subpathUrl, aid);
                    }
                    else if (aParameterOperat == ParameterOperat.No)
                    {
                        targetUrl = BTag.GetDelXlParamNewUrl(targetUrl);
                        subpathUrl = BTag.GetDelXlParamNewUrl(subpathUrl);
                    }
                    // Apart from the two URLs and the image path, every value is taken straight
                    // from the source editor row.
                    Dictionary<SqlColumn, object> dic = new Dictionary<SqlColumn, object>
                    {
                        { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Title, drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Title] },
                        { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Showurl, drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Showurl] },
                        { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Targeturl, targetUrl },
                        { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Priceh1, drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Priceh1] },
                        { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2h1, drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2h1] },
                        { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2subpathtext, drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2subpathtext] },
                        { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3h1, drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3h1] },
                        { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3subpathtext, drEdt[Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3subpathtext] },
                        { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Subpathurl_1, subpathUrl },
                        { Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor.Picimg, picimg },
                    };
                    string validColumns = SEMSeniorGoodsHologramValid.ValidColumns(dic, aTargetAcc);
                    // Each source idea gets a new id in the target account, so pasting a plan
                    // twice creates duplicate ideas rather than overwriting earlier copies.
                    long addId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                    BCommandHelper.IdeaPasteByParent(commands, addId, aTargetPlanId, aTargetGroupId, drEdt, dic, validColumns,
                        HologramAdRepository.CreateInsertHologramAd, HologramAdRepository.InsertTag, title, des1, 10135);
                    // A batch is sent as soon as the list exceeds LargeTaskCount and then cleared.
                    // The call after the loop sends what remains, and it runs even when the list
                    // is empty.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(targetIndex, commands);
                        commands.Clear();
                    }
                }
                // Any exception thrown while reading or executing is logged with a message, and
                // the method returns without rethrowing. Commands already executed are not undone.
                BCommandHelper.ExCommandNoProgress(targetIndex, commands);
            }
            catch (Exception ex) { AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex); }
        }
    }
}
