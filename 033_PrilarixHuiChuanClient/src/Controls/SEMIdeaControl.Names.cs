using Prilarix.Control;
using System.Windows;

// The names the HuiChuan client's creative screen (SEMIdeaControl) gives its message box, hotkey names and tracking
// tags, handing on to what the client has.

namespace Prilarix.HuiChuan.Client.Controls
{
    // MessageBoxX.Show(text, title, autoClose) (SEMIdeaControl, PlanEditBase): the notice popup.
    internal static class MessageBoxX
    {
        internal static MessageBoxResult Show(string text, string title, bool autoClose = false) => JwNotifyWindow.MessagePopup(text, title, autoClose);
    }

    // CommandEnumNew.<name>.ToString() (SEMIdeaControl's hotkeys): the names its keys are looked up by in HotkeyManager's
    // table, which keeps none of them, so the screen binds none, as its comment allows.
    internal enum CommandEnumNew { btn_add_new, btn_Restore_new, btn_DeleReAdd_new, btn_Delete_new, btn_BatchCopy_new, btn_copy_new, btn_Paste_new, btn_Cut_new, btn_SelectAll_new }

    // The tags SEMIdeaControl's log and tracking clicks go under (x.ToDesc()). Values chosen: no text is shown in the
    // code; each reads as its own name, as EnumExtensions gives it.
    internal enum OperMenuEnum { BatchReplace, ConvertYesNoTrack }

    internal enum SearchFilterEnum { KeyWordColumnSearch, ColumnSort, ColumnFilter }

    internal static class SEMIdeaTrackingExtensions
    {
        internal static string ToDesc(this OperMenuEnum data) => Prilarix.Common.Extensions.EnumExtensions.GetDescription(data);

        internal static string ToDesc(this SearchFilterEnum data) => Prilarix.Common.Extensions.EnumExtensions.GetDescription(data);
    }
}
