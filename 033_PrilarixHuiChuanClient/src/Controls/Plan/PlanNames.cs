// Names the plan add, create and edit popups (Plan/NewPlanAdd, PlanAdd, PlanCreateControl, PlanEditControl) call
// that no file holds, written from those calls: the schedule's open-ended end date under their names (handing on to
// ModuleSchedule's _UnlimitDate), the default conversion item keys, the delivery-mode and create-mode keys, the
// automatic cpc bid, and the client log under the name Log.xLog.
using log4net;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleSchedule
    {
        // NewPlanAdd's, PlanAdd's, PlanCreateControl's and PlanEditControl's end date for a new plan: the open-ended date.
        internal static System.DateTime Undetermined => _UnlimitDate;
        internal static System.DateTime EndDateSpecial => _UnlimitDate;
        internal static System.DateTime ForewerDateTime => _UnlimitDate;
        internal static System.DateTime MDate => _UnlimitDate;
    }

    public partial class ModuleConvert
    {
        // PlanAdd's default conversion item in the app, link and app-store groups: no key shown; empty, no item
        // preselected, as PlanCreateControl writes at the same step (a choice).
        internal const string DefTitleConvertInvite = "";
        internal const string DefTitleConvertLink = "";
        internal const string DefTitleConvertEnterAppStore = "";
    }

    internal static partial class Define
    {
        // PlanAdd's delivery-mode keys: the common (targeting) and the search mode. No values shown: "1" and "2",
        // the search one being the key PlanCreateControl's search branch reads as 2 (a choice).
        internal static class Type
        {
            internal const string Common = "1";
            internal const string Search = "2";
        }
    }

    // PlanCreateControl's create-mode keys (delivery mode and name type): the local and the one-click create.
    // No values shown: "1" and "2", the one-click one being the key its RSA branch reads as 2 (a choice).
    internal static class HuichuanConst
    {
        internal const string LocalCreate = "1";
        internal const string OneClickCreate = "2";
    }

    // NewPlanAdd's cpc bid when the creative gives none: no value shown; empty, which Mapper sends as no cpc bid (a choice).
    internal static class AppConst
    {
        internal const string AutoBid = "";
    }
}

namespace Prilarix.HuiChuan.Client
{
    internal static partial class Log
    {
        // PlanCreateControl's name for the same log (Log.xLog.Error).
        internal static ILog xLog => Logger;
    }
}
