// The names the HuiChuan client's senior industry screen (SEMSeniorIndustrySeniorControl) and its phone add popup
// (ModuleSeniorCreativePhoneAdd) give their log, log and message texts, message box, column save, permission check
// and progress, handing on to what the client has. Their texts are hidden texts, as the client's CommonConstStr
// (SeniorNames.PopularBooth.cs): each answers the placeholder "#" and its key; nothing is decoded.
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls;

namespace Prilarix.HuiChuan.Log
{
    // Prilarix.HuiChuan.Log.LogHelper.Error (SEMSeniorIndustrySeniorControl): the client's shared log.
    internal static class LogHelper
    {
        internal static void Error(string message) => Prilarix.HuiChuan.Client.Log.Logger.Error(message);

        internal static void Error(string message, Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(message, ex);

        internal static void Error(Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(ex);
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // UIHelper.<name> (SEMSeniorIndustrySeniorControl): its prompt, box title and upload popup title.
    internal static partial class UIHelper
    {
        internal const string MESSAGE_SELECTIDEA = "#MESSAGE_SELECTIDEA";
        internal const string SUBMIT = "#SUBMIT";
        internal const string DIALOG_UPLOAD = "#DIALOG_UPLOAD";
    }

    // MessageBoxHelper.Show(text, title, showCancel) (SEMSeniorIndustrySeniorControl): the message box, as MessageHelper shows it.
    internal static class MessageBoxHelper
    {
        internal static bool? Show(string content, string title, bool showCancel) => MessageHelper.ShowConfirm(content, title, showCancel);

        // MessageBoxHelper.ShowEx (Idea_SmallPicControl, Idea_TopViewVerVideoControl): the same box.
        internal static bool? ShowEx(string content, string title, bool showCancel) => MessageHelper.ShowConfirm(content, title, showCancel);

        // MessageBoxHelper.ShowErrorMessage(text, title, showCancel) (Idea_TopViewVerVideoControl): the same box.
        internal static bool? ShowErrorMessage(string content, string title, bool showCancel) => MessageHelper.ShowConfirm(content, title, showCancel);

        // MessageBoxHelper.ShowErrorTip(text, title, showCancel) (NewTargetingEditor): the same box.
        internal static bool? ShowErrorTip(string content, string title, bool showCancel) => MessageHelper.ShowConfirm(content, title, showCancel);
    }

    // PersonalSetHelper (SEMSeniorIndustrySeniorControl): the permission check before batch add and add-parameter,
    // which stays closed, and the grid's delayed column save.
    internal static class PersonalSetHelper
    {
        internal static bool RefreshEftKey() => EditorPermission.Check();

        internal static void SaveColumnConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);
    }

    // ErrorOccur.<name> and LanguageManager.Language.<name> (ModuleSeniorCreativePhoneAdd): its log, failure and progress texts.
    internal static class ErrorOccur
    {
        internal const string IDS_UI_COMMON_ERRORorOCUUR = "#IDS_UI_COMMON_ERRORorOCUUR";
        internal const string IDS_UI_COMMON_ERRORorOCUUR_ADD = "#IDS_UI_COMMON_ERRORorOCUUR_ADD";
        internal const string IDS_HUICHUAN_CLIENT_JW_CONTROLS_MODULES_ECPCLICKTHROUGH_ERROR_ADD = "#IDS_HUICHUAN_CLIENT_JW_CONTROLS_MODULES_ECPCLICKTHROUGH_ERROR_ADD";
    }

    internal static class LanguageManager
    {
        internal static class Language
        {
            internal const string IDS_UI_JW_HUICHUAN_CLIENT_CONTROLS_MODULES_MODULECELLADD_ADDPROGRESS = "#IDS_UI_JW_HUICHUAN_CLIENT_CONTROLS_MODULES_MODULECELLADD_ADDPROGRESS";
            internal const string IDS_UI_JW_HUICHUAN_CLIENT_CONTROLS_MODULES_MODULECELLADD_ADDINT = "#IDS_UI_JW_HUICHUAN_CLIENT_CONTROLS_MODULES_MODULECELLADD_ADDINT";
            internal const string IDS_UI_JW_COUNT_COMMON_SEARCHING = "#IDS_UI_JW_COUNT_COMMON_SEARCHING";
            internal const string IDS_UI_CUE_FUNNELBUTTONCONTENT = "#IDS_UI_CUE_FUNNELBUTTONCONTENT";
        }
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    // progress.Start(title, tip, action, owner, delay) (ModuleSeniorCreativePhoneAdd): the progress popup, as ProgressRun shows it.
    internal static class SeniorCreativePhoneProgress
    {
        internal static void Start(this Progress progress, string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => progress.ProgressRun(title, tip, action);
    }
}
