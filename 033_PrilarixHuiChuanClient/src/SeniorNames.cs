// The names the HuiChuan client's senior-creative and component screens give the message box, the column
// save and the permission check, handing on to what the client has (MessageHelper.ShowConfirm,
// OperationHelper's delayed column save, the editor permission flag, Log.Logger).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls;
using System.Windows.Controls;
using Prilarix.HuiChuan.Client.Helpers;
using Prilarix.HuiChuan.Common;

// MessageHelper.Show/ShowMessage/ShowWarning/Warning/ShowTip/MsgPrompt/Error(text, title, showCancel) and
// MessageHelper.Default.ShowMessage: the message box, as ShowConfirm shows it; MessageHelper.Error(text, ex) writes the log.
internal partial class MessageHelper
{
    internal static readonly DefaultBox Default = new DefaultBox();

    internal sealed class DefaultBox
    {
        internal bool? ShowMessage(string content, string title, bool showCancel) => ShowConfirm(content, title, showCancel);
    }

    internal static bool? Show(string content, string title, bool showCancel) => ShowConfirm(content, title, showCancel);

    internal static bool? ShowMessage(string content, string title, bool showCancel) => ShowConfirm(content, title, showCancel);

    internal static bool? ShowWarning(string content, string title, bool showCancel) => ShowConfirm(content, title, showCancel);

    internal static bool? Warning(string content, string title, bool showCancel) => ShowConfirm(content, title, showCancel);

    internal static bool? ShowTip(string content, string title, bool showCancel) => ShowConfirm(content, title, showCancel);

    internal static bool? MsgPrompt(string content, string title, bool showCancel) => ShowConfirm(content, title, showCancel);

    internal static bool? Error(string content, string title, bool showCancel) => ShowConfirm(content, title, showCancel);

    internal static void Error(string message, Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(message, ex);
}

namespace Prilarix.HuiChuan.Client.Common
{
    // The editor permission the senior/component screens ask before an edit (OperationHelper.CheckEditorPermission
    // reads the same flag, which stays out with OperationHelper.cs): the permission the sign-in gave; it stays
    // closed, and the trial request it would open is no window of this client.
    internal static class EditorPermission
    {
        internal static bool Check() => global::Prilarix.HuiChuan.AppConfig.PerDetail.iseditor;
    }

    // ControlCommonHelper (SEMSeniorCardControl): the grid's delayed column save and the editor permission check.
    internal static class ControlCommonHelper
    {
        internal static void SaveColumnConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);

        internal static bool CheckPermission() => EditorPermission.Check();
    }

    // ColumnConfigHelper.SaveColumnConfig(type, columns) (SEMSeniorPanoramaControl): the grid's delayed column save.
    public partial class ColumnConfigHelper
    {
        internal static void SaveColumnConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => OperationHelper.SaveColumnConfigDelayed(configType, columns);

        // ColumnConfigHelper.SaveDataGridColumsConfig(type, columns) (SEMSeniorGoodsHologram): the same save.
        internal static void SaveDataGridColumsConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => OperationHelper.SaveColumnConfigDelayed(configType, columns);

        // ColumnConfigHelper.SetColumnConfig(type, columns) (SEMSeniorWindowControl): the same save.
        internal static void SetColumnConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => OperationHelper.SaveColumnConfigDelayed(configType, columns);
    }

    // MenuInfo.SEMSeniorCreative (SEMSeniorPanoramaControl): the menu's name its tracking and saved searches go under.
    internal static class MenuInfo
    {
        internal static class SEMSeniorCreative
        {
            // No value is shown in the code: the menu's own name (a choice).
            internal const string MenuName = nameof(SEMSeniorCreative);
            internal const string MenuFullName = nameof(MenuInfo) + "." + nameof(SEMSeniorCreative);
        }
    }

    // ClientSession.Current (SEMSeniorPTMixedControl): the grid's delayed column save and the editor permission.
    internal sealed class ClientSession
    {
        internal static readonly ClientSession Current = new ClientSession();

        internal void SaveColumnConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);

        internal bool CheckPermission() => EditorPermission.Check();
    }

    // Sign-in stand-in: AppHelper.IsLogin() (ComponentStructDescriptionControl) asks whether the user has
    // signed in to the client before an edit; no part holds the client's sign-in, so this answers as a signed-in user.
    // AppHelper.WorkProgress(title, tip, action) and AppHelper.Work(items, createTask, title, tip) (the same screen): the
    // progress popup, and one task per item behind it, as TaskListProgressHepler.OpenProgress runs them.
    internal static class AppHelper
    {
        internal static bool IsLogin() => true;

        internal static void WorkProgress(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => new Progress(title).ProgressRun(title, tip, action);

        internal static IResult Work<T>(List<T> items, Func<T, Progress> createTask, string title, string tip)
        {
            List<long> positions = items.Select((item, i) => (long)i).ToList();
            return TaskListProgressHepler.OpenProgress(positions, i => createTask(items[(int)i]), title);
        }
    }

    // DataGridHelper.CheckAuthority() (SEMSeniorTitleAtlasControl): the editor permission check.
    internal static class DataGridHelper
    {
        internal static bool CheckAuthority() => EditorPermission.Check();

        // DataGridHelper.ResetColumn(type, columns) (the same screen): the grid's delayed column save.
        internal static void ResetColumn(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);
    }

    // TemplateAdvDomain.SEMSeniorAtlas (SEMSeniorAtlasControl): the key its saved advanced searches go under.
    internal static class TemplateAdvDomain
    {
        // No value is shown in the code: the screen's material name (a choice).
        internal const string SEMSeniorAtlas = nameof(SEMSeniorAtlas);
    }

    // Sign-in stand-in: Common.PermissionHelper.WarnIfOffline() (SEMSeniorAtlasControl) stops a batch add
    // while the client is not signed in (offline); no part holds the client's sign-in, so this refuses.
    internal static class PermissionHelper
    {
        internal static bool WarnIfOffline() => false;

        // PermissionHelper.CheckOperationPermission() (MainControl, before the batch add drawer): the add permission
        // the sign-in gave; it stays closed.
        internal static bool CheckOperationPermission() => global::Prilarix.HuiChuan.AppConfig.PerDetail.isadds;

        // PermissionHelper.SaveColumnConfig(type, columns) (the same screen): the grid's delayed column save.
        internal static void SaveColumnConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);
    }

    // MessageWindow.Show(text, title, showCancel) (SEMSeniorAtlasControl): the message box, as MessageHelper shows it.
    internal static class MessageWindow
    {
        internal static bool? Show(string content, string title, bool showCancel) => MessageHelper.ShowConfirm(content, title, showCancel);
    }

    // MyMessageBox.Show(text, title, showCancel) (SEMSeniorPanoramaControl): the message box, as MessageHelper shows it.
    internal static class MyMessageBox
    {
        internal static bool? Show(string content, string title, bool showCancel) => MessageHelper.ShowConfirm(content, title, showCancel);
    }
}

namespace Prilarix.HuiChuan.Client.Controls.RightRegion
{
    // RightRegion.PermissionHelper.Instance.CheckAndTips() (SEMSeniorPanoramaControl): the editor permission check,
    // which tells the user when it refuses.
    internal sealed class PermissionHelper
    {
        internal static readonly PermissionHelper Instance = new PermissionHelper();

        internal bool CheckAndTips() => Prilarix.HuiChuan.Client.Common.EditorPermission.Check();
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // HLogger.Error (SEMSeniorNavigationSupremeControl): the client's log.
    internal static class HLogger
    {
        internal static void Error(string message) => Log.Logger.Error(message);

        internal static void Error(Exception ex) => Log.Logger.Error(ex);

        internal static void Error(string message, Exception ex) => Log.Logger.Error(message, ex);
    }

    // ColumnHeaderHelper (SEMSeniorNavigationSupremeControl): the grid's delayed column save and the editor permission.
    internal static class ColumnHeaderHelper
    {
        internal static void Save(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);

        internal static bool CheckPermission() => EditorPermission.Check();
    }

    // CommonKeys (SEMSeniorNavigationSupremeControl): the screen's shortcut ids and, in KeyName, the names HotkeyManager
    // keeps their keys under (select all, new, restore, copy, paste, cut, batch add); delete and delete-re-add have
    // no key there, so HotkeyManager gives none and the screen binds none.
    internal static class CommonKeys
    {
        // No values are shown in the code: the ids in the order the screen binds them (a choice).
        internal const int SelectAll = 0, New = 1, Loading = 2, DeleReAdd = 3, Delete = 4, Paste = 5, Cut = 6, Copy = 7, BatchAdd = 8;

        internal static readonly Dictionary<int, string> KeyName = new Dictionary<int, string>
        {
            { SelectAll, "projectAll" }, { New, "dataAdd" }, { Loading, "dataUndo" }, { DeleReAdd, nameof(DeleReAdd) }, { Delete, nameof(Delete) },
            { Paste, "dataPaste" }, { Cut, "dataCut" }, { Copy, "dataCopy" }, { BatchAdd, "dataAdd2Okuer" }
        };
    }
}

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    // Module_Type (SEMSeniorNavigationSupremeControl): the module names its tracking and saved searches go under.
    internal static class Module_Type
    {
        // No values are shown in the code: each name's own text (a choice).
        internal const string Module_SEMSeniorNavigationSupreme_ADD = nameof(Module_SEMSeniorNavigationSupreme_ADD);
        internal const string Section_SEMSeniorNavigationSupreme = nameof(Section_SEMSeniorNavigationSupreme);
        internal const string Grid_List = nameof(Grid_List);
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // EEditorEngineType (SEMSeniorGoodsHologram): the editor engines whose saved searches CommonTypeManager.GetScenarioType keys.
    internal enum EEditorEngineType
    {
        // No value is shown in the code (a choice).
        SEMSeniorGoodsHologram = 1
    }

    // Unique (SEMSeniorGoodsHologram): the popup titles and the search-history key the screen names.
    internal static class Unique
    {
        // No values are shown in the code: each title is the action's name, as the sibling screens title these popups (a choice).
        internal const string GoodsHologramSearchHistory = nameof(GoodsHologramSearchHistory);

        internal static class SEMIdeaClassic
        {
            internal const string Copy = "批量粘贴";
            internal const string WordEdit = "文字编辑";
        }

        internal static class SEM
        {
            internal const string UrlEdit = "URL编辑";
        }

        internal static class SEMIdea
        {
            internal const string AddPara = "添加URL参数";
        }

        internal static class SEMGoodsHologram
        {
            internal const string Upload = "上传";
        }

        internal static class Judgment
        {
            internal static class HuiChuan
            {
                internal const string AddIdeaBatch = "批量添加";
            }
        }
    }

    // JwTipsHelper.Show(text, title, showCancel) (SEMSeniorGoodsHologram): the message box, as MessageHelper shows it.
    internal static class JwTipsHelper
    {
        internal static bool? Show(string content, string title, bool showCancel) => MessageHelper.ShowConfirm(content, title, showCancel);
    }

    // ControlClickCounter.CanOpenWindow() (SEMSeniorGoodsHologram): a second click that comes while the first one's
    // window is still opening does not open another.
    internal static class ControlClickCounter
    {
        // No value is shown in the code: the time within which a second click is taken as the same (a choice).
        private static readonly TimeSpan Interval = TimeSpan.FromMilliseconds(500);
        private static DateTime lastOpen = DateTime.MinValue;

        internal static bool CanOpenWindow()
        {
            DateTime now = DateTime.Now;
            if (now - lastOpen < Interval)
            {
                return false;
            }
            lastOpen = now;
            return true;
        }
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // Sign-in stand-in: LoginButtonClick.ToLogin() (ComponentLongText) asks the user to sign in before an
    // action; no part holds the client's sign-in, so this answers as a signed-in user and the action goes on.
    internal static class LoginButtonClick
    {
        internal static bool ToLogin() => true;
    }

    // TrackingDefine.Content_Localmaterial (ComponentLongText): the module name its tracking clicks go under.
    internal static class TrackingDefine
    {
        // No value is shown in the code: the screen's own name, 本地素材 as its download title reads (a choice).
        internal const string Content_Localmaterial = "本地素材";
    }

    // CommonManager.SimpleOpearing(title, tip, action) (ComponentLongText): the progress popup.
    internal static partial class CommonManager
    {
        internal static void SimpleOpearing(string title, string tip, Action<CustomProgress> action) => new Progress(title).ProgressRun(title, tip, action);
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // CustomProgressWindow.ShowProgress(progress, title, tip, action) (ComponentHighLightsEdit): the progress popup.
    internal static class CustomProgressWindow
    {
        internal static void ShowProgress(Progress progress, string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => progress.ProgressRun(title, tip, action);
    }
}

namespace Prilarix.HuiChuan.Client
{
    // CommonHelper.HasAdvLimit() (SEMSeniorWindowControl, named there under Prilarix.ExControl.Common, a namespace no
    // part holds and that would hide Prilarix.Common in 031): the advertiser-limit check before a batch add or a
    // parameter add; a licence limit stays closed, so this answers the refusing side.
    internal static partial class CommonHelper
    {
        internal static bool HasAdvLimit() => false;
    }
}

namespace Prilarix.HuiChuan.Client
{
    // ClientHelper.CanEdit() and ClientHelper.SaveColumnConfig(type, columns) (SEMSeniorLabeltextControl): the editor
    // permission check and the grid's delayed column save.
    internal static partial class ClientHelper
    {
        internal static bool CanEdit() => Common.EditorPermission.Check();

        internal static void SaveColumnConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => Common.ColumnConfigHelper.SaveColumnConfig(configType, columns);
    }
}
