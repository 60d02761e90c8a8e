// The names the HuiChuan client's component short-chain screen (ComponentShortChainControl) gives its sign-in check,
// task runs and export result.
using System;
using System.Collections.Generic;
using Prilarix.Common;
using IResult = Prilarix.HuiChuan.Client.Controls.IResult;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    // Sign-in stand-in: SignedManager.SingnedAccountCount() (ComponentShortChainControl) stops each action
    // unless signed accounts are counted; no part holds the client's sign-in, so it refuses.
    internal static class SignedManager
    {
        internal static bool SingnedAccountCount() => false;
    }

    // MultTaskHelper (the same screen): DoRun(items, createTask, title), one task per item behind the progress popup, as
    // TaskListProgressHepler.OpenProgress runs them; StartRun(title, tip, action), the progress popup, as
    // OperationHelper.ShowCustomProgress opens it.
    internal static class MultTaskHelper
    {
        internal static IResult DoRun(List<long> items, Func<long, Progress> createTask, string title) => Prilarix.HuiChuan.Client.TaskListProgressHepler.OpenProgress(items, createTask, title);
        internal static void StartRun(string title, string tip, Action<CustomProgress> action) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // progress.UpdateStatisticsText(success, failed, file, title, tip) (ComponentShortChainControl's export): the
        // result, as OpenResult shows it.
        internal void UpdateStatisticsText(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}
