/*
 * Adds four volatile int slots (feedid, show, click, cost) to the Ks report base, and each is -1
 * at construction.
 */
namespace QuaveNor.Model
{
    public class IdeaKsReportIndex : BaseKsReportIndex
    {
        internal volatile int feedid;
        internal volatile int show;
        internal volatile int click;
        internal volatile int cost;

        public IdeaKsReportIndex()
        {
            feedid = -1;
            show = -1;
            click = -1;
            cost = -1;
        }
    }
}
