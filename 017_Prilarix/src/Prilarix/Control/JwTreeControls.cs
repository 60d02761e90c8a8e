/*
 * Five subclasses of image, toggle and check-box controls; each adds no members and has an empty
 * static constructor, so each behaves like its base type. Being distinct types, they can be
 * matched separately by type-keyed styles.
 */
using System.Windows.Controls.Primitives;

namespace Prilarix.Control
{
    public class JwTreeCloseButton : JwButtonImage
    {
        static JwTreeCloseButton()
        {
        }
    }

    public class JwTreeButtonImage : JwButtonImage
    {
        static JwTreeButtonImage()
        {
        }
    }

    public class JwTreeImage : System.Windows.Controls.Image
    {
        static JwTreeImage()
        {
        }
    }

    public class JwTreeToggleButton : JwButtonToggle
    {
        static JwTreeToggleButton()
        {
        }
    }

    public class JwTreeCheckBox : JwCheckBox
    {
        static JwTreeCheckBox()
        {
        }
    }
}
