/*
 * Extends the Bf report base with thirteen volatile int slots. They are split impression, click
 * and cost slots with the _ad, _spider and _sh suffixes, clickavgpos, and the same six conv slots
 * that GroupBfReportIndex declares.
 */
namespace QuaveNor.Model
{
    public partial class IdeaBfReportIndex : BaseBfReportIndex
    {
        internal volatile int imp_ad;
        internal volatile int imp_spider;
        internal volatile int clickavgpos;
        internal volatile int click_ad;
        internal volatile int click_sh;
        internal volatile int click_spider;
        internal volatile int cost_ad;
        /// <summary>
        /// These six conv slots have the same names as those in GroupBfReportIndex, but they are
        /// separate fields, not inherited.
        /// </summary>
        internal volatile int convtype;
        internal volatile int convkeytype;
        internal volatile int convcomtype;
        internal volatile int convmargin;
        internal volatile int convadjusttype1;
        internal volatile int convadjusttype2;

        /// <summary>
        /// Sets all thirteen slots to -1 after the base constructor has run.
        /// </summary>
        public IdeaBfReportIndex()
        {
            imp_ad = -1;
            imp_spider = -1;
            clickavgpos = -1;
            click_ad = -1;
            click_sh = -1;
            click_spider = -1;
            cost_ad = -1;
            convtype = -1;
            convkeytype = -1;
            convcomtype = -1;
            convmargin = -1;
            convadjusttype1 = -1;
            convadjusttype2 = -1;
        }
    }
}
