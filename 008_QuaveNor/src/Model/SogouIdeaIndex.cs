/*
 * Keeps fifteen volatile int slots, all prefixed sogou_, and each starts at -1. They hold an
 * idea's adgroup and idea ids, status, audit status and show URL type. They also hold a set of
 * numbered monitor URL and click detect-session entries.
 */
namespace QuaveNor.Model
{
    public partial class SogouIdeaIndex
    {
        internal volatile int sogou_adgroupid;
        internal volatile int sogou_ideaid;
        internal volatile int sogou_ideastatus;
        internal volatile int sogou_ideaauditstatus;
        internal volatile int sogou_showurltype;
        /// <summary>
        /// sogou_monitorurl1 and sogou_clickdetectsession1 come first, followed by eight
        /// event-specific monitor URL slots. Each series has a slot for entry 1 only.
        /// </summary>
        internal volatile int sogou_monitorurl1;
        internal volatile int sogou_clickdetectsession1;
        internal volatile int sogou_activatemonitorurl1;
        internal volatile int sogou_registermonitorurl1;
        internal volatile int sogou_formsubmitmonitorurl1;
        internal volatile int sogou_consultationmonitorurl1;
        internal volatile int sogou_followmonitorurl1;
        internal volatile int sogou_phonecallmonitorurl1;
        internal volatile int sogou_purchasemonitorurl1;
        internal volatile int sogou_revokemonitorurl1;

        /// <summary>
        /// All fifteen slots are set to -1 so that an unset slot never looks like one holding 0,
        /// the int default.
        /// </summary>
        public SogouIdeaIndex()
        {
            sogou_adgroupid = -1;
            sogou_ideaid = -1;
            sogou_ideastatus = -1;
            sogou_ideaauditstatus = -1;
            sogou_showurltype = -1;
            sogou_monitorurl1 = -1;
            sogou_clickdetectsession1 = -1;
            sogou_activatemonitorurl1 = -1;
            sogou_registermonitorurl1 = -1;
            sogou_formsubmitmonitorurl1 = -1;
            sogou_consultationmonitorurl1 = -1;
            sogou_followmonitorurl1 = -1;
            sogou_phonecallmonitorurl1 = -1;
            sogou_purchasemonitorurl1 = -1;
            sogou_revokemonitorurl1 = -1;
        }
    }
}
