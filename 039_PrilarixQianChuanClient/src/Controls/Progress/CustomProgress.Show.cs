// CustomProgress.ShowProgress, as ExportHelper calls it: opens the progress popup with the given title
// and tip and runs the job on the thread pool with the popup to report to; in the same form as this
// client's TaskDialogHelper.ShowCustomProgress.
using System;
using System.Windows;
using Prilarix.QianChuan.Helper;

namespace Prilarix.QianChuan.Client.Controls.Progress
{
    public partial class CustomProgress
    {
        internal static void ShowProgress(string title, string tip, Action<CustomProgress> action)
        {
            Prilarix.QianChuan.InvokeHelper.Invoke(() =>
            {
                var customProgress = new CustomProgress();
                customProgress.TextBlock_Tip.Text = tip;
                ThreadPoolHelper.Work(() =>
                {
                    action?.Invoke(customProgress);
                }, "");

                ShellWindow.PopupShowDialog(title, customProgress, Application.Current.MainWindow);
            });
        }
    }
}
