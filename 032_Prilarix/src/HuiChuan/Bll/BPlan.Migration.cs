/*
 * Holds small helper classes whose methods each forward one plan-level operation to a separate
 * static business method, one method per idea or editor type. GroupCopyActions reads the source
 * plan id from the PlanList.PlanId column of its current row and passes it on with the source
 * account and group from Context, the target account, the new plan id and the new group id.
 * PlanItemContext and PlanRemoveJob read the plan id from the PlanEditor.PlanId column instead and
 * take account and progress values from a shared MigrationContext or EditorContext object. That
 * context object must be assigned before any method runs, because every method dereferences it.
 * ColumnStatusFilter and ColumnNameFilter each hold a column name and expose predicates that test
 * a LocalStatusModel's ColumnName against it.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BPlan
	{
		private sealed partial class GroupCopyActions
		{
			/// <summary>
			/// Every Copy method here passes the same six values in one order: source account,
			/// source plan id (read from the current row), source group id, target account, new
			/// plan id, new group id. The plan id is read from item on each call rather than
			/// cached, so item must point at the intended source plan row when the method runs.
			/// Both item and _newPlanId must be set before the call.
			/// </summary>
			internal void CopyPlanPTMixed()
			{
				BSEMSeniorPTMixed.PasteMixedEditorIdeas(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanWindow()
			{
				BSEMSeniorWindow.SyncSeniorWindowIdeas(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanIndustrySenior()
			{
				BSEMSeniorIndustrySenior.SyncSemSeniorIdeas(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanProductDetails()
			{
				BSEMSeniorProductDetails.CopyProductDetails(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanPanorama()
			{
				BSEMSeniorPanorama.ApplyPlanSync(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanGoodsHologram()
			{
				BSEMSeniorGoodsHologram.SyncHologramAds(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanAtlas()
			{
				BSEMSeniorAtlas.SaveSeniorAtlas(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanTitleAtlas()
			{
				BSEMSeniorTitleAtlas.SyncSeniorTitleAtlas(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanNavigationSupreme()
			{
				BSEMSeniorNavigationSupreme.ReplaceEditors(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanAndroidDetail()
			{
				BSEMSeniorAndroidDetail.SyncAndroidDetails(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanAndroid()
			{
				BSEMSeniorAndroid.SyncIdeasToPlan(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanArticleDetails()
			{
				BSEMSeniorArticleDetails.SyncArticleDetails(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanCard()
			{
				BSEMSeniorCard.SyncCards(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanCardSubChain()
			{
				BSEMSeniorCardSubChain.SyncCardSubChain(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanHotspot()
			{
				BSEMSeniorHotspot.SyncHotspots(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanIosApp()
			{
				BSEMSeniorIosApp.SyncIdeas(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanIosDetail()
			{
				// This call passes five values instead of six and leaves out the source group id,
				// so only the source account and plan id, the target account, the new plan id and
				// the new group id reach the callee.
				BSEMSeniorIosDetail.PasteSEMSeniorIosDetailByPlanId(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanServerBook()
			{
				BSEMSeniorServerBook.SyncSeniorBook(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanSupreme()
			{
				BSEMSeniorSupreme.SyncIdeas(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanNebulaBanner()
			{
				// This call reverses the last two arguments used by the other Copy methods: the
				// new group id comes before _newPlanId. Any change to the callee's parameter list
				// must keep this order, or the plan and group ids will be swapped.
				BSEMSeniorNebulaBanner.CreatIdeaSEMIntentionSeniorNebulaBannerEditor(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, Context.newGroupId, _newPlanId);
			}

			internal void CopyPlanIdea()
			{
				// BIdea is also used by SaveEditorIdeaBase below, but through a different method
				// and a different argument shape.
				BIdea.UpdatePlanIdeas(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanSmallPic()
			{
				BSmallPic.SyncIdeasToPlan(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanThreePic()
			{
				BThreePic.CopyAndPasteIdeas(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanVerPic()
			{
				IdeaVerPicManager.ApplyPlanIdeaChanges(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanIdeaHor()
			{
				BIdeaHor.BatchInsertIdeas(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanIdeaVer()
			{
				BIdeaVer.MovePlanIdeas(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanTopViewVerVideo()
			{
				BIdeaTopViewVerVideo.MoveIdeasToPlan(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}

			internal void CopyPlanProceduralIdea()
			{
				BProceduralIdea.MovePlanIdeas(Context.aSourceAccount, (long)item[PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
			}
		}

		/// <summary>
		/// Holds one column name and exposes predicates that match a LocalStatusModel by exact
		/// column name.
		/// </summary>
		private sealed class ColumnStatusFilter
		{
			/// <summary>
			/// Compared with string equality, which is ordinal and case-sensitive. A null value
			/// here matches only models whose ColumnName is also null.
			/// </summary>
			public string ValidColumn;

			/// <summary>
			/// Returns true only when ColumnName equals ValidColumn character for character. For
			/// example, "Status" does not match "status".
			/// </summary>
			internal bool IsValidColumn(LocalStatusModel e)
			{
				return e.ColumnName == ValidColumn;
			}

			/// <summary>
			/// Gives the same result as IsValidColumn for every input, so either one can be passed
			/// where a predicate is expected.
			/// </summary>
			internal bool IsValidColumnAlt(LocalStatusModel e)
			{
				return e.ColumnName == ValidColumn;
			}
		}

		/// <summary>
		/// Holds one column name and exposes a predicate that matches a LocalStatusModel by name
		/// regardless of letter case.
		/// </summary>
		private sealed class ColumnNameFilter
		{
			public string name;

			/// <summary>
			/// Both sides are lowered with the current culture before comparison, so "PlanName"
			/// matches "planname". A null ColumnName or a null name throws NullReferenceException
			/// instead of returning false.
			/// </summary>
			internal bool MatchesNameIgnoreCase(LocalStatusModel e)
			{
				return e.ColumnName.ToLower() == name.ToLower();
			}
		}

		/// <summary>
		/// Shared values that every PlanItemContext method reads through its Context field.
		/// Changing them after assignment affects every later call made through any object that
		/// holds this instance.
		/// </summary>
		private sealed class MigrationContext
		{
			/// <summary>
			/// The one account id passed as the first argument to each PlanItemContext call. No
			/// separate source or target account is held here.
			/// </summary>
			public long Account;

			/// <summary>
			/// Passed as the third argument, between the plan id read from the row and
			/// PlanItemContext.TargetId.
			/// </summary>
			public long aNewGroupId;

			/// <summary>
			/// Handed unchanged to each business method as the last argument.
			/// </summary>
			public Progress aProgress;
		}

		/// <summary>
		/// Binds one plan row and one target id to a shared MigrationContext. Each SaveEditor
		/// method forwards, in the same order, the account, the plan id read from item's
		/// PlanEditor.PlanId column, the new group id, TargetId and the progress object.
		/// </summary>
		private sealed class PlanItemContext
		{
			/// <summary>
			/// Must be a row that has a PlanEditor.PlanId column holding a value that can be cast
			/// to long; the cast runs again on every method call.
			/// </summary>
			public DataReaderItem item;

			/// <summary>
			/// Passed as the fourth argument, after the new group id, to every SaveEditor method.
			/// </summary>
			public long TargetId;

			/// <summary>
			/// Read by every method, so a null value makes each call throw NullReferenceException
			/// before anything is forwarded.
			/// </summary>
			public MigrationContext Context;

			internal void SaveEditorKeyword()
			{
				// The method names in this class do not match what they call: SaveEditorGoldenzone
				// calls DeleteIdeasByPlan, for example. When changing behaviour, go by the callee,
				// not by the wrapper's name.
				BKeyword.MoveKeywords(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorIdea()
			{
				BSEMIdea.MoveIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorHunter()
			{
				BSEMHunter.ReAddPlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorTagAbstract()
			{
				BSEMTagAbstract.ReAddIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorSubChain()
			{
				BSEMSubChain.ReAddIdeasForPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorGoldenzone()
			{
				BSEMSeniorGoldenzone.DeleteIdeasByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorImgLink()
			{
				BSEMSeniorImgLink.DeleteIdeasByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorIdeaBase()
			{
				// BIdea, BSmallPic, BThreePic, IdeaVerPicManager, BIdeaHor, BIdeaVer and
				// BIdeaTopViewVerVideo also appear in GroupCopyActions, but through different
				// methods that take different arguments from these.
				BIdea.CopyIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorSmallPic()
			{
				BSmallPic.CopyIdeasToPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorThreePic()
			{
				BThreePic.CopyIdeasAcrossAccounts(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorVerPic()
			{
				IdeaVerPicManager.PasteIdeasIntoPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorIdeaHor()
			{
				BIdeaHor.PasteIdeasToPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorIdeaVer()
			{
				BIdeaVer.PasteIdeasToPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorTopViewVerVideo()
			{
				BIdeaTopViewVerVideo.PasteIdeasToAccount(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorLabeltext()
			{
				BSEMSenitorLabeltext.ReAddIdeasByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorPopularBooth()
			{
				BSEMSeniorPopularBooth.ReAddIdeasByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorPTMixed()
			{
				BSEMSeniorPTMixed.ReplaceIdeasByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorWindow()
			{
				BSEMSeniorWindow.ReAddByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorIndustrySenior()
			{
				BSEMSeniorIndustrySenior.DeleteIdeasByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorProductDetails()
			{
				BSEMSeniorProductDetails.DeleteIdeasByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorPanorama()
			{
				BSEMSeniorPanorama.DeleteByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorGoodsHologram()
			{
				BSEMSeniorGoodsHologram.DeleteIdeasByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorAtlas()
			{
				BSEMSeniorAtlas.ReAddIdeasByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorTitleAtlas()
			{
				BSEMSeniorTitleAtlas.DeleteAndReAddByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorNavigationSupreme()
			{
				BSEMSeniorNavigationSupreme.DeletePlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorAndroidDetail()
			{
				BSEMSeniorAndroidDetail.DeleteIdeasByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorAndroid()
			{
				BSEMSeniorAndroid.RebuildEditorsForPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorArticleDetails()
			{
				BSEMSeniorArticleDetails.DeleteAndReAddByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorCard()
			{
				BSEMSeniorCard.DeleteAddByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorCardSubChain()
			{
				BSEMSeniorCardSubChain.DeleteReAddByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorHotspot()
			{
				BSEMSeniorHotspot.DeleteHotspotsByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorIosApp()
			{
				BSEMSeniorIosApp.DeleteIdeasByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorIosDetail()
			{
				BSEMSeniorIosDetail.DeleteIdeasByParent(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorNebulaBanner()
			{
				BSEMSeniorNebulaBanner.DeleteIdeasByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorServerBook()
			{
				BSEMSeniorServerBook.ReAddIdeasForPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorSupreme()
			{
				BSEMSeniorSupreme.ReAddIdeasInPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}

			internal void SaveEditorProceduralIdea()
			{
				BProceduralIdea.ReplicateIdea(Context.Account, (long)item[PlanEditor.PlanId], Context.aNewGroupId, TargetId, Context.aProgress);
			}
		}

		/// <summary>
		/// Values shared by PlanRemoveJob. It holds no group or target id, so removal calls receive
		/// only an account, a plan id and a progress object.
		/// </summary>
		private sealed class EditorContext
		{
			public long Account;

			public Progress aProgress;
		}

		private sealed partial class PlanRemoveJob
		{
			/// <summary>
			/// The row whose PlanEditor.PlanId column supplies the plan id; it is read and cast to
			/// long on each call.
			/// </summary>
			public DataReaderItem item;

			/// <summary>
			/// Must be assigned before any Remove method is called, since each one reads Account
			/// and aProgress from it.
			/// </summary>
			public EditorContext Context;

			/// <summary>
			/// Each Remove method passes three arguments in the order account, plan id, progress.
			/// </summary>
			internal void RemoveEditorKeyword()
			{
				BKeyword.CollectKeywordRestores(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}

			internal void RemoveEditorIdea()
			{
				BSEMIdea.SyncIdeasByPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}

			internal void RemoveEditorHunter()
			{
				BSEMHunter.DeleteIdeasInPlan(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}

			internal void RemoveEditorTagAbstract()
			{
				BSEMTagAbstract.DeletePlanIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}

			internal void RemoveEditorSubChain()
			{
				BSEMSubChain.DeleteSubChainIdeas(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}

			internal void RemoveEditorGoldenzone()
			{
				BSEMSeniorGoldenzone.DeletePlanMaterials(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}

			internal void RemoveEditorImgLink()
			{
				BSEMSeniorImgLink.DeletePlanLinks(Context.Account, (long)item[PlanEditor.PlanId], Context.aProgress);
			}
		}
	}
}
