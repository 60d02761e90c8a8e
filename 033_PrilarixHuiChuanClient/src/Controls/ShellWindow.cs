/*
 * Static helpers that host an IUserControlPopup in a JwWindowPopup and show it modally, plus
 * wrappers that forward to CustomProgress.Show. InitPopup sizes the popup to its content with a
 * minimum width of 320, caps its height and centres it on the owner, or on the screen when there
 * is no owner. It then passes the popup to control.Initialize before anything is shown. The dialog
 * methods return true only when ShowDialog returns true.
 */
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ShellWindow
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static JwWindowPopup InitPopup(string title, IUserControlPopup control, Window owner)
        {
            JwWindowPopup popup = new JwWindowPopup
            {
                Title = title,
                Content = control,
                SizeToContent = SizeToContent.WidthAndHeight,
                MinWidth = 320.0
            };
            // Read before the control's MaxHeight is cleared below, so a finite positive cap moves
            // from the control to the window.
            double maxHeight = ((UserControl)control).MaxHeight;
            if (!double.IsInfinity(maxHeight) && !double.IsNaN(maxHeight) && maxHeight > 0.0)
            {
                popup.MaxHeight = maxHeight;
            }
            else
            {
                // With no usable cap, the height is frozen at the first laid-out height, so the
                // window cannot later grow taller than it first opened.
                popup.Loaded += delegate
                {
                    popup.MaxHeight = popup.ActualHeight;
                };
            }
            if (owner == null)
            {
                popup.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
            else
            {
                popup.Owner = owner;
                popup.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            ((UserControl)control).MaxHeight = double.PositiveInfinity;
            // Initialize receives the popup after the owner and the height rules are set and
            // before ShowDialog runs.
            control.Initialize(popup);
            return popup;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool PopupShowDialog(string title, IUserControlPopup control, Window owner)
        {
            return InitPopup(title, control, owner).ShowDialog() == true;
        }

        // PopupShowDialog(title, control, owner, out data) (PlanCreateRules' group picker): the same dialog, giving the
        // data of the popup's last submitted result (UserControlPopup.Result).
        public static bool PopupShowDialog(string title, IUserControlPopup control, Window owner, out object data)
        {
            bool accepted = PopupShowDialog(title, control, owner);
            // Data is null when the control is not a UserControlPopup or has no Result.
            data = (control as UserControlPopup)?.Result?.Data;
            return accepted;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool PopupCustomShowDialog(string title, IUserControlPopup control, Window owner)
        {
            // Builds and shows the popup exactly as PopupShowDialog does.
            return InitPopup(title, control, owner).ShowDialog() == true;
        }

        // ShellWindow.ProgressDialogZero (EditManager): the progress popup, as ProgressRun shows it. The
        // fifth argument, always null in the calls, is taken as the owner window (a choice); the popup
        // finds its own owner.
        public static void ProgressDialogZero(Prilarix.Common.Progress progress, string title, string tip, System.Action<CustomProgress> aSubmitAction, Window owner = null, int nCloseWaitingTimer = 3)
        {
            CustomProgress.Show(progress, title, tip, aSubmitAction, nCloseWaitingTimer);
        }

        public static void ProgressDialogZero(string title, string tip, System.Action<CustomProgress> aSubmitAction)
        {
            // Creates a fresh Progress named with the title and fixes the close wait at 3.
            CustomProgress.Show(new Prilarix.Common.Progress(title), title, tip, aSubmitAction, 3);
        }
    }
}
