// The names the HuiChuan client's component short-label-chain screen (ComponentShortlabelchainControl) gives its
// sign-in check, log, task runs, message box, result state, url-type labels and edit-field names.
using System;
using System.Collections.Generic;
using Prilarix.Common;
using IResult = Prilarix.HuiChuan.Client.Controls.IResult;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    internal static class WorkHelper
    {
        // Sign-in stand-in: WorkHelper.IsSuccess() stops each action unless an account is signed in; no
        // part holds the client's sign-in, so it refuses, as SignedManager does.
        internal static bool IsSuccess() => SignedManager.SingnedAccountCount();

        // Work(items, createTask, title, tip): one task per item behind the progress popup, as
        // TaskListProgressHepler.OpenProgress runs them.
        internal static IResult Work(List<long> items, Func<long, Progress> createTask, string title, string tip) => Prilarix.HuiChuan.Client.TaskListProgressHepler.OpenProgress(items, createTask, title);

        // RunProgress(title, tip, action, owner, delay): the progress popup, as OperationHelper.ShowCustomProgress opens it.
        internal static void RunProgress(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner, int delayTime) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action, owner, delayTime);
    }

    // DLLog.Error(text[, ex]): the client's shared logger.
    internal static class DLLog
    {
        internal static void Error(string message) => Prilarix.HuiChuan.Client.Log.Logger.Error(message);

        internal static void Error(string message, Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(message, ex);
    }

    // logoWindow.Show(text, title, showCancel): the message box.
    internal static class logoWindow
    {
        internal static System.Windows.MessageBoxResult Show(string aText, string aTitle, bool aShowCancel) => Prilarix.Control.JwMessageBox.Show(aText, aTitle, aShowCancel);
    }

    // DLState.Success: the state of a result that succeeded, the client's Success.
    internal static class DLState
    {
        internal const ResultState Success = ResultState.Success;
    }

    // EConUrlType: the three link kinds whose label the screen appends to the titles of the numbered (_0, _1, _2)
    // columns; the labels are a choice.
    internal enum EConUrlType
    {
        [AttachBinderData("落地页")]
        site = 0,
        [AttachBinderData("展示")]
        show = 1,
        [AttachBinderData("监测")]
        track = 2,
    }

    // name.GetName() (the AutoEdit change events): an edit field's Cid is its name in AutoEdit.GetKeyList(), the key
    // of the screen's column map.
    internal static class EditFieldNames
    {
        internal static string GetName(this string cid) => cid;
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // progress.ExportShow(success, failed, file, title, tip) (ComponentShortlabelchainControl's export): the result,
        // as OpenResult shows it.
        internal void ExportShow(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}
