/*
 * Pastes copied or cut SEM senior image-link ideas from one or more source accounts into the plans
 * and units of a target account. Paste dispatches to CopyPlans or CutPlans. Both walk sourceDic
 * account by account, split each account's idea ids into groups using AppConfig.TaskCount, and
 * handle the groups in parallel with Parallel.ForEach. Copying has BuildCopyCommands queue three
 * commands per target unit (editor row, idea-list row, tag) under a freshly issued id and flush
 * them to the target database in batches. Cutting either re-tags rows in place when source and
 * target share a database index, or inserts into the target and then deletes the source rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorEditorTable = Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorImgLink
    {
        /// <summary>
        /// Only Copy and Cut are handled; any other CopyCutPasteType value leaves Paste doing
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Common.CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Prilarix.Common.Progress aProgress)
        {
            switch (editType)
            {
                case Common.CopyCutPasteType.Copy:
                    CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case Common.CopyCutPasteType.Cut:
                    CutPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }
        }

        /// <summary>
        /// targetPlans maps plan id to the unit ids to paste into, and sourceDic maps source
        /// account id to idea ids. Each parallel group owns its own command list, so groups never
        /// share a buffer. Exceptions, including the AggregateException from Parallel.ForEach, are
        /// logged and not rethrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Prilarix.Common.Progress aProgress)
        {
            try
            {
                var tIndex = Helper.DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (var sAcc in sourceDic.Keys)
                {
                    // This check stops before the next source account starts; groups already
                    // running finish on their own checks.
                    if (aProgress != null && aProgress.IsCancel) return;
                    var sIndex = Helper.DBKeyHelper.GetDBIndex(sAcc);
                    // Each group reads only its own idea ids from the source editor table, so the
                    // groups' selects do not overlap.
                    Parallel.ForEach(Prilarix.Common.ListSplitHelper<long>.SplitByCount(sourceDic[sAcc], AppConfig.TaskCount), sIdeai =>
                    {
                        List<Command> allInsertCommands = new List<Command>();
                        var dr = BSEMSeniorImgLinkEditor.Select(aAccountId: sAcc, aSelectIdeaIds: sIdeai);
                        foreach (var sItem in dr.Read())
                        {
                            // Returning here ends only this group's lambda, and the final flush
                            // below is skipped for it.
                            if (aProgress != null && aProgress.IsCancel) return;
                            BuildCopyCommands(aTargetAcc, sAcc, sItem, targetPlans, allInsertCommands, aProgress);
                        }
                        // BuildCopyCommands may already have flushed full batches, so this sends
                        // only what is left. Each target unit adds three commands, so Count / 3
                        // gives the number of pasted ideas. For example, 18 commands give
                        // nSkipCount 6.
                        if (allInsertCommands.Count > 0)
                        {
                            Common.BCommandHelper.ExCommand(
                                aDBIndex: tIndex, aAllCmds: allInsertCommands,
                                aProgress: aProgress, aActionDesc: TitleName,
                                 nSkipCount: allInsertCommands.Count / 3);
                            allInsertCommands.Clear();
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(nameof(BSEMSeniorImgLink) + "." + nameof(CopyPlans), ex);
            }
        }

        /// <summary>
        /// Fills the caller's allInsertCommands and flushes it whenever it grows past
        /// AppConfig.LargeTaskCount, leaving any remainder for the caller. A cancel return leaves
        /// the queued commands in the list unsent by this method. The casts before the try are
        /// outside its catch, so a failure there surfaces in CopyPlans.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BuildCopyCommands(long aTargetAcc, long aSourceAcc, DataReaderItem sItem, Dictionary<long, List<long>> targetPlans, List<Command> allInsertCommands, Prilarix.Common.Progress aProgress)
        {
            string title = (string)sItem[SEMSeniorImgLinkEditor.Title], desc = (string)sItem[SEMSeniorImgLinkEditor.Desc];
            var imagePath = (string)sItem[SEMSeniorImgLinkEditor.Image];
            // Image paths are rewritten only across accounts; within one account the stored path
            // is reused as is.
            if (aTargetAcc != aSourceAcc)
                imagePath = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, (string)sItem[SEMSeniorImgLinkEditor.Image]);
            // The column set and its validation result are built once per source row and shared by
            // every target unit below.
            var dicColum = new Dictionary<SqlColumn, object>();
            dicColum.Add(SEMSeniorImgLinkEditor.Title, sItem[SEMSeniorImgLinkEditor.Title]);
            dicColum.Add(SEMSeniorImgLinkEditor.Desc, sItem[SEMSeniorImgLinkEditor.Desc]);
            dicColum.Add(SEMSeniorImgLinkEditor.Image, imagePath);
            dicColum.Add(SEMSeniorImgLinkEditor.Targeturl, sItem[SEMSeniorImgLinkEditor.Targeturl]);
            dicColum.Add(SEMSeniorImgLinkEditor.Showurl, sItem[SEMSeniorImgLinkEditor.Showurl]);
            dicColum.Add(SEMSeniorImgLinkEditor.SubChain1, sItem[SEMSeniorImgLinkEditor.SubChain1]);
            dicColum.Add(SEMSeniorImgLinkEditor.Targeturl1, sItem[SEMSeniorImgLinkEditor.Targeturl1]);
            dicColum.Add(SEMSeniorImgLinkEditor.SubChain2, sItem[SEMSeniorImgLinkEditor.SubChain2]);
            dicColum.Add(SEMSeniorImgLinkEditor.Targeturl2, sItem[SEMSeniorImgLinkEditor.Targeturl2]);
            // The returned string is passed on to both the editor insert and the tag insert as the
            // account command.
            string valDicColum = Valid.SEMImgLinkValid.ValidColumns(dicColum, aTargetAcc);
            try
            {
                var tIndex = Helper.DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (var tPlanid in targetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    // Plans with a null or empty unit list are skipped, so they add no commands.
                    if (targetPlans[tPlanid] == null || targetPlans[tPlanid].Count == 0) continue;
                    foreach (var tIdea in targetPlans[tPlanid])
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        // Each target unit gets a new id from the target account, so one source
                        // row pasted into 4 units becomes 4 separate ideas.
                        var addId = Common.AddMaterialID.GetAddID(aTargetAcc, Model.ELocalMateriayType.Idea);
                        allInsertCommands.Add(SemImgLinkEditor.ImageLinkQueries.InsertImgLinkEditor(sItem, addId, valDicColum, dicColum));
                        // The unit id comes from tIdea, and the new idea is named by the source
                        // title with the description as remark.
                        allInsertCommands.Add(BSEMIdeaList.InsertCommand(aIdeaId: addId, aPlanId: tPlanid, aUnitId: tIdea, aName: title, aRemark: desc, iSubRelationText: 10012));
                        allInsertCommands.Add(BTag.InsertTagCommand(aIdeaId: addId, aUnitId: tIdea, aPlanId: tPlanid, aOperat: ETagType.Add, aType: Model.ELocalMateriayType.SEMSeniorImgLink, aAccountCommand: valDicColum, sSeoKeywords: (string)sItem[((SEMSeniorTable)SEMSeniorImgLinkEditor).RepeatTag]));
                        // With LargeTaskCount 300, the batch is sent once the list holds 303
                        // commands, which is 101 ideas.
                        if (allInsertCommands.Count > AppConfig.LargeTaskCount)//每多少条SQL分一次任务
                        {
                            Common.BCommandHelper.ExCommand(
                                aDBIndex: tIndex, aAllCmds: allInsertCommands,
                                aProgress: aProgress, aActionDesc: TitleName,
                                 nSkipCount: allInsertCommands.Count / 3);
                            allInsertCommands.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures inside the plan loop are logged here; the loop for other source
                // rows continues.
                Diagnostics.AppLogger.Logger.Error(nameof(BSEMSeniorImgLink) + "." + nameof(BuildCopyCommands), ex);
            }
        }

        /// <summary>
        /// Unlike copying, cutting keeps the source idea id where it can. All three lists are per
        /// source account and are filled from several parallel groups, so every write to them is
        /// under a lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CutPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Prilarix.Common.Progress aProgress)
        {
            try
            {
                var tIndex = Helper.DBKeyHelper.GetDBIndex(aTargetAcc);
                // The select uses the key columns plus the link columns, and the same command is
                // reused for every group and account.
                var selectColumns = new List<SqlColumn>();
                selectColumns.AddRange(KeyColumns);
                selectColumns.AddRange(LinkColumns);
                var selectCommand = SemImgLinkEditor.ImageLinkQueries.SelectWithIdeas(selectColumns);
                foreach (var sAcc in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    var sIndex = Helper.DBKeyHelper.GetDBIndex(sAcc);
                    var deleteAddId = new List<long>();
                    var updateId = new List<long>();
                    var updateTags = new List<Parameters>();
                    Parallel.ForEach(Prilarix.Common.ListSplitHelper<long>.SplitByCount(sourceDic[sAcc], AppConfig.TaskCount), sIdeai =>
                    {
                        // Each group runs the same select on the source database and keeps only
                        // rows whose idea id lies in its own group (see the Contains check below).
                        var dr = selectCommand.ExecuteDataReader(sIndex);
                        foreach (var sItem in dr.Read())
                        {
                            var aTid = (long)sItem[((SEMSeniorTable)SEMSeniorImgLinkEditor).IdeaId];
                            if (!sIdeai.Contains(aTid)) continue;
                            if (targetPlans == null || targetPlans.Count == 0) continue;
                            // Per source row, this flag makes only the first target unit on the
                            // cross-database path reuse the old id.
                            var oldIdUsed = false;

                            foreach (var tPlanid in targetPlans.Keys)
                            {
                                if (aProgress != null && aProgress.IsCancel) return;
                                if (targetPlans[tPlanid] == null || targetPlans[tPlanid].Count == 0) continue;
                                foreach (var tUnitid in targetPlans[tPlanid])
                                {
                                    if (aProgress != null && aProgress.IsCancel) return;
                                    // Matching database indexes mean the row can stay where it is
                                    // and only its tags are repointed. Otherwise it must be
                                    // recreated in the target database and removed from the
                                    // source.
                                    bool isNew = tIndex.Equals(sIndex);
                                    if (isNew)
                                    {
                                        // The lock on updateId also guards updateTags, since both
                                        // are written together. One entry is added per target
                                        // unit.
                                        lock (updateId)
                                        {
                                            updateId.Add(aTid);
                                            // The first tag parameter replaces the row's current
                                            // unit id with the target unit, and the second, below,
                                            // replaces its plan id with the target plan.
                                            updateTags.Add(BTag.UpdateReplaceParameter(aTid, (long)sItem[IdeaList.UnitId], aTid, tUnitid, ETagType.UpdateUnitId));
                                            updateTags.Add(BTag.UpdateReplaceParameter(aTid, (long)sItem[IdeaList.PlanId], aTid, tPlanid, ETagType.UpdatePlanId));
                                        }
                                    }
                                    else
                                    {
                                        // The source id is queued for deletion once per target
                                        // unit, whichever id the target copy gets.
                                        lock (deleteAddId) deleteAddId.Add(aTid);
                                        var imagePath = BTag.ConvertImagePath(aTargetAcc, sAcc, (string)sItem[SEMSeniorImgLinkEditor.Image]);
                                        var dicColum = new Dictionary<SqlColumn, object>();
                                        dicColum.Add(SEMSeniorImgLinkEditor.Title, sItem[SEMSeniorImgLinkEditor.Title]);
                                        dicColum.Add(SEMSeniorImgLinkEditor.Desc, sItem[SEMSeniorImgLinkEditor.Desc]);
                                        dicColum.Add(SEMSeniorImgLinkEditor.Image, imagePath);
                                        dicColum.Add(SEMSeniorImgLinkEditor.Targeturl, sItem[SEMSeniorImgLinkEditor.Targeturl]);
                                        dicColum.Add(SEMSeniorImgLinkEditor.Showurl, sItem[SEMSeniorImgLinkEditor.Showurl]);
                                        dicColum.Add(SEMSeniorImgLinkEditor.SubChain1, sItem[SEMSeniorImgLinkEditor.SubChain1]);
                                        dicColum.Add(SEMSeniorImgLinkEditor.Targeturl1, sItem[SEMSeniorImgLinkEditor.Targeturl1]);
                                        dicColum.Add(SEMSeniorImgLinkEditor.SubChain2, sItem[SEMSeniorImgLinkEditor.SubChain2]);
                                        dicColum.Add(SEMSeniorImgLinkEditor.Targeturl2, sItem[SEMSeniorImgLinkEditor.Targeturl2]);
                                        string valDicColum = Valid.SEMImgLinkValid.ValidColumns(dicColum, aTargetAcc);
                                        // On this path every insert runs at once against the
                                        // target, unlike the batched copy path. The old id is
                                        // kept for the first target unit, and each further unit
                                        // gets a fresh id from the target account.
                                        var newId = oldIdUsed ? Common.AddMaterialID.GetAddID(aTargetAcc, Model.ELocalMateriayType.Idea) : aTid;
                                        oldIdUsed = true;
                                        SemImgLinkEditor.ImageLinkQueries.InsertImgLinkEditor(sItem, newId, valDicColum, dicColum).ExecuteNonQuery(tIndex);
                                        BSEMIdeaList.InsertCommand(
                                            aIdeaId: newId,
                                            aPlanId: tPlanid, aUnitId: tUnitid,
                                            aName: (string)sItem[SEMSeniorImgLinkEditor.Title],
                                            aRemark: (string)sItem[SEMSeniorImgLinkEditor.Desc],
                                            iSubRelationText: 10012).ExecuteNonQuery(tIndex);
                                        BTag.InsertTagCommand(
                                           aIdeaId: newId,
                                             aUnitId: tUnitid,
                                             aPlanId: tPlanid,
                                           aOperat: ETagType.Add,
                                           aType: Model.ELocalMateriayType.SEMSeniorImgLink,
                                            aAccountCommand: valDicColum,
                                           sSeoKeywords: (string)sItem[((SEMSeniorTable)SEMSeniorImgLinkEditor).RepeatTag]).ExecuteNonQuery(tIndex);
                                    }
                                }
                            }
                        }
                    });
                    // This runs after all groups finish, including groups stopped by cancel, so
                    // rows gathered before a cancel are still updated.
                    if (updateId.Count > 0)
                    {
                        // The update sets EditorTag to 3 on the matching source rows.
                        var update = SEMSeniorImgLinkEditor.Update(new Parameter[]
                        {
                            ((SEMSeniorEditorTable)SEMSeniorImgLinkEditor).EditorTag == 3
                        });
                        // The where clause matches IdeaId against every collected id.
                        update.WhereBuilder = ((SEMSeniorTable)SEMSeniorImgLinkEditor).IdeaId == updateId.ToArray();
                        update.ExecuteNonQuery(sIndex);
                        // The tag parameters collected per target unit are written in one insert
                        // on the source database, which here is also the target.
                        Tag.Insert(updateTags.ToArray()).ExecuteNonQuery(sIndex);
                    }
                    // Deletion happens only after the parallel pass has inserted the target
                    // copies. If an exception escapes that pass, control jumps to the catch and
                    // the source rows stay.
                    if (deleteAddId.Count > 0)
                    {
                        // Editor rows, tags and idea-list entries are all removed from the source
                        // database by the same id list.
                        SemImgLinkEditor.ImageLinkQueries.DeleteByIdeaIds(sIndex, deleteAddId);
                        BTag.DeleteTag(sIndex, deleteAddId, Model.ELocalMateriayType.SEMSeniorImgLink, true, null);
                        BSEMIdeaList.Delete(sIndex, deleteAddId);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure for one source account ends the whole cut, and accounts after it are
                // not processed.
                Diagnostics.AppLogger.Logger.Error(nameof(BSEMSeniorImgLink) + "." + nameof(CutPlans), ex);
            }
        }

    }
}
