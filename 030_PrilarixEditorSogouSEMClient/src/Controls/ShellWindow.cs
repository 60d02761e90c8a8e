/*
 * Shows an IUserControlPopup inside a modal JwWindowPopup that is sized to its content and centred
 * over the owner window, or over the screen when there is no owner.
 */
using Prilarix.Control;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
	public class ShellWindow
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static JwWindowPopup Popup(string title, IUserControlPopup control, Window owner)
		{
			JwWindowPopup popup = new JwWindowPopup
			{
				Title = title,
				Content = control,
				SizeToContent = SizeToContent.WidthAndHeight
			};
			// A finite, positive MaxHeight on the control moves to the popup; otherwise the popup
			// is capped at its height when first loaded. The control's own cap is then lifted so
			// that only the popup limits it.
			popup.MinWidth = 320.0;
			double maxHeight = ((UserControl)control).MaxHeight;
			bool flag = !double.IsInfinity(maxHeight) && !double.IsNaN(maxHeight) && maxHeight > 0.0;
			if (flag)
			{
				popup.MaxHeight = maxHeight;
			}
			else
			{
				popup.Loaded += delegate (object sender, RoutedEventArgs e)
				{
					popup.MaxHeight = popup.ActualHeight;
				};
			}
			bool flag2 = owner == null;
			if (flag2)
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool PopupShowDialog(string title, IUserControlPopup control, Window owner)
		{
			// A null dialog result counts as false.
			return ShellWindow.Popup(title, control, owner).ShowDialog().GetValueOrDefault();
		}
	}
}
