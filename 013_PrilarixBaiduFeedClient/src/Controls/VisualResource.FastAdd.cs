namespace Prilarix.Baidu.Feed.Client.Controls
{
    // 013 FastAddDrawer's prompt and button texts: the project's hidden-string placeholders.
    internal static partial class VisualResource
    {
        internal static string IsClearCurrentDataSource => "#" + nameof(IsClearCurrentDataSource);
        internal static string OverlayData => "#" + nameof(OverlayData);
        internal static string AppendToTheCurrent => "#" + nameof(AppendToTheCurrent);
        internal static string IsClosePublishing => "#" + nameof(IsClosePublishing);
        internal static string AddMoreImport => "#" + nameof(AddMoreImport);
        internal static string Complete => "#" + nameof(Complete);
    }

    // 013 FastAddDrawer's message-box caption: the project's hidden-string placeholder.
    internal static partial class JwLanguageResource
    {
        internal static string Warning => "#" + nameof(Warning);
    }
}
