// The report-wide day text RegionReport_AccountProvStatic's rows read (ReportDay_getDisplay), which the screen keeps as its
// export title's date range (SearchColumnFilter).
using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class RegionReport_AccountProvStatic
    {
        internal static Func<string> ReportDay_getDisplay => SearchColumnFilter;
    }
}
