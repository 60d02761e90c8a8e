// The search-word report screens' members that SearchWordReportControl and SearchWordReportStaticItem call:
// ClearData empties the report grid (as 013's report screens do); Day is the report's date range text.
namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class SearchWordReport_Day
    {
        internal void ClearData() => JwDataGrid_Report.ClearDataSource();
    }

    public partial class SearchWordReport_Hour
    {
        internal void ClearData() => JwDataGrid_Report.ClearDataSource();
    }

    public partial class SearchWordReport_Statis
    {
        internal void ClearData() => JwDataGrid_Report.ClearDataSource();

        internal static string Day() => _dateRangeText?.Invoke();
    }
}
