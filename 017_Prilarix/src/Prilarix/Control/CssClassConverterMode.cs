/*
 * The direction of a CSS class conversion; FromStringToIcon is the implicit zero and so the
 * default.
 */
namespace Prilarix.Control;

public enum CssClassConverterMode
{
	FromStringToIcon,
	FromIconToString
}
