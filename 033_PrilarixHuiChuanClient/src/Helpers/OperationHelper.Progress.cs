using System;
using System.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Controls;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;

namespace Prilarix.HuiChuan.Client.Helpers
{
    // ShowCustomProgress over an existing Progress, moved word for word from OperationHelper.cs (which stays out)
    // so that the command managers' progress form (CustomProgress.Show) can use it.
    internal partial class OperationHelper
    {
        /// <summary>
        /// This overload wraps an existing Progress. Its default delay is 0, so the dialog is
        /// always shown. It has no try/catch, so an exception escapes from the Invoke callback.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowCustomProgress(Progress progress, string title, string successTip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0)
        {
            InvokeHelper.Invoke(delegate
            {
                CustomProgress cprogress = new CustomProgress(progress, successTip);
                ThreadPoolHelper.Work(delegate
                {
                    action?.Invoke(cprogress);
                });
                if (delayTime > 0)
                {
                    for (int j = 0; j < delayTime; j++)
                    {
                        if (cprogress != null && cprogress.IsFinished())
                        {
                            return;
                        }
                        Thread.Sleep(1);
                        DoEventHelper.DoEvent();
                    }
                }
                ShellWindow.PopupShowDialog(title, cprogress, System.Windows.Application.Current.MainWindow);
            });
        }
    }
}
