// The modal progress window the command managers (ImportManager, ImportExportManager) open, which no
// file held: written from its callers, in the form of the client's EditorHelper.ShowProgressDialog.
// The work runs on a pool thread and reports to the CustomProgress popup; ShowDialog returns when
// the popup is closed.
using System;
using System.Windows;
using System.Windows.Threading;
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Progress
{
    public class ExWindowProgress
    {
        private ExWindowProgress()
        {
        }

        public static ExWindowProgress ShowDialog(Prilarix.Common.Progress progress, string title, string sucessTip, Action<CustomProgress> action)
        {
            ExWindowProgress window = new ExWindowProgress();
            InvokeHelper.Invoke(new Action(delegate
            {
                CustomProgress cprogress = new CustomProgress(progress, sucessTip);
                ThreadPoolHelper.Work(new Action(delegate
                {
                    if (action != null)
                    {
                        action(cprogress);
                    }
                }), string.Empty);
                ShellWindow.PopupShowDialog(title, cprogress, Application.Current.MainWindow);
            }), null, true, DispatcherPriority.Normal);
            return window;
        }
    }
}
