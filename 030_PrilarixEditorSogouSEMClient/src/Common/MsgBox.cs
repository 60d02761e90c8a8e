// Common.MsgBox.Show(text, title, iswarning): the message box ModuleBatchAdd calls under this name, handing on
// to this client's Dialogs.MessageHelper.ShowMessage (the same three arguments).
namespace Prilarix.Editor.SogouSEM.Client.Common
{
    internal static class MsgBox
    {
        internal static bool? Show(string text, string title = "提示", bool iswarning = false) => global::Dialogs.MessageHelper.ShowMessage(text, title, iswarning);
    }
}
