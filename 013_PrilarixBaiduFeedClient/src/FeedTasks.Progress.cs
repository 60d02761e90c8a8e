using System;
using System.Windows;
using Prilarix.Baidu.Feed;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using InvokeHelper = Prilarix.Control.InvokeHelper;

// The progress dialog of FeedTasks, moved word for word out of FeedTasks.cs (which waits on the
// Baidu feed download): the online edit popups start their work through it.
internal partial class FeedTasks
{
    /// <summary>
    /// 提交
    /// </summary>
    internal static void RunWithProgressDialog(string title, string sucessTip, Action<CustomProgress> action, Window ownerWindow = null)
    {
        // Marshalled to the UI thread so the dialog and CustomProgress are created there, while
        // action runs on a pool thread.
        InvokeHelper.Invoke(() =>
        {
            var cprogress = new CustomProgress(sucessTip);
            ThreadPoolHelper.Work(() =>
            {
                // action must report through cprogress, since the dialog only closes as the
                // progress reports it.
                action?.Invoke(cprogress);
            }, "");
            // ownerWindow is not read; the dialog is always owned by the main window.
            ShellWindow.PopupShowDialog(title, cprogress, Application.Current.MainWindow);
        });
    }
}
