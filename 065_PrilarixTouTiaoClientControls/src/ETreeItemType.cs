namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// The kinds of node of the main window's account tree that the add screens ask it to refresh.
    /// </summary>
    public enum ETreeItemType
    {
        // A choice: the value BatchAddPreview passes for the same refresh after a publish (RefreshLeftTree(6, id)).
        WaitingForPublish = 6
    }
}
