/*
 * Removes and copies plans together with the data that hangs off them. PlanRemoveJob has one
 * method per kind of dependent data, and each hands the row's plan id, the account and a progress
 * object to that kind's business class. Copying starts in CopySourceJob.CopyPlans, which reads the
 * chosen source plans and walks every pair of plan and target group. For each pair it builds a
 * PlanSyncTask with a new plan id, queues the plan's editor, list and tag insert commands, and
 * runs all of the task's child copies at once through Parallel.Invoke. The queued commands go to
 * the target index in batches, and a shared progress object is checked for cancel before each pair
 * and stepped after each pair.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
	/// <summary>
	/// 方案
	/// </summary>
	public partial class BPlan
	{
		private sealed partial class PlanRemoveJob
		{
			/// <summary>
			/// Every Sync method below has the same shape: it unboxes the current row's PlanId
			/// column to long and passes it, with Context.Account and Context.aProgress, to one
			/// business class. The unboxing throws InvalidCastException if the stored value is not
			/// a boxed long, and NullReferenceException if it is null. NoInlining keeps each method
			/// as its own frame in stack traces, so a failure shows which kind of data it came
			/// from.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncLabeltext()
			{
				BSEMSenitorLabeltext.UpdateIdeaIdToDelete(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncPopularBooth()
			{
				BSEMSeniorPopularBooth.DeletePlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncPtMixed()
			{
				BSEMSeniorPTMixed.DeletePlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncWindow()
			{
				BSEMSeniorWindow.DeletePlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncIndustrySenior()
			{
				BSEMSeniorIndustrySenior.DeleteIdeasByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncProductDetails()
			{
				BSEMSeniorProductDetails.DeletePlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncPanorama()
			{
				BSEMSeniorPanorama.DeletePlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncGoodsHologram()
			{
				BSEMSeniorGoodsHologram.DeletePlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncAtlas()
			{
				BSEMSeniorAtlas.DeletePlanAtlases(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncTitleAtlas()
			{
				BSEMSeniorTitleAtlas.DeleteAtlasesOfPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncNavigationSupreme()
			{
				BSEMSeniorNavigationSupreme.DeletePlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncAndroidDetail()
			{
				BSEMSeniorAndroidDetail.DeleteIdeasForPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncAndroid()
			{
				BSEMSeniorAndroid.SyncSeniorAndroidPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncArticleDetails()
			{
				BSEMSeniorArticleDetails.DeleteOrphanedArticles(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncCard()
			{
				BSEMSeniorCard.DeleteCards(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncCardSubChain()
			{
				BSEMSeniorCardSubChain.DeletePlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncHotspot()
			{
				BSEMSeniorHotspot.RemoveHotspotsForPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncIosApp()
			{
				BSEMSeniorIosApp.DeleteIdeasInPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncIosDetail()
			{
				BSEMSeniorIosDetail.DeleteIdeasByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncNebulaBanner()
			{
				BSEMSeniorNebulaBanner.DeletePlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncServerBook()
			{
				BSEMSeniorServerBook.DeletePlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncSupreme()
			{
				BSEMSeniorSupreme.DeletePlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncIdea()
			{
				// BIdea is also the class that ApplyIdeaPlan calls on the copy side.
				BIdea.DeletePlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncSmallPic()
			{
				BSmallPic.DeleteByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncThreePic()
			{
				BThreePic.RestorePlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncVerPic()
			{
				IdeaVerPicManager.DeletePlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncIdeaHor()
			{
				BIdeaHor.DeleteByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncIdeaVer()
			{
				BIdeaVer.DeletePlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncIdeaTopViewVerVideo()
			{
				BIdeaTopViewVerVideo.DeleteByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SyncProceduralIdea()
			{
				BProceduralIdea.DeletePlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
		}
		/// <summary>
		/// Holds one account id so that MatchesAccount can serve as a predicate over AccItem
		/// values. The predicate is true only for an item whose Aid equals Account.
		/// </summary>
		private sealed class CopyPlanContext
		{
			/// <summary>
			/// MatchesAccount reads this field on every call, so changing it after the predicate is
			/// handed out changes what matches.
			/// </summary>
			public long Account;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool MatchesAccount(QuaveNor.Ellanix.Account.AccItem a)
			{
				return a.Aid == Account;
			}
		}
		/// <summary>
		/// Has the same shape as CopyPlanContext but is a separate type. Its predicate also matches
		/// an AccItem by Aid against Account.
		/// </summary>
		private sealed class CopyNameContext
		{
			public long Account;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool MatchesAccount(QuaveNor.Ellanix.Account.AccItem a)
			{
				return a.Aid == Account;
			}
		}
		/// <summary>
		/// State shared by every CopySourceJob: the target account and groups, the plan query
		/// command, the target index that receives all writes, and an optional progress object
		/// whose IsCancel flag stops the copy.
		/// </summary>
		private sealed class CopyPlanJob
		{
			/// <summary>
			/// Each source plan is copied once into every group in this list. With an empty list no
			/// task is made, nothing is queued and no progress is reported.
			/// </summary>
			public List<long> targetGroups;
			/// <summary>
			/// May be null. The cancel test and ReportProgress both allow for that.
			/// </summary>
			public Progress _Progress;
			public long aTargetAcc;
			/// <summary>
			/// CopyPlans overwrites this command's WhereBuilder on every call, so the command keeps
			/// the filter of the latest call.
			/// </summary>
			public Command _PlanCommand;
			public DBIndex _TargetIndex;
		}
		/// <summary>
		/// Binds one source account and source index to the shared CopyPlanJob. PlanSyncTask
		/// reaches all three through PlanCopyContext.Parent.
		/// </summary>
		private sealed class CopySourceJob
		{
			public long _sourceAcc;
			public DBIndex _SourceIndex;
			public BPlan.CopyPlanJob State;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void CopyPlans(List<long> ids)
			{
				// The overloaded == builds a filter that matches PlanId against the ids array, so
				// only the requested plans are read.
				State._PlanCommand.WhereBuilder = (WhereBuilder)(PlanEditor.PlanId == ids.ToArray());
				// Reads only from the source index. Each row is a DataReaderItem indexed by
				// PlanEditor columns.
				DataReader ch = State._PlanCommand.ExecuteDataReader(_SourceIndex);
				// Pending target commands for the whole call, across all plans and groups. Only a
				// batch flush clears the list.
				List<Command> a = new List<Command>();

				using (IEnumerator<DataReaderItem> b = ch.Read().GetEnumerator())
				{
					for (; b.MoveNext(); )
					{
						// One context per source row. All the tasks made for that row's target
						// groups share it and only read it.
						BPlan.PlanCopyContext e = new BPlan.PlanCopyContext();
						e.Parent = this;
						e.item = b.Current;
						using (var i = State.targetGroups.GetEnumerator())
						{
							while (i.MoveNext())
							{
								// One task per pair of plan and group. With 2 source plans and 3
								// groups this makes 6 tasks, 6 new plan ids and 6 progress steps.
								BPlan.PlanSyncTask o = new BPlan.PlanSyncTask();
								o.Context = e;
								o._NewGroupId = i.Current;
								// Cancel is checked before each pair, not during the parallel
								// copies. A cancel raised while Parallel.Invoke runs lets that
								// pair finish and stops at the next one.
								if (State._Progress != null && State._Progress.IsCancel)
								{
									if (a.Count > 0)
									{
										Operation.ExecuteNonQuery(State._TargetIndex, a.ToArray());
									}
									return;
								}
								else
								{
									// The target plan id is allocated before any insert is built,
									// because the editor, list and tag commands and every child
									// copy need it.
									o._NewPlanId = AddMaterialID.GetAddID(State.aTargetAcc, ELocalMateriayType.Plan);
									string p;
									bool s;
									bool v;
									int x;
									// ValidPastPlan takes the target account, the source row and
									// the new group. It returns the string p and three out values,
									// and InsertCommand uses all four.
									p = BPlan.ValidPastPlan(State.aTargetAcc, o.Context.item, o._NewGroupId, out s, out v, out x);
									// p goes in by ref, so the tag command built two lines below
									// sees whatever value InsertCommand leaves in it. Keep this
									// order.
									a.AddRange(BPlanEditor.InsertCommand(o.Context.item, o._NewPlanId, ref p, s, v, x));
									// The list row takes its name straight from the source row's
									// PlanName column, unboxed as string.
									a.Add(BPlanList.InsertCommand(o._NewPlanId, o._NewGroupId, (string)o.Context.item[PlanEditor.PlanName]));
									a.Add(BTag.InsertTagCommand(BPlanEditor.GetEditorTagParameter(o.Context.item, o._NewPlanId, o._NewGroupId, ETagType.Add, p)));
									// Runs every child copy for this pair at once and blocks until
									// all of them finish. If any throws, Parallel.Invoke raises an
									// AggregateException after the rest complete, and the
									// exception leaves this method, so commands still queued in a
									// are not written. The child methods add nothing to a. They
									// only read the task's fields, all of which are set before
									// this call.
									Parallel.Invoke(new Action[]
									{
										new Action(o.ApplyKeyword),
										new Action(o.ApplyIdea),
										new Action(o.ApplyHunter),
										new Action(o.ApplyTagAbstract),
										new Action(o.ApplySubChain),
										new Action(o.ApplyGoldenzone),
										new Action(o.ApplyImgLink),
										new Action(o.ApplyIdeaPlan),
										new Action(o.ApplySmallPic),
										new Action(o.ApplyThreePic),
										new Action(o.ApplyVerPic),
										new Action(o.ApplyIdeaHor),
										new Action(o.ApplyIdeaVer),
										new Action(o.ApplyIdeaTopViewVerVideo),
										new Action(o.ApplyLabeltext),
										new Action(o.ApplyPopularBooth),
										new Action(o.ApplyPtMixed),
										new Action(o.ApplyWindow),
										new Action(o.ApplyIndustrySenior),
										new Action(o.ApplyProductDetails),
										new Action(o.ApplyPanorama),
										new Action(o.ApplyGoodsHologram),
										new Action(o.ApplyAtlas),
										new Action(o.ApplyTitleAtlas),
										new Action(o.ApplyNavigationSupreme),
										new Action(o.ApplyAndroidDetail),
										new Action(o.ApplyAndroid),
										new Action(o.ApplyArticleDetails),
										new Action(o.ApplyCard),
										new Action(o.ApplyCardSubChain),
										new Action(o.ApplyHotspot),
										new Action(o.CopyIosApp),
										new Action(o.CopyIosDetail),
										new Action(o.CopyNebulaBanner),
										new Action(o.CopyServerBook),
										new Action(o.CopySupreme),
										new Action(o.CopyProceduralIdea)
									});
									// The size check runs only after a whole pair has been queued,
									// so a batch can pass the limit by one pair's commands. For
									// example, with a limit of 100, the pair that takes the count
									// from 98 to 104 triggers a write of all 104, and the next
									// pair starts with an empty list.
									if (a.Count > AppConfig.LargeTaskCount)
									{
										Operation.ExecuteNonQuery(State._TargetIndex, a.ToArray());
										a.Clear();
									}
									// All copy jobs share one progress lock, so the
									// read-increment-write on the progress value is done as a
									// single step. Without it, two jobs could read the same value
									// and one step would be lost. ReportProgress skips a null
									// _Progress, as in the cancel test above.
									BCommandHelper.ReportProgress(State._Progress, 1, BPlan.progressLock);
								}
							}
						}
					}
				}
				// Sends whatever remains after the loop. When nothing was read, the list is empty
				// and no write happens. On cancel the method writes the commands still pending and
				// returns early, so plans whose child data was copied keep their plan rows, and
				// batches flushed before the cancel stay in the target.
				if (a.Count > 0)
				{
					Operation.ExecuteNonQuery(State._TargetIndex, a.ToArray());
				}
			}
		}
		/// <summary>
		/// Links one source plan row to the CopySourceJob that read it. Through it a task reaches
		/// the source account and, via State, the target account.
		/// </summary>
		private sealed class PlanCopyContext
		{
			/// <summary>
			/// The source row. Tasks read its PlanId column for the source plan id.
			/// </summary>
			public DataReaderItem item;
			public BPlan.CopySourceJob Parent;
		}
		private sealed partial class PlanSyncTask
		{
			/// <summary>
			/// Group the new plan goes into. It is passed to every child copy.
			/// </summary>
			public long _NewGroupId;
			/// <summary>
			/// Id allocated from AddMaterialID for the target account. It is passed to every child
			/// copy as the destination plan.
			/// </summary>
			public long _NewPlanId;
			public BPlan.PlanCopyContext Context;
			/// <summary>
			/// Every Apply method passes the same five values in the same order: source account,
			/// source plan id from the shared row, target account, new plan id and new group id.
			/// Most also pass ParameterOperat.None. ApplyKeyword, ApplyIdeaPlan, ApplySmallPic,
			/// ApplyThreePic, ApplyVerPic, ApplyIdeaHor, ApplyIdeaVer and ApplyIdeaTopViewVerVideo
			/// take no such argument.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyKeyword()
			{
				BKeyword.CopyKeywords(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyIdea()
			{
				BSEMIdea.ImportIdeas(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyHunter()
			{
				BSEMHunter.PasteIdeasByParent(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyTagAbstract()
			{
				BSEMTagAbstract.PasteIdeasByParent(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplySubChain()
			{
				BSEMSubChain.PasteIdeaChain(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyGoldenzone()
			{
				BSEMSeniorGoldenzone.PasteIdeasToTarget(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyImgLink()
			{
				BSEMSeniorImgLink.CopyForDesignThrough(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyIdeaPlan()
			{
				BIdea.ReplaceTag(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId);
			}
			/// <summary>
			/// Like the other image copies around it, this runs alongside the rest of the task's
			/// copies, with no order among them.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplySmallPic()
			{
				BSmallPic.ImportIdeasToPlan(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyThreePic()
			{
				BThreePic.CopyIdeasToPlan(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyVerPic()
			{
				IdeaVerPicManager.ReplicatePlanIdeas(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyIdeaHor()
			{
				BIdeaHor.CopyIdeasToPlan(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyIdeaVer()
			{
				BIdeaVer.ClonePlanIdeas(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyIdeaTopViewVerVideo()
			{
				BIdeaTopViewVerVideo.CopyIdeasToTarget(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyLabeltext()
			{
				BSEMSenitorLabeltext.PasteIdeasByParent(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyPopularBooth()
			{
				BSEMSeniorPopularBooth.PasteIdeas(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyPtMixed()
			{
				BSEMSeniorPTMixed.PasteIdeasToPlan(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyWindow()
			{
				BSEMSeniorWindow.PasteIdeasFromParent(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyIndustrySenior()
			{
				BSEMSeniorIndustrySenior.PasteIdeasToPlan(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyProductDetails()
			{
				BSEMSeniorProductDetails.PasteIdeasToPlan(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyPanorama()
			{
				BSEMSeniorPanorama.PasteIdeasWithUrls(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyGoodsHologram()
			{
				BSEMSeniorGoodsHologram.PasteIdeasToPlan(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyAtlas()
			{
				BSEMSeniorAtlas.CopyPlanAtlases(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyTitleAtlas()
			{
				BSEMSeniorTitleAtlas.CopyIdeasWithParam(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyNavigationSupreme()
			{
				BSEMSeniorNavigationSupreme.CopyEditorsToTarget(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyAndroidDetail()
			{
				BSEMSeniorAndroidDetail.PasteIdeaDetailsByParent(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyAndroid()
			{
				BSEMSeniorAndroid.CopyIdeasToPlan(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyArticleDetails()
			{
				BSEMSeniorArticleDetails.CopyArticleDetailsToPlan(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyCard()
			{
				BSEMSeniorCard.CopyCardsToAccount(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyCardSubChain()
			{
				BSEMSeniorCardSubChain.CopySubChainCards(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void ApplyHotspot()
			{
				BSEMSeniorHotspot.PasteHotspots(Context.Parent._sourceAcc, (long)Context.item[PlanEditor.PlanId], Context.Parent.State.aTargetAcc, _NewPlanId, _NewGroupId, ParameterOperat.None);
			}
		}
	}
}
