namespace Prilarix.Baidu.Feed.Client.Controls
{
    // 013 NewColumnConfig's failure text: the project's hidden-string placeholder.
    internal static partial class VisualResource
    {
        internal static string ColumnFailed => "#" + nameof(ColumnFailed);
    }
}
