// The tool-bar margins that the screens' views put in their buttons' Tag (039 PlanControl.xaml:
// {x:Static control:JwControlManager.ControlBtnMargin} and the button-box forms), which no part holds.
// The values are a choice: the spacing the 039 GroupControl tool bar gives its buttons.
using System.Windows;

namespace Prilarix.Control
{
    public static class JwControlManager
    {
        public static readonly Thickness ControlBtnMargin = new Thickness(0, 0, 10, 0);

        public static readonly Thickness ControlBtnBoxMargin = new Thickness(0, 0, 10, 0);

        public static readonly Thickness ControlBtnBoxItemMargin = new Thickness(0);
    }
}
