// The names the HuiChuan client's component long-chain screen (ComponentLongChainControl) gives its sign-in check,
// log, task runs and export result.
using System;
using System.Collections.Generic;
using log4net;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ShellWindow
    {
        // Sign-in stand-in: ShellWindow.CheckHasLogined() (ComponentLongChainControl) stops each action unless
        // an account is signed in; no part holds the client's sign-in, so it refuses, as SignedManager does.
        internal static bool CheckHasLogined() => Prilarix.HuiChuan.Client.Controls.Component.SignedManager.SingnedAccountCount();

        // RunProgress(items, createTask, title, tip): one task per item behind the progress popup, as
        // TaskListProgressHepler.OpenProgress runs them.
        internal static IResult RunProgress(List<long> items, Func<long, Progress> createTask, string title, string tip) => Prilarix.HuiChuan.Client.TaskListProgressHepler.OpenProgress(items, createTask, title);

        // ShowCustomProgress(title, tip, action, owner, delay): the progress popup, as OperationHelper.ShowCustomProgress opens it.
        internal static void ShowCustomProgress(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner, int delayTime) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action, owner, delayTime);
    }

    public partial class CustomProgress
    {
        // progress.ReportFinish(success, failed, file, title, tip) (the screen's export): the result, as OpenResult shows it.
        internal void ReportFinish(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    internal static class ComponentLongChainLog
    {
        // this.Logger() (the screen's error log): the client's shared logger.
        internal static ILog Logger(this ComponentLongChainControl control) => Prilarix.HuiChuan.Client.Log.Logger;
    }
}
