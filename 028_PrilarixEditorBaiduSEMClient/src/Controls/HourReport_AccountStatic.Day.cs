// The report-wide day text HourReport_AccountStatic's rows read (GetDay), which the screen keeps as its
// export title's date range (DateRangeText).
using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class HourReport_AccountStatic
    {
        internal static Func<string> GetDay => DateRangeText;
    }
}
