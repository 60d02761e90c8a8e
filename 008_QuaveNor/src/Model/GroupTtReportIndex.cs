namespace QuaveNor.Model
{
    /// <summary>
    /// Group report map for the Tt sheet; shared columns come from ReportTtBaseIndex, and these
    /// three add the keyword, display status and type.
    /// </summary>
    public class GroupTtReportIndex : ReportTtBaseIndex
    {
        internal volatile int Keyword = -1;
        internal volatile int DisplayStatus = -1;
        internal volatile int Type = -1;
    }
}
