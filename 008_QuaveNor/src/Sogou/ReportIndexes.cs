namespace QuaveNor.Model
{
    // The column positions the Sogou report file adapters (008 Sogou/Adapter*ReportFile) read under
    // their own names where no built index member holds that column. Like the other positions, each
    // starts at -1 (column not found).

    public partial class IdeaReportIndex
    {
        // Sogou AdapterIdeaReportFile
        internal volatile int title = -1;
        internal volatile int description1 = -1;
        internal volatile int description2 = -1;
    }

    public partial class SearchwordReportIndex
    {
        // Sogou AdapterSearchwordReportFile
        internal volatile int IdeaTitle = -1;
        internal volatile int IdeaDesc1 = -1;
        internal volatile int IdeaDesc2 = -1;
    }
}
