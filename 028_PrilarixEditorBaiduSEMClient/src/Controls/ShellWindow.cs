/*
 * Wraps a popup user control in a modal JwWindowPopup window and shows it. Popup sets the title,
 * content, minimum width, height limit and start position, then hands the window to the control's
 * Initialize; both public methods build the window this way and block on ShowDialog.
 */
using Prilarix.Control;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 帮助类
    /// </summary>
    public partial class ShellWindow
    {
        private static JwWindowPopup Popup(string title, IUserControlPopup control, Window owner)
        {
            var popup = new JwWindowPopup
                        {
                            Title = title,
                            Content = control,
                            SizeToContent = System.Windows.SizeToContent.WidthAndHeight
                        };
             popup.MinWidth = 320d;
            // A finite positive MaxHeight on the control becomes the window's limit; otherwise the
            // window's first loaded height becomes its limit.
            double maxHeight = ((UserControl)control).MaxHeight;
            if (!(double.IsInfinity(maxHeight) || double.IsNaN(maxHeight)) && maxHeight > 0)
            {
                popup.MaxHeight = maxHeight;
            }
            else
            {
                popup.Loaded += (sender, e) =>
                {
                    popup.MaxHeight = popup.ActualHeight; //解决日期控件要显示完全的BUG
                };
            }
            if (owner==null)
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
            var popup = ShellWindow.Popup(title, control, owner);
            // ShowDialog returns a nullable bool, so both false and null give false.
            return popup.ShowDialog()==true;
        }

        public static bool PopupCustomShowDialog(string title, IUserControlPopup control, Window owner)
        {
            var popup = ShellWindow.Popup(title, control, owner);
            return popup.ShowDialog() == true; 
        }
    }
}
