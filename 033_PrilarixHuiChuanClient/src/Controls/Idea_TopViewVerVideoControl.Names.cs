// The names Idea_TopViewVerVideoControl gives its tracking path, its popup and tracking titles, its prompt and its export.
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class Idea_TopViewVerVideoControl
    {
        // TrackingManager.ClickAsync(..., Path): the page its clicks are tracked under; value chosen (the code shows none): the
        // screen's own name.
        private string Path => nameof(Idea_TopViewVerVideoControl);

        // ExportTitle / ExportExtion / ExportMaxRow (the CSV export): the file's name, its kind (".csv", as Idea_BigPicControl
        // writes) and the row limit of one file. Values chosen (the code shows none): the screen's own name, and the row
        // limit of a worksheet.
        private const string ExportTitle = nameof(Idea_TopViewVerVideoControl), ExportExtion = ".csv";
        private const int ExportMaxRow = 1048576;

        // MethodName.Get(): the name of the method that asks (its popup titles, tracking remarks and filter keys).
        private static class MethodName
        {
            internal static string Get([CallerMemberName] string name = "") => name;
        }

        // Strings.InfoMsg_NotSelectItem: the "select a row first" prompt; value chosen (the code shows none): its own name.
        private static class Strings
        {
            internal const string InfoMsg_NotSelectItem = nameof(InfoMsg_NotSelectItem);
        }
    }

    // EHotkeyCodeHelper.<name> (Idea_TopViewVerVideoControl): the names HotkeyManager keeps its keys under.
    internal static class EHotkeyCodeHelper
    {
        internal const string 单元全选 = HotkeyManager.SelectAll, 单元新增 = HotkeyManager.Add, 单元删除 = HotkeyManager.Delete,
            单元删除重添 = HotkeyManager.DeleReAdd, 单元恢复 = HotkeyManager.Restore, 单元复制 = HotkeyManager.Copy,
            单元粘贴 = HotkeyManager.Paste, 单元剪切 = HotkeyManager.Cut;
    }

    // EModuleCode / EStyleType (Idea_TopViewVerVideoControl's tracking remarks and add popup caption): the modules it names,
    // numbered in the order they stand; ToDesc() is the member's name.
    internal enum EModuleCode
    {
        创意组件,
        素材组件,
        AI导出同步,
    }

    internal enum EStyleType
    {
        创意组件,
    }

    // ButtonStyleTag.OK (MessageBoxHelper.ShowErrorMessage's and JwMessageBox.Show's caption); value chosen (the code shows
    // none): its own name.
    internal static class ButtonStyleTag
    {
        internal const string OK = nameof(OK);
    }

    internal static class TopViewEnumExtensions
    {
        internal static string ToDesc(this EModuleCode code) => code.ToString();

        internal static string ToDesc(this EStyleType type) => type.ToString();
    }

    // RightManager.WriteVerify() (before delete-re-add and cut): the edit permission check, which stays closed.
    internal static class RightManager
    {
        internal static bool WriteVerify() => Common.EditorPermission.Check();
    }

    // DefaultPopupWindow.ShowProgress(title, tip, action): the export progress, as the other style screens show it.
    internal static class DefaultPopupWindow
    {
        internal static void ShowProgress(string title, string tip, System.Action<CustomProgress> action, System.Windows.Window owner = null) => Helpers.OperationHelper.ShowCustomProgress(new Prilarix.Common.Progress(title), title, tip, action, owner, 0);
    }

    // StringTransferredMeaning (the flow export): the text of an empty cell and of a tag; EnumManager: the pause and
    // objective columns it turns into text, under their lowercased names. Values chosen (the code shows none): their
    // own names, the columns' names.
    internal static class StringTransferredMeaning
    {
        internal const string StrXiangMu = nameof(StrXiangMu), Success = nameof(Success);
    }

    internal static class EnumManager
    {
        internal const string PauseColumnName = "pause", ObjectiveTypeColumnName = "objectivetype";
    }
}
