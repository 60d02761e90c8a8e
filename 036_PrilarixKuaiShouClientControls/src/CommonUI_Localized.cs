namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// The shared UI texts 036 VideoControl names (the title of its upload popups); written from its caller.
    /// </summary>
    internal static class CommonUI_Localized
    {
        // A choice: no file shows the text; the upload menu item's caption.
        internal const string Operate_MenuItem_Upload = "上传";
    }
}
