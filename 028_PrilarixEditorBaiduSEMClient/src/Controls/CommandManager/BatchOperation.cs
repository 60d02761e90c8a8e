using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Editor.BaiduSEM.Client.Bll;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager
{
    using Progress = Prilarix.Common.Progress;

    /// <summary>
    /// BatchOperation.RunParallel(accounts, account => new Progress { ... }, title, tip), as
    /// RestoreManager's URL and oCPC restores call it (no part holds it): one progress window over
    /// the accounts, each account's progress run in parallel under it, the bar moving per account.
    /// </summary>
    internal static class BatchOperation
    {
        internal static void RunParallel<T>(List<T> keys, Func<T, Progress> makeProgress, string title, string tip)
        {
            var progress = new Progress(title, null);
            EditorHelper.ShowProgress(progress, title, tip, custom =>
            {
                int done = 0;
                custom.ReportProgress(0, keys.Count);
                Parallel.ForEach(keys, key =>
                {
                    if (progress.IsCancel) return;
                    makeProgress(key).Run(progress);
                    custom.ReportProgress(Interlocked.Increment(ref done), keys.Count);
                });
                custom.Complete();
            });
        }

        /// <summary>
        /// keys.Process(key => new Progress { ... }) (CopyManager's industry-URL copy): each key's
        /// progress run, in parallel, with no window; returns once all are done.
        /// </summary>
        internal static void Process<T>(this List<T> keys, Func<T, Progress> makeProgress)
        {
            Parallel.ForEach(keys, key => makeProgress(key).Run());
        }
    }
}
