// Written because ExportHelper shows its progress through a Loading that the part lacks: the same
// dialog CommonHelper.ShowCustomProgress opens (a CustomProgress handed to the work, run off the UI
// thread), under the name the export calls; it opens it itself, so the export doesn't wait on CommonHelper.
using System;
using System.Windows;
using Prilarix.TouTiao.Client.Controls.Progress;

namespace Prilarix.TouTiao.Client.Common
{
    internal static class Loading
    {
        internal static void Show(string title, string tip, Action<CustomProgress> action, Window owner = null)
        {
            Prilarix.TouTiao.InvokeHelper.Invoke(() =>
            {
                var cprogress = new CustomProgress(tip);
                Prilarix.TouTiao.Helper.ThreadPoolHelper.Work(() => action?.Invoke(cprogress));
                Prilarix.TouTiao.Client.Controls.ShellWindow.PopupShowDialog(title, cprogress, owner ?? Application.Current.MainWindow);
            });
        }
    }
}
