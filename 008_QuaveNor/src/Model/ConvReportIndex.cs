/*
 * Groups eight volatile int slots for a conversion report, and each is set to -1 on construction.
 */
namespace QuaveNor.Model
{
    public partial class ConvReportIndex
    {
        internal volatile int time;
        internal volatile int keywordid;
        internal volatile int ideaid;
        internal volatile int convname;
        internal volatile int conv_source;
        internal volatile int conv;
        internal volatile int convvalue;
        internal volatile int convtype;

        /// <summary>
        /// Any slot added to the class also needs a -1 line here, or it will default to 0.
        /// </summary>
        public ConvReportIndex()
        {
            time = -1;
            keywordid = -1;
            ideaid = -1;
            convname = -1;
            conv_source = -1;
            conv = -1;
            convvalue = -1;
            convtype = -1;
        }
    }
}
