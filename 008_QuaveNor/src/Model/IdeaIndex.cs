/*
 * Holds fifteen volatile int slots for a creative: its id, status, audit status and URL types,
 * plus numbered monitor URL and detect-session entries. All are set to -1 when the object is
 * constructed, and only entry 1 of each numbered series has a slot.
 */
namespace QuaveNor.Model
{
    public class IdeaIndex
    {
        internal volatile int creativeid;
        internal volatile int creativestatus;
        internal volatile int creativeauditstatus;
        internal volatile int showurltype;
        internal volatile int clickurltype;
        /// <summary>
        /// Each monitor URL slot carries the suffix 1. A second entry in any series would need its
        /// own field and its own -1 line.
        /// </summary>
        internal volatile int clickmonitorurl1;
        internal volatile int arrivalmonitorurl1;
        internal volatile int activatemonitorurl1;
        internal volatile int registermonitorurl1;
        internal volatile int formsubmitmonitorurl1;
        internal volatile int followmonitorurl1;
        internal volatile int purchasemonitorurl1;
        internal volatile int clickdetectsession1;
        internal volatile int arrivaldetectsession1;
        internal volatile int revokemonitorurl1;

        /// <summary>
        /// Sets every slot to -1 so that 0 stays distinct from the unset state.
        /// </summary>
        public IdeaIndex()
        {
            creativeid = -1;
            creativestatus = -1;
            creativeauditstatus = -1;
            showurltype = -1;
            clickurltype = -1;
            clickmonitorurl1 = -1;
            arrivalmonitorurl1 = -1;
            activatemonitorurl1 = -1;
            registermonitorurl1 = -1;
            formsubmitmonitorurl1 = -1;
            followmonitorurl1 = -1;
            purchasemonitorurl1 = -1;
            clickdetectsession1 = -1;
            arrivaldetectsession1 = -1;
            revokemonitorurl1 = -1;
        }
    }
}
