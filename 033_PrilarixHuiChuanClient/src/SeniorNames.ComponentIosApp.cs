// The names the HuiChuan client's iOS-app component screen (ComponentIosAppControl) gives its texts, log, sign-in
// check, progress popups and paste loop, handing on to what the client has (as SeniorNames.AndroidApp.cs does for its
// Android sibling).
using System;
using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    // LibraryConfiguration.<name>: the screen's titles, tracking remarks, file filter and cell-template keys (the view
    // names the two keys through x:Static, so they are public). No value is shown: each is what the Android-app sibling
    // writes at the same step (a choice).
    public static class LibraryConfiguration
    {
        public const string CellTemplateBindType = "CellTemplateBindType";
        public const string CellTemplateSignal = "CellTemplateSignal";
        public const string ComponentLibilary = "素材管理-组件-IOS应用-批量添加并追投";
        public const string Csv = "CSV文件|*.csv";
        public const string ExportFinishText = "导出完成";
        public const string ExportProgress = "正在导出";
        public const string ExportText = "导出";
        public const string Filter = "素材管理-组件-IOS应用-表格列过滤";
        public const string IosApp = "素材管理-组件-IOS应用";
        public const string ModuleAdvSearch = "高级搜索";
        public const string ModuleBatchAddAction = "批量追投";
        public const string ModuleBatchCopy = "粘贴";
        public const string ModuleWordEdit = "高级编辑";
        public const string Plan = "PlanList";
        public const string Search = "素材管理-组件-IOS应用-文字搜索";
        public const string Sort = "素材管理-组件-IOS应用-表格列排序";
        public const string UploadWindow = "上传";
    }

    // JwLibraryConfiguration.<name>: the advanced-search and grid-search keys and the tracking data. No value is shown:
    // the sibling's keys ("advsearch", "advsearch_androidapp") in the iOS form, and the material type's name (a choice).
    public static class JwLibraryConfiguration
    {
        public const string AdvSearch = "advsearch";
        public const string IosApp = "advsearch_iosapp";
        public const string NotComponent = "组件IOS应用";
    }

    // EllaNixCommExceptionLog.Log: the client's shared logger.
    internal static class EllaNixCommExceptionLog
    {
        internal static log4net.ILog Log => LogHelper.Logger;
    }

    // KeyManager.LoadExceptionErrorInfo(key): the log texts, a hidden-string lookup that answers "#" and the key, as
    // the client's HiddenStrings.cs; nothing is decoded.
    internal static class KeyManager
    {
        internal static string LoadExceptionErrorInfo(int aId) => "#" + aId;
    }

    public partial class ComponentIosAppControl
    {
        // The LocalStatus value the status filter sets apart from the errors: the "0" the Android-app sibling writes at
        // the same step (a choice).
        private const string NullString = "0";

        // UserInfoHelper.CheckAuthority() (each toolbar action): the sign-in stand-in, as the sibling's
        // InitSdk.IsLogined it refuses unless an account is signed in (ClientHelper.CheckLogin).
        private static class UserInfoHelper
        {
            internal static bool CheckAuthority() => ClientHelper.CheckLogin();
        }

        // LoadingUI.Tips原生.Text: the text shown for a row with no status yet, a hidden text ("#" and its key).
        private static class LoadingUI
        {
            internal static class Tips原生
            {
                internal const string Text = "#Tips原生";
            }
        }
    }
}

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    public partial class ModuleBatchCopy
    {
        // SetType(type) (the iOS-app component paste): the component pick the Android-app sibling passes as aShowType.
        public void SetType(Prilarix.HuiChuan.Model.ELocalMateriayType aType) => SetType(aType, Prilarix.HuiChuan.Model.ELocalMateriayType.组件);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // CustomProgress.ExportFinish(success, failed, file, title, tip) (the iOS-app export): the result, as FinishExport shows it.
        internal void ExportFinish(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => ShowExportResult(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}

namespace Prilarix.LanmeNia
{
    public partial class ThreadPoolHelper
    {
        // ThreadPoolHelper.WorkProgresss(targets, createTask, title, tip) (the iOS-app component paste): one task per target
        // behind the progress popup, as WaitForAll.
        internal static Prilarix.HuiChuan.Client.Controls.IResult WorkProgresss(List<long> items, Func<long, Prilarix.Common.Progress> createTask, string title, string tip) => WaitForAll(items, createTask, title);

        // ThreadPoolHelper.RunCustomProgress(title, tip, action, owner, delay) (the iOS-app component's parameter write): the
        // progress popup with its delay, as OperationHelper.ShowCustomProgress opens it.
        internal static void RunCustomProgress(string title, string tip, Action<Prilarix.HuiChuan.Client.Controls.CustomProgress> action, System.Windows.Window owner, int delayTime) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(new Prilarix.Common.Progress(title), title, tip, action, owner, delayTime);
    }
}
