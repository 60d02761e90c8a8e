// The names the HuiChuan client's big-picture search component screen (ComponentSearchBigPic) gives its log,
// texts, permission check, message box, dispatch caption, progress runs and column templates.
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Common.Extensions;
using IResult = Prilarix.HuiChuan.Client.Controls.IResult;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    // CLog.Error(text[, ex]) (the screen's catch blocks): the client's log.
    internal static class CLog
    {
        internal static void Error(string message) => Prilarix.HuiChuan.Client.Log.Logger.Error(message);

        internal static void Error(string message, Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(message, ex);
    }

    // Permission stand-in: AuthorityCheckManageHelper.CheckLocalMenu() (each action of the screen) is the
    // editor permission the sign-in gave, which stays closed, as ControlCommonHelper.CheckPermission asks it.
    internal static class AuthorityCheckManageHelper
    {
        internal static bool CheckLocalMenu() => Prilarix.HuiChuan.Client.Common.EditorPermission.Check();
    }

    // BrilaViaType.组件 (the screen's saved-search kind, written into its log texts): the member's name; no file of
    // this client declares it, and only its name is read (a choice).
    internal enum BrilaViaType
    {
        组件 = 0,
    }

    // SelectedViews._dbTreeManager (the screen's paste and export): the runs behind the progress popup.
    internal static class SelectedViews
    {
        internal static readonly DbTreeRunner _dbTreeManager = new DbTreeRunner();
    }

    internal sealed class DbTreeRunner
    {
        // KeysRun<long>(items, createTask, title, tip): one task per item, as TaskListProgressHepler.OpenProgress runs them.
        internal IResult KeysRun<T>(List<long> items, Func<long, Progress> createTask, string title, string tip) => Prilarix.HuiChuan.Client.TaskListProgressHepler.OpenProgress(items, createTask, title);

        // RunProgress(title, tip, action, owner, delay): the progress popup, as OperationHelper.ShowCustomProgress opens it.
        internal void RunProgress(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action, owner, delayTime);
    }
}

namespace Prilarix.HuiChuan.Client.Controls.CommandManager
{
    // CopyManagerStatus.ParseDispatchType(type) (the screen's dispatch caption and tracking): the material's text.
    internal static class CopyManagerStatus
    {
        internal static string ParseDispatchType(Enum type) => type.GetAttachBinderData();
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // ColumnTemplate.CT_* (the view's cell-template resource keys, read back by the screen): no value is shown;
    // each key its own name (a choice).
    public static class ColumnTemplate
    {
        public const string CT_COMPONENTBING = nameof(CT_COMPONENTBING);
        public const string CT_COMPONENTINFO = nameof(CT_COMPONENTINFO);
    }
}

namespace Prilarix.HuiChuan.Client
{
    internal static partial class MsgBox
    {
        // MsgBox.Show(text, title, button, image) (ComponentSearchBigPic): the client's message box.
        internal static void Show(string text, string title, JwMessageBoxButton button, JwMessageBoxImage image) => JwMessageBox.Show(text, title, button, image);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // progress.SetOverView(success, failed, file, title, tip) (ComponentSearchBigPic's export): the result, as
        // OpenResult shows it.
        internal void SetOverView(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}

namespace QuaveNor
{
    // Constant.* (033 ComponentSearchBigPic's tips and log texts; the screen names this class by a using alias): no
    // value is shown in the code; the tip and caption the sibling ComponentHotGuideControl shows at the same step,
    // and each log text its own name (a choice).
    public static partial class Constant
    {
        public const string ERROR_NO_SELECTED = "请选择参数";
        public const string INFO_HINT = "提示";
        public const string ERROR_IN_ADDMATERIAL = nameof(ERROR_IN_ADDMATERIAL);
        public const string ERROR_NO_MATCH_HcColumn = nameof(ERROR_NO_MATCH_HcColumn);
        public const string ERROR_cs_InitGridColoumn = nameof(ERROR_cs_InitGridColoumn);
        public const string ERROR_cs_NewMaterialClick = nameof(ERROR_cs_NewMaterialClick);
        public const string ERROR_cs_SelectCommand = nameof(ERROR_cs_SelectCommand);
    }
}
