// The progress popup of this client, which its command managers and screens name as
// Controls.Progress.CustomProgress and which no file held: written from its callers, after the
// sibling client's form (part 028 EditorHelper.ShowProgress and Controls/Progress/CustomProgress):
// the work runs on a pool thread while the popup shows its progress; the view is built in code.
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Progress
{
    public class CustomProgress : UserControlPopup
    {
        private readonly Prilarix.Common.Progress _progress;
        private readonly ProgressBar _bar = new ProgressBar { Height = 16, Minimum = 0, Maximum = 100, Margin = new Thickness(0, 8, 0, 8) };
        private readonly TextBlock _tip = new TextBlock { TextWrapping = TextWrapping.Wrap };
        private readonly TextBlock _counts = new TextBlock { Visibility = Visibility.Collapsed };
        private readonly Button _detail = new Button { Content = "查看详情", Visibility = Visibility.Collapsed, HorizontalAlignment = HorizontalAlignment.Left };
        private string _logPath;
        private volatile bool _finished;

        public CustomProgress(Prilarix.Common.Progress aProgress, string successTip)
        {
            _progress = aProgress;
            _tip.Text = successTip ?? "";
            var panel = new StackPanel { Margin = new Thickness(16), MinWidth = 320 };
            panel.Children.Add(_tip);
            panel.Children.Add(_bar);
            panel.Children.Add(_counts);
            panel.Children.Add(_detail);
            this.Content = panel;
            this.ButtonBar = false;
            _detail.Click += (s, e) =>
            {
                if (!string.IsNullOrEmpty(_logPath) && System.IO.File.Exists(_logPath))
                {
                    Process.Start(_logPath);
                }
            };
            // Closing the popup while the work still waits cancels it; the callers check IsCancel.
            this.CloseCancel += () =>
            {
                if (_progress != null && !_finished)
                {
                    _progress.IsCancel = true;
                }
            };
        }

        /// <summary>
        /// Runs the work on a pool thread and shows the popup until the work closes it. With a
        /// delay, the popup is not shown when the work ends within delayTime rounds of 1 ms.
        /// </summary>
        public static void Run(Prilarix.Common.Progress progress, string title, string successTip, Action<CustomProgress> action, Window owner = null, int delayTime = 0)
        {
            InvokeHelper.Invoke(delegate
            {
                var cprogress = new CustomProgress(progress, successTip);
                ThreadPoolHelper.Work(delegate
                {
                    action?.Invoke(cprogress);
                }, string.Empty);
                for (int i = 0; i < delayTime; i++)
                {
                    if (cprogress.IsFinished())
                    {
                        return;
                    }
                    Thread.Sleep(1);
                    DoEventHelper.DoEvent();
                }
                if (cprogress.IsFinished())
                {
                    return;
                }
                ShellWindow.PopupShowDialog(title, cprogress, owner ?? Application.Current?.MainWindow);
            }, null, false, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Run under the other names the screens and popups call it by (Show, ShowProcess, Start, ShowWindow,
        /// RunWorker); the forms without a Progress make one with the title.
        /// </summary>
        public static void Show(Prilarix.Common.Progress progress, string title, string successTip, Action<CustomProgress> action, Window owner = null, int delayTime = 0) => Run(progress, title, successTip, action, owner, delayTime);
        public static void ShowProcess(Prilarix.Common.Progress progress, string title, string successTip, Action<CustomProgress> action, Window owner = null, int delayTime = 0) => Run(progress, title, successTip, action, owner, delayTime);
        public static void Start(Prilarix.Common.Progress progress, string title, string successTip, Action<CustomProgress> action, Window owner = null, int delayTime = 0) => Run(progress, title, successTip, action, owner, delayTime);
        public static void ShowWindow(Prilarix.Common.Progress progress, string title, string successTip, Action<CustomProgress> action, Window owner = null, int delayTime = 0) => Run(progress, title, successTip, action, owner, delayTime);
        public static void ShowWindow(string title, string successTip, Action<CustomProgress> action, Window owner = null) => Run(new Prilarix.Common.Progress(title), title, successTip, action, owner);
        public static void RunWorker(Prilarix.Common.Progress progress, string title, string successTip, Action<CustomProgress> action, Window owner = null, int delayTime = 0) => Run(progress, title, successTip, action, owner, delayTime);
        public static void RunWorker(string title, string successTip, Action<CustomProgress> action) => Run(new Prilarix.Common.Progress(title), title, successTip, action);
        public static void Run(string title, string successTip, Action<CustomProgress> action) => Run(new Prilarix.Common.Progress(title), title, successTip, action);

        /// <summary>The export result under the name KeywordControl's export calls (five arguments).</summary>
        public void ExportResultEvent(int successCount, int failCount, string fileName, string title, string clicker)
        {
            ShowExportResult(successCount, failCount, fileName, title, clicker);
        }

        /// <summary>The step text of the running work (KeywordControl's export reports its steps so).</summary>
        public void SetTip(string aText)
        {
            this.Dispatcher.BeginInvoke(new Action(() => _tip.Text = aText ?? ""));
        }

        public bool IsFinished()
        {
            return _finished;
        }

        public override IResult ResultFilter()
        {
            return new Result<string>().Success();
        }

        public void ReportProgress(int progress, int allProgress)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                _bar.Maximum = allProgress;
                _bar.Value = progress;
            }));
        }

        /// <summary>The export form: the third count (rows written) is shown by the result.</summary>
        public void ReportProgress(int progress, int allProgress, int doneCount)
        {
            ReportProgress(progress, allProgress);
        }

        /// <summary>The end of the work under the name PlanControl, IdeaControl and GroupEdit call.</summary>
        public void Finish()
        {
            Close();
        }

        /// <summary>The export result under the name PlanControl and IdeaControl call (five arguments).</summary>
        public void ShowResult(int successCount, int failCount, string fileName, string title, string clicker)
        {
            ShowExportResult(successCount, failCount, fileName, title, clicker);
        }

        /// <summary>An export's end: the rows written, the rows not written and the file, which the detail link opens.</summary>
        public void ShowExportResult(int successCount, int failCount, string fileName, string title, string clicker)
        {
            ShowResult(successCount, failCount, fileName, clicker, true, string.Empty, title, true);
        }

        /// <summary>Ends the work and closes the popup (the callers also name it Complete, Completed and Ok).</summary>
        public void Close()
        {
            _finished = true;
            this.Dispatcher.BeginInvoke(new Action(() => this.Close(true)));
        }

        public void Complete()
        {
            Close();
        }

        public void Completed()
        {
            Close();
        }

        public void Ok()
        {
            Close();
        }

        /// <summary>The export result under the name GroupControl calls (five arguments).</summary>
        public void Output(int successCount, int failCount, string fileName, string title, string clicker)
        {
            ShowExportResult(successCount, failCount, fileName, title, clicker);
        }

        /// <summary>The end of the work under the names the edit and add popups call (as Close).</summary>
        // KeywordAdd's end of its work (EndWork): the dialog is closed, as the other end names do.
        public void EndWork() { Close(); }
        // GroupAdd's end of a finished copy: done, as Ok marks it.
        public void RunSuccess() { Ok(); }
        public void ReportProgressCompleted() { Close(); }
        public void ReportComplete() { Close(); }
        public void ReportProgressStatus() { Close(); }
        public void ReportEnd() { Close(); }
        public void ReportProgressFinish() { Close(); }
        // CrownStyleAdd closes the popup so when its add is done.
        public void _Close() { Close(); }
        // The export results under the names the crown screens call (five arguments), as Output.
        public void ReportComplete(int successCount, int failCount, string fileName, string title, string clicker) => ShowExportResult(successCount, failCount, fileName, title, clicker);
        public void SetPromptValue(int successCount, int failCount, string fileName, string title, string clicker) => ShowExportResult(successCount, failCount, fileName, title, clicker);
        public void CompleteExport(int successCount, int failCount, string fileName, string title, string clicker) => ShowExportResult(successCount, failCount, fileName, title, clicker);
        public void SetOnFinish() { Close(); }

        /// <summary>
        /// Ends the work and leaves the popup open with the two counts, the tip (or the title when
        /// the tip is empty) and, when showDetail is set and the log file exists, a link to it.
        /// </summary>
        public void ShowResult(int successCount, int failCount, string logPath, string clicker, bool isOk, string tip, string title, bool showDetail)
        {
            _finished = true;
            _logPath = logPath;
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                _bar.Value = _bar.Maximum;
                _tip.Text = string.IsNullOrEmpty(tip) ? title : tip;
                _counts.Text = string.Format("成功：{0}    失败：{1}", successCount, failCount);
                _counts.Visibility = Visibility.Visible;
                _detail.Visibility = showDetail && !string.IsNullOrEmpty(logPath) ? Visibility.Visible : Visibility.Collapsed;
            }));
        }
    }

    // GroupAdd's copy runs under DialogProgressControl.SetValue: the same run.
    internal static class DialogProgressControl
    {
        internal static void SetValue(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action) =>
            CustomProgress.Run(progress, title, tip, action);
    }
}
