/*
 * Carries thirteen volatile int slots for a custom report: the time, planid, groupid, keywordid
 * and ideaid keys, the H and M slots, and the measure slots. All of them start at -1.
 */
namespace QuaveNor.Model
{
    public partial class CustomReportIndex
    {
        internal volatile int time;
        internal volatile int planid;
        internal volatile int groupid;
        internal volatile int keywordid;
        internal volatile int ideaid;
        internal volatile int phrasetype;
        internal volatile int phrase;
        internal volatile int H;
        internal volatile int M;
        internal volatile int impression;
        internal volatile int click;
        internal volatile int cost;
        internal volatile int datatype;

        /// <summary>
        /// Writes -1 to every slot, H and M included, so none is left at the int default of 0.
        /// </summary>
        public CustomReportIndex()
        {
            time = -1;
            planid = -1;
            groupid = -1;
            keywordid = -1;
            ideaid = -1;
            phrasetype = -1;
            phrase = -1;
            H = -1;
            M = -1;
            impression = -1;
            click = -1;
            cost = -1;
            datatype = -1;
        }
    }
}
