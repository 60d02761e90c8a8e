/*
 * Re-adds plans and sweeps existing plan rows, one reader row per call.
 * DeleteReAddPlanState.ImportPlanRow gives each row a new plan ID and queues insert commands for
 * the editor, objective, bid-type, tag and list tables. It then runs every per-material copy for
 * that plan in parallel through a PlanRowContext, and sends the queued commands in batches.
 * ExistingRowProcessor.ProcessExistingRow advances the progress bar and sorts each row by its
 * editor tag into a success count or the delete and restore ID lists. It then runs per-material
 * status work for the old plan ID through an ExistingRowContext.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.ImportExport.Import;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BPlan
    {
        /// <summary>
        /// Per-run state for re-adding plans, shared by every ImportPlanRow call of one run. The
        /// command list and counter carry over from row to row until a batch is sent.
        /// </summary>
        private sealed class DeleteReAddPlanState
        {
            /// <summary>
            /// May be null: the cancel check and the batch send both receive it as is, and each
            /// parallel copy gets the same instance.
            /// </summary>
            public Progress aProgress;
            public long AccountId;
            /// <summary>
            /// Pending insert commands. Each row adds exactly five, and the list is only emptied by
            /// the batch send inside ImportPlanRow.
            /// </summary>
            public List<Command> aCommands;
            /// <summary>
            /// Rows queued since the last batch send. It is passed to ExCommand with each batch and
            /// reset to zero afterwards.
            /// </summary>
            public int proGressCount;
            public DBIndex _Index;

            /// <summary>
            /// Queues the database inserts for one source plan row, copies its child materials, and
            /// reports whether processing should go on. A cancelled progress returns false before
            /// an ID is drawn or any command is added.
            /// </summary>
            internal bool ImportPlanRow(DataReaderItem item)
            {
                // The context carries the row, its group and its new ID into the parallel
                // delegates, which cannot take arguments.
                var a = new PlanRowContext();
                a.Parent = this;
                a.item = item;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }

                // A fresh local plan ID is drawn for each row. The old ID stays readable from the
                // item as PlanEditor.PlanId, so each copy step gets both the old and the new ID.
                a.NewPlanId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Plan);
                // An unboxing cast: the GroupId value must be a boxed long, or the cast throws
                // InvalidCastException.
                a._GroupId = (long)a.item[HuiChuan.PlanList.GroupId];
                // Passed by ref so GetInsertParameter can hand back the row's tags for the tag
                // insert below. If it leaves the value untouched, an empty tag string goes to
                // InsertTagCommand.
                string oldtags = "";
                Parameter[] e, i;
                // The editor insert comes first because GetInsertParameter also fills the two
                // parameter arrays used by the objective and bid-type inserts on the next two
                // lines.
                aCommands.Add(BCommandHelper.GetInsertCommand(HuiChuan.PlanEditor,
                    BPlanEditor.GetInsertParameter(a.item, a.NewPlanId, out e, out i, ref oldtags, false)));
                aCommands.Add(BCommandHelper.GetInsertCommand(HuiChuan.PlanEditorObjective, e));
                aCommands.Add(BCommandHelper.GetInsertCommand(HuiChuan.PlanEditorBidType, i));
                // The tag command marks the new plan with ETagType.Add. The existing-row sweep
                // sorts such non-None tags into its restore list.
                aCommands.Add(BPlanEditor.InsertTagCommand(a.NewPlanId, a._GroupId, ETagType.Add, oldtags));
                // The list entry links the new plan ID to its group, and takes the plan name from
                // the PlanEditor column of the same row.
                aCommands.Add(BCommandHelper.GetInsertCommand(HuiChuan.PlanList, HuiChuan.PlanList.PlanId == a.NewPlanId,
                    HuiChuan.PlanList.GroupId == a._GroupId,
                    HuiChuan.PlanList.PlanName == (string)a.item[HuiChuan.PlanEditor.PlanName]));
                // Runs every material copy for this plan at once and blocks until all have
                // finished. If any copy throws, Parallel.Invoke raises an AggregateException after
                // the rest complete, so the counter update and batch check below are skipped for
                // that row. The delegates read only AccountId and aProgress from this state and
                // never touch aCommands, so the shared list is not written concurrently.
                Parallel.Invoke(
                        a.RunKeywordSync,
                        a.RunSemIdeaSync,
                        a.RunSemHunterSync,
                        a.RunSemTagAbstractSync,
                        a.RunSemSubChainSync,
                        a.RunSemSeniorGoldenzoneSync,
                        a.RunSemSeniorImgLinkSync,
                        a.RunIdeaSync,
                        a.RunSmallPicSync,
                        a.RunThreePicSync,
                        a.RunVerPicSync,
                        a.RunIdeaHorSync,
                        a.RunIdeaVerSync,
                        a.RunIdeaTopViewVerVideoSync,
                        a.RunSemSenitorLabeltextSync,
                        a.RunSemSeniorPopularBoothSync,
                        a.RunSemSeniorPtMixedSync,
                        a.RunSemSeniorWindowSync,
                        a.RunSemSeniorIndustrySeniorSync,
                        a.RunSemSeniorProductDetailsSync,
                        a.RunSemSeniorPanoramaSync,
                        a.RunSemSeniorGoodsHologramSync,
                        a.RunSemSeniorAtlasSync,
                        a.RunSemSeniorTitleAtlasSync,
                        a.RunSemSeniorNavigationSupremeSync,
                        a.RunSemSeniorAndroidDetailSync,
                        a.RunSemSeniorAndroidSync,
                        a.RunSemSeniorSupremeSync,
                        a.RunSemSeniorServerBookSync,
                        a.RunSemSeniorNebulaBannerSync,
                        a.RunSemSeniorIosDetailSync,
                        a.RunSemSeniorIosAppSync,
                        a.RunSemSeniorHotspotSync,
                        a.RunSemSeniorCardSubChainSync,
                        a.RunSemSeniorCardSync,
                        a.RunSemSeniorArticleDetailsSync,
                        a.RunProceduralIdeaSync
                    );
                // The row counts toward the next batch only after all its copies have succeeded.
                proGressCount++;
                // With five commands per row, the list reaches 1000 after 200 rows (200 × 5 =
                // 1000). Those commands are sent as one batch under CommandLockKey with
                // proGressCount = 200. Commands from rows after the last full batch stay in
                // aCommands when the final row returns.
                if (aCommands.Count >= 1000)
                {
                    BCommandHelper.ExCommand(_Index, aCommands, aProgress, CommandLockKey,
                        proGressCount);
                    // Clearing the list and resetting the counter starts the next batch empty, so
                    // no command is sent twice.
                    aCommands.Clear();
                    proGressCount = 0;
                }

                return true;
            }
        }

        /// <summary>
        /// Carries one plan row into the parameterless methods run by Parallel.Invoke. Each method
        /// forwards the account, the old plan ID from the row, the group, the new plan ID and the
        /// shared progress to one material type.
        /// </summary>
        private sealed class PlanRowContext
        {
            /// <summary>
            /// The source reader row. Every method reads the old plan ID from its PlanEditor.PlanId
            /// column with an unboxing cast to long.
            /// </summary>
            public DataReaderItem item;
            public long _GroupId;
            /// <summary>
            /// Set by ImportPlanRow before Parallel.Invoke starts, so every delegate sees the same
            /// new ID.
            /// </summary>
            public long NewPlanId;
            /// <summary>
            /// Supplies AccountId and aProgress. The delegates only read from it.
            /// </summary>
            public DeleteReAddPlanState Parent;

            /// <summary>
            /// Keywords move from the old plan to NewPlanId within the same group.
            /// </summary>
            internal void RunKeywordSync()
            {
                BKeyword.MoveKeywords(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemIdeaSync()
            {
                BSEMIdea.MoveIdeas(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemHunterSync()
            {
                BSEMHunter.ReAddPlanIdeas(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemTagAbstractSync()
            {
                BSEMTagAbstract.ReAddIdeas(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSubChainSync()
            {
                BSEMSubChain.ReAddIdeasForPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorGoldenzoneSync()
            {
                BSEMSeniorGoldenzone.DeleteIdeasByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorImgLinkSync()
            {
                BSEMSeniorImgLink.DeleteIdeasByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            /// <summary>
            /// Creative copies follow the same argument order as the other methods: account, old
            /// plan ID, group, new plan ID, progress.
            /// </summary>
            internal void RunIdeaSync()
            {
                BIdea.CopyIdeas(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSmallPicSync()
            {
                BSmallPic.CopyIdeasToPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunThreePicSync()
            {
                BThreePic.CopyIdeasAcrossAccounts(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunVerPicSync()
            {
                IdeaVerPicManager.PasteIdeasIntoPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunIdeaHorSync()
            {
                BIdeaHor.PasteIdeasToPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunIdeaVerSync()
            {
                BIdeaVer.PasteIdeasToPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunIdeaTopViewVerVideoSync()
            {
                // This call still receives the old plan ID, group and new plan ID in the same
                // order as its siblings, even though the target it names is an account.
                BIdeaTopViewVerVideo.PasteIdeasToAccount(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSenitorLabeltextSync()
            {
                BSEMSenitorLabeltext.ReAddIdeasByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorPopularBoothSync()
            {
                BSEMSeniorPopularBooth.ReAddIdeasByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorPtMixedSync()
            {
                BSEMSeniorPTMixed.ReplaceIdeasByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorWindowSync()
            {
                BSEMSeniorWindow.ReAddByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorIndustrySeniorSync()
            {
                BSEMSeniorIndustrySenior.DeleteIdeasByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorProductDetailsSync()
            {
                BSEMSeniorProductDetails.DeleteIdeasByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorPanoramaSync()
            {
                BSEMSeniorPanorama.DeleteByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorGoodsHologramSync()
            {
                BSEMSeniorGoodsHologram.DeleteIdeasByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorAtlasSync()
            {
                BSEMSeniorAtlas.ReAddIdeasByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorTitleAtlasSync()
            {
                BSEMSeniorTitleAtlas.DeleteAndReAddByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorNavigationSupremeSync()
            {
                BSEMSeniorNavigationSupreme.DeletePlanIdeas(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorAndroidDetailSync()
            {
                BSEMSeniorAndroidDetail.DeleteIdeasByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorAndroidSync()
            {
                BSEMSeniorAndroid.RebuildEditorsForPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorSupremeSync()
            {
                BSEMSeniorSupreme.ReAddIdeasInPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorServerBookSync()
            {
                BSEMSeniorServerBook.ReAddIdeasForPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorNebulaBannerSync()
            {
                BSEMSeniorNebulaBanner.DeleteIdeasByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorIosDetailSync()
            {
                BSEMSeniorIosDetail.DeleteIdeasByParent(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorIosAppSync()
            {
                BSEMSeniorIosApp.ReAddIdeasByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorHotspotSync()
            {
                BSEMSeniorHotspot.DeleteHotspotsByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorCardSubChainSync()
            {
                BSEMSeniorCardSubChain.DeleteReAddByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorCardSync()
            {
                BSEMSeniorCard.DeleteAddByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunSemSeniorArticleDetailsSync()
            {
                BSEMSeniorArticleDetails.DeleteAndReAddByPlan(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }

            internal void RunProceduralIdeaSync()
            {
                // The last of the delegates listed in ImportPlanRow. All of them run in the same
                // Parallel.Invoke call, so their order in that list sets no order of execution.
                BProceduralIdea.ReplicateIdea(Parent.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], _GroupId, NewPlanId, Parent.aProgress);
            }
        }

        /// <summary>
        /// Sweep state for plans already present. Its members are built for concurrent calls: the
        /// success counter uses Interlocked, the group IDs go into a ConcurrentBag, and the two
        /// plain lists are filled only under ProgressLock.
        /// </summary>
        private sealed class ExistingRowProcessor
        {
            public Progress aProgress;
            /// <summary>
            /// Rows whose editor tag is ETagType.None; it is raised atomically so concurrent rows
            /// do not lose counts.
            /// </summary>
            public int _SuccessCount;
            public long AccountId;
            /// <summary>
            /// Group IDs of every row with a non-None tag. The same group ID is added once per such
            /// row, so duplicates are kept.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;
            public List<long> NeedDeleteIds;
            public List<long> NeedRestoreIds;

            /// <summary>
            /// Advances progress by one, sorts the row by its tag, then runs the per-material
            /// status work for the old plan ID. It returns false only on cancellation; otherwise it
            /// returns true after every parallel step has finished.
            /// </summary>
            internal bool ProcessExistingRow(DataReaderItem item)
            {
                var a = new ExistingRowContext();
                a.Context = this;
                a.item = item;
                // A null progress skips both the cancel check and the progress update, but the row
                // is still sorted and processed.
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return false;
                    }

                    // The read, increment and write of the progress value happen under one lock.
                    // Two concurrent rows therefore move the bar from n to n + 2, instead of both
                    // writing n + 1.
                    lock (ProgressLock)
                    {
                        var percent = MyConvert.ToInt(aProgress.Value, 0);
                        Interlocked.Increment(ref percent);
                        aProgress.SetValue(percent);
                    }
                }

                // EditorTag is unboxed as int and compared with the enum's numeric value. A None
                // row only raises the success count, and its plan ID goes into neither list.
                if ((int)a.item[HuiChuan.PlanEditor.EditorTag] == (int)ETagType.None)
                {
                    Interlocked.Increment(ref _SuccessCount);
                }
                else
                {
                    // The bag add needs no lock, because ConcurrentBag accepts concurrent adds.
                    _ParentIds.Add((long)a.item[HuiChuan.PlanList.GroupId]);
                    // The same lock guards the lists, because List<long> is not safe for
                    // concurrent Add calls.
                    lock (ProgressLock)
                    {
                        // ETagType.modified plans go to the delete list. Any other non-None tag,
                        // such as ETagType.Add, goes to the restore list.
                        if ((int)a.item[HuiChuan.PlanEditor.EditorTag] == (int)ETagType.modified)
                        {
                            NeedDeleteIds.Add((long)a.item[HuiChuan.PlanEditor.PlanId]);
                        }
                        else
                        {
                            NeedRestoreIds.Add((long)a.item[HuiChuan.PlanEditor.PlanId]);
                        }
                    }
                }

                // Status work for every material type runs on the old plan ID and blocks until all
                // steps finish. These calls take no group or new plan ID, unlike the re-add
                // copies. An exception from any step surfaces as an AggregateException after the
                // others end.
                Parallel.Invoke(
                    a.RunKeywordStatusSync,
                    a.RunSemIdeaStatusSync,
                    a.RunSemHunterStatusSync,
                    a.RunSemTagAbstractStatusSync,
                    a.RunSemSubChainStatusSync,
                    a.RunSemSeniorGoldenzoneStatusSync,
                    a.RunSemSeniorImgLinkStatusSync,
                    a.RunIdeaStatusSync,
                    a.RunSmallPicStatusSync,
                    a.RunThreePicStatusSync,
                    a.RunVerPicStatusSync,
                    a.RunIdeaHorStatusSync,
                    a.RunIdeaVerPlan,
                    a.RunIdeaTopViewVideoPlan,
                    a.RunSenitorLabeltextPlan,
                    a.RunSeniorPopularBoothPlan,
                    a.RunSeniorPTMixedPlan,
                    a.RunSeniorWindowPlan,
                    a.RunSeniorIndustrySeniorPlan,
                    a.RunSeniorProductDetailsPlan,
                    a.RunSeniorPanoramaPlan,
                    a.RunSeniorGoodsHologramPlan,
                    a.RunSeniorAtlasPlan,
                    a.RunSeniorTitleAtlasPlan,
                    a.RunSeniorNavigationSupremePlan,
                    a.RunSeniorAndroidDetailPlan,
                    a.RunSeniorAndroidPlan,
                    a.RunSeniorArticleDetailsPlan,
                    a.RunSeniorCardPlan,
                    a.RunSeniorCardSubChainPlan,
                    a.RunSeniorHotspotPlan,
                    a.RunSeniorIosAppPlan,
                    a.RunSeniorIosDetailPlan,
                    a.RunSeniorNebulaBannerPlan,
                    a.RunSeniorServerBookPlan,
                    a.RunSeniorSupremePlan,
                    a.RunProceduralIdeaPlan);
                return true;
            }
        }

        private sealed partial class ExistingRowContext
        {
            /// <summary>
            /// The existing plan row. Each method unboxes its PlanEditor.PlanId column to long.
            /// </summary>
            public DataReaderItem item;
            /// <summary>
            /// Supplies AccountId and aProgress to every method. None of the shown methods touch
            /// the processor's counters or lists.
            /// </summary>
            public ExistingRowProcessor Context;

            /// <summary>
            /// Keyword handling for the existing plan receives only the account, the plan ID and
            /// the progress.
            /// </summary>
            internal void RunKeywordStatusSync()
            {
                BKeyword.CollectKeywordRestores(Context.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSemIdeaStatusSync()
            {
                BSEMIdea.SyncIdeasByPlan(Context.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSemHunterStatusSync()
            {
                BSEMHunter.DeleteIdeasInPlan(Context.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSemTagAbstractStatusSync()
            {
                BSEMTagAbstract.DeletePlanIdeas(Context.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSemSubChainStatusSync()
            {
                BSEMSubChain.DeleteSubChainIdeas(Context.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSemSeniorGoldenzoneStatusSync()
            {
                BSEMSeniorGoldenzone.DeletePlanMaterials(Context.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSemSeniorImgLinkStatusSync()
            {
                BSEMSeniorImgLink.DeletePlanLinks(Context.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunIdeaStatusSync()
            {
                BIdea.DeletePlanIdeas(Context.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSmallPicStatusSync()
            {
                BSmallPic.DeleteByPlan(Context.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunThreePicStatusSync()
            {
                // This step is named as a restore, while most of its neighbours delete by plan;
                // all of them receive the same three arguments.
                BThreePic.RestorePlanIdeas(Context.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunVerPicStatusSync()
            {
                IdeaVerPicManager.DeletePlanIdeas(Context.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunIdeaHorStatusSync()
            {
                // The last shown status step, called like the others with the account, the old
                // plan ID and the shared progress.
                BIdeaHor.DeleteByPlan(Context.AccountId, (long)item[HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }
        }
    }
}
