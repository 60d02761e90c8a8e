/*
 * Restores, copies and moves banner ideas in bulk between account databases, finding each
 * account's database through DBKeyHelper.GetDBIndex. Restore and both paste modes split their ID
 * lists with ListSplitHelper and process the chunks with Parallel.ForEach. Copy reads source rows
 * by plan and has PasteEditorRows queue insert commands for the target database. Cut hands each
 * row to FPasteMoveByParent, collects the returned IDs, and updates or deletes them in the source
 * database only after all chunks finish. Errors are logged rather than thrown, and a cancelled
 * Progress stops work at the checks between steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using SemBannerData;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorNebulaBanner
    {
        #region 优选方
        /// <summary>
        /// Returns the sum of the restore counts reported by each chunk. The chunks run on parallel
        /// threads, so each count is added with Interlocked.Add rather than +=.
        /// </summary>
        public static int ResotreSEMSeniorNebulaBanner(long acc ,List<long> list, Progress aProgress = null)
        {
            int successCount = 0;
            try
            {
                // A progress that is already cancelled returns 0 before any chunk starts.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return successCount;
                }

                // Every chunk runs the same generic restore with this class's base and select
                // columns, against the same account.
                System.Threading.Tasks.Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), ideas =>
                {
                    Interlocked.Add(ref successCount, BSEMSeniorBase<SEMSeniorNebulaBannerEditor>.ResotreSEMSeniorBase(acc, ideas, BaseColumns, IdeaSelectColumns, aProgress));
                });
                return successCount;
            }
            catch (Exception ex)
            {
                // Parallel.ForEach wraps a chunk's exception in an AggregateException, which lands
                // here. The returned count then holds only the chunk results already added.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(139758), ex);
                return successCount;
            }
        }
        #endregion
        #region 粘贴
        /// <summary>
        /// Any editType other than Copy or Cut does nothing. sourceDic maps each source account to
        /// the plan IDs whose ideas are read, and targetPlans is passed on unchanged.
        /// </summary>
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
            }
        }

        /// <summary>
        /// Copies every idea under the given source plans into each plan listed in targetPlans,
        /// leaving the source rows untouched. Cancellation is checked here only between source
        /// accounts.
        /// </summary>
        private static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                // The target index is resolved once for all source accounts, while each source
                // account resolves its own index inside the loop.
                DBIndex TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(EditorColumns);
                foreach (var item in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    DBIndex SourceIndex = DBKeyHelper.GetDBIndex(item);

                    // Each chunk builds its own select command and command list, so parallel
                    // chunks share no mutable state in this method.
                    System.Threading.Tasks.Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), idealist =>
                    {
                        var commands = new List<Command>();
                        Command selectCommand = SemBannerRepository.SelectIdeasWithJoin(columns);
                        // The filter matches ideas whose PlanId is in this chunk of source plan
                        // IDs.
                        selectCommand.WhereBuilder = HuiChuan.IdeaList.PlanId == idealist.ToArray();
                        var idealistDataReader = selectCommand.ExecuteDataReader(SourceIndex);
                        foreach (var idealistDataReaderItem in idealistDataReader.Read())
                        {
                            PasteEditorRows(aTargetAcc, item, idealistDataReaderItem, targetPlans, commands, aProgress);
                        }

                        // Runs whatever PasteEditorRows left queued. Each pasted idea queues three
                        // commands, so Count / 3 is the idea count, e.g. 9 commands give 3.
                        if (commands.Count > 0)
                        {
                            BCommandHelper.ExCommand(TargetIndex, commands, aProgress, CellSeparator, commands.Count / 3);
                            commands.Clear();
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // A failure in any chunk or account ends the whole copy; rows already executed
                // stay in the target.
                AppLogger.Logger.Error("BSEMSeniorNebulaBanner.PasteInParent", ex);
            }
        }
        /// <summary>
        /// Turns one source row into new ideas for the target account, one per plan in targetPlans,
        /// appending to the caller's command list. It flushes that list itself once it grows past
        /// AppConfig.LargeTaskCount.
        /// </summary>
        private static void PasteEditorRows(
               long TargetAcc,
               long SourceAcc,
               DataReaderItem idealistDataReaderItem,
               Dictionary<long, List<long>> targetPlans,
               List<Command> commands,
               Progress aProgress)
        {
            string title = (string)idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Title];
            string desctext = (string)idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Desctext];
            string picimg = (string)idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Picimg];
            // Image paths are converted only when copying across accounts; within one account the
            // stored path is reused as is.
            if (TargetAcc != SourceAcc)
            {
                picimg = BTag.ConvertImagePath(TargetAcc, SourceAcc, picimg);
            }
            // Collects the editor columns that are carried over, keyed by column, for validation
            // and for the insert.
            var dic = new Dictionary<SqlColumn, object>();
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Title, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Title]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Showurl, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Showurl]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Targeturl, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Targeturl]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Desctext, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Desctext]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_1, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_1]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_1, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_1]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_2, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_2]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_2, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_2]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_3, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_3]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_3, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_3]);
            // Uses the converted image path rather than the raw column value.
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Picimg, picimg);

            // The validation result is computed once per source row and reused for every target
            // plan's banner and tag insert.
            string AddString = SEMSeniorNebulaBannerValid.ValidColumns(dic, TargetAcc);
            try
            {
                DBIndex TargetIndex = DBKeyHelper.GetDBIndex(TargetAcc);
                foreach (long key in targetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // Keys whose plan list is null or empty produce no commands.
                    if (targetPlans[key] != null && targetPlans[key].Count != 0)
                    {
                        foreach (long planId in targetPlans[key])
                        {
                            // Returning on cancel leaves any queued commands in the list, and the
                            // caller still passes them to ExCommand after its read loop.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }

                            //新增 
                            long AddId = AddMaterialID.GetAddID(TargetAcc, ELocalMateriayType.Idea);
                            // Each target plan gets a new idea ID from AddMaterialID and three
                            // commands: banner row, idea list row and tag row. Example:
                            // targetPlans {A:[1,2], B:[3]} for one source row gives three IDs and
                            // nine commands.
                            commands.Add(SemBannerRepository.CreateBannerInsert(idealistDataReaderItem, AddId, AddString, dic));
                            commands.Add(BSEMIdeaList.InsertCommand(AddId, key, planId, title, desctext, 10117));
                            commands.Add(BTag.InsertTagCommand(AddId, planId, key, ETagType.Add, ELocalMateriayType.SEMSeniorNebulaBanner, AddString, (string)idealistDataReaderItem[((SEMSeniorTable)HuiChuan.SEMSeniorNebulaBannerEditor).RepeatTag]));

                            // Executes the batch in the middle of the loop and clears it, so the
                            // caller only sees the remainder.
                            if (commands.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(TargetIndex, commands, aProgress, CellSeparator, commands.Count / 3);
                                commands.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(139818), ex);
            }
        }

        #endregion
        #region 剪切

        /// <summary>
        /// Moves ideas under the given source plans. FPasteMoveByParent decides, through callbacks,
        /// which source ideas are collected for deletion and which for an EditorTag update. Those
        /// changes run against the source database only after every chunk of an account has been
        /// read.
        /// </summary>
        private static void CutPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                DBIndex TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(EditorColumns);

                // One select command is shared by all parallel chunks, so setting its filter and
                // executing it must stay together under the lock below.
                Command selectCommand = SemBannerRepository.SelectIdeasWithJoin(columns);
                foreach (var item in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    DBIndex SourceIndex = DBKeyHelper.GetDBIndex(item);

                    List<long> deleteAddId = new List<long>();
                    List<long> updateId = new List<long>();
                    List<Parameters> updateTags = new List<Parameters>();
                    System.Threading.Tasks.Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), ideaPlans =>
                    {
                        DataReader idealistDataReader;
                        // Without the lock, another chunk could replace WhereBuilder between the
                        // assignment and ExecuteDataReader and read the wrong plans.
                        lock (selectCommand)
                        {
                            selectCommand.WhereBuilder = HuiChuan.IdeaList.PlanId == ideaPlans.ToArray();
                            idealistDataReader = selectCommand.ExecuteDataReader(SourceIndex);
                        }

                        // Rows are read outside the lock, so chunks process their readers
                        // concurrently.
                        foreach (var idealistDataReaderItem in idealistDataReader.Read())
                        {
                            // The callbacks collect IDs for deletion and for update, build a
                            // tag-row parameter set, ignore project info IDs, and insert the idea
                            // list row into the target database.
                            FPasteMoveByParent(idealistDataReaderItem,
                                addId =>
                                {
                                    // The ID lists are shared by all chunks of this account, so
                                    // each Add is locked.
                                    lock (deleteAddId)
                                        deleteAddId.Add(addId);
                                },
                                Id =>
                                {
                                    lock (updateId)
                                        updateId.Add(Id);
                                },
                                (Id, TagId) => HuiChuan.Tag.Insert(new Parameter(HuiChuan.Tag.IdeaMid, Id), new Parameter(HuiChuan.Tag.TagId, TagId)),
                                projectInfoId => { },
                                (long IdeaId, long TargetAcc, long planId,
                                    Dictionary<long, List<long>> tagDic) =>
                                {
                                    SEMAssist.InsertIdeaListForTargetDb(idealistDataReaderItem, IdeaId, TargetAcc,
                                        planId, tagDic,ELocalMateriayType.SEMSeniorNebulaBanner);
                                },
                                updateTags
                           );
                        }

                    });

                    // Runs after Parallel.ForEach returns, so every chunk's IDs have been
                    // collected. The collected tag rows are inserted only when at least one ID was
                    // marked for update.
                    if (updateId.Count > 0)
                    {
                        var ideaUpdateCommands = ((Table)HuiChuan.SEMSeniorNebulaBannerEditor).Update(((SEMSeniorEditorTable)HuiChuan.SEMSeniorNebulaBannerEditor).EditorTag == 3);
                        ideaUpdateCommands.WhereBuilder = ((SEMSeniorTable)HuiChuan.SEMSeniorNebulaBannerEditor).IdeaId == updateId.ToArray();
                        ideaUpdateCommands.ExecuteNonQuery(SourceIndex);
                        ((Table)HuiChuan.Tag).Insert(updateTags.ToArray()).ExecuteNonQuery(SourceIndex);
                    }

                    // Removes the collected ideas from the source database: banner rows, their
                    // tags and their idea list entries.
                    if (deleteAddId.Count > 0)
                    {
                        SemBannerRepository.DeleteByIds(SourceIndex, deleteAddId);
                        BTag.DeleteTag(SourceIndex, deleteAddId, ELocalMateriayType.SEMSeniorNebulaBanner, true);
                        BSEMIdeaList.Delete(SourceIndex, deleteAddId);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure stops the remaining source accounts; changes already applied to
                // earlier accounts are not undone here.
                AppLogger.Logger.Error("BSEMSeniorNebulaBanner.PasteMoveByParent", ex);
            }
        }

        #endregion

        #region 删除全部创意
        #endregion

    }
}
