// The names the HuiChuan client's hot-guide component screen (ComponentHotGuideControl) gives its permission
// check, tip box, export and paste progress and the export's result.
using System;
using System.Collections.Generic;
using Prilarix.Common;
using IResult = Prilarix.HuiChuan.Client.Controls.IResult;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    internal static class StaticHelper
    {
        // StaticHelper.IsCanRunCommand() (each action of the screen): the editor permission the sign-in gave,
        // which stays closed, as ControlCommonHelper.CheckPermission asks it.
        internal static bool IsCanRunCommand() => Prilarix.HuiChuan.Client.Common.EditorPermission.Check();

        // StaticHelper.Driver_ProgressWork(title, tip, action, owner, delay) (the screen's export): the progress
        // popup, as OperationHelper.ShowCustomProgress opens it.
        internal static void Driver_ProgressWork(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action, owner, delayTime);

        // StaticHelper.Driver_Progress(items, createTask, title) (the screen's paste): one task per item behind
        // the progress popup, as TaskListProgressHepler.OpenProgress runs them.
        internal static IResult Driver_Progress(List<long> items, Func<long, Progress> createTask, string title) => Prilarix.HuiChuan.Client.TaskListProgressHepler.OpenProgress(items, createTask, title);
    }

    // ToastPopup.ShowTips(text, caption, showCancel) (the screen's "nothing selected" tip): the message box.
    internal static class ToastPopup
    {
        internal static bool? ShowTips(string content, string title, bool showCancel) => MessageHelper.ShowConfirm(content, title, showCancel);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // progress.StopProgress(success, failed, file, title, tip) (ComponentHotGuideControl's export): the result,
        // as OpenResult shows it.
        internal void StopProgress(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    // EPlanSpeed (the editor panel's text for a binding list with no id, (EPlanSpeed)0): no file declares it or
    // shows its texts, so the one member the screen reads, shown by its name (a choice).
    internal enum EPlanSpeed
    {
        None = 0,
    }
}
