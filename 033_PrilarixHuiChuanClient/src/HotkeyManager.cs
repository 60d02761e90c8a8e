/*
 * Holds the application's hotkeys in a static name-to-key map that LoadConfig fills with Ctrl and
 * Ctrl+Shift defaults. GetHotkey then reads from that map, so it returns null for every name until
 * LoadConfig has run.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Input;

namespace Prilarix.HuiChuan.Client
{
    public partial class HotkeyManager
    {
        /// <summary>
        /// A concurrent map, so lookups and writes from different threads do not corrupt it; keys
        /// are the action names set in LoadDefaultProject.
        /// </summary>
        public static ConcurrentDictionary<string, HotkeyModel> mDicHotkey = new ConcurrentDictionary<string, HotkeyModel>();
        public static void LoadConfig()
        {
            LoadDefaultProject();
        }
        static void LoadDefaultProject()
        {
            try
            {
                // Assigning through the indexer overwrites any existing entry, so calling
                // LoadConfig again resets these names to their defaults.
                mDicHotkey["projectAll"] = new HotkeyModel() { Key = Key.A, Modifier = ModifierKeys.Control };
                mDicHotkey["dataAdd"] = new HotkeyModel() { Key = Key.N, Modifier = ModifierKeys.Control };
                mDicHotkey["dataRepeat"] = new HotkeyModel() { Key = Key.D, Modifier = ModifierKeys.Control };
                mDicHotkey["dataUndo"] = new HotkeyModel() { Key = Key.Z, Modifier = ModifierKeys.Control };
                mDicHotkey["dataCopy"] = new HotkeyModel() { Key = Key.C, Modifier = ModifierKeys.Control };
                mDicHotkey["dataPaste"] = new HotkeyModel() { Key = Key.V, Modifier = ModifierKeys.Control };
                mDicHotkey["dataCut"] = new HotkeyModel() { Key = Key.X, Modifier = ModifierKeys.Control };
                // These reuse the N and D keys from above, and adding Shift to the modifiers keeps
                // them separate from the plain Ctrl bindings.
                mDicHotkey["dataAdd2Okuer"] = new HotkeyModel() { Key = Key.N, Modifier = ModifierKeys.Control | ModifierKeys.Shift };
                mDicHotkey["dataRepeat2Okuer"] = new HotkeyModel() { Key = Key.D, Modifier = ModifierKeys.Control | ModifierKeys.Shift };
            }
            catch (Exception error)
            {
                Log4netUtil.Error(error);
            }
        }
        /// <summary>
        /// Returns null for an unknown name; a null name makes the dictionary throw, and that
        /// exception is logged and also yields null.
        /// </summary>
        public static HotkeyModel GetHotkey(string aName)
        {
            try
            {
                if (mDicHotkey.ContainsKey(aName))
                {
                    return mDicHotkey[aName];
                }
                return null;
            }
            catch (Exception error)
            {
                Log4netUtil.Error(error);
                return null;
            }
        }
    }
}
