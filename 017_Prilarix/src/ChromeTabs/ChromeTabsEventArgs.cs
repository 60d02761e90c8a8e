namespace ChromeTabs;

// Written from the two handler delegates beside this file (TabDragEventHandler, ContainerOverrideEventHandler),
// which nothing raises yet: the event data types they name, with no members beyond a routed event's.

/// <summary>
/// Data of a tab drag notification.
/// </summary>
public class TabDragEventArgs : System.Windows.RoutedEventArgs
{
}

/// <summary>
/// Data of a tab container override notification.
/// </summary>
public class ContainerOverrideEventArgs : System.Windows.RoutedEventArgs
{
}
