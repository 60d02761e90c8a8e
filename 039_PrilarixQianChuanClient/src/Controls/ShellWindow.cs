/*
 * Hosts an IUserControlPopup in a JwWindowPopup and shows it as a modal dialog. The window is
 * sized to its content, with a height limit taken from the control, and is centred on the owner or
 * on the screen. The result is true only when the dialog reports true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.QianChuan.Client.Controls.Interface;
using System.Windows.Threading;
using QuaveNor;
using Prilarix.Control;

namespace Prilarix.QianChuan.Client.Controls
{
    public class ShellWindow
    {
        static JwWindowPopup Initializer(string title,IUserControlPopup control, Window owner)
        {
            JwWindowPopup popup = new JwWindowPopup()
            {
                Title = title,
                Content = control,
                SizeToContent = SizeToContent.WidthAndHeight,
            };
            popup.MinWidth = 320;
            // A control without its own usable MaxHeight caps the window at the height it first
            // loads with. Otherwise the control's MaxHeight becomes the window limit.
            double height = ((UserControl)control).MaxHeight;
            if (Double.IsInfinity(height) || Double.IsNaN(height) || height <= 0)
            {
                popup.Loaded += (sender, e) => {
                    popup.MaxHeight = popup.ActualHeight;
                };
            }
            else popup.MaxHeight = height;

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
        /// <summary>
        /// 弹出一个窗口,控件IUserControlPopup采用JwWindowPopup窗体
        /// </summary>
        public static bool PopupShowDialog(string title, IUserControlPopup control, Window owner)
        {
            JwWindowPopup popup = Initializer(title,control, owner);
            // A null dialog result counts as false.
            return popup.ShowDialog() ?? false;
        }
      
    }
}
