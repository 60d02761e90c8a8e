/*
 * Moves plans from a source account into one or more groups of a target account.
 * CutSourceJob.CopyPlans reads the requested plan rows from the source database. For each plan and
 * each target group it allocates a new plan id, buffers insert commands for the plan, and runs the
 * GroupCopyTask methods in parallel to copy the plan's child data. CutPlanJob holds the target
 * side of the run: account, groups, query command, database index and an optional progress, which
 * is checked for cancel and advanced once per plan-group round. Buffered target commands are
 * flushed past a configured count and again at the end, and only then are the source plans deleted
 * or marked deleted. The PlanSyncTask methods are a separate set of per-child copy calls that take
 * the source plan, accounts and new ids from their Context.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BPlan
    {
        private sealed partial class PlanSyncTask
        {
            /// <summary>
            /// Passes the source account, the source plan id from Context.item, the target account
            /// and the new plan and group ids to one library call with ParameterOperat.None. The
            /// other methods of this class follow the same pattern, so _NewPlanId and _NewGroupId
            /// have to be assigned before any of them runs.
            /// </summary>
            internal void CopyIosApp()
            {
                BSEMSeniorIosApp.PasteIdeasToGroup(Context.Parent._sourceAcc, (long)Context.item[HuiChuan.PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
            }

            /// <summary>
            /// Uses the same library method as GroupCopyTask.SyncIosDetail, but here the
            /// ParameterOperat argument is passed as well.
            /// </summary>
            internal void CopyIosDetail()
            {
                BSEMSeniorIosDetail.PasteSEMSeniorIosDetailByPlanId(Context.Parent._sourceAcc, (long)Context.item[HuiChuan.PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
            }

            internal void CopyNebulaBanner()
            {
                BSEMSeniorNebulaBanner.CopyIdeasToAccount(Context.Parent._sourceAcc, (long)Context.item[HuiChuan.PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
            }

            internal void CopyServerBook()
            {
                BSEMSeniorServerBook.PastePlanIdeas(Context.Parent._sourceAcc, (long)Context.item[HuiChuan.PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
            }

            internal void CopySupreme()
            {
                BSEMSeniorSupreme.PasteIdeas(Context.Parent._sourceAcc, (long)Context.item[HuiChuan.PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
            }

            /// <summary>
            /// The only call in this set without a ParameterOperat argument;
            /// GroupCopyTask.SyncProceduralIdea reaches the same library through MovePlanIdeas and
            /// also passes the source group id.
            /// </summary>
            internal void CopyProceduralIdea()
            {
                BProceduralIdea.CopyPlanIdeas(Context.Parent._sourceAcc, (long)Context.item[HuiChuan.PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId);
            }
        }

        /// <summary>
        /// Target side of a cut, shared by every CopyPlans call of the CutSourceJob that points to
        /// it.
        /// </summary>
        private sealed class CutPlanJob
        {
            /// <summary>
            /// Optional; every use in CopyPlans checks it for null, so a job without progress runs
            /// with no cancel checks and no counting.
            /// </summary>
            public Progress _Progress;
            /// <summary>
            /// Each source plan is copied once per entry, so a duplicate group id gets the plan
            /// copied twice into that group under two new plan ids.
            /// </summary>
            public List<long> targetGroups;
            public long aTargetAcc;
            /// <summary>
            /// Query that reads the plan rows; CopyPlans overwrites its filter on each call and
            /// runs it against the source index.
            /// </summary>
            public Command _PlanCommand;
            /// <summary>
            /// Database that receives the buffered plan, tag and list inserts.
            /// </summary>
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Source side of a cut: it reads plans from _SourceIndex, copies them into the groups of
        /// Target, and then removes or marks the copied plans in the same source database.
        /// </summary>
        private sealed class CutSourceJob
        {
            public long _sourceAcc;
            public DBIndex _SourceIndex;
            /// <summary>
            /// Receives the source group id of each plan row read, before any copy, including rows
            /// later cut short by a cancel; a ConcurrentBag keeps duplicates, so two plans from one
            /// group add that id twice.
            /// </summary>
            public ConcurrentBag<long> _SourceGroupIds;
            public CutPlanJob Target;

            /// <summary>
            /// Plans are written to the target before any source change. A failure during copying
            /// therefore leaves the source plans in place; a cancel moves only the plans copied so far.
            /// </summary>
            internal void CopyPlans(List<long> ids)
            {
                // Checked before the query runs, so a job already cancelled reads nothing and
                // changes neither database.
                if (Target._Progress != null && Target._Progress.IsCancel) { return; }
                var cmds = new List<Command>();
                // The filter is set on the command held by Target, so it replaces whatever filter
                // the previous call left there; ids is turned into an array for the PlanId match.
                Target._PlanCommand.WhereBuilder = HuiChuan.PlanEditor.PlanId == ids.ToArray();
                var reader = Target._PlanCommand.ExecuteDataReader(_SourceIndex);
                // Ids gathered here go to physical deletion at the end, and the other two lists go
                // to marking as deleted; nothing in the source changes until the loop and the
                // final target write are done.
                var _UpdateIds = new List<long>();
                var _DeleteIds = new List<long>();
                var _DeletePlanEditorTag = new List<Parameters>();
                var _Cancelled = false;
                foreach (var planItem in reader.Read())
                {
                    // One row context per plan, shared by all of its group rounds, so every
                    // GroupCopyTask of that plan reads the source plan and group ids from the same
                    // row.
                    var row = new PlanRowContext2();
                    row.Copier = this;
                    row.item = planItem;
                    _SourceGroupIds.Add((long)planItem[HuiChuan.PlanList.GroupId]);
                    // Every source plan is copied once into each target group. For example, 3
                    // plans and 2 groups give 6 new plan ids, 6 parallel copier rounds and 6
                    // progress steps. If targetGroups is empty, nothing is copied, yet the plan
                    // is still queued below for removal or marking in the source.
                    var _PlanCopied = false;
                    foreach (var _NewGroupId in Target.targetGroups)
                    {
                        // A fresh task per round keeps each round's new plan id and group id apart
                        // from the other rounds.
                        var task = new GroupCopyTask();
                        task.PlanRow = row;
                        task._NewGroupId = _NewGroupId;
                        // A cancel here leaves the loops: the buffered target commands are written
                        // below, so plans whose child data was already copied keep their plan rows,
                        // and those plans leave the source as a finished move. A plan not copied
                        // to any group yet is not queued below and stays in the source.
                        if (Target._Progress != null && Target._Progress.IsCancel)
                        {
                            _Cancelled = true;
                            break;
                        }
                        // A new id is taken from the target account's id source for each
                        // plan-group pair, before anything is buffered for it.
                        task._NewPlanId = AddMaterialID.GetAddID(Target.aTargetAcc, ELocalMateriayType.Plan);
                        // ValidPastPlan checks the row against the target account and group; its
                        // result and outputs go straight to InsertCommand, which receives the
                        // result by ref.
                        var negativeWordResult = ValidPastPlan(Target.aTargetAcc, planItem, _NewGroupId, out var _ErrorWord, out var _SpecialError, out var _MaxLength);
                        // The plan's editor row, its add tag and its list entry are only buffered
                        // here; they reach the target database at a flush or after the loop.
                        cmds.AddRange(BPlanEditor.InsertCommand(planItem, task._NewPlanId, ref negativeWordResult, _ErrorWord, _SpecialError, _MaxLength, null));
                        cmds.Add(BTag.InsertTagCommand(BPlanEditor.GetEditorTagParameter(planItem, task._NewPlanId, _NewGroupId, ETagType.Add)));
                        cmds.Add(BPlanList.InsertCommand(task._NewPlanId, _NewGroupId, (string)planItem[HuiChuan.PlanEditor.PlanName]));

                        // Parallel.Invoke runs all child copies of this round at once and returns
                        // only when every one has ended; they already use the new ids while the
                        // plan rows may still wait in the buffer. If any action throws, an
                        // AggregateException leaves CopyPlans after all actions finish, before
                        // _PlanCopied is set and before any source change, while commands flushed
                        // earlier stay in the target.
                        System.Threading.Tasks.Parallel.Invoke(
                            task.CopyKeyword,
                            task.CopyIdea,
                            task.CopyHunter,
                            task.CopyTagAbstract,
                            task.CopySubChain,
                            task.CopyGoldenzone,
                            task.CopyImgLink,
                            task.CopyIdeaBase,
                            task.CopySmallPic,
                            task.CopyVerPic,
                            task.CopyThreePic,
                            task.CopyIdeaHor,
                            task.CopyIdeaVer,
                            task.CopyIdeaTopViewVerVideo,
                            task.CopyLabeltext,
                            task.CopyPopularBooth,
                            task.CopyPTMixed,
                            task.CopyWindow,
                            task.CopyIndustrySenior,
                            task.CopyProductDetails,
                            task.CopyPanorama,
                            task.CopyGoodsHologram,
                            task.CopyAtlas,
                            task.CopyTitleAtlas,
                            task.CopyNavigationSupreme,
                            task.CopyAndroidDetail,
                            task.CopyAndroid,
                            task.CopyArticleDetails,
                            task.CopyCard,
                            task.CopyCardSubChain,
                            task.CopyHotspot,
                            task.SyncIosApp,
                            task.SyncIosDetail,
                            task.SyncNebulaBanner,
                            task.SyncServerBook,
                            task.SyncSupreme,
                            task.SyncProceduralIdea
                        );
                        // Set only after a complete round, so a plan counts as copied once at
                        // least one group round has ended without an exception.
                        _PlanCopied = true;

                        // Each round adds the InsertCommand commands plus two more, so the buffer
                        // can pass AppConfig.LargeTaskCount by up to one round before it is
                        // written; clearing it afterwards keeps those commands from running again
                        // at the end.
                        if (cmds.Count > AppConfig.LargeTaskCount)
                        {
                            Operation.ExecuteNonQuery(Target._TargetIndex, cmds.ToArray());
                            cmds.Clear();
                        }

                        // Progress rises by one per finished group round: the value is read as an
                        // int with 0 as the given default, raised by one and written back inside
                        // progressLock, so callers that take the same lock cannot interleave their
                        // read and write. For example, 5 becomes 6.
                        if (Target._Progress != null)
                        {
                            lock (progressLock)
                            {
                                int _progresscount = MyConvert.ToInt(Target._Progress.Value, 0);
                                Interlocked.Increment(ref _progresscount);
                                Target._Progress.SetValue(_progresscount);
                            }
                        }
                    }
                    // An EditorTag of 1 sends the plan to physical removal with its tags. Any
                    // other value keeps the row, sets it to deleted and adds a delete tag. Either
                    // way the plan leaves the source once the copy is done. A plan cancelled
                    // before its first group copy is not queued.
                    if (_PlanCopied || !_Cancelled)
                    {
                        if ((int)planItem[HuiChuan.PlanEditor.EditorTag] == 1)
                        {
                            // Ids in this list feed BPlanEditor.Delete and the tag removal at the
                            // end, not an update.
                            _UpdateIds.Add((long)planItem[HuiChuan.PlanEditor.PlanId]);
                        }
                        else
                        {
                            _DeleteIds.Add((long)planItem[HuiChuan.PlanEditor.PlanId]);
                            // The delete tag is built from the source plan id and source group id
                            // of the row, not from any new id.
                            _DeletePlanEditorTag.Add((Parameters)BPlanEditor.GetEditorTagParameter(planItem, (long)planItem[HuiChuan.PlanEditor.PlanId], (long)planItem[HuiChuan.PlanList.GroupId], ETagType.Delete));
                        }
                    }
                    // A cancel also ends the plan loop, so the rows after it are neither copied
                    // nor queued and stay in the source.
                    if (_Cancelled)
                    {
                        break;
                    }
                }

                // The rest of the buffer is written even after a cancel and before any source
                // change; if this write throws, the source is left unchanged.
                if (cmds.Count > 0)
                {
                    Operation.ExecuteNonQuery(Target._TargetIndex, cmds.ToArray());
                }

                // Soft path: the rows are set to deleted first, and then the delete tags gathered
                // in the loop are inserted, one per queued plan.
                if (_DeleteIds.Count > 0)
                {
                    BPlanEditor.UpdateToDelete(_SourceIndex, _DeleteIds); //將stauts修改為刪除
                    BTag.InsertTag(_SourceIndex, _DeletePlanEditorTag);
                }
                if (_UpdateIds.Count > 0)
                {
                    // Hard path: the plan rows are deleted, and then their tags are removed by a
                    // PlanID match over the same ids.
                    BPlanEditor.Delete(_SourceIndex, _UpdateIds); //刪除數據
                    BTag.DeleteTag(_SourceIndex, _UpdateIds, ELocalMateriayType.Plan, false, HuiChuan.Tag.PlanID == _UpdateIds.ToArray());
                }
            }
        }

        /// <summary>
        /// Pairs one source plan row with the job that read it, so the copy tasks reach both the
        /// row and the account and target settings.
        /// </summary>
        private sealed class PlanRowContext2
        {
            public DataReaderItem item;
            public CutSourceJob Copier;
        }

        /// <summary>
        /// One plan-group round: the new ids plus the source row, read at the same time by every
        /// method passed to Parallel.Invoke.
        /// </summary>
        private sealed class GroupCopyTask
        {
            public long _NewGroupId;
            public long _NewPlanId;
            public PlanRowContext2 PlanRow;

            /// <summary>
            /// Each method hands the source account, source plan id, source group id, target
            /// account and this round's new plan and group ids to one library call; the shown
            /// methods only read the row and these fields.
            /// </summary>
            internal void CopyKeyword()
            {
                // This call and CopyIdea take the source group id from the PlanList.GroupId
                // column, while the later methods read GroupEditor.GroupId from the same row.
                BKeyword.SyncKeywords(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.PlanList.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyIdea()
            {
                BSEMIdea.ReplaceIdeas(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.PlanList.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyHunter()
            {
                BSEMHunter.SyncIdeas(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyTagAbstract()
            {
                BSEMTagAbstract.ImportEditorIdeas(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopySubChain()
            {
                BSEMSubChain.CopyEntity(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyGoldenzone()
            {
                BSEMSeniorGoldenzone.SyncGoldenzoneEditors(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyImgLink()
            {
                BSEMSeniorImgLink.SyncSeniorImgLinks(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyIdeaBase()
            {
                BIdea.UpdatePlanIdeas(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopySmallPic()
            {
                BSmallPic.SyncIdeasToPlan(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyVerPic()
            {
                IdeaVerPicManager.ApplyPlanIdeaChanges(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyThreePic()
            {
                BThreePic.CopyAndPasteIdeas(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyIdeaHor()
            {
                BIdeaHor.BatchInsertIdeas(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyIdeaVer()
            {
                BIdeaVer.MovePlanIdeas(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyIdeaTopViewVerVideo()
            {
                BIdeaTopViewVerVideo.MoveIdeasToPlan(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyLabeltext()
            {
                BSEMSenitorLabeltext.SyncSemLabelTexts(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyPopularBooth()
            {
                BSEMSeniorPopularBooth.SyncBoothMaterials(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyPTMixed()
            {
                BSEMSeniorPTMixed.PasteMixedEditorIdeas(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyWindow()
            {
                BSEMSeniorWindow.SyncSeniorWindowIdeas(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyIndustrySenior()
            {
                BSEMSeniorIndustrySenior.SyncSemSeniorIdeas(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyProductDetails()
            {
                BSEMSeniorProductDetails.CopyProductDetails(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyPanorama()
            {
                BSEMSeniorPanorama.ApplyPlanSync(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyGoodsHologram()
            {
                BSEMSeniorGoodsHologram.SyncHologramAds(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyAtlas()
            {
                BSEMSeniorAtlas.SaveSeniorAtlas(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyTitleAtlas()
            {
                BSEMSeniorTitleAtlas.SyncSeniorTitleAtlas(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyNavigationSupreme()
            {
                BSEMSeniorNavigationSupreme.ReplaceEditors(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyAndroidDetail()
            {
                BSEMSeniorAndroidDetail.SyncAndroidDetails(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyAndroid()
            {
                BSEMSeniorAndroid.SyncIdeasToPlan(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyArticleDetails()
            {
                BSEMSeniorArticleDetails.SyncArticleDetails(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyCard()
            {
                BSEMSeniorCard.SyncCards(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyCardSubChain()
            {
                BSEMSeniorCardSubChain.SyncCardSubChain(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void CopyHotspot()
            {
                BSEMSeniorHotspot.SyncHotspots(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void SyncIosApp()
            {
                BSEMSeniorIosApp.SyncIdeas(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void SyncIosDetail()
            {
                // No source group id is passed here; the call takes the source plan id, the target
                // account and the new ids only.
                BSEMSeniorIosDetail.PasteSEMSeniorIosDetailByPlanId(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void SyncNebulaBanner()
            {
                // This call receives the new group id before the new plan id, the reverse of the
                // order in the other methods.
                BSEMSeniorNebulaBanner.CreatIdeaSEMIntentionSeniorNebulaBannerEditor(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewGroupId, _NewPlanId);
            }

            internal void SyncServerBook()
            {
                BSEMSeniorServerBook.SyncSeniorBook(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void SyncSupreme()
            {
                BSEMSeniorSupreme.SyncIdeas(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }

            internal void SyncProceduralIdea()
            {
                // Uses the same library as PlanSyncTask.CopyProceduralIdea, but through
                // MovePlanIdeas, and also passes the source group id.
                BProceduralIdea.MovePlanIdeas(PlanRow.Copier._sourceAcc, (long)PlanRow.item[HuiChuan.PlanEditor.PlanId], (long)PlanRow.item[HuiChuan.GroupEditor.GroupId], PlanRow.Copier.Target.aTargetAcc, _NewPlanId, _NewGroupId);
            }
        }
    }
}
