using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using AccItem = QuaveNor.Ellanix.V4.Account.AccItem;
using IResult = Prilarix.Editor.BaiduSEM.Client.Controls.IResult;
using ShellWindow = Prilarix.Editor.BaiduSEM.Client.Controls.ShellWindow;
using GroupEdit = QuaveNor.Model.GroupEdit;
using PlanEdit = QuaveNor.Model.PlanEdit;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Bll
{
    // ShowProgress, moved word for word from EditorHelper.cs so that the command managers' progress window can use it.
    internal partial class EditorHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowProgress(Progress progress, string title, string sucessTip, Action<CustomProgress> action, Window owner = null, int delayTime = 0)
        {
            InvokeHelper.Invoke(new Action(delegate
            {
                CustomProgress cprogress = new CustomProgress(progress, sucessTip);
                ThreadPoolHelper.Work(new Action(delegate
                {
                    if (action != null)
                    {
                        action(cprogress);
                    }
                }), string.Empty);
                // The loop runs at most delayTime rounds of a 1 ms sleep plus a message pump. If
                // the work finishes within that time, the dialog is never shown.
                if (delayTime > 0)
                {
                    for (int i = 0; i < delayTime; i++)
                    {
                        if (cprogress != null && cprogress.IsFinished())
                        {
                            return;
                        }
                        Thread.Sleep(1);
                        // Pumping messages keeps the UI responsive while the dispatcher thread
                        // waits here.
                        DoEventHelper.DoEvent();
                    }
                }
                ShellWindow.PopupShowDialog(title, cprogress, Application.Current.MainWindow);
            }), null, true, DispatcherPriority.Normal);
        }
    }
}
