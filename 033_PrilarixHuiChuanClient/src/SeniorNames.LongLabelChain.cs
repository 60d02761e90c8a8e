// The names the HuiChuan client's component long-label-chain screen (ComponentLongLabelChainControl) gives its
// sign-in check, task runs, warnings, log texts, export file and export result.
using System;
using System.Collections.Generic;
using Prilarix.Common;
using IResult = Prilarix.HuiChuan.Client.Controls.IResult;

namespace Prilarix.HuiChuan.Client
{
    internal static partial class ClientHelper
    {
        // Sign-in stand-in: ClientHelper.CheckLogin() stops each action unless an account is signed in; no
        // part holds the client's sign-in, so it refuses, as SignedManager does.
        internal static bool CheckLogin() => Prilarix.HuiChuan.Client.Controls.Component.SignedManager.SingnedAccountCount();

        // ExcuteDelegate(items, createTask, title, tip): one task per item behind the progress popup, as
        // TaskListProgressHepler.OpenProgress runs them.
        internal static IResult ExcuteDelegate(List<long> items, Func<long, Progress> createTask, string title, string tip) => TaskListProgressHepler.OpenProgress(items, createTask, title);

        // RunProgress(title, tip, action, owner, delay): the progress popup, as OperationHelper.ShowCustomProgress opens it.
        internal static void RunProgress(string title, string tip, Action<Prilarix.HuiChuan.Client.Controls.CustomProgress> action, System.Windows.Window owner, int delayTime) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action, owner, delayTime);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // progress.Finish(success, failed, file, title, tip) (the screen's export): the result, as OpenResult shows it.
        internal void Finish(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    // RunState.Success: the state of a task run that succeeded, the client's Success.
    internal static class RunState
    {
        internal const ResultState Success = ResultState.Success;
    }

    // ClientConst.<name>: the screen's log texts (hidden texts: they answer the hidden-string placeholder), the
    // advanced-search filter id (the grid's AdvSearch) and the export's CSV delimiter (a choice: ",").
    internal static class ClientConst
    {
        internal const string AdvSearch = JwDataGridFilterCustomType.AdvSearch;
        internal const string btn_ExportCsv = ",";
        internal const string GetData = "#GetData";
        internal const string AdvSearchInit = "#AdvSearchInit";
        internal const string AdvSearch_Add = "#AdvSearch_Add";
        internal const string AdvSearch_Delete = "#AdvSearch_Delete";
        internal const string AdvSearch_Edit = "#AdvSearch_Edit";
        internal const string BtnCopyUrlClick = "#BtnCopyUrlClick";
        internal const string BtnCopy_Click = "#BtnCopy_Click";
        internal const string Button_map_Restore_Click = "#Button_map_Restore_Click";
        internal const string Button_map_UploadBatch_Click = "#Button_map_UploadBatch_Click";
        internal const string Button_map_Upload_Click = "#Button_map_Upload_Click";
        internal const string DataGrid_DeleteClick = "#DataGrid_DeleteClick";
        internal const string ExportHuiChuanComponnet = "#ExportHuiChuanComponnet";
        internal const string mDataGrid_DeleReAdd = "#mDataGrid_DeleReAdd";
        internal const string mWindowModuleUrlEdit = "#mWindowModuleUrlEdit";
    }

    // HuiChuanConst.ForSelectedRows: the "select rows first" warning, a hidden text.
    internal static class HuiChuanConst
    {
        internal const string ForSelectedRows = "#ForSelectedRows";
    }

    // MaterialConst.csv / csv_FilterString (the export's save dialog): the extension and filter, as the client's other
    // CSV exports write them (a choice).
    internal static class MaterialConst
    {
        internal const string csv = ".csv";
        internal const string csv_FilterString = "Csv (*.csv)|*.csv";
    }

    // UploadConst.MaterialEdit: the export file's name, a hidden text.
    internal static class UploadConst
    {
        internal const string MaterialEdit = "#MaterialEdit";
    }
}

namespace Prilarix.Control
{
    public static partial class Message
    {
        // Message.Warning(text, title, showCancel) (033 ComponentLongLabelChainControl): the warning box, as
        // JwMessageBox.Warning shows it.
        public static void Warning(string aText, string aTitle, bool aShowCancel) => JwMessageBox.Warning(aText, aTitle, aShowCancel);
    }
}
