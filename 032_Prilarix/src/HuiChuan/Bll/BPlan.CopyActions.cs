/*
 * Packages plan-level operations on advertising materials as parameterless instance methods that
 * read their inputs from fields instead of from arguments. ExistingRowContext methods pass an
 * account id, a plan id read from the current item and a progress object to one B* call each.
 * PlanCopyActions and GroupCopyActions pass a source account, the source plan id, a target
 * account, the new plan id and the new group id; GroupCopyActions also passes the source group id.
 * Every method here takes no parameters and returns void, so each fits System.Action, the type of
 * PlanCopyActions' CopyStep fields. The fields are read only when a method runs, so item, the plan
 * id and the context object must be assigned before a method is invoked.
 */
using System;
using Prilarix.HuiChuan.Model.Import;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BPlan
    {
        private sealed partial class ExistingRowContext
        {
            /// <summary>
            /// Reads the plan id from the PlanEditor.PlanId column of item at the moment of the
            /// call, not when a delegate to this method is created. The row held in item when the
            /// method runs therefore decides which plan BIdeaVer.DeletePlanIdeas works on, and
            /// reassigning item between calls retargets later calls.
            /// </summary>
            internal void RunIdeaVerPlan()
            {
                // The argument order is account id, then plan id, then progress object; every Run
                // method in this class uses the same three values in this order.
                BIdeaVer.DeletePlanIdeas(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunIdeaTopViewVideoPlan()
            {
                // Uses the same account, plan id and progress object as RunIdeaVerPlan but targets
                // BIdeaTopViewVerVideo through its DeleteByPlan method.
                BIdeaTopViewVerVideo.DeleteByPlan(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSenitorLabeltextPlan()
            {
                // Unlike most neighbours, this calls UpdateIdeaIdToDelete rather than a Delete
                // method. Its effect on the plan's rows is decided inside BSEMSenitorLabeltext,
                // not here.
                BSEMSenitorLabeltext.UpdateIdeaIdToDelete(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorPopularBoothPlan()
            {
                BSEMSeniorPopularBooth.DeletePlanIdeas(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorPTMixedPlan()
            {
                BSEMSeniorPTMixed.DeletePlanIdeas(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorWindowPlan()
            {
                BSEMSeniorWindow.DeletePlanIdeas(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorIndustrySeniorPlan()
            {
                // Context and item are both dereferenced before the call. If either is null, the
                // method throws NullReferenceException and BSEMSeniorIndustrySenior is never
                // reached.
                BSEMSeniorIndustrySenior.DeleteIdeasByPlan(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorProductDetailsPlan()
            {
                BSEMSeniorProductDetails.DeletePlanIdeas(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorPanoramaPlan()
            {
                BSEMSeniorPanorama.DeletePlanIdeas(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorGoodsHologramPlan()
            {
                BSEMSeniorGoodsHologram.DeletePlanIdeas(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorAtlasPlan()
            {
                // The target method here is DeletePlanAtlases rather than DeletePlanIdeas, but the
                // argument list matches the other Run methods exactly.
                BSEMSeniorAtlas.DeletePlanAtlases(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorTitleAtlasPlan()
            {
                BSEMSeniorTitleAtlas.DeleteAtlasesOfPlan(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorNavigationSupremePlan()
            {
                BSEMSeniorNavigationSupreme.DeletePlanIdeas(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorAndroidDetailPlan()
            {
                BSEMSeniorAndroidDetail.DeleteIdeasForPlan(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorAndroidPlan()
            {
                // Passes the same three values as the other Run methods, yet calls
                // SyncSeniorAndroidPlan. What happens to the plan's Android material is decided
                // inside BSEMSeniorAndroid, not by this wrapper.
                BSEMSeniorAndroid.SyncSeniorAndroidPlan(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorArticleDetailsPlan()
            {
                // Calls DeleteOrphanedArticles with the plan id of the current row. Which articles
                // count as orphaned is determined by BSEMSeniorArticleDetails.
                BSEMSeniorArticleDetails.DeleteOrphanedArticles(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorCardPlan()
            {
                BSEMSeniorCard.DeleteCards(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorCardSubChainPlan()
            {
                BSEMSeniorCardSubChain.DeletePlanIdeas(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorHotspotPlan()
            {
                // The plan id is cast to long on every call, so the value in the PlanEditor.PlanId
                // column must convert to long whenever this method runs.
                BSEMSeniorHotspot.RemoveHotspotsForPlan(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorIosAppPlan()
            {
                BSEMSeniorIosApp.DeleteIdeasInPlan(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorIosDetailPlan()
            {
                BSEMSeniorIosDetail.DeleteIdeasByPlan(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorNebulaBannerPlan()
            {
                BSEMSeniorNebulaBanner.DeletePlanIdeas(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorServerBookPlan()
            {
                BSEMSeniorServerBook.DeletePlanIdeas(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            internal void RunSeniorSupremePlan()
            {
                BSEMSeniorSupreme.DeletePlanIdeas(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }

            /// <summary>
            /// Last of the Run methods. Like the others, it returns nothing, so it has no result
            /// that callers can check.
            /// </summary>
            internal void RunProceduralIdeaPlan()
            {
                BProceduralIdea.DeletePlanIdeas(Context.AccountId, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], Context.aProgress);
            }
        }

        /// <summary>
        /// Holds the account pair and the new group id that PlanCopyActions reads through its
        /// AccountScope field. It has no constructor, so any field left unassigned stays 0 and is
        /// passed to the copy targets as 0.
        /// </summary>
        private sealed class AccountCopyScope
        {
            /// <summary>
            /// Account the copy reads from, passed as the first argument of every Copy method in
            /// PlanCopyActions.
            /// </summary>
            public long aSourceAccount;
            /// <summary>
            /// Account the copy writes into, passed third, between the source plan id and the new
            /// plan id.
            /// </summary>
            public long aTargetAcc;
            /// <summary>
            /// Group id in the target account, passed fifth by every Copy method in
            /// PlanCopyActions.
            /// </summary>
            public long newGroupId;
        }

        /// <summary>
        /// Bundles one source plan row, the id of its copy and a reference to the account scope, so
        /// each Copy method can run as a plain Action. The scope is held by reference, so changing
        /// its fields affects any later call made through this instance.
        /// </summary>
        private sealed class PlanCopyActions
        {
            /// <summary>
            /// Source plan row; each Copy method reads PlanEditor.PlanId from it when the method
            /// runs and passes that id second.
            /// </summary>
            public Data.V3.DataReaderItem item;
            /// <summary>
            /// Id of the plan that receives the copies, passed fourth. If it is not set before a
            /// Copy method runs, 0 is passed instead.
            /// </summary>
            public long _newPlanId;
            /// <summary>
            /// Dereferenced by every Copy method for three of its five values. A null value here
            /// makes each of those methods throw NullReferenceException before its target is
            /// called.
            /// </summary>
            public AccountCopyScope AccountScope;
            /// <summary>
            /// CopyStep01 through CopyStep35 are Action delegates that start out null. Invoking one
            /// that was never assigned, without a null check, throws NullReferenceException.
            /// </summary>
            public Action CopyStep01;
            public Action CopyStep02;
            public Action CopyStep03;
            public Action CopyStep04;
            public Action CopyStep05;
            public Action CopyStep06;
            public Action CopyStep07;
            public Action CopyStep08;
            public Action CopyStep09;
            public Action CopyStep10;
            public Action CopyStep11;
            public Action CopyStep12;
            public Action CopyStep13;
            public Action CopyStep14;
            public Action CopyStep15;
            public Action CopyStep16;
            public Action CopyStep17;
            public Action CopyStep18;
            public Action CopyStep19;
            public Action CopyStep20;
            public Action CopyStep21;
            public Action CopyStep22;
            public Action CopyStep23;
            public Action CopyStep24;
            public Action CopyStep25;
            public Action CopyStep26;
            public Action CopyStep27;
            public Action CopyStep28;
            public Action CopyStep29;
            public Action CopyStep30;
            public Action CopyStep31;
            public Action CopyStep32;
            public Action CopyStep33;
            public Action CopyStep34;
            public Action CopyStep35;

            /// <summary>
            /// Like every method in this class whose name ends in WithOptions, this passes
            /// ParameterOperat.None as a sixth argument after the five copy values.
            /// </summary>
            internal void CopyIdeaWithOptions()
            {
                BSEMIdea.ImportIdeas(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyTagAbstractWithOptions()
            {
                // Same five values as CopyIdeaWithOptions, in the same order, sent to
                // BSEMTagAbstract.PasteIdeasByParent.
                BSEMTagAbstract.PasteIdeasByParent(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyHunterWithOptions()
            {
                BSEMHunter.PasteIdeasByParent(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopySubChainWithOptions()
            {
                // The source plan id is read from item on each call. Running this twice with the
                // same item and _newPlanId repeats the same request to BSEMSubChain.
                BSEMSubChain.PasteIdeaChain(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopySeniorImgLinkWithOptions()
            {
                BSEMSeniorImgLink.CopyForDesignThrough(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyGoldenzoneWithOptions()
            {
                BSEMSeniorGoldenzone.PasteIdeasToTarget(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopySeniorCardWithOptions()
            {
                // Uses BSEMSeniorCard.CopyCardsToAccount, the same class that
                // ExistingRowContext.RunSeniorCardPlan reaches through DeleteCards.
                BSEMSeniorCard.CopyCardsToAccount(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyNebulaBannerWithOptions()
            {
                BSEMSeniorNebulaBanner.CopyIdeasToAccount(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopySenitorLabeltextWithOptions()
            {
                BSEMSenitorLabeltext.PasteIdeasByParent(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyPopularBoothWithOptions()
            {
                BSEMSeniorPopularBooth.PasteIdeas(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyPTMixedWithOptions()
            {
                BSEMSeniorPTMixed.PasteIdeasToPlan(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyWindowWithOptions()
            {
                BSEMSeniorWindow.PasteIdeasFromParent(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyIndustrySeniorWithOptions()
            {
                // The source and target accounts both come from AccountScope. When aSourceAccount
                // equals aTargetAcc, the copy stays within one account and only the plan and group
                // ids differ.
                BSEMSeniorIndustrySenior.PasteIdeasToPlan(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyProductDetailsWithOptions()
            {
                BSEMSeniorProductDetails.PasteIdeasToPlan(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyPanoramaWithOptions()
            {
                BSEMSeniorPanorama.PasteIdeasWithUrls(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyGoodsHologramWithOptions()
            {
                BSEMSeniorGoodsHologram.PasteIdeasToPlan(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyAtlasWithOptions()
            {
                // Calls CopyPlanAtlases, the copy counterpart to the DeletePlanAtlases call in
                // RunSeniorAtlasPlan. Both use the same PlanEditor.PlanId column.
                BSEMSeniorAtlas.CopyPlanAtlases(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyTitleAtlasWithOptions()
            {
                BSEMSeniorTitleAtlas.CopyIdeasWithParam(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyNavigationSupremeWithOptions()
            {
                BSEMSeniorNavigationSupreme.CopyEditorsToTarget(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyCardSubChainWithOptions()
            {
                BSEMSeniorCardSubChain.CopySubChainCards(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopySupremeWithOptions()
            {
                BSEMSeniorSupreme.PasteIdeas(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyArticleDetailsWithOptions()
            {
                BSEMSeniorArticleDetails.CopyArticleDetailsToPlan(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyHotspotWithOptions()
            {
                // Passes the hotspot data of the source plan to BSEMSeniorHotspot.PasteHotspots
                // with the target plan and group ids from this instance and its scope.
                BSEMSeniorHotspot.PasteHotspots(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyServerBookWithOptions()
            {
                BSEMSeniorServerBook.PastePlanIdeas(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyAndroidWithOptions()
            {
                BSEMSeniorAndroid.CopyIdeasToPlan(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyAndroidDetailWithOptions()
            {
                BSEMSeniorAndroidDetail.PasteIdeaDetailsByParent(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyIosAppWithOptions()
            {
                BSEMSeniorIosApp.PasteIdeasToGroup(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            internal void CopyIosDetailWithOptions()
            {
                // Last of the WithOptions methods; the one after it starts the group that omits
                // the ParameterOperat argument.
                BSEMSeniorIosDetail.PasteSEMSeniorIosDetailByPlanId(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId, ParameterOperat.None);
            }

            /// <summary>
            /// The nine methods from here to CopyProceduralIdeaPlan pass only the five copy values,
            /// with no ParameterOperat argument.
            /// </summary>
            internal void CopyIdeaPlan()
            {
                // Sends the five copy values to BIdea.ReplaceTag. What the target plan receives is
                // decided inside BIdea, not by this wrapper.
                BIdea.ReplaceTag(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId);
            }

            internal void CopySmallPicPlan()
            {
                BSmallPic.ImportIdeasToPlan(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId);
            }

            internal void CopyThreePicPlan()
            {
                BThreePic.CopyIdeasToPlan(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId);
            }

            internal void CopyIdeaHorPlan()
            {
                BIdeaHor.CopyIdeasToPlan(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId);
            }

            internal void CopyIdeaVerPlan()
            {
                BIdeaVer.ClonePlanIdeas(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId);
            }

            internal void CopyVerPicPlan()
            {
                // Takes the same five values as the surrounding methods, in the same order, but
                // calls IdeaVerPicManager.ReplicatePlanIdeas.
                IdeaVerPicManager.ReplicatePlanIdeas(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId);
            }

            internal void CopyIdeaTopViewVideoPlan()
            {
                BIdeaTopViewVerVideo.CopyIdeasToTarget(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId);
            }

            internal void CopyKeywordPlan()
            {
                // This copies by plan and target group only. The group-level counterpart in
                // GroupCopyActions calls BKeyword.SyncKeywords and also passes the source group
                // id.
                BKeyword.CopyKeywords(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId);
            }

            internal void CopyProceduralIdeaPlan()
            {
                // Last copy method of this class. BProceduralIdea also appears in
                // ExistingRowContext.RunProceduralIdeaPlan, through DeletePlanIdeas.
                BProceduralIdea.CopyPlanIdeas(AccountScope.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanEditor.PlanId], AccountScope.aTargetAcc, _newPlanId, AccountScope.newGroupId);
            }
        }

        /// <summary>
        /// Carries the same account and new-group values as AccountCopyScope plus a source group
        /// id, which GroupCopyActions needs for its group-level calls.
        /// </summary>
        private sealed class CopyContext
        {
            public long aSourceAccount;
            /// <summary>
            /// Passed third by every GroupCopyActions method, between the source plan id and the
            /// target account. If left unassigned, it is 0.
            /// </summary>
            public long aSourceGroupId;
            public long aTargetAcc;
            public long newGroupId;
        }

        private sealed partial class GroupCopyActions
        {
            /// <summary>
            /// Source row. GroupCopyActions reads it through PlanList.PlanId rather than
            /// PlanEditor.PlanId, so it must be a row from which that key can be read and cast to
            /// long.
            /// </summary>
            public Data.V3.DataReaderItem item;
            /// <summary>
            /// Id of the target plan, passed fifth here because the source group id takes the third
            /// position.
            /// </summary>
            public long _newPlanId;
            /// <summary>
            /// Dereferenced for four of the six arguments by every method below. A null value
            /// throws NullReferenceException before any B* call is made.
            /// </summary>
            public CopyContext Context;

            /// <summary>
            /// Argument order: source account, source plan id, source group id, target account, new
            /// plan id, new group id.
            /// </summary>
            internal void CopyKeywordGroupPlan()
            {
                BKeyword.SyncKeywords(Context.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
            }

            internal void CopyIdeaGroupPlan()
            {
                // Calls BSEMIdea.ReplaceIdeas, whereas the plan-level CopyIdeaWithOptions reaches
                // BSEMIdea through ImportIdeas with ParameterOperat.None.
                BSEMIdea.ReplaceIdeas(Context.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
            }

            internal void CopyHunterGroupPlan()
            {
                BSEMHunter.SyncIdeas(Context.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
            }

            internal void CopyTagAbstractGroupPlan()
            {
                BSEMTagAbstract.ImportEditorIdeas(Context.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
            }

            internal void CopySubChainGroupPlan()
            {
                BSEMSubChain.SyncSubChainIdeas(Context.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
            }

            internal void CopyGoldenzoneGroupPlan()
            {
                // None of the methods in this class pass a ParameterOperat value; each sends only
                // the six context values to its target.
                BSEMSeniorGoldenzone.SyncGoldenzoneEditors(Context.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
            }

            internal void CopyImgLinkGroupPlan()
            {
                BSEMSeniorImgLink.SyncSeniorImgLinks(Context.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
            }

            internal void CopyLabeltextGroupPlan()
            {
                // Same six values as the other group methods, sent to
                // BSEMSenitorLabeltext.SyncSemLabelTexts.
                BSEMSenitorLabeltext.SyncSemLabelTexts(Context.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
            }

            internal void CopyPopularBoothGroupPlan()
            {
                // Last group-level method. Like the others, it reads item and Context only when it
                // is called, so both must be set beforehand.
                BSEMSeniorPopularBooth.SyncBoothMaterials(Context.aSourceAccount, (long)item[Data.V3.HuiChuan.PlanList.PlanId], Context.aSourceGroupId, Context.aTargetAcc, _newPlanId, Context.newGroupId);
            }
        }
    }
}
