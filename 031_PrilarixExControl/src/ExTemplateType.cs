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

		SelectionHighlight
	}
}
