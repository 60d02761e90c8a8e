// The enum filter lists that the grid cells' views name as converter parameters (039 PlanControl.xaml's
// ROI-goal cell: {x:Static exControl:ExGridDataFilterManager.RoiGoal}), which no part holds. Like the
// client's EnumFilterManager status lists, the ROI-goal list starts empty: no file shows its items.
using System.Collections.Generic;
using Prilarix.Control;

namespace Prilarix.ExControl
{
    public static class ExGridDataFilterManager
    {
        public static readonly List<MEnumFilterItem> RoiGoal = new List<MEnumFilterItem>();
    }
}
