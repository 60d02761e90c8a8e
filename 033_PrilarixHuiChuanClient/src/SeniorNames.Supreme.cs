using System.Collections.ObjectModel;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Common;

// The names the HuiChuan client's senior supreme screen (SEMSeniorSupremeControl) gives its message box, tracking
// ids, hotkeys, column labels and save, local status and permission gate, handing on to what the client has.

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    // JwMsgBox.showError(text, title, showCancel) (SEMSeniorSupremeControl): the message box.
    internal static class JwMsgBox
    {
        internal static void showError(string aText, string aTitle, bool aShowCancel) => Prilarix.Control.JwMessageBox.Show(aText, aTitle, aShowCancel);
    }

    // BtnClick.BMEntry() (SEMSeniorSupremeControl): the guard before batch add and add-parameter, the permission
    // check, which stays closed.
    internal static class BtnClick
    {
        internal static bool BMEntry() => SentinelClient.ValidatePermission();
    }

    // HotkeyType.<name> (SEMSeniorSupremeControl): the names HotkeyManager is asked for the screen's keys.
    internal static class HotkeyType
    {
        // value chosen: no value is shown in the code; each key's own name (the table holds none of them, so the
        // screen's hotkeys stay unset and its toolbar buttons work, as its comment allows).
        internal const string Add = nameof(Add), Export = nameof(Export), Paste = nameof(Paste), Restore = nameof(Restore),
            Delete = nameof(Delete), CutTo = nameof(CutTo), CopyTo = nameof(CopyTo), Cut = nameof(Cut), Copy = nameof(Copy);
    }

    // ColumnWidthHelper.UpdateConfigAsync (SEMSeniorSupremeControl): the grid's delayed column save.
    internal static class ColumnWidthHelper
    {
        internal static void UpdateConfigAsync(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.SaveColumnConfigDelayed(configType, columns);
    }

    // ELocalStatus.Saved.GetAttachBinderData() (SEMSeniorSupremeControl): the local status of a saved row, the "0"
    // the sibling senior screens' filters compare with (SEMHunterControl).
    internal enum ELocalStatus
    {
        [AttachBinderData("0")]
        Saved,
    }

    // LogogramFields.<name> (SEMSeniorSupremeControl): the column-name endings of the title, description and URL
    // report columns, and the labels appended to their titles. Hidden texts: each answers the placeholder "#" and its key.
    internal static class LogogramFields
    {
        internal const string IdeaTitlePrefix = "#IdeaTitlePrefix", IdeaDescriptionPrefix = "#IdeaDescriptionPrefix", UrlPrefix = "#UrlPrefix",
            DisplyText = "#DisplyText", DisplyUrlText = "#DisplyUrlText";
    }
}

namespace Prilarix.HuiChuan.Common
{
    public partial class TrackingManager
    {
        // TrackingManager.ElementIds.<name> (SEMSeniorSupremeControl): the event tags its clicks are tracked under.
        // value chosen: no value is shown in the code; each tag's own name.
        public static partial class ElementIds
        {
            public const string SEMMaterialUpload_click = nameof(SEMMaterialUpload_click), div关键词搜索_search = nameof(div关键词搜索_search),
                div删除_click = nameof(div删除_click), div删除跟踪链接_click = nameof(div删除跟踪链接_click), div删除重加_click = nameof(div删除重加_click),
                div剪切_click = nameof(div剪切_click), div复制_click = nameof(div复制_click), div批量添加_click = nameof(div批量添加_click),
                div添加_click = nameof(div添加_click), div添加跟踪链接_click = nameof(div添加跟踪链接_click),
                div添加跟踪链接成功_click = nameof(div添加跟踪链接成功_click), div筛选 = nameof(div筛选), div粘贴_click = nameof(div粘贴_click),
                div粘贴成功_click = nameof(div粘贴成功_click), div还原_click = nameof(div还原_click), div高级编辑_click = nameof(div高级编辑_click),
                tab中列表的排序_click = nameof(tab中列表的排序_click);
        }
    }
}
