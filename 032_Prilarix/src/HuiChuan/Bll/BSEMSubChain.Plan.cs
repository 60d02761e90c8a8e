namespace Prilarix.HuiChuan.Bll
{
    // The per-plan copy that the plan paste chain calls (BPlan.CopyActions SyncSubChainIdeas, BPlan.CutJobs CopyEntity),
    // in the form the family holds it under another name: BSEMSubChain.PlanSync's PasteDBToSameGroup (the same
    // job as BSEMSeniorAtlas.SaveSeniorAtlas and BSEMSeniorIosApp.SyncIdeas). CachedColumns is the field
    // that .PlanSync's SelectedColumn reads; BSEMSubChain.cs (out) declares it with another version's columns
    // (IdeaList.AccId, IdeaList.NoLogoWordId), which no table has.
    public partial class BSEMSubChain
    {
        private static Prilarix.Data.V3.SqlColumn[] CachedColumns;

        internal static void SyncSubChainIdeas(long sourceAccountId, long sourcePlanId, long sourceGroupId, long targetAccountId, long targetPlanId, long targetGroupId)
            => PasteDBToSameGroup(sourceAccountId, sourcePlanId, sourceGroupId, targetAccountId, targetPlanId, targetGroupId);

        internal static void CopyEntity(long sourceAccountId, long sourcePlanId, long sourceGroupId, long targetAccountId, long targetPlanId, long targetGroupId)
            => PasteDBToSameGroup(sourceAccountId, sourcePlanId, sourceGroupId, targetAccountId, targetPlanId, targetGroupId);
    }
}
