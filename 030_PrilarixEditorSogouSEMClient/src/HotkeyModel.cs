/*
 * A key and modifier pair describing a keyboard shortcut.
 */
using System.Windows.Input;

namespace Prilarix.Editor.SogouSEM.Client;

public class HotkeyModel
{
	public Key Key { get; set; }

	public ModifierKeys Modifier { get; set; }
}
