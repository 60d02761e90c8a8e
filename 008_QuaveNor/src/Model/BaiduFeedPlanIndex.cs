/*
 * Holds one int field per feed-plan property, each starting at -1 so an unset field differs from a
 * real zero. The fields are volatile, so a write on one thread is seen by later reads on other
 * threads.
 */
namespace QuaveNor.Model
{
    public partial class BaiduFeedPlanIndex
    {
        internal volatile int CampaignId = -1;
        internal volatile int UserId = -1;
        internal volatile int PlanType = -1;
        internal volatile int CampaignFeedName = -1;
        internal volatile int Status = -1;
        internal volatile int Budget = -1;
        internal volatile int FeedRegion = -1;
        internal volatile int ExcludeRegion = -1;
        internal volatile int IpExclusion = -1;
        internal volatile int RegionTargetDetail = -1;
        internal volatile int AccountType = -1;
        internal volatile int Schedule = -1;
    }
}
