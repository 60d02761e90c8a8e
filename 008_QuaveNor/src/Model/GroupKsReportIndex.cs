/*
 * Adds three volatile ints, each starting at -1, to BaseKsReportIndex.
 */
namespace QuaveNor.Model
{
    public class GroupKsReportIndex : BaseKsReportIndex
    {
        internal volatile int Keyword = -1;
        internal volatile int DisplayStatus = -1;
        internal volatile int Type = -1;
    }
}
