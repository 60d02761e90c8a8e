/*
 * Pastes hotspot rows copied or cut from sources into a target account, and holds an entry point
 * for restoring recycled items. Paste picks the path from the edit type, and a cut runs the whole
 * copy before it touches the source rows. Each source key picks its own database through
 * DBKeyHelper.GetDBIndex, while copied rows are written to the database picked by the target
 * account. Plan ids are split by AppConfig.TaskCount and the batches run in parallel. A Progress
 * with IsCancel set stops work at the next check, and exceptions are logged instead of rethrown.
 */
using Diagnostics;
using HotspotSync;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using Huichuan = Prilarix.Data.V3.Huichuan;

    public partial class BSEMSeniorHotspot
    {
        #region 还原回收站

        /// <summary>
        /// Returns successCount, which starts at zero and is not changed in the body shown; a
        /// cancelled progress and a caught exception both return it, the exception after being
        /// logged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int ResotreSEMSeniorHotspot(long acc, List<long> list, Progress aProgress = null)
        {
            int successCount = 0;
            try
            {
                // Cancellation is checked only once here, before any batch starts.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return successCount;
                }
                var dbIndex = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), item =>
                {
                });
                return successCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(137088), ex);
                return successCount;
            }
        }

        #endregion 还原回收站


        #region Paste
        /// <summary>
        /// Copy writes copies into the target, and Cut copies and then handles the source rows; any
        /// other editType returns without doing anything. sourceDic maps each source key to its
        /// plan ids, and targetPlans is passed on unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    CutPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region 复制
        /// <summary>
        /// 复制
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                // The target database is resolved once from aTargetAcc and used for every write,
                // while each source key below resolves its own read database.
                var targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (var item in sourceDic.Keys)
                {
                    // Checked before each source key, so a cancel skips the keys not yet reached,
                    // but batches that already finished stay written.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var sourceIndex = DBKeyHelper.GetDBIndex(item);
                    // Each batch builds its own command list, so batches do not add to each
                    // other's lists.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), plans =>
                    {
                        // Selects the title, description, device, URL, tag, sub-path and picture
                        // columns plus the base Columns of the editor hotspot table.
                        var command = ((Table)HuiChuan.SEMSeniorHotspotEditor).Select(HuiChuan.SEMSeniorHotspotEditor.Title, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Desctext, (Sql)((Huichuan.SEMSeniorEditorTable)HuiChuan.SEMSeniorHotspotEditor).Devicepreference, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Showurl, (Sql)((Huichuan.SEMSeniorEditorTable)HuiChuan.SEMSeniorHotspotEditor).Removedurl, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Targeturl, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Tag1h1, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Tag2h1, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Tag3h1, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Subpathtext_1_1, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Subpathtext_1_2, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Subpathtext_1_3, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Subpathurl_1, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Subpathtext_2_1, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Subpathtext_2_2, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Subpathtext_2_3, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Subpathurl_2, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Subpathtext_3_1, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Subpathtext_3_2, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Subpathtext_3_3, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Subpathurl_3, ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).Picimg, ((Table)HuiChuan.SEMSeniorHotspotEditor).Columns);
                        // Matches rows whose PlanId equals the source key or is in this batch.
                        command.WhereBuilder = (((Huichuan.SEMSeniorEditorTable)HuiChuan.SEMSeniorHotspotEditor).PlanId == item) | ((Huichuan.SEMSeniorEditorTable)HuiChuan.SEMSeniorHotspotEditor).PlanId.In(plans);
                        // Checked again inside each batch, so a cancel set while other batches run
                        // stops this one before it reads; return only leaves this lambda.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        var dataReader = command.ExecuteDataReader(sourceIndex);
                        List<Command> commands = new List<Command>();
                        foreach (DataReaderItem row in dataReader.Read())
                        {
                            // CopyHotspotRows turns each source row into target commands and
                            // appends them to commands, using the source key and the target plan
                            // map.
                            CopyHotspotRows(aTargetAcc, item, row, targetPlans, commands, aProgress);
                        }
                        // Runs only when commands exist. The last argument uses integer division,
                        // so 7 commands pass 2.
                        if (commands.Count > 0)
                        {
                            BCommandHelper.ExCommand(targetIndex, commands, aProgress, ExecuteTag, commands.Count / 3);
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // If any batch throws, Parallel.ForEach raises an AggregateException that ends the
                // whole copy here, and it is only logged.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }
        }
        #endregion 

        #region 剪切
        /// <summary>
        /// 剪切
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CutPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                var targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // The full copy over every source key finishes before any source row is changed.
                // CopyPlans returns normally after a cancel or a logged failure, so the cancel
                // check below decides whether source processing continues.
                CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                List<SqlColumn> command = new List<SqlColumn>();
                command.AddRange(HotspotColumns);
                command.AddRange(ExtraColumns);
                var selectCommand = HotspotDataAccess.BuildSelectWithIdeas(command);
                foreach (var item in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var sourceIndex = DBKeyHelper.GetDBIndex(item);
                    // These lists are new for each source key and filled by parallel batches, so
                    // each Add takes a lock on the list itself.
                    List<long> deleteAddId = new List<long>();
                    List<long> updateId = new List<long>();
                    List<Parameters> updateTags = new List<Parameters>();
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), plans =>
                    {
                        // Gathers the idea ids for the batch's plans from IdeaList in the source
                        // database. A batch with no ideas returns early and queues nothing.
                        var idea = HuiChuan.IdeaList.Select(HuiChuan.IdeaList.IdeaId);
                        idea.WhereBuilder = (HuiChuan.IdeaList.PlanId == item) | HuiChuan.IdeaList.PlanId.In(plans);
                        var ideaDataReader=idea.ExecuteDataReader(sourceIndex);
                        List<long> ideaIds = new List<long>();
                        foreach (var item1 in ideaDataReader.Read())
                        {
                            ideaIds.Add((long)item1[HuiChuan.IdeaList.IdeaId]);
                        }
                        if(ideaIds == null || ideaIds.Count == 0)
                        {
                            return;
                        }
                        // Reads the EditorTag of each hotspot that belongs to those ideas so it
                        // can be sorted by material status.
                        var tagCommand = ((Table)HuiChuan.SEMSeniorHotspotEditor).Select(((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).IdeaId, HuiChuan.SEMSeniorHotspotEditor.EditorTag);
                        tagCommand.WhereBuilder = ((Huichuan.SEMSeniorEditorTable)HuiChuan.SEMSeniorHotspotEditor).IdeaId.In(ideaIds.ToList());
                        var dataReader = tagCommand.ExecuteDataReader(sourceIndex);

                        foreach (var item1 in dataReader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            // Rows with Normal status are left alone. Rows with New status are
                            // queued for deletion, and any other status is queued for update; for
                            // example, a New row's IdeaId goes to deleteAddId.
                            if ((int)item1[((Huichuan.SEMSeniorEditorTable)HuiChuan.SEMSeniorHotspotEditor).EditorTag] != (int)EMaterialStatus.Normal)
                            {
                                if ((int)item1[((Huichuan.SEMSeniorEditorTable)HuiChuan.SEMSeniorHotspotEditor).EditorTag] == (int)EMaterialStatus.New)
                                {
                                    lock (deleteAddId)
                                    {
                                        deleteAddId.Add((long)item1[((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).IdeaId]);
                                    }
                                }
                                else
                                {
                                    lock (updateId)
                                    {
                                        updateId.Add((long)item1[((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).IdeaId]);
                                    }
                                }
                            }
                        }
                    });
                    // Runs after all batches for this key have finished. A single statement sets
                    // EditorTag to 3 for every queued idea, and then whatever is in updateTags is
                    // inserted into the Tag table.
                    if (updateId.Count > 0)
                    {
                        Command updateCommand = HuiChuan.SEMSeniorHotspotEditor.Update(new Parameter[]
                        {
                            ((Huichuan.SEMSeniorEditorTable)HuiChuan.SEMSeniorHotspotEditor).EditorTag == 3
                        });
                        updateCommand.WhereBuilder = ((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).IdeaId == updateId.ToArray();
                        updateCommand.ExecuteNonQuery(sourceIndex);

                        //插入标签
                        ((Table)HuiChuan.Tag).Insert(updateTags.ToArray()).ExecuteNonQuery(sourceIndex);
                    }
                    // For New rows, the hotspot records, their SEMSeniorHotspot tags and the idea
                    // list entries are removed in that order, all in the source database.
                    if (deleteAddId.Count > 0)//需要删除
                    {
                        HotspotDataAccess.DeleteByIds(sourceIndex, deleteAddId);
                        BTag.DeleteTag(sourceIndex, deleteAddId, ELocalMateriayType.SEMSeniorHotspot, true, null);
                        Prilarix.HuiChuan.Bll.BSEMIdeaList.Delete(sourceIndex, deleteAddId);
                    }
                }
            }
            catch (Exception ex)
            {
                // Uses the same message as the copy path, so a logged failure here looks the same
                // whether it came from the copy step or the source step.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
            }
        }
        #endregion 



        #region 删除
        #endregion
    }
}
