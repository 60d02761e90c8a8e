/*
 * Keeps a process-wide table from shortcut names to a WPF key plus modifier combination.
 * LoadConfig fills it with fixed Ctrl and Ctrl+Shift bindings, and GetHotkey reads one entry back
 * by name, so LoadConfig must run first or every lookup yields null. Some entries are keyed by
 * plain words, others by brace-wrapped key texts.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Input;
using System.Xml.Serialization;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Client.Common;

namespace Prilarix.Editor.BaiduSEM.Client {
    /// <summary>
    /// Pairs one main key with the modifier flags that must be held; the flags can be combined, as
    /// Control | Shift.
    /// </summary>
    public class HotkeyModel {
        public Key Key { get; set; }
        public ModifierKeys Modifier { get; set; }
    }

    public class HotkeyManager {
        /// <summary>
        /// Static and public, so every caller shares one table and any code can add or replace
        /// bindings in it.
        /// </summary>
        public static ConcurrentDictionary<string, HotkeyModel> mDicHotkey = new ConcurrentDictionary<string, HotkeyModel>();

        // The names LoadMessages files these shortcuts under (no file gives them): the key texts the
        // screens look them up by, as PlanControl's GetHotkey("{Ctrl+C}") (a choice).
        private static class Plan { internal const string New = "{Ctrl+N}"; internal const string Copy = "{Ctrl+D}"; internal const string Revoke = "{Ctrl+Z}"; }
        private static class EditorControl { internal const string Copy = "{Ctrl+C}"; internal const string Paste = "{Ctrl+V}"; internal const string Cut = "{Ctrl+X}"; }

        public static void LoadConfig() {
            LoadMessages();
        }

        private static void LoadMessages() {
            try {
                // Indexer assignment overwrites, so calling LoadConfig again resets these nine
                // bindings to their defaults instead of failing on duplicate names.
                mDicHotkey["SelectAll"] = new HotkeyModel { Key = Key.A, Modifier = ModifierKeys.Control }; //全选
                mDicHotkey[Plan.New] = new HotkeyModel { Key = Key.N, Modifier = ModifierKeys.Control }; //新增
                mDicHotkey[Plan.Copy] = new HotkeyModel { Key = Key.D, Modifier = ModifierKeys.Control }; //复制
                mDicHotkey[Plan.Revoke] = new HotkeyModel { Key = Key.Z, Modifier = ModifierKeys.Control }; //撤销
                mDicHotkey[EditorControl.Copy] = new HotkeyModel { Key = Key.C, Modifier = ModifierKeys.Control }; //复制计划
                mDicHotkey[EditorControl.Paste] = new HotkeyModel { Key = Key.V, Modifier = ModifierKeys.Control }; //粘贴计划

                mDicHotkey[EditorControl.Cut] = new HotkeyModel { Key = Key.X, Modifier = ModifierKeys.Control }; //剪切
                // Uses the same N key as Plan.New; only the added Shift flag keeps the two
                // bindings apart.
                mDicHotkey["NewUnit"] = new HotkeyModel { Key = Key.N, Modifier = ModifierKeys.Control | ModifierKeys.Shift };  //新增单元
                mDicHotkey["CopyUnit"] = new HotkeyModel { Key = Key.D, Modifier = ModifierKeys.Control | ModifierKeys.Shift }; //快捷键-复制单元
            } catch (Exception ex) {
                ClientLog.ErrorLog.Error(ex);
            }
        }

        /// <summary>
        /// Returns the stored model itself, so a caller that changes it changes the shared binding.
        /// An unknown name yields null, and a null name makes ContainsKey throw, which is logged
        /// and also yields null.
        /// </summary>
        public static HotkeyModel GetHotkey(string aName) {
            try {
                if (mDicHotkey.ContainsKey(aName)) {
                    return mDicHotkey[aName];
                }
                return null;
            } catch (Exception ex) {
                ClientLog.ErrorLog.Error(ex);
                return null;
            }
        }
    }
}
