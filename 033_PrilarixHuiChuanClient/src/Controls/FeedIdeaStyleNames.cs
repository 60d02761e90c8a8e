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
    // ViewHelper (Idea_SmallPicControl): the column save, the permission check (it stays closed) and the export progress.
    internal static class ViewHelper
    {
        internal static void ResetColumnAndSave(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);

        internal static bool HasMenuAuthority() => EditorPermission.Check();

        internal static void StartCustomProgress(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action, owner, delayTime);
    }

    // SingleUserInstance.Default (Idea_BigPicControl): the column save, the permission check (it stays
    // closed) and the export progress.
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

    // LoginHelper.CheckDeletedByLogedUser() (Idea_VerPicControl, before cut and delete-re-add): the edit permission
    // check, which stays closed; EventProperties.ExportSource_BatchExport: the page its export is tracked
    // under, value chosen (the code shows none): its own name; CustomProgressModel.Execute and
    // DataGridDisplayHelper.ColumnSetting: the export progress and the column save.
    internal static class LoginHelper
    {
        internal static bool CheckDeletedByLogedUser() => EditorPermission.Check();
    }

    internal static class EventProperties
    {
        internal const string ExportSource_BatchExport = nameof(ExportSource_BatchExport);
    }

    internal static class CustomProgressModel
    {
        internal static void Execute(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action, owner, delayTime);
    }

    internal static class DataGridDisplayHelper
    {
        internal static void ColumnSetting(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);
    }

    // ids.Countinue(createTask, title) (IdeaAddControl): one task per account behind the progress popup, as
    // TaskListProgressHepler.OpenProgress runs them.
    internal static class ProgressListExtensions
    {
        internal static IResult Countinue(this List<long> items, Func<long, Progress> createTask, string title) => TaskListProgressHepler.OpenProgress(items, createTask, title);
    }
}

namespace Prilarix.HuiChuan.Client.Local
{
    // CustomProgressManager (Idea_VerVideoControl): the column save, the permission check before its destructive
    // actions (it stays closed) and the export progress, as the other style screens have them.
    internal static class CustomProgressManager
    {
        internal static void SaveColumnConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);

        internal static bool CanExecute() => EditorPermission.Check();

        internal static void ExecuteBackups(string title, string tip, Action<Prilarix.HuiChuan.Client.Controls.CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action, owner, delayTime);
    }
}

namespace Prilarix.HuiChuan.Common
{
    public partial class TrackingManager
    {
        // TrackingManager.NullProjectId / NnullIdeaId (Idea_VerVideoControl): the page its clicks are tracked under when no
        // plan or idea is named; value chosen (the code shows none): their own names.
        public const string NullProjectId = nameof(NullProjectId), NnullIdeaId = nameof(NnullIdeaId);
    }
}
