// The names SEMSeniorArticleDetailsControl gives its log, tracking, hotkeys, captions and checks, handing on to what
// the client has (the client's log, HotkeyManager's keys, the delayed column save).
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Common;

namespace Prilarix.HuiChuan.Client
{
    // Logger.WriteLine(EExLogLevel, [text,] ex) and Logger.WriteLine(EExLogLevel, text) (the screen's Logger alias of
    // LogManager): a line in the client's log at that level.
    internal enum EExLogLevel
    {
        Error
    }

    internal static partial class LogManager
    {
        internal static void WriteLine(EExLogLevel level, Exception ex) => HuiChuan.Client.Log.Logger.Error(ex);

        internal static void WriteLine(EExLogLevel level, string message) => HuiChuan.Client.Log.Logger.Error(message);

        internal static void WriteLine(EExLogLevel level, string message, Exception ex) => HuiChuan.Client.Log.Logger.Error(message, ex);
    }

    // CommonErrorMsg (the screen's log texts) and CommonTitle.Tips (its message-box caption): no value is shown in the
    // code: each member's own name (a choice).
    internal static class CommonErrorMsg
    {
        internal const string AddSEMSeniorArticleDetailsError = nameof(AddSEMSeniorArticleDetailsError);
        internal const string CopySEMSeniorArticleDetailsError = nameof(CopySEMSeniorArticleDetailsError);
        internal const string DataGridLoadDataError = nameof(DataGridLoadDataError);
        internal const string DeleteEditSearchError = nameof(DeleteEditSearchError);
        internal const string EditSeniorArticleDetailsError = nameof(EditSeniorArticleDetailsError);
        internal const string ExportIdeaError = nameof(ExportIdeaError);
        internal const string ModuleBatchAddError = nameof(ModuleBatchAddError);
        internal const string PasteIdeaError = nameof(PasteIdeaError);
        internal const string UploadIdeaError = nameof(UploadIdeaError);
    }

    internal static class CommonTitle
    {
        internal const string Tips = nameof(Tips);
    }

    // TrackId (TrackingManager.ClickAsync's event id) and TrackEvent.Enter (its event tag): no value is shown in the
    // code: the ids numbered in order, the tag its own name (a choice).
    internal static class TrackId
    {
        internal const long 文章详情列表查询 = 1;
        internal const long 文章详情列表点击列名 = 2;
        internal const long 文章详情列表点击列排序 = 3;
        internal const long 文章详情列表_添加创意 = 4;
        internal const long 文章详情批量添加所有模块 = 5;
        internal const long 文章详情列表_上传物料 = 6;
        internal const long 文章详情列表_删除创意 = 7;
        internal const long 文章详情列表_删除重添 = 8;
        internal const long 文章详情列表_恢复创意 = 9;
        internal const long 文章详情列表_复制创意 = 10;
        internal const long 文章详情列表_剪切创意 = 11;
        internal const long 文章详情列表_粘贴创意 = 12;
        internal const long 文章详情列表_粘贴创意完成 = 13;
        internal const long 文章详情列表_快速编辑 = 14;
        internal const long 文章详情_设置监测链接 = 15;
        internal const long 文章详情_设置监测链接完成 = 16;
        internal const long 文章详情_删除监测链接 = 17;
    }

    internal static class TrackEvent
    {
        internal const string Enter = nameof(Enter);
    }

    // HotkeyIdConst: HotkeyManager's key names, the ones the sibling senior screens ask for the same commands
    // (SEMSeniorServerBookControl: "SelectAll", "Add", "AddBatch", "DeleteReAdd", "Delete", "Restore", "Copy", "Paste", "Cut").
    internal static class HotkeyIdConst
    {
        internal const string SelectAll = "SelectAll";
        internal const string Add = "Add";
        internal const string AddBatch = "AddBatch";
        internal const string DeleteReAdd = "DeleteReAdd";
        internal const string Invalid = "Delete";
        internal const string Restore = "Restore";
        internal const string Copy = "Copy";
        internal const string Parse = "Paste";
        internal const string Cut = "Cut";
    }

    // JwDataGridHelper.SaveColumns(type, columns): the grid's delayed column save.
    internal static class JwDataGridHelper
    {
        internal static void SaveColumns(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);
    }

    // ShellHelper.IsMaterialsShow() stops a batch add or a monitoring-link set, at the step where the sibling screens
    // ask the sign-in and limit checks (ClientHelper.CheckOnline, ShellWindow.CheckLimitEnable); those stay closed,
    // so this answers the refusing side.
    internal static class ShellHelper
    {
        internal static bool IsMaterialsShow() => false;
    }

    // MsgBox.Show(text, title, showHelp:): the client's message box.
    internal static partial class MsgBox
    {
        internal static void Show(string text, string title, bool showHelp) => Prilarix.Control.JwMessageBox.Show(text, title);
    }

    // DeliverType.同账户粘贴 (ModuleBatchCopy.setmdeliveryMode): no value is shown in the code: the mode the sibling
    // SEMSeniorPTMixedControl passes at the same step (1), a choice.
    internal enum DeliverType
    {
        同账户粘贴 = 1
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // CommonConst.Cn (the screen's popup titles and its no-selection message): the no-selection message is the text
    // the same screen shows at the same check (its URL edit's "没有选择物料"); the titles show no value in the code:
    // each member's own name (a choice).
    internal static partial class CommonConst
    {
        internal static class Cn
        {
            internal const string 没选中物料 = "没有选择物料";
            internal const string 上传窗口 = nameof(上传窗口);
            internal const string 快速编辑 = nameof(快速编辑);
            internal const string 批量添加创意 = nameof(批量添加创意);
            internal const string 批量添加操作 = nameof(批量添加操作);
        }
    }
}
