// The report-wide day text BaseReport_IdeaStatic's rows read (DayProvider), which the screen keeps as its
// export title's date range (_getStatisPeriod).
using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class BaseReport_IdeaStatic
    {
        internal static Func<string> DayProvider => _getStatisPeriod;
    }
}
