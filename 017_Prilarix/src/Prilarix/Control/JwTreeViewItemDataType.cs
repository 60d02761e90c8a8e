namespace Prilarix.Control
{
    /// <summary>
    /// The levels of a two-level selected tree (013 ModuleApp reads them with GetDataList): the parent
    /// rows, partly checked where only some children are, and the child rows, each checked whole.
    /// The numbers are the tree's level numbers (a choice: no file shows them).
    /// </summary>
    public enum JwTreeViewItemDataType
    {
        PartItem = 0,
        AllItem = 1
    }
}
