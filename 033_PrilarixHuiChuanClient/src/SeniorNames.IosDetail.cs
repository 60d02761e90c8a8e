// The names the HuiChuan client's senior iOS-detail screen (SEMSeniorIosDetailControl) and its app picker
// (ModuleAndroidIOSApp) give their hotkeys, result states, checks and progress, handing on to what the client has.
using System;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls;

namespace Prilarix.HuiChuan.Client
{
    // HotkeyEnum.<name>.ToString() (SEMSeniorIosDetailControl): the names HotkeyManager is asked for the screen's keys.
    // No value is shown in the code: the members in the order the screen binds them (a choice); HotkeyManager holds
    // none of these names, so it gives no key and the screen binds none, as its comment allows.
    internal enum HotkeyEnum
    {
        SelectAll,
        Add,
        AddBatch,
        DeleteAdd,
        Delete,
        Restore,
        Copy,
        Paste,
        Cut
    }

    // RuningState.Finish (SEMSeniorIosDetailControl): the state of a popup's result that finished, the client's Success.
    internal static class RuningState
    {
        internal const ResultState Finish = ResultState.Success;
    }

    // ClientHelper.CheckPermission() (SEMSeniorIosDetailControl): the editor permission check, which stays closed;
    // ClientHelper.ShowProcessBarDialog(title, tip, action, owner, delay): the progress popup.
    internal static partial class ClientHelper
    {
        internal static bool CheckPermission() => Common.EditorPermission.Check();

        internal static void ShowProcessBarDialog(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => new Progress(title).ProgressRun(title, tip, action);
    }

    // LocalMateriayType.<type>.GetName()/.ToDesc() (SEMSeniorIosDetailControl, its LocalMateriayType the client's
    // ELocalMateriayType): the type's display name, as GetAttachBinderData reads it.
    internal static class LocalMateriayTypeNames
    {
        internal static string GetName(this Prilarix.HuiChuan.Model.ELocalMateriayType type) => Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(type);

        internal static string ToDesc(this Prilarix.HuiChuan.Model.ELocalMateriayType type) => Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(type);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    // MyResult.EnumState.SUCCESS (ModuleAndroidIOSApp): the state of a result that succeeded, the client's Success.
    internal static class MyResult
    {
        internal static class EnumState
        {
            internal const ResultState SUCCESS = ResultState.Success;
        }
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // customprogress.CellJoy() (SEMSeniorIosDetailControl): the work is done, as ReportFinish reports it.
        internal void CellJoy() => ReportFinish();
    }
}
