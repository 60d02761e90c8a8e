namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// The group delivery modes ModuleBatchCopy sorts the copied groups by (GroupEditor.DeliveryMode).
    /// </summary>
    public enum EOCPCExhibitionMethod
    {
        // A choice: no file declares this enum or shows its values; numbered in the order the copy names them.
        推荐 = 0,
        自动出价 = 1,
        精细 = 2,
    }
}
