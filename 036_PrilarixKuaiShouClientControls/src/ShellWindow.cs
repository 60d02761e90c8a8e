// ShellWindow and MTaskProgressTip of the KuaiShou client, as they stood at the end of ReportControl.xaml.cs:
// the popup host that the client's screens call (ShellWindow.PopupShowDialog with the client's own popups) stands
// here on its own, so that it builds while ReportControl waits on the report download (008 MyDownload).
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;

namespace Prilarix.KuaiShou.Client.Controls
{
	public class ShellWindow
	{
		private static JwWindowPopup _PopupShowDialog(string title, IUserControlPopup control, Window owner)
		{
			JwWindowPopup popup = new JwWindowPopup
			{
				Title = title,
				Content = control,
				SizeToContent = SizeToContent.WidthAndHeight
			};
			popup.MinWidth = 320;
			// A MaxHeight that is infinite, NaN or zero means the control set no limit. In that
			// case the popup's first laid-out height becomes its ceiling, so later content growth
			// scrolls instead of enlarging the window.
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
			// A null dialog result counts as false, so callers only see true when the dialog was
			// confirmed.
			return _PopupShowDialog(title, control, owner).ShowDialog() ?? false;
		}
	}

	public class MTaskProgressTip
	{
		public int Sucessed { get; set; }
		public int Failed { get; set; }
		public int Ignore { get; set; }
	}
}
