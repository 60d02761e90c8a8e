namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// The stored status of an extension crowd package, as ModuleExcludeCrowdPackage reads it
    /// (GroupStatus.Exist). A choice: 3, the status the sibling readers (ModuleCrowdPackage,
    /// ExportHelper) select packages by.
    /// </summary>
    public enum GroupStatus
    {
        Exist = 3
    }
}
