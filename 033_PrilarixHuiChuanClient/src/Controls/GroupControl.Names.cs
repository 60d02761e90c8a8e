// The names the HuiChuan client's group screen (GroupControl) gives its log, permission checks, progress popups,
// column save, notice popup and account list, handing on to what the client has.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    // MainLog.Error (GroupControl): the client's log.
    internal static class MainLog
    {
        internal static void Error(string message, Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(message, ex);

        internal static void Error(Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(ex);
    }

    // DialogHelper (GroupControl): the edit permission its jobs ask first and the copy permission of its copy to
    // account, both as the sign-in gave them, which stay closed; the progress popup; one task per
    // selected account behind the progress popup, as TaskListProgressHepler.OpenProgress runs them (the log
    // columns it names are not shown by that popup); the grid's delayed column save.
    internal static class DialogHelper
    {
        internal static bool JudgeEdit() => EditorPermission.Check();

        internal static bool Power(EPermissionOper operation) => operation == EPermissionOper.Copy ? global::Prilarix.HuiChuan.AppConfig.PerDetail.iscopy : EditorPermission.Check();

        internal static void ProgressWindowShow(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0)
            => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action, owner, delayTime);

        internal static void ProgressWindowShow(Progress progress, string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0)
            => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(progress, title, tip, action, owner, delayTime);

        internal static IResult ProgressWindowShow<T>(Func<List<QuaveNor.Model.SelectedIndex<T>>> getKeys, Func<QuaveNor.Model.SelectedIndex<T>, Progress> action, string title, List<string> logColumns, List<string> logTitles)
        {
            List<QuaveNor.Model.SelectedIndex<T>> keys = getKeys() ?? new List<QuaveNor.Model.SelectedIndex<T>>();
            return TaskListProgressHepler.OpenProgress(keys.Select((key, i) => (long)i).ToList(), i => action(keys[(int)i]), title);
        }

        internal static void SaveColumnConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);
    }

    // PopupNotice.Show(text, title, autoClose) (GroupControl): the notice popup.
    internal static class PopupNotice
    {
        internal static System.Windows.MessageBoxResult Show(string text, string title, bool autoClose) => JwNotifyWindow.MessagePopup(text, title, autoClose);
    }

    // AccountHelper.GetAccountItems() (GroupControl's target account picker): the client's account list.
    internal static class AccountHelper
    {
        internal static List<KeyValueItem> GetAccountItems() => AccountUtil.GetAccountIdAndName().ToList();
    }

    public partial class CustomProgress
    {
        // progress.ExportSuccess(count, failed, file, title, tip) (GroupControl's export): the result, as ShowComplete shows it.
        internal void ExportSuccess(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => ShowComplete(sucessCount, failedCount, openFolder, markInfoForTrack, tip);

        // customprogress.SendComplete() (GroupControl's paste): the run is finished.
        internal void SendComplete() => ReportFinish();
    }
}
