// The names the task popup (TaskProgress) and AccountControl use that no part holds, written from them: the toasts
// when there is no error log (ToastHelper.ShowInformation with a ToastType), shown in the suite's
// message box; and the key of the progress step whose Tag carries the task total, which is the
// selection step TaskDialogHelper tags with SelectKeyTaskKey (its Tag is { total, selection }).
using Prilarix.Control;

namespace Prilarix.QianChuan.Client.Controls.Custom
{
    internal enum ToastType
    {
        Info = 0,
    }

    internal static class ToastHelper
    {
        internal static void ShowInformation(string message, ToastType type, bool autoClose)
        {
            JwMessageBox.Show(message);
        }
    }

    /// <summary>
    /// The toast AccountControl shows a hint in (myToast.Show(message, title, autoClose)): the same
    /// message box.
    /// </summary>
    internal class Toast
    {
        internal void Show(string message, string title, bool autoClose)
        {
            JwMessageBox.Show(message, title);
        }
    }

    internal static class ProgressNames
    {
        internal static string Err_Log => global::Prilarix.QianChuan.Client.Tasks.TaskDialogHelper.SelectKeyTaskKey;
    }
}
