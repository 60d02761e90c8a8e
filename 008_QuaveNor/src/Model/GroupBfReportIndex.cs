/*
 * Adds six volatile int slots for the conv settings to the Bf report base, and all stay at -1
 * until assigned.
 */
namespace QuaveNor.Model
{
    public partial class GroupBfReportIndex : BaseBfReportIndex
    {
        internal volatile int convtype;
        internal volatile int convkeytype;
        internal volatile int convcomtype;
        internal volatile int convmargin;
        internal volatile int convadjusttype1;
        internal volatile int convadjusttype2;

        /// <summary>
        /// The base constructor runs first, and then these six slots are set to -1.
        /// </summary>
        public GroupBfReportIndex()
        {
            convtype = -1;
            convkeytype = -1;
            convcomtype = -1;
            convmargin = -1;
            convadjusttype1 = -1;
            convadjusttype2 = -1;
        }
    }
}
