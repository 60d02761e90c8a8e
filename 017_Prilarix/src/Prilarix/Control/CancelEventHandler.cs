/*
 * Handler signature whose arguments are a CancelRoutedEventArgs.
 */
namespace Prilarix.Control;

public delegate void CancelEventHandler(object sender, CancelRoutedEventArgs e);
