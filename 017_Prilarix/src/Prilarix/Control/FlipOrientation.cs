/*
 * Flip choices; Normal is the implicit zero, and the Localizability attribute marks the type as
 * text that is not localized.
 */
using System.Windows;

namespace Prilarix.Control;

[Localizability(LocalizationCategory.None, Readability = Readability.Unreadable)]
public enum FlipOrientation
{
	Normal,
	Horizontal,
	Vertical
}
