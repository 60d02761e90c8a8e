/*
 * Wraps an IExUserControlPopup in a JwWindowPopup and shows it modally. Popup builds the window,
 * moves the control's MaxHeight onto the window, and centers it on the screen or on the owner. It
 * then hands the window to the control before ShowDialog runs. Both public methods share that path
 * and return true only when the dialog result is true.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using log4net;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 程序外壳工具
    /// </summary>
    public class ExShellWindow
    {
        #region 弹出

        [MethodImpl(MethodImplOptions.NoInlining)]
        static JwWindowPopup Popup(string title, IExUserControlPopup control, Window owner)
        {
            var popup = new JwWindowPopup()
            {
                Title = title,
                Content = control,
                MinWidth = 320,
                SizeToContent = SizeToContent.WidthAndHeight,
            };

            // A finite positive MaxHeight on the control caps the window; otherwise the cap is
            // fixed at the first measured height once the window loads.
            double maxHeight = ((UserControl)control).MaxHeight;
            if (!double.IsInfinity(maxHeight) && !double.IsNaN(maxHeight) && maxHeight > 0)
            {
                popup.MaxHeight = maxHeight;
            }
            else
            {
                popup.Loaded += (sender, e) => popup.MaxHeight = popup.ActualHeight;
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

            //外部的高度限制是在XAML当中限制的，在这里要恢复原来的高度设置
            ((UserControl)control).MaxHeight = double.PositiveInfinity;

            // Runs last, after the window is configured and the control's own height limit is
            // cleared.
            control.Initialize(popup);
            return popup;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool PopupShowDialog(string title, IExUserControlPopup control, Window owner)
        {
            var popup = Popup(title, control, owner);
            // A null dialog result counts as false.
            return popup.ShowDialog() == true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool PopupCustomShowDialog(string title, IExUserControlPopup control, Window owner)
        {
            var popup = Popup(title, control, owner);
            return popup.ShowDialog() == true;
        }

        #endregion 弹出
    }
}
