// Written from its callers (the help icons of 013/033/036 BatchAddMatch, 028 ModuleNegative and the SetTrackUrl
// modules of 028/030/033): a small icon that shows its ToolTip and answers the mouse; callers find it under the
// mouse with VisualHelper.GetElementUnderMouse and read its Tag. No art ships, so the picture is a blank placeholder.
using System.Windows.Controls;
using System.Windows.Media;

namespace Prilarix.Control
{
    /// <summary>
    /// 图标(提示)
    /// </summary>
    public class JwImageIcon : Border
    {
        public JwImageIcon()
        {
            Width = 16;
            Height = 16;
            // A transparent background keeps the blank icon hit-testable, so the mouse events and the
            // ToolTip still reach it.
            Background = Brushes.Transparent;
        }
    }
}
