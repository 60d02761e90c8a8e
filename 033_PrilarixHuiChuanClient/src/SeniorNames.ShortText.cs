using System;
using System.Collections.Generic;
using Prilarix.Common;
using IResult = Prilarix.HuiChuan.Client.Controls.IResult;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    // BaseLog.Error(text, ex) (ComponentShortText): the client's log.
    internal static class BaseLog
    {
        internal static void Error(string message, Exception ex) => Client.Log.Logger.Error(message, ex);

        internal static void Error(string message) => Client.Log.Logger.Error(message);
    }

    // Runs (ComponentShortText): CanRun() is the sign-in check before each action (no part holds the
    // client's sign-in, so it refuses); Run runs one task per item behind the progress popup, as
    // TaskListProgressHepler.OpenProgress does; RunProgress is the progress popup, as OperationHelper.ShowCustomProgress opens it.
    internal static class Runs
    {
        internal static bool CanRun() => false;

        internal static IResult Run<T>(List<long> items, Func<long, Progress> createTask, string title, string tip) => Prilarix.HuiChuan.Client.TaskListProgressHepler.OpenProgress(items, createTask, title);

        internal static void RunProgress(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner, int delayTime) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action, owner, delayTime);
    }

    // IResultState.Success (ComponentShortText): the result state of a finished run.
    internal static class IResultState
    {
        internal const ResultState Success = ResultState.Success;
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // progress.ExportEnd(count, failed, file, title, tip) (ComponentShortText's export): the result, as OpenResult shows it.
        internal void ExportEnd(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }

    public partial class AutoEdit
    {
        // AutoEdit.GetControList() (ComponentShortText): the names of the editor's fields, as GetFileLabels lists them.
        public List<string> GetControList() => GetFileLabels();
    }
}
