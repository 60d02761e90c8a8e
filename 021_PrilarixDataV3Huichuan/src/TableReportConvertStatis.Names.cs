namespace Prilarix.Data.V3.Huichuan
{
    // The column names the group statistics screen (033 BaseReport_GroupStatic) matches by nameof and this table does
    // not hold: names only (constants, so the table makes no columns of them).
    public partial class TableReportConvertStatis
    {
        public const string Date = nameof(Date);
        public const string Hour = nameof(Hour);
        public const string BdStatus = nameof(BdStatus);
        public const string Pause = nameof(Pause);
        public const string PauseMark = nameof(PauseMark);
        public const string Scope = nameof(Scope);
        public const string SearchEngine = nameof(SearchEngine);
        public const string UserId = nameof(UserId);
        public const string ProjectType = nameof(ProjectType);
    }
}
