using Prilarix.Common;
namespace Prilarix.ExControl
{
	/// <summary>
	/// Selection and highlight variants can be combined, as in SelectionHighlight.
	/// </summary>
	public enum ExTemplateType
	{
		Default,

		Highlight,

		Selection,

		SelectionHighlight,

		// The names the clients' screens (ExGridDataColumn calls) give the plain TextBlock template.
		Text = Default,
		TextBlock = Default,
		Txt = Default,
		文本 = Default,
		Normal = Default,
		None = Default
	}
}
