// The names the HuiChuan client's goods-card component screen (ComponentGoodsCardControl) gives its sign-in check,
// paste and export progress, advanced-search filter id, record level and grid/tree/add types.
using System;
using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    public partial class ComponentGoodsCardControl
    {
        // Sign-in stand-in: CheckEllanixCore() stops each action unless an account is signed in; it refuses,
        // as ClientHelper.CheckLogin (SignedManager.SingnedAccountCount) does.
        private bool CheckEllanixCore() => ClientHelper.CheckLogin();
    }

    // ModuleBatchProgressbar.TITLE / ShowDialog(title, owner, action) (the screen's export): the progress popup, as
    // OperationHelper.ShowCustomProgress opens it; the title is the export title the sibling screens give.
    internal static class ModuleBatchProgressbar
    {
        internal const string TITLE = ClientConst.ExportHuiChuanComponnet;

        internal static void ShowDialog(string title, System.Windows.Window owner, Action<CustomProgress> action) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(new Progress(title), title, title, action, owner, 0);
    }

    // items.FroceChildAttach(createTask, title, tip) (the screen's paste): one task per target behind the progress
    // popup, as TaskListProgressHepler.OpenProgress runs them.
    internal static class GoodsCardProgressExtensions
    {
        internal static IResult FroceChildAttach(this List<long> items, Func<long, Progress> createTask, string title, string tip) => Prilarix.HuiChuan.Client.TaskListProgressHepler.OpenProgress(items, createTask, title);
    }

    // ShowResult.EState.Success: the state of a run that succeeded, the client's Success.
    internal static class ShowResult
    {
        internal static class EState
        {
            internal const ResultState Success = ResultState.Success;
        }
    }

    // EExColumnFilter.AdvSearch: the advanced-search filter id, the grid's AdvSearch (as ClientConst.AdvSearch).
    internal static class EExColumnFilter
    {
        internal const string AdvSearch = JwDataGridFilterCustomType.AdvSearch;
    }

    // EAStringName.ComponentGoodsCard: the name the screen's saved searches are kept under (a choice: the screen's name).
    internal static class EAStringName
    {
        internal const string ComponentGoodsCard = "ComponentGoodsCard";
    }

    // EAStringField.DataId (CSVConfig.GetConfig's delimiter in the screen's export): the CSV delimiter the sibling
    // export gives (ClientConst.btn_ExportCsv, a choice: ",").
    internal static class EAStringField
    {
        internal const string DataId = ClientConst.btn_ExportCsv;
    }

    // EAccountType.Component: the record level of a selected component, the 8 the sibling component screens pass.
    internal enum EAccountType
    {
        Component = 8,
    }
}

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    public partial class ModuleBatchCopy
    {
        // ModuleBatchCopy.TITLE: the paste popup's title, as ComponentStructDescriptionControl gives it.
        internal static string TITLE => JwLanguageHelper.GetLanguage(155600);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // progress.BatchAppendResult(success, failed, file, title, tip) (the goods-card export): the result, as OpenResult shows it.
        internal void BatchAppendResult(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}
