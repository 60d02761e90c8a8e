/*
 * Picks a report's date range: None is -1, so Custom is 0 and the preset ranges from Today through
 * PreMonth take 1 to 7.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

using Microsoft;
using System.Runtime.CompilerServices;

namespace Prilarix.TouTiao.Model
{
    public enum EReportDateType
    {
        None = -1,
        Custom,
        Today,
        Yestoday,
        ThreeDays,
        SevenDays,
        ThirtyDays,
        PreWeek,
        PreMonth,
    }
}
