// RefreshColumns() (MainControl.ReloadAllColumns, after the column setup changed): the report screens build
// their grid columns when they show a report, so the column refresh shows the current report again.
namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class BaseReportControl
    {
        internal void RefreshColumns() => this.RefreshData();
    }

    public partial class SearchWordReportControl
    {
        internal void RefreshColumns() => this.RefreshData();
    }

    public partial class RegionReportControl
    {
        internal void RefreshColumns() => this.RefreshData();
    }
}
