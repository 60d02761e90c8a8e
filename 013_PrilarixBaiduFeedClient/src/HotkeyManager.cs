/*
 * Holds one process-wide table of named keyboard shortcuts, each a WPF Key plus ModifierKeys
 * flags. LoadConfig fills the table with fixed defaults, and GetHotkey reads an entry by name,
 * giving null when the name is absent or the lookup fails. Until LoadConfig runs, lookups find
 * nothing unless other code writes the public table.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Input;

namespace Prilarix.Baidu.Feed.Client
{
    /// <summary>
    /// 热键模型
    /// </summary>
    public class HotkeyModel
    {
        public Key Key { get; set; }

        public ModifierKeys Modifier { get; set; }
    }


    /// <summary>
    /// 热键管理
    /// </summary>
    public class HotkeyManager
    {
        /// <summary>
        /// Keyed by action name. It is static and public, so all callers share one table, and the
        /// concurrent type allows reads and writes from several threads.
        /// </summary>
        public static ConcurrentDictionary<string, HotkeyModel> mDicHotkey = new ConcurrentDictionary<string, HotkeyModel>();

        public static void LoadConfig()
        {
            LoadConfigHotkey();
        }

        private static void LoadConfigHotkey()
        {
            try
            {
                // Indexer assignment adds or replaces, so calling LoadConfig again resets these
                // entries to the defaults without throwing on keys that already exist.
                mDicHotkey["保存"] = new HotkeyModel
                {
                    Key = Key.S,
                    Modifier = ModifierKeys.Control,
                };
                mDicHotkey["新建"] = new HotkeyModel
                {
                    Key = Key.N,
                    Modifier = ModifierKeys.Control,
                };
                mDicHotkey["复制"] = new HotkeyModel
                {
                    Key = Key.D,
                    Modifier = ModifierKeys.Control,
                };
                mDicHotkey["撤销"] = new HotkeyModel
                {
                    Key = Key.Z,
                    Modifier = ModifierKeys.Control,
                };
                mDicHotkey["复制"] = new HotkeyModel
                {
                    Key = Key.C,
                    Modifier = ModifierKeys.Control,
                };
                mDicHotkey["粘贴"] = new HotkeyModel
                {
                    Key = Key.V,
                    Modifier = ModifierKeys.Control,
                };
                mDicHotkey["剪切"] = new HotkeyModel
                {
                    Key = Key.X,
                    Modifier = ModifierKeys.Control,
                };
                // The flags combine with |, so this entry needs Control and Shift held together
                // with N, unlike the plain Ctrl+N entry.
                mDicHotkey["高级新建"] = new HotkeyModel
                {
                    Key = Key.N,
                    Modifier = ModifierKeys.Control | ModifierKeys.Shift,
                };
                mDicHotkey["高级复制"] = new HotkeyModel
                {
                    Key = Key.D,
                    Modifier = ModifierKeys.Control | ModifierKeys.Shift,
                };
            }
            catch (Exception ex)
            {
                // The failure is logged and swallowed, and entries set before the exception stay
                // in the table.
                Log.Error(ex);
            }
        }

        public static HotkeyModel GetHotkey(string aName)
        {
            try
            {
                // A null aName makes ContainsKey throw ArgumentNullException, which the catch logs
                // and turns into a null result.
                if (mDicHotkey.ContainsKey(aName))
                {
                    return mDicHotkey[aName];
                }

                return null;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return null;
            }
        }

    }
}
