// The report-wide day text BaseReport_GroupStatic's rows read (DayProvider), which the screen keeps as its
// export title's date range (GetTitle).
using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class BaseReport_GroupStatic
    {
        internal static Func<string> DayProvider => GetTitle;
    }
}
