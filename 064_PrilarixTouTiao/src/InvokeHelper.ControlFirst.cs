using System;
using System.Windows.Threading;

namespace Prilarix.TouTiao
{
    public partial class InvokeHelper
    {
        // The control-first form (065 SmartAddStrategyList: control, action, method name): posts the action
        // to the control's dispatcher, as the action-first form does without running it inline.
        public static void BeginInvoke(DispatcherObject aControl, Action aAction, string aMethodName = "")
        {
            BeginInvoke(aAction, aControl, false);
        }
    }
}
