using System;
using System.Windows;
using Prilarix.Baidu.Feed.Client.Controls.Progress;

namespace Prilarix.Baidu.Feed.Client.ProgressRunner
{
    /// <summary>
    /// The progress dialog the online edit popups start their work with (title, the work on a pool
    /// thread reporting to the dialog, the owner window); each popup calls it by its own name, and
    /// all hand on to FeedTasks.RunWithProgressDialog.
    /// </summary>
    internal static class ProgressRunner
    {
        internal static void Run(string title, Action<CustomProgress> action, Window owner = null) => FeedTasks.RunWithProgressDialog(title, "", action, owner);
        internal static void ProgressBarBlock(string title, Action<CustomProgress> action, Window owner = null) => Run(title, action, owner);
        internal static void AddCustomUI(string title, Action<CustomProgress> action, Window owner = null) => Run(title, action, owner);
        internal static void Work(string title, Action<CustomProgress> action, Window owner = null) => Run(title, action, owner);
        internal static void CreateProgress(string title, Action<CustomProgress> action, Window owner = null) => Run(title, action, owner);
        internal static void Start(string title, Action<CustomProgress> action, Window owner = null) => Run(title, action, owner);
        internal static void Invoke(string title, Action<CustomProgress> action, Window owner = null) => Run(title, action, owner);
    }
}
