// Names RegionReportControl reads and no part declares: the user permission check its query button asks first, and
// ClearData, which empties a region screen's grid (as the Baidu feed client's report screens do).
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    internal static class LoginRoles
    {
        /// <summary> The client's permission gate, EditorHelper.TryEditor, which stays closed: the trial request opens and this answers no. </summary>
        internal static bool CheckUserPermission() => Bll.EditorHelper.TryEditor();
    }

    public partial class RegionReport_AccountCityDay { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class RegionReport_AccountCityStatic { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class RegionReport_AccountProvDay { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class RegionReport_AccountProvStatic { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class RegionReport_PlanCityDay { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class RegionReport_PlanCityStatic { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class RegionReport_PlanProvDay { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
    public partial class RegionReport_PlanProvStatic { internal void ClearData() => JwDataGrid_Report.ClearDataSource(); }
}
