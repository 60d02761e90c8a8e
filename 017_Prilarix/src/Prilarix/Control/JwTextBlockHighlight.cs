namespace Prilarix.Control
{
    using System.Windows.Controls;

    /// <summary>
    /// The text block of the grids' Highlight cell template (031 CellTemplateFactory and
    /// ExTemplateCellDataTemplate): a TextBlock whose Text and TextTrimming the template binds
    /// through TextBlock's own properties. Its look comes from its style.
    /// </summary>
    public class JwTextBlockHighlight : TextBlock
    {
    }
}
