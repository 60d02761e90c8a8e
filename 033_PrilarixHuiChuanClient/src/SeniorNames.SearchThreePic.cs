// The names the HuiChuan client's three-picture search component screen (ComponentSearchThreePicControl) gives its
// permission check, message box, export progress, paste tasks and the cache path text.
using System;
using System.Collections.Generic;
using Prilarix.Common;
using IResult = Prilarix.HuiChuan.Client.Controls.IResult;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    // AccessType.走词客组件 (the screen's tracking and cache-path name): the screen's material, numbered as
    // ELocalMateriayType.走词客组件 (593, a choice: no file shows AccessType's values).
    internal enum AccessType
    {
        走词客组件 = 593,
    }

    internal static class AccessTypeExtensions
    {
        // AccessType.X.ToName(): the member's name.
        internal static string ToName(this AccessType type) => type.ToString();

        // "{0}...".FormatValue(args) (the screen's cache path): string.Format.
        internal static string FormatValue(this string format, params object[] args) => string.Format(format, args);
    }

    // Permission stand-in: AccessControl.HasNotWrite() (the screen) stops each action when it answers
    // false; no part holds the client's sign-in or its rights, so it refuses.
    internal static class AccessControl
    {
        internal static bool HasNotWrite() => false;
    }

    // DialogWindow.ShowInformation(text, caption, showCancel) (the screen): the message box.
    internal static class DialogWindow
    {
        internal static void ShowInformation(string aText, string aCaption, bool aShowCancel) => Prilarix.Control.JwMessageBox.Show(aText, aCaption, aShowCancel);
    }

    // CsvWriteProgressWindow.Start(title, tip, action, owner, delay) (the screen's export): the progress popup, as
    // OperationHelper.ShowCustomProgress opens it.
    internal static class CsvWriteProgressWindow
    {
        internal static void Start(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action, owner, delayTime);
    }
}

namespace Prilarix.LanmeNia
{
    public partial class ThreadPoolHelper
    {
        // ThreadPoolHelper.Invoke<long>(items, createTask, title, tip) (033 ComponentSearchThreePicControl's paste): one
        // task per item behind the progress popup, as TaskListProgressHepler.OpenProgress runs them.
        internal static IResult Invoke<T>(List<long> items, Func<long, Progress> createTask, string title, string tip) => Prilarix.HuiChuan.Client.TaskListProgressHepler.OpenProgress(items, createTask, title);
    }
}
