namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// Close flag shared by the batch-add screens, written from its callers: BatchAddMain makes
    /// one and hands it to the publish steps, the drawer sets IsClose when it closes, and the
    /// publish loops stop once it is set.
    /// </summary>
    public class IsCloseModel
    {
        public bool IsClose { get; set; }
    }
}
