/*
 * Extends BaseHcReportIndex with three volatile ints, each starting at -1.
 */
namespace QuaveNor.Model
{
    public class GroupHcReportIndex : BaseHcReportIndex
    {
        internal volatile int KeywordName = -1;
        internal volatile int AdGroupId = -1;
        internal volatile int Type = -1;

    }
}
