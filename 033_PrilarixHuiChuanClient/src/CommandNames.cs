using System;
using System.Collections.Generic;
using log4net;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Controls;

// The names the CommandManager family (Edit/Copy/Restore/Paste managers) and the senior and
// component screens call the client's progress popup, message box and log by, handing on to
// what the client already has (CustomProgress.Show, JwMessageBox, Log.Logger).
namespace Prilarix.HuiChuan.Client
{
    // ProgressHelper.ProgressCall (RestoreManager): the progress popup, as ProgressRun shows it.
    internal static partial class ProgressHelper
    {
        internal static void ProgressCall(Progress progress, string title, string tip, Action<CustomProgress> aSubmitAction)
        {
            progress.ProgressRun(title, tip, aSubmitAction);
        }
    }

    internal static class ProgressTitle
    {
        // No value is shown in the code: the title the restore popup names (a choice).
        internal const string 批量还原 = "批量还原";
    }

    // ErrorLocalDbLogger.Error (RestoreManager): the client's log.
    internal static class ErrorLocalDbLogger
    {
        internal static void Error(string message, Exception ex) => Log.Logger.Error(message, ex);
    }

    // JLogger.Instance.Log (EditManager): the client's log.
    internal sealed class JLogger
    {
        internal static readonly JLogger Instance = new JLogger();

        internal ILog Log => Client.Log.Logger;
    }

    // MsgBox.Info (EditManager): the client's message box.
    internal static partial class MsgBox
    {
        internal static void Info(string text) => JwMessageBox.Show(text);
    }

    // Notify.ShowSuccess (CopyManager): the success message box.
    internal static class Notify
    {
        internal static void ShowSuccess(string text) => JwMessageBox.ShowSuccess(text);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    // CommandProgressWindow.Show (CopyManager): the progress popup.
    internal static class CommandProgressWindow
    {
        internal static void Show(Progress progress, string title, string tip, Action<CustomProgress> aSubmitAction)
        {
            progress.ProgressRun(title, tip, aSubmitAction);
        }

        // CopyManager also passes an owner window and a close delay; the popup hands on with that delay.
        internal static void Show(Progress progress, string title, string tip, Action<CustomProgress> aSubmitAction, System.Windows.Window owner, int nCloseWaitingTimer)
        {
            CustomProgress.Show(progress, title, tip, aSubmitAction, nCloseWaitingTimer);
        }
    }
}

namespace Prilarix.HuiChuan.Client.Controls.CommandManager
{
    // The screens call the paste manager in the client's CommandManager namespace; the built one
    // stands under the LanmeNia namespace, and this name hands on to it.
    public class PasteManager : Prilarix.LanmeNia.Client.Controls.CommandManager.PasteManager
    {
    }
}

// The paste manager stands under the LanmeNia namespace and names the client's progress popup,
// delete manager and text lookup there.
namespace Prilarix.LanmeNia.Client
{
    // Language.Translate (PasteManager): the client shows its Chinese texts as written.
    internal static class Language
    {
        internal static string Translate(string text) => text;
    }
}

namespace Prilarix.LanmeNia.Client.Controls
{
    // ProgressDialog.Run (PasteManager): the progress popup.
    internal static class ProgressDialog
    {
        internal static void Run(Progress progress, string title, string tip, Action<CustomProgress> aSubmitAction)
        {
            progress.ProgressRun(title, tip, aSubmitAction);
        }
    }
}

namespace Prilarix.LanmeNia.Client.Controls.CommandManager
{
    // DeleteManager.Refresh (PasteManager): the client's delete manager, whose Refresh redraws the grid.
    public class DeleteManager : Prilarix.HuiChuan.Client.Controls.CommandManager.DeleteManager
    {
    }
}

namespace Prilarix.HuiChuan.Client
{
    // The texts AutoIosappSelectior shows (hidden resource keys): each answers the project's
    // placeholder, "#" and its key.
    internal sealed partial class MyResource
    {
        internal static string ER_CreateAutoControlFail => "#" + nameof(ER_CreateAutoControlFail);
        internal static string ER_SelectAppIosFail => "#" + nameof(ER_SelectAppIosFail);
        internal static string ER_AppLogoEmpty => "#" + nameof(ER_AppLogoEmpty);
        internal static string ER_AppUrlEmpty => "#" + nameof(ER_AppUrlEmpty);
        internal static string ER_SetAutoControlValueError => "#" + nameof(ER_SetAutoControlValueError);
        internal static string ER_GetAutoControlValueError => "#" + nameof(ER_GetAutoControlValueError);
        internal static string AppSelection => "#" + nameof(AppSelection);
        internal static string SelectApp => "#" + nameof(SelectApp);
        internal static string UserSettings => "#" + nameof(UserSettings);
        internal static string AppList => "#" + nameof(AppList);
        internal static string CreativeText => "#" + nameof(CreativeText);

        internal static string ER_DataOperteationFailByType(string aType) => "#" + nameof(ER_DataOperteationFailByType) + aType;
    }

    // I18nSource.Get(key) (ComponentShortTextItem's cell texts, hidden keys): each answers "#" and its key.
    internal static class I18nSource
    {
        internal static string Get(string aKey) => "#" + aKey;
    }

    // VxID.k<number> (AutoAndroidappSelectior's log texts, hidden): each answers "#" and its number.
    internal static class VxID
    {
        internal static string k21978 => "#21978";
        internal static string k22006 => "#22006";
        internal static string k22638 => "#22638";
        internal static string k27858 => "#27858";
        internal static string k196982 => "#196982";
        internal static string k197044 => "#197044";
        internal static string k197144 => "#197144";
        internal static string k197160 => "#197160";
    }

    // JwThreadManage.RunParallel (ComponentHighLightsAddNew): the same run as TaskListProgressHepler.OpenProgress;
    // the call gives no title, so the popup shows none.
    internal static class JwThreadManage
    {
        internal static IResult RunParallel(List<long> items, Func<long, Progress> createTask)
            => TaskListProgressHepler.OpenProgress(items, createTask, string.Empty);
    }

    // TaskListProgressHepler.OpenProgress (ComponentAutoAdd): runs one task per account behind the
    // progress popup; the run fails when every account's task fails (a task that ends in another state has run:
    // ConvControl's tasks end in Normal whatever the platform answered, and log the failures themselves).
    internal static class TaskListProgressHepler
    {
        internal static IResult OpenProgress(List<long> items, Func<long, Progress> createTask, string title)
        {
            var progress = new Progress(title);
            int succeeded = 0;
            CustomProgress.Show(progress, title, title, customProgress =>
            {
                customProgress.ReportProgress(0, items.Count);
                for (int i = 0; i < items.Count && !progress.IsCancel; i++)
                {
                    var task = createTask(items[i]);
                    task.Run(progress);
                    if (task.State != ProgressState.Fail)
                    {
                        succeeded++;
                    }
                    customProgress.ReportProgress(i + 1, items.Count);
                }
            }, 3);
            var result = new Result<object>();
            return (items.Count > 0 && succeeded == 0) ? result.Fail(title) : result.Success();
        }
    }
}

// SLogHelper.SLogHelper.Ins (AutoAndroidappSelectior): the client's log.
namespace SLogHelper
{
    internal sealed class SLogHelper
    {
        internal static readonly SLogHelper Ins = new SLogHelper();

        internal void Error(string message, System.Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(message, ex);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // customprogress.EndProgress() (NewHighLightsItem, ComponentHighLightsEdit): the work is done, as ReportFinish reports it.
        internal void EndProgress() => ReportFinish();

        // CustomProgress.SmartProcess (BatchAddManager): the progress popup, as Show opens it.
        internal static void SmartProcess(Progress progress, string title, string tip, Action<CustomProgress> aSubmitAction)
        {
            progress.ProgressRun(title, tip, aSubmitAction);
        }

        // The same, with the owner window BatchAddManager passes (null: the main window, as ProgressRun shows it).
        internal static void SmartProcess(Progress progress, string title, string tip, Action<CustomProgress> aSubmitAction, System.Windows.Window owner) => SmartProcess(progress, title, tip, aSubmitAction);
    }

    // C.Log (NewHighLightsItem): the client's log.
    internal static class C
    {
        internal static ILog Log => Client.Log.Logger;

        // C.Error(text, caption, showCancel) (ModuleCopyPlan): the message box the copy popups show.
        internal static bool? Error(string content, string title, bool showCancel) => MessageBoxPlus.Show(content, title, showCancel);
    }

    internal static class ProgressSetExtensions
    {
        // progress.StartNoML(title, tip, action) (NewHighLightsItem): the progress popup.
        internal static void StartNoML(this Progress progress, string title, string tip, Action<CustomProgress> aSubmitAction)
        {
            progress.ProgressRun(title, tip, aSubmitAction);
        }

        // progress.SetProgress(title, tip, action) (AutoAdd): the progress popup.
        internal static void SetProgress(this Progress progress, string title, string tip, Action<CustomProgress> aSubmitAction)
        {
            progress.ProgressRun(title, tip, aSubmitAction);
        }
    }
}

// Prilarix.Data.Resource.ServiceReturn.ErrorCode (NewHighLightsItem's log texts, hidden resource
// keys): each answers the project's placeholder, "#" and its key.
namespace Prilarix.Data.Resource
{
    internal static class ServiceReturn
    {
        internal static class ErrorCode
        {
            internal static string P40502_未知的错误 => "#" + nameof(P40502_未知的错误);
        }
    }
}

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    // Debug.Log (ComponentHighLightsAddNew): the client's log.
    internal static class Debug
    {
        internal static ILog Log => Client.Log.Logger;
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // Common.Common.def (ComponentGoodsHologramItem): the cell text of a field with no value.
    internal static partial class Common
    {
        // No value is shown in the code: an empty cell, as the sibling rows show a missing value (a choice).
        internal const string def = "";
    }
}

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    // keyword.推广级别_* (ComponentGoodsHologramItem): the binding-level texts of the grid row.
    internal static class keyword
    {
        // No value is shown in the code: the level's own word for an unknown level (a choice).
        internal const string 推广级别_未知 = "未知";

        // No value is shown in the code: the count of bound ids, then the level text, as
        // ComponentHighLightsEdit describes it ("3个层级") (a choice).
        internal const string 推广级别_格式 = "{0}个{1}";
    }
}
