/*
 * Holds eleven volatile int fields for an ad group's id, name, state, budget, area subscription,
 * excluded IPs, negative words and schedule, each -1 until assigned.
 */
namespace QuaveNor.Model
{
    public partial class VelsalixPlanIndex
    {
        internal volatile int AdGroupId = -1;
        internal volatile int Name = -1;
        internal volatile int AdGroupState = -1;
        internal volatile int BudgetType = -1;
        internal volatile int Budget = -1;
        internal volatile int IsSubscribeArea = -1;
        internal volatile int Area = -1;
        internal volatile int ExcludeIp = -1;
        internal volatile int NegativeWords = -1;
        internal volatile int CustomerIsSchedule = -1;
        internal volatile int WeekSchedule = -1;
    }
}
