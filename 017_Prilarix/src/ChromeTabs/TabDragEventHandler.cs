/*
 * Signature for tab drag handlers, which receive the sender and a TabDragEventArgs.
 */
namespace ChromeTabs;

public delegate void TabDragEventHandler(object sender, TabDragEventArgs e);
