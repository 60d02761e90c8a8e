// The Sogou client's hotkey table (MainControl calls LoadConfig; the grid screens call GetHotkey by command
// name and wire a shortcut only when one is returned), which no file of this part held: written in the
// plainest form its callers imply. The shortcuts are the ones the screens' menus show (Ctrl+A/C/X/V) and
// the usual Delete and Ctrl+Z for delete and restore; the other commands have none.
using System.Collections.Generic;
using System.Windows.Input;

namespace Prilarix.Editor.SogouSEM.Client
{
    public static class HotkeyManager
    {
        private static readonly Dictionary<string, HotkeyModel> SHotkeys = new Dictionary<string, HotkeyModel>();

        /// <summary>
        /// Fills the table; called once when the main screen is built.
        /// </summary>
        public static void LoadConfig()
        {
            lock (SHotkeys)
            {
                SHotkeys.Clear();
                SHotkeys["SelectAll"] = new HotkeyModel() { Key = Key.A, Modifier = ModifierKeys.Control };
                SHotkeys["DataGridSelectAll"] = new HotkeyModel() { Key = Key.A, Modifier = ModifierKeys.Control };
                SHotkeys["Copy"] = new HotkeyModel() { Key = Key.C, Modifier = ModifierKeys.Control };
                SHotkeys["Cut"] = new HotkeyModel() { Key = Key.X, Modifier = ModifierKeys.Control };
                SHotkeys["Paste"] = new HotkeyModel() { Key = Key.V, Modifier = ModifierKeys.Control };
                SHotkeys["Delete"] = new HotkeyModel() { Key = Key.Delete, Modifier = ModifierKeys.None };
                SHotkeys["Restore"] = new HotkeyModel() { Key = Key.Z, Modifier = ModifierKeys.Control };
            }
        }

        /// <summary>
        /// The shortcut of a command, or null when it has none.
        /// </summary>
        public static HotkeyModel GetHotkey(string aName)
        {
            lock (SHotkeys)
            {
                HotkeyModel hotkey;
                return aName != null && SHotkeys.TryGetValue(aName, out hotkey) ? hotkey : null;
            }
        }
    }
}
