// Holders the Sogou client's tab screens and popups call under their own names, which no file held, written
// from those calls. The logs (Main.LogException/ErrorLog, MainLog.Value, L.log, FileLogger.Default,
// LogCenterProviderFactory.UserLog, Dispatch.Jw with LogKey) all write to the editor's log (029 LogHelper.Log),
// as the editor's other log names do; the notices with a title (MToast.Show, DialogHelper.ShowMessageBox) show
// the editor's message box, the flag asking for a Cancel beside OK. StringTable.Get is a lookup of the client's
// hidden text table, which is not part of these sources, so it answers "#" and the number (nothing is decoded);
// it stands in the callers' namespace because the global namespace StringTable would hide a class of that name.
using System;
using System.Windows;
using log4net;
using Prilarix.Control;

namespace Prilarix.Editor.SogouSEM.Client
{
    internal static class Main
    {
        internal static void LogException(string aMessage, Exception ex) { LogHelper.Log.Error(aMessage, ex); }
        internal static void LogException(Exception ex) { LogHelper.Log.Error(ex); }
        internal static void ErrorLog(string aMessage, Exception ex) { LogHelper.Log.Error(aMessage, ex); }
        internal static void LogError(string aMessage) { LogHelper.Log.Error(aMessage); }
    }

    internal static class MainLog
    {
        internal static ILog Value => LogHelper.Log;
    }

    internal static class L
    {
        internal static ILog log => LogHelper.Log;
    }

    internal static class FileLogger
    {
        internal static ILog Default => LogHelper.Log;
    }

    internal static class LogCenterProviderFactory
    {
        internal static ILog UserLog => LogHelper.Log;
    }

    internal enum LogKey
    {
        Controls,
    }

    internal static class Dispatch
    {
        internal static class Jw
        {
            internal static void Error(LogKey aKey, Exception ex) { LogHelper.Log.Error(aKey.ToString(), ex); }
        }
    }

    internal static class MToast
    {
        internal static MessageBoxResult Show(string aText, string aTitle, bool aShowCancel) =>
            JwMessageBox.Show(aText, aTitle, aShowCancel);
    }

    internal static class DialogHelper
    {
        internal static MessageBoxResult ShowMessageBox(string aText, string aTitle, bool aShowCancel) =>
            JwMessageBox.Show(aText, aTitle, aShowCancel);
    }

    internal static class StringTable
    {
        internal static string Get(int aId) => "#" + aId;
    }

    // The commands CrownStyleControl looks its shortcuts up by (HotkeyManager.GetHotkey(member's name)).
    internal enum EditHotKey
    {
        Find,
        New,
        Delete,
        Copy,
        Cut,
        Paste,
        Restore,
        Batch,
    }

    // The commands GroupControl looks its shortcuts up by (HotkeyManager.GetHotkey(member's name)).
    internal enum HotKeyHelper
    {
        选中所有,
        新增,
        复制,
        粘贴,
        剪切,
        删除,
        恢复,
        批量新增,
        二分法删除,
    }

    // GroupControl's captions, column-name suffixes and units. No file shows their values: each is a choice,
    // the text its name says (the suffixes as the report columns end).
    internal static class KeyWords
    {
        internal const string Error_没有选中 = "没有选中";
        internal const string 上传操作 = "上传操作";
        internal const string 导出计划 = "导出计划";
        internal const string 批量改词 = "批量改词";
        internal const string 报表后缀 = "Rate";
        internal const string 展现量 = "Pv";
        internal const string 花费 = "Cost";
        internal const string 百分比 = "(%)";
        internal const string 万 = "(万)";
        internal const string 元 = "(元)";
        internal const string 百分比类型 = "%";
    }

    // PlanEdit's texts and format. No file shows their values: each is a choice.
    internal static class CommonValues
    {
        internal const string Multivalued = "多值";
        internal const string NoLimit = "不限";
        internal const string NoLimitDisplay = "不限";
        internal const string CurrencyFormat = "0.00";
        internal const string SetPlanPath = "设置计划";
    }
}

// CrownStyleControl's and PlanControl's Prilarix.Common.Logger.Log: the editor's log. A namespace, since a class
// Logger in Prilarix.Common would make the other parts' Logger ambiguous.
namespace Prilarix.Common.Logger
{
    internal static class Log
    {
        internal static void Error(object aMessage) { Prilarix.Editor.SogouSEM.LogHelper.Log.Error(aMessage); }
        internal static void Error(object aMessage, System.Exception ex) { Prilarix.Editor.SogouSEM.LogHelper.Log.Error(aMessage, ex); }
    }
}

namespace Prilarix.Editor.SogouSEM.Client
{
    using System.Windows;
    using Prilarix.Editor.SogouSEM.Client.Controls.Progress;

    // The progress popups the edit, add and tab screens start under these names (KeywordEdit's
    // ProgressHelper.RunProgress, GroupEdit's ProgressHelper.ShowProgress, CrownStyleEdit's and
    // CrownStyleControl's ProgressWindow, PlanControl's and CrownStyleAdd's CustomProgressHelper): each runs
    // the work with the client's CustomProgress (Controls/Progress), as the command managers do.
    // CrownCommonKeyAdd starts its add on an instance (new ProgressHelper().Open), so the class is not static.
    internal class ProgressHelper
    {
        internal void Open(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner = null, int delayTime = 0) =>
            CustomProgress.Run(progress, title, tip, action, owner, delayTime);
        internal static void RunProgress(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner = null, int delayTime = 0) =>
            CustomProgress.Run(progress, title, tip, action, owner, delayTime);
        internal static void ShowProgress(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner = null, int delayTime = 0) =>
            CustomProgress.Run(progress, title, tip, action, owner, delayTime);
    }

    internal static class ProgressWindow
    {
        internal static void ShowProgressBar(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner = null, int delayTime = 0) =>
            CustomProgress.Run(progress, title, tip, action, owner, delayTime);
        internal static void Show(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner = null) =>
            CustomProgress.Run(progress, title, tip, action, owner);
        internal static void Show(string title, string tip, Action<CustomProgress> action, Window owner = null) =>
            CustomProgress.Run(new Prilarix.Common.Progress(title), title, tip, action, owner);
    }

    internal static class CustomProgressHelper
    {
        internal static void Show(string title, string tip, Action<CustomProgress> action, Window owner = null) =>
            CustomProgress.Run(new Prilarix.Common.Progress(title), title, tip, action, owner);
        internal static void ShowWithProgress(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner = null) =>
            CustomProgress.Run(progress, title, tip, action, owner);
        internal static void Start(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action, Window owner = null) =>
            CustomProgress.Run(progress, title, tip, action, owner);
    }

    // IdeaAdd's save runs under ProgressControl.Excute: the same run.
    internal static class ProgressControl
    {
        internal static void Excute(Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action) =>
            CustomProgress.Run(progress, title, tip, action);
    }

    // PlanEdit starts its reset on the Progress itself (RunBtnHanler): the same run.
    internal static class ProgressRunExtensions
    {
        // KeywordAdd's add: progress.Show(title, tip, work).
        internal static void Show(this Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action) =>
            CustomProgress.Run(progress, title, tip, action);
        internal static void RunBtnHanler(this Prilarix.Common.Progress progress, string title, string tip, Action<CustomProgress> action) =>
            CustomProgress.Run(progress, title, tip, action);
    }

    // PlanEdit's prompts (LoadingBlock.ShowMessage with an icon): the client's message box, the flag asking for a Cancel.
    internal enum MessageIcons
    {
        Success,
    }

    internal static class LoadingBlock
    {
        internal static MessageBoxResult ShowMessage(string aText, MessageIcons aIcon, bool aShowCancel) =>
            JwMessageBox.Show(aText, "", aShowCancel);
    }
}
