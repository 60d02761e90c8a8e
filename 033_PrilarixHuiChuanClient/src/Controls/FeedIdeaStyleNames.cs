// The names FeedIdeaControl's style screens (Idea_SmallPic/ThreePic) give the column save, the menu permission
// check, the warning box and the progress popup, handing on to what the client has (ColumnConfigHelper's save,
// EditorPermission, JwMessageBox, OperationHelper.ShowCustomProgress).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Helpers;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    // ViewHelper (Idea_SmallPicControl): the column save, the permission check (it stays closed, RULINGS 6) and the export progress.
    internal static class ViewHelper
    {
        internal static void ResetColumnAndSave(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);

        internal static bool HasMenuAuthority() => EditorPermission.Check();

        internal static void StartCustomProgress(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action, owner, delayTime);
    }

    // SingleUserInstance.Default (Idea_BigPicControl): the column save, the permission check (it stays closed,
    // RULINGS 6) and the export progress.
    internal sealed class SingleUserInstance
    {
        internal static readonly SingleUserInstance Default = new SingleUserInstance();

        internal void SaveColumnConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);

        internal bool CheckAuthority() => EditorPermission.Check();

        internal void ShowProgress(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action, owner, delayTime);
    }

    // JwMessageBox_Success.MsgInfo(text, caption, showCancel) (Idea_HorVideoControl): the message box.
    internal static class JwMessageBox_Success
    {
        internal static void MsgInfo(string text, string caption, bool showCancel) => Prilarix.Control.JwMessageBox.Show(text, caption, showCancel);
    }

    // ColumnDisplayManager.SaveDisplayColumn (Idea_ThreePicControl): the same column save.
    internal static class ColumnDisplayManager
    {
        internal static void SaveDisplayColumn(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);
    }

    // JwPopupManager.ShowWarningPopup(text, caption, showCancel) (Idea_ThreePicControl): the message box.
    internal static class JwPopupManager
    {
        internal static void ShowWarningPopup(string text, string caption, bool showCancel) => Prilarix.Control.JwMessageBox.Show(text, caption, showCancel);
    }

    // RunWithProgressDialog.Schedule(title, tip, action, owner, delay) (Idea_ThreePicControl's export): the progress popup.
    internal static class RunWithProgressDialog
    {
        internal static void Schedule(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action, owner, delayTime);
    }

    // ids.Countinue(createTask, title) (IdeaAddControl): one task per account behind the progress popup, as
    // TaskListProgressHepler.OpenProgress runs them.
    internal static class ProgressListExtensions
    {
        internal static IResult Countinue(this List<long> items, Func<long, Progress> createTask, string title) => TaskListProgressHepler.OpenProgress(items, createTask, title);
    }
}
