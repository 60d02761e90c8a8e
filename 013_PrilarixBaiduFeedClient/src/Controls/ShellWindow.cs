namespace Prilarix.Baidu.Feed.Client.Controls
{
	using System.Windows;

	using Prilarix.Common;
	using Prilarix.Control;

	public class ShellWindow
	{
		#region 内部方法

		private static JwWindowPopup Popup(string title, IUserControlPopup control, Window owner)
		{
			var popup = new JwWindowPopup
			{
				Title = title,
				Content = control,
				SizeToContent = System.Windows.SizeToContent.WidthAndHeight
			};
			popup.MinWidth = 320;

			// A positive finite MaxHeight on the control caps the popup, so the content scrolls
			// instead of the window growing past it.
			var maxHeight = ((System.Windows.Controls.UserControl)control).MaxHeight;
			if (!double.IsInfinity(maxHeight) && !double.IsNaN(maxHeight) && maxHeight > 0)
			{
				popup.MaxHeight = maxHeight;
			}
			else
			{
				// With no usable cap, the height the popup opens at after sizing to content
				// becomes its ceiling.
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

			((System.Windows.Controls.UserControl)control).MaxHeight = double.PositiveInfinity;
			control.Initialize(popup);
			return popup;
		}

		#endregion

		#region 模态

		public static bool PopupShowDialog(string title, IUserControlPopup control, Window owner)
		{
			// A null dialog result, such as closing without a choice, counts as false.
			return Popup(title, control, owner).ShowDialog().GetValueOrDefault();
		}

		public static bool PopupCustomShowDialog(string title, IUserControlPopup control, Window owner)
		{
			return Popup(title, control, owner).ShowDialog().GetValueOrDefault();
		}

		#endregion

		/// <summary>A message (GroupControl's "choose a row" tips), with a cancel button beside OK when asked; shows it through JwMessageBox and answers whether OK was chosen.</summary>
		public static bool ShowMessage(string text, string title, bool show_cacel = true)
		{
			return JwMessageBox.Show(text, title, show_cacel) == MessageBoxResult.OK;
		}

		/// <summary>A message with one button (AccountControl's "choose a row" tips); shows it through JwMessageBox.</summary>
		public static void PopupShowAlert(string title, string text)
		{
			JwMessageBox.Show(text, title);
		}
	}
}
