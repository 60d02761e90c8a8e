using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls;

namespace Prilarix.HuiChuan.Client
{
    // The names ComponentFormControl gives the permission check and the progress popup.
    internal static partial class ProgressHelper
    {
        // ProgressHelper.CheckPermission() (ComponentFormControl): the editor permission check, which stays closed.
        internal static bool CheckPermission() => Prilarix.HuiChuan.Client.Common.EditorPermission.Check();

        // ProgressHelper.ProgressRunField(items, createTask, title, tip) (the same screen): one task per item behind
        // the progress popup, as TaskListProgressHepler.OpenProgress runs them.
        internal static IResult ProgressRunField(List<long> items, Func<long, Progress> createTask, string title, string tip) => TaskListProgressHepler.OpenProgress(items, createTask, title);

        // ProgressHelper.ProgressRunField(title, tip, action) (the same screen): the progress popup, as ProgressRun shows it.
        internal static void ProgressRunField(string title, string tip, Action<CustomProgress> aSubmitAction, System.Windows.Window owner = null, int delayTime = 0) => new Progress(title).ProgressRun(title, tip, aSubmitAction);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // progress.ShowComplete(count, failed, file, title, tip) (ComponentFormControl's export): the result, as OpenResult shows it.
        internal void ShowComplete(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}
