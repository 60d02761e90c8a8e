using System.Windows.Controls;

namespace Prilarix.Control
{
    /// <summary>
    /// The library's ListView. Its callers set only ItemsSource and ItemTemplate, so it adds
    /// nothing to the WPF ListView and takes the ListView's look.
    /// </summary>
    public class JwListView : ListView
    {
    }
}
