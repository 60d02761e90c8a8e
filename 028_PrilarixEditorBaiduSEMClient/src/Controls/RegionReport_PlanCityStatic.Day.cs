// The report-wide day text RegionReport_PlanCityStatic's rows read (DayTextProvider), which the screen keeps as its
// export title's date range (GetDateRangeFunc).
using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class RegionReport_PlanCityStatic
    {
        internal static Func<string> DayTextProvider => GetDateRangeFunc;
    }
}
