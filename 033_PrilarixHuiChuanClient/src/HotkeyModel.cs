/*
 * A key combined with its modifier flags, describing one shortcut.
 */
using System.Windows.Input;

namespace Prilarix.HuiChuan.Client
{
    public class HotkeyModel
    {
        public Key Key { get; set; }

        public ModifierKeys Modifier { get; set; }
    }
}
