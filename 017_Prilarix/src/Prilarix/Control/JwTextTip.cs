using System.Windows.Controls;

namespace Prilarix.Control
{
    /// <summary>
    /// A short tip line beside a field (013 ModuleIdeaContent sets only its Text); written in its
    /// plainest form, a TextBlock.
    /// </summary>
    public class JwTextTip : TextBlock
    {
    }
}
