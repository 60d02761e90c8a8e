/*
 * Signature for handlers that take the sender and a ContainerOverrideEventArgs.
 */
namespace ChromeTabs;

public delegate void ContainerOverrideEventHandler(object sender, ContainerOverrideEventArgs e);
