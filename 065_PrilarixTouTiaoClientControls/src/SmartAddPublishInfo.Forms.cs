namespace Prilarix.TouTiao.Client.Controls
{
    public partial class SmartAddPublishInfo
    {
        // The forms SmartAddPreviewItem publishes through (GetGroupData, GetPlanData, GetQysData): the group, plan and
        // creative requests the Generate methods build.
        internal global::QuaveNor.Model.GroupTtEdit[] GetGroupData(long aAccountId)
        {
            return GenerateGroupEdit(aAccountId);
        }

        internal global::QuaveNor.Model.PlanTtEdit[] GetPlanData(long aAccountId, long aGroupId)
        {
            return GeneratePlanEdit(aAccountId, aGroupId);
        }

        internal global::QuaveNor.Model.IdeaTtEdit[] GetQysData(long aAccountId, long aPlanId)
        {
            return GenerateIdeaEdit(aAccountId, aPlanId);
        }
    }
}
