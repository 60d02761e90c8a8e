/*
 * Groups string constants into nested classes named by control kind, so callers write a qualified
 * name such as StyleKeys.ComboBoxItemStyleKeys.Style_JwComboBoxItem_Text instead of a bare
 * literal. Each constant's value is exactly its own identifier, and every nested class has a
 * public parameterless constructor with an empty body.
 */
namespace ControlStyles
{
    /// <summary>
    /// The outer class has no members besides its nested classes, and their const fields are read
    /// through the type name without creating any instance.
    /// </summary>
    internal class StyleKeys
    {
        internal class BrushStyleKeys
        {
            public BrushStyleKeys()
            {
            }
        }

        internal class ButtonStyleKeys
        {
            public ButtonStyleKeys()
            {
            }
        }

        internal class TextBoxStyleKeys
        {
            public TextBoxStyleKeys()
            {
            }
        }

        internal class ListBoxStyleKeys
        {
            public ListBoxStyleKeys()
            {
            }
        }

        internal class MenuStyleKeys
        {
            public MenuStyleKeys()
            {
            }
        }

        internal class ToolTipStyleKeys
        {
            public ToolTipStyleKeys()
            {
            }
        }

        internal class ScrollBarStyleKeys
        {
            public ScrollBarStyleKeys()
            {
            }
        }

        internal class TabStyleKeys
        {
            public TabStyleKeys()
            {
            }
        }

        internal class DialogStyleKeys
        {
            public DialogStyleKeys()
            {
            }
        }

        internal class ComboBoxItemStyleKeys
        {
            public ComboBoxItemStyleKeys()
            {
            }

            /// <summary>
            /// The string repeats the field name character for character, so renaming one without
            /// the other breaks that match.
            /// </summary>
            internal const string Style_JwComboBoxItem_Text = "Style_JwComboBoxItem_Text";
        }

        internal class WindowPopupStyleKeys
        {
            public WindowPopupStyleKeys()
            {
            }

            /// <summary>
            /// As with the constant above, the value equals the field name, so a search for either
            /// text finds both.
            /// </summary>
            internal const string Style_Login_JwWindowPopup_Transparent = "Style_Login_JwWindowPopup_Transparent";
        }

        internal class HeaderStyleKeys
        {
            public HeaderStyleKeys()
            {
            }
        }

        internal class MiscStyleKeys
        {
            public MiscStyleKeys()
            {
            }
        }

        internal class GridStyleKeys
        {
            public GridStyleKeys()
            {
            }
        }

        internal class PanelStyleKeys
        {
            public PanelStyleKeys()
            {
            }
        }
    }
}
