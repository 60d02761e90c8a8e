// Names 033 ConvControl calls and no file declares, written from its calls.
using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Ellanix;

namespace Prilarix.HuiChuan.Client.Controls
{
    // ThreadHelper<T>.ProccessUpdate(getKeys, createTask, title) (ConvControl's add, edit and copy): one task per
    // selected account behind the progress popup, as OperationHelper.RunSelectedTask runs them.
    internal static class ThreadHelper<T>
    {
        internal static IResult ProccessUpdate(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, Progress> createTask, string title)
            => Helpers.OperationHelper.RunSelectedTask(getKeys, key => createTask(key), title);
    }

    // ShellWindow.PopupShowMsg(title, text) (ConvControl's copy without a selection): the message box, as MessageShow shows it.
    public partial class ShellWindow
    {
        internal static void PopupShowMsg(string title, string text) => MessageShow(text, title);
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // ExAuthHelper.CheckPermission(operation) (ConvControl's edit): the permission the sign-in gave, as
    // GroupControl's DialogHelper.Power reads it; it stays closed.
    internal static class ExAuthHelper
    {
        internal static bool CheckPermission(EPermissionOper operation) => Controls.DialogHelper.Power(operation);
    }
}
