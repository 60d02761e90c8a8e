/*
 * Adds nine volatile int slots for an Hc idea report to its base: pr_id, show, click, cost and
 * rate-style measures. Each starts at -1.
 */
namespace QuaveNor.Model
{
    public class IdeaHcReportIndex : BaseHcReportIndex
    {
        internal volatile int pr_id;
        internal volatile int show;
        internal volatile int click;
        internal volatile int cost;
        internal volatile int click_rate;
        internal volatile int cpc;
        internal volatile int cpt;
        internal volatile int cpm;
        internal volatile int conversion;

        /// <summary>
        /// A slot not set here would read 0, which cannot be told apart from a real position 0.
        /// </summary>
        public IdeaHcReportIndex()
        {
            pr_id = -1;
            show = -1;
            click = -1;
            cost = -1;
            click_rate = -1;
            cpc = -1;
            cpt = -1;
            cpm = -1;
            conversion = -1;
        }
    }
}
