/*
 * Shows a message through JwMessageBox with only an OK button and returns true when the result is
 * OK, otherwise false, never null.
 */
using System.Windows;
using Prilarix.Control;

namespace Prilarix.KuaiShou.Client.Common
{
	internal class MessageBoxHelper
	{
		internal static bool? ShowMessage(string message, string caption = "提示", bool option = false)
		{
			return new bool?(JwMessageBox.Show(message, caption, JwMessageBoxButton.OK) == MessageBoxResult.OK);
		}
	}
}
