using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Progress
{
    /// <summary>
    /// PlanControl's export popup (RecordCustomExportControl.Show(title, operate, body, tip)): the body
    /// runs in the client's progress popup and reports (percent done, rows written); when it returns,
    /// the popup shows the rows written.
    /// </summary>
    internal static class RecordCustomExportControl
    {
        internal static void Show(string aTitle, string aOperate, Action<Action<int, int>> aBody, string aSuccessTip)
        {
            var progress = new Prilarix.Common.Progress(aTitle);
            App.Funcs.RunProgress(progress, aTitle, aOperate, p =>
            {
                int rows = 0;
                p.ReportProgress(0, 100);
                aBody((percent, count) =>
                {
                    rows = count;
                    p.ReportProgress(percent, 100);
                });
                p.ReportExecFinished(rows, 0, string.Empty, aOperate, aSuccessTip ?? string.Empty);
            });
        }
    }
}
