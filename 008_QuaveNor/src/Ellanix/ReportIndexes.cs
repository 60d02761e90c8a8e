namespace QuaveNor.Model
{
    // The column positions of the data-link reports, under the names their readers use: the
    // Ellanix Download's header mapping writes Column1-Column13, the Ellanix Adapter*ReportFile
    // classes read Date, PlanId and the rest. Each set is kept as its reader names it. Like the
    // other positions, each starts at -1 (column not found).

    public partial class ConvReportIndex
    {
        // Ellanix Download.DownloadConvReport
        internal volatile int Column1 = -1;
        internal volatile int Column2 = -1;
        internal volatile int Column3 = -1;
        internal volatile int Column4 = -1;
        internal volatile int Column5 = -1;
        internal volatile int Column6 = -1;
        internal volatile int Column7 = -1;
        internal volatile int Column8 = -1;
        // AdapterConvReportFile
        internal volatile int Date = -1;
        internal volatile int PlanId = -1;
        internal volatile int GroupId = -1;
        internal volatile int KeywordId = -1;
        internal volatile int IdeaId = -1;
        internal volatile int Searchword = -1;
        internal volatile int Conv = -1;
    }

    public partial class CustomReportIndex
    {
        // Ellanix Download.DownloadConvCustomReport
        internal volatile int Column1 = -1;
        internal volatile int Column2 = -1;
        internal volatile int Column3 = -1;
        internal volatile int Column4 = -1;
        internal volatile int Column5 = -1;
        internal volatile int Column6 = -1;
        internal volatile int Column7 = -1;
        internal volatile int Column8 = -1;
        internal volatile int Column9 = -1;
        internal volatile int Column10 = -1;
        internal volatile int Column11 = -1;
        internal volatile int Column12 = -1;
        internal volatile int Column13 = -1;
        // AdapterConvCustomReportFile
        internal volatile int Date = -1;
        internal volatile int PlanId = -1;
        internal volatile int GroupId = -1;
        internal volatile int KeywordId = -1;
        internal volatile int IdeaId = -1;
        internal volatile int Searchword = -1;
        internal volatile int Dialogue = -1;
        internal volatile int TotalDialogue = -1;
        internal volatile int Guest = -1;
        internal volatile int TotalGuest = -1;
        internal volatile int Fleave = -1;
        internal volatile int TotalLeave = -1;
    }
}
