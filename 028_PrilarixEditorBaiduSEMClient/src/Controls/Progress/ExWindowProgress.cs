// The modal progress window the command managers (ImportManager, ImportExportManager) open, which no
// file held: written from its callers; it hands on to the client's EditorHelper.ShowProgress, so the
// work runs on a pool thread and reports to the CustomProgress popup; ShowDialog returns when the
// popup is closed.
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
            Prilarix.Editor.BaiduSEM.Client.Bll.EditorHelper.ShowProgress(progress, title, sucessTip, action);
            return new ExWindowProgress();
        }
    }
}
