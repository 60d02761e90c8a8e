/*
 * Shows a message in a JwMessageBox with only an OK button and reports whether it was
 * acknowledged.
 */
using Prilarix.Control;
using System.Runtime.CompilerServices;
using System.Windows;

namespace MessageDialogs
{
  internal class MessageBoxHelper
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool? ShowConfirm(
      string message,
      string caption = "提示",
      bool option = false)
    {
      // Yields true for OK and false for any other result, so the nullable return is never null.
      return new bool?(JwMessageBox.Show(message, caption, JwMessageBoxButton.OK) == MessageBoxResult.OK);
    }
  }
}
