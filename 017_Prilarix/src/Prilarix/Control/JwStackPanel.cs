using System.Windows.Controls;

namespace Prilarix.Control
{
    // JwStackPanel (033 GroupEdit's view): the control library's stack panel.
    public class JwStackPanel : StackPanel
    {
    }
}
