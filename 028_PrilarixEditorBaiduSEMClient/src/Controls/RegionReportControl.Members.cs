// RegionReportControl's member in the form MainControl calls, as HourReportControl.Members.cs: after the
// column settings change, the shown region screen re-reads its columns through the method each screen already has for it.
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class RegionReportControl
    {
        public void RefreshColumn()
        {
            switch (ContentControl_Report.Content)
            {
                case RegionReport_AccountProvDay s: s.ResetDataGridColumn(); break;
                case RegionReport_AccountProvStatic s: s.RefreshFilter(); break;
                case RegionReport_AccountCityDay s: s.RefreshData(); break;
                case RegionReport_AccountCityStatic s: s.RefreshColumns(); break;
                case RegionReport_PlanProvDay s: s.RefreshColumn(); break;
                case RegionReport_PlanProvStatic s: s.Ini(); break;
                case RegionReport_PlanCityDay s: s.RefreshColumns(); break;
                case RegionReport_PlanCityStatic s: s.UpdateColumn(); break;
            }
        }
    }
}
