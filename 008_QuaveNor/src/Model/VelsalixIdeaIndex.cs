/*
 * Carries twelve sm_ volatile int slots for an idea, and each starts at -1. The layout follows
 * SogouIdeaIndex without its adgroup, consultation and phonecall slots.
 */
namespace QuaveNor.Model
{
    public partial class VelsalixIdeaIndex
    {
        internal volatile int sm_ideaid;
        internal volatile int sm_ideastatus;
        internal volatile int sm_ideaauditstatus;
        internal volatile int sm_showurltype;
        internal volatile int sm_monitorurl1;
        internal volatile int sm_clickdetectsession1;
        internal volatile int sm_activatemonitorurl1;
        internal volatile int sm_registermonitorurl1;
        internal volatile int sm_formsubmitmonitorurl1;
        internal volatile int sm_followmonitorurl1;
        internal volatile int sm_purchasemonitorurl1;
        internal volatile int sm_revokemonitorurl1;

        /// <summary>
        /// All twelve slots are set to -1, so a slot only becomes non-negative through an explicit
        /// write.
        /// </summary>
        public VelsalixIdeaIndex()
        {
            sm_ideaid = -1;
            sm_ideastatus = -1;
            sm_ideaauditstatus = -1;
            sm_showurltype = -1;
            sm_monitorurl1 = -1;
            sm_clickdetectsession1 = -1;
            sm_activatemonitorurl1 = -1;
            sm_registermonitorurl1 = -1;
            sm_formsubmitmonitorurl1 = -1;
            sm_followmonitorurl1 = -1;
            sm_purchasemonitorurl1 = -1;
            sm_revokemonitorurl1 = -1;
        }
    }
}
