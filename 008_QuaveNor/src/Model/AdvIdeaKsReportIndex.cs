/*
 * Extends the Ks report base with sixteen volatile int slots named after ad metrics, and each one
 * starts at -1 when an instance is built. Because every slot is volatile, a value written on one
 * thread is seen by reads on other threads without a lock. A read followed by a write is still not
 * atomic, though.
 */
namespace QuaveNor.Model
{
    public partial class AdvIdeaKsReportIndex : BaseKsReportIndex
    {
        internal volatile int creativeVariation;
        internal volatile int show;
        internal volatile int click;
        internal volatile int clickPseudo;
        internal volatile int cost;
        internal volatile int cPM;
        internal volatile int cPC;
        internal volatile int ctr;
        internal volatile int ctrPseudo;
        internal volatile int follow;
        internal volatile int like;
        internal volatile int comment;
        internal volatile int share;
        internal volatile int videoPlayStart;
        internal volatile int videoPlayStartPseudo;
        internal volatile int videoPlay25;

        /// <summary>
        /// Sets each slot to -1. An int field left out here would start at 0 instead, the same
        /// value a slot set to position 0 would hold.
        /// </summary>
        public AdvIdeaKsReportIndex()
        {
            creativeVariation = -1;

            show = -1;
            click = -1;
            clickPseudo = -1;
            cost = -1;
            cPM = -1;
            cPC = -1;
            ctr = -1;
            ctrPseudo = -1;
            follow = -1;
            like = -1;
            comment = -1;
            share = -1;
            videoPlayStart = -1;
            videoPlayStartPseudo = -1;
            videoPlay25 = -1;
        }
    }
}
