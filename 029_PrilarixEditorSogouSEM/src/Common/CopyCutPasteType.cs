/*
 * Clipboard mode: None (0, the default), Copy or Cut.
 */
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	public enum CopyCutPasteType
	{
		None,
		Copy,
		Cut
	}
}
