/*
 * Lists sixteen volatile int fields for an ad group's ids, names, audit and state codes, budget
 * type, weekly budget, schedule and negative words. Each starts at -1, so an unassigned field
 * differs from zero.
 */
namespace QuaveNor.Model
{
    public partial class SogouPlanIndex
    {
        internal volatile int AdgroupId = -1;
        /// <summary>
        /// Casing differs across names, such as AdgroupId against Adgroupname. C# identifiers are
        /// case-sensitive, so references must match each one exactly.
        /// </summary>
        internal volatile int Adgroupidauditstatecode = -1;
        internal volatile int Adgroupname = -1;
        internal volatile int Adgroupstatecode = -1;
        internal volatile int BudgetType = -1;
        internal volatile int Campaignid = -1;
        internal volatile int Campaignname = -1;
        internal volatile int Campaignstatecode = -1;
        internal volatile int Deactivereason = -1;
        internal volatile int Dynamicmode = -1;
        internal volatile int Hiddenstate = -1;
        internal volatile int Negativewords = -1;
        internal volatile int Schedule = -1;
        internal volatile int Usetargetcoverage = -1;
        internal volatile int Userid = -1;
        internal volatile int Weekbudget = -1;
    }
}
