/*
 * Builds and shows modal popups that host IUserControlPopup controls. CreatePopup sizes the window
 * to its content, sets a minimum width of 320 and limits its height, centres it on the owner or on
 * the screen, and then calls Initialize. PopupShowDialog shows the result and turns a null dialog
 * result into false. PopupShowMessageBox passes its arguments to JwMessageBox.
 */
using Prilarix.Control;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls
{
    public class ShellWindow
    {
        // The log the 065 screens write to as ShellWindow.Logger: the common public log.
        public static log4net.ILog Logger => Prilarix.Common.Log.publicLog;

        private static JwWindowPopup CreatePopup(string title, Interface.IUserControlPopup control, Window owner)
        {
            var popup = new JwWindowPopup()
            {
                Title = title,
                Content = control,
                SizeToContent = SizeToContent.WidthAndHeight
            };

            popup.MinWidth = 320;
            // The control must derive from UserControl, or this cast throws. Its MaxHeight is read
            // here because it is reset to infinity further down.
            double num = ((UserControl)control).MaxHeight;
            if (double.IsInfinity(num) == false && double.IsNaN(num) == false && num > 0)
            {
                popup.MaxHeight = num;
            }
            else
            {
                // With no usable limit, the height after the first layout becomes the cap; for
                // example, if the content first lays out at 500 px, the popup cannot grow past
                // 500.
                popup.Loaded += (sender, e) =>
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

            // Initialize receives the popup only after size, owner and placement are set.
            control.Initialize(popup);

            return popup;
        }

        public static bool PopupShowDialog(string title, Interface.IUserControlPopup control, Window owner)
        {
            var popup = CreatePopup(title, control, owner);

            return popup.ShowDialog() ?? false;
        }

        // 065 ModuleCopyGroup's message popup: the TouTiao message box (with or without cancel).
        public static MessageBoxResult PopupShowMessageBox(string text, string title, bool showCancel)
            => JwMessageBox.Show(text, title, showCancel);
    }
}
