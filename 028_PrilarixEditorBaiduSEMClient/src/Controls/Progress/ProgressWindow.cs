using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Editor.BaiduSEM.Client.Bll;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ProgressWindow.OpenProgress(keys, key => new Progress { ... }), as IndustryUrlAdd saves its
    /// URLs (no part holds it): each key's progress run in parallel in the client's progress popup;
    /// the result is Success when every one ended in success, else Fail.
    /// </summary>
    internal static class ProgressWindow
    {
        /// <summary>QuickAction's ProgressWindow.Instance.Show() before the paste dialog: the client's task list.</summary>
        internal static readonly TaskListWindow Instance = new TaskListWindow();

        internal sealed class TaskListWindow
        {
            /// <summary>Opens the task list, as DownloadMulti does (the hook MainControl sets).</summary>
            internal void Show() => QuaveNor.Ellanix.V4.HistoryTask.OpenHistoryTasks?.Invoke();
        }

        // AccountDayReport's export: Work(title, tip, action), the job in the client's progress popup.
        internal static void Work(string title, string tip, Action<Progress.CustomProgress> action) =>
            Progress.ProgressHelper.ShowProgress(title, tip, action);

        internal static Result<object> OpenProgress<T>(List<T> keys, Func<T, Prilarix.Common.Progress> makeProgress)
        {
            var progress = new Prilarix.Common.Progress(string.Empty, null);
            int failed = 0;
            EditorHelper.ShowProgress(progress, string.Empty, string.Empty, custom =>
            {
                Parallel.ForEach(keys, key =>
                {
                    var item = makeProgress(key);
                    item.Run(progress);
                    if (item.State != Prilarix.Common.ProgressState.Success) Interlocked.Increment(ref failed);
                });
                custom.Complete();
            });
            var result = new Result<object>();
            return failed == 0 ? result.Success() : result.Fail();
        }
    }
}
