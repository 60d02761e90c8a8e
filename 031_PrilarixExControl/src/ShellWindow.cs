/*
 * Shows an IUserControlPopup modally inside a JwWindowPopup that sizes to its content, is at least
 * 320 wide and centres on its owner or on the screen. The control's own MaxHeight, when finite and
 * positive, caps the window; otherwise the height first laid out on load does. The control's limit
 * is then lifted and Initialize gets the popup before it is shown.
 */
using Prilarix.Control;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.ExControl
{
    public class ShellWindow
    {
        private static JwWindowPopup Popup(string title, IUserControlPopup control, Window owner)
        {
            JwWindowPopup popup = new JwWindowPopup
            {
                Title = title,
                Content = control,
                SizeToContent = SizeToContent.WidthAndHeight
            };
            popup.MinWidth = 320;
            // The control must derive from UserControl, or this cast throws InvalidCastException.
            double maxHeight = ((UserControl)control).MaxHeight;
            if (!double.IsInfinity(maxHeight) && !double.IsNaN(maxHeight) && maxHeight > 0)
            {
                popup.MaxHeight = maxHeight;
            }
            else
            {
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
            control.Initialize(popup);

            return popup;
        }

        public static bool PopupShowDialog(string title, IUserControlPopup control, Window owner)
        {
            // A null dialog result counts as false.
            return Popup(title, control, owner).ShowDialog() == true;
        }

        public static bool PopupCustomShowDialog(string title, IUserControlPopup control, Window owner)
        {
            return Popup(title, control, owner).ShowDialog() == true;
        }
    }
}
