// The names the HuiChuan client's senior image-link screen (SEMSeniorImgLinkControl) gives its texts, log, hotkeys,
// message box and column checks, handing on to what the client has. Its texts are resource texts no part holds: each
// answers the placeholder the client's hidden-string lookups answer ("#" and its key); nothing is decoded.
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client
{
    // CommonLanguage.<text> and CommonLanguage.GetString(key) (SEMSeniorImgLinkControl): the screen's captions and log
    // texts, looked up by key.
    internal static class CommonLanguage
    {
        internal static string GetString(string aKey) => "#" + aKey;
        internal static string AddTrackParam => GetString(nameof(AddTrackParam));
        internal static string BatchWordFastAddTitle => GetString(nameof(BatchWordFastAddTitle));
        internal static string BathGetSet => GetString(nameof(BathGetSet));
        internal static string CopyAndPaste => GetString(nameof(CopyAndPaste));
        internal static string CopyAndSticker => GetString(nameof(CopyAndSticker));
        internal static string ForEdit => GetString(nameof(ForEdit));
        internal static string ForShow => GetString(nameof(ForShow));
        internal static string IdeaDelete => GetString(nameof(IdeaDelete));
        internal static string IdeaReAdd => GetString(nameof(IdeaReAdd));
        internal static string Paste => GetString(nameof(Paste));
        internal static string PasteIdea => GetString(nameof(PasteIdea));
        internal static string PlanText => GetString(nameof(PlanText));
        internal static string Restore => GetString(nameof(Restore));
        internal static string UpdateIdea => GetString(nameof(UpdateIdea));
    }

    // LocalKeys.<key> (SEMSeniorImgLinkControl): the keys it hands to CommonLanguage.GetString; no value is shown in
    // the code: each key is its own name (a choice).
    internal static class LocalKeys
    {
        internal const string LKBatchEdit_WordSet = nameof(LKBatchEdit_WordSet);
        internal const string LKGetSet_FullLink = nameof(LKGetSet_FullLink);
        internal const string LKHuiChuan_SEMImageLinkCreativeTitle = nameof(LKHuiChuan_SEMImageLinkCreativeTitle);
        internal const string LKHuiChuan_SearchCriteria = nameof(LKHuiChuan_SearchCriteria);
        internal const string LKLog_AutiEdit_Error = nameof(LKLog_AutiEdit_Error);
        internal const string LKLog_DataGridInitError = nameof(LKLog_DataGridInitError);
        internal const string LKLog_LoadConfigError = nameof(LKLog_LoadConfigError);
        internal const string LKLog_OperatorData_Error = nameof(LKLog_OperatorData_Error);
        internal const string LKLog_OperatorFilter_Error = nameof(LKLog_OperatorFilter_Error);
        internal const string LKLog_OperatorGetSet_Error = nameof(LKLog_OperatorGetSet_Error);
        internal const string LKLog_OperatorQuickAdd_Error = nameof(LKLog_OperatorQuickAdd_Error);
        internal const string LKMsg_SelectIdea = nameof(LKMsg_SelectIdea);
        internal const string LKSearch_Watermark_MonitorPerson = nameof(LKSearch_Watermark_MonitorPerson);
        internal const string LKTable_EmptyValue = nameof(LKTable_EmptyValue);
    }

    // JwFilterTextSource.推广计划 (SEMSeniorImgLinkControl): the plan filter's caption in the grid's filter key.
    internal static class JwFilterTextSource
    {
        internal static string 推广计划 => CommonLanguage.GetString(nameof(推广计划));
    }

    // EnvDebug.LogException([text,] ex) and EnvDebug.LogError(text) (SEMSeniorImgLinkControl): the client's log.
    internal static class EnvDebug
    {
        internal static void LogException(string aMessage, Exception ex) => LogHelper.Logger.Error(aMessage, ex);

        internal static void LogException(Exception ex) => LogHelper.Logger.Error(ex);

        internal static void LogError(string aMessage) => LogHelper.Logger.Error(aMessage);
    }

    // HotkeyCodeNames.<command> (SEMSeniorImgLinkControl): HotkeyManager's key names, the ones the sibling senior screens
    // ask for the same commands (HotkeyIdConst).
    internal static class HotkeyCodeNames
    {
        internal const string FullSel = HotkeyIdConst.SelectAll;
        internal const string CmdAdd = HotkeyIdConst.Add;
        internal const string CmdIdeaAdds = HotkeyIdConst.AddBatch;
        internal const string CmdReAdded = HotkeyIdConst.DeleteReAdd;
        internal const string CmdDelete = HotkeyIdConst.Invalid;
        internal const string CmdRestore = HotkeyIdConst.Restore;
        internal const string CmdCopyPaste = HotkeyIdConst.Copy;
        internal const string CmdCopyPasteTo = HotkeyIdConst.Parse;
        internal const string CmdCut = HotkeyIdConst.Cut;
    }

    // AdverHelper.ShowWarning(text, caption) (SEMSeniorImgLinkControl): the message box.
    internal static class AdverHelper
    {
        internal static void ShowWarning(string aText, string aCaption) => Prilarix.Control.JwMessageBox.Show(aText, aCaption);
    }

    // UserColumnHelper.CheckUserRight() and UserColumnHelper.SaveWidth(type, columns) (SEMSeniorImgLinkControl): the
    // editor permission check before a preferred add or a parameter add (closed), and the grid's delayed
    // column save.
    internal static class UserColumnHelper
    {
        internal static bool CheckUserRight() => Common.EditorPermission.Check();

        internal static void SaveWidth(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => Common.ColumnConfigHelper.SaveColumnConfig(configType, columns);
    }
}

namespace Prilarix.HuiChuan.Client.Properties
{
    // Properties.Resources.<text> (SEMSeniorImgLinkControl): the client's resource texts; no part holds them.
    internal static class Resources
    {
        internal static string LKHuiChuan_Click => "#" + nameof(LKHuiChuan_Click);
        internal static string LKHuiChuan_Hint => "#" + nameof(LKHuiChuan_Hint);
        internal static string LKHuiChuan_SeatchClick => "#" + nameof(LKHuiChuan_SeatchClick);
        internal static string LKLog_OperatorCopy_Error => "#" + nameof(LKLog_OperatorCopy_Error);
        internal static string LKLog_OperatorDelete_Error => "#" + nameof(LKLog_OperatorDelete_Error);
        internal static string LKLog_OperatorPaste_Error => "#" + nameof(LKLog_OperatorPaste_Error);
        internal static string LKLog_OperatorUpdate_Error => "#" + nameof(LKLog_OperatorUpdate_Error);
        internal static string LKMsg_SelectCopy => "#" + nameof(LKMsg_SelectCopy);
        internal static string LKMsg_SelectDelete => "#" + nameof(LKMsg_SelectDelete);
        internal static string LKMsg_SelectWarning => "#" + nameof(LKMsg_SelectWarning);
        internal static string LKTooltip_Export => "#" + nameof(LKTooltip_Export);
    }
}
