// The base report screens' member that BaseReportControl.ClearReportData calls: ClearData empties the
// report grid (as SearchWordReport.Forms.cs does for the search-word report screens).
namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class BaseReport_AccountDay { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class BaseReport_AccountStatic { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class BaseReport_AccountHour { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class BaseReport_PlanDay { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class BaseReport_PlanStatic { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class BaseReport_PlanHour { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class BaseReport_GroupDay { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class BaseReport_GroupStatic { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class BaseReport_GroupHour { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class BaseReport_IdeaDay { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class BaseReport_IdeaStatic { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class BaseReport_IdeaHour { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class BaseReport_KeywordDay { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class BaseReport_KeywordStatic { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class BaseReport_KeywordHour { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
}
