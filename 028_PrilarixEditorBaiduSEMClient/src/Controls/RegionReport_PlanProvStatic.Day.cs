// The report-wide day text RegionReport_PlanProvStatic's rows read (Day), which the screen keeps as its
// export title's date range (DateRangeText).
using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class RegionReport_PlanProvStatic
    {
        internal static Func<string> Day => DateRangeText;
    }
}
