/*
 * Runs an action on the thread of a WPF dispatcher. It uses the dispatcher of the given object or,
 * when none is given, the dispatcher of the current application. BeginInvoke queues the action and
 * returns at once, while Invoke waits until the action has run.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace Prilarix.LanmeNia
{
    /// <summary>
    /// 数据显式调用  Dispatcher.Invoke/Dispatcher.BeginInvoke 方便将后台数据显示到界面的帮助类
    /// </summary>
    public class InvokeHelper
    {

        public static void BeginInvoke(Action aAction, DispatcherObject aControl = null,
            bool checkAccess = true, DispatcherPriority aPriority = DispatcherPriority.Normal)
        {
            DispatcherObject o = aControl ?? Application.Current;
            // Outside a WPF application, with no control passed in, both sources are null and an
            // exception is thrown.
            if (o == null)
            {
                throw new Exception("not invoke object");
            }
            // When checkAccess is true and the caller is already on the dispatcher thread, the
            // action runs at once, which skips the queue and the priority. Pass false to always
            // queue the action.
            if (checkAccess && o.Dispatcher.CheckAccess())
            {
                aAction();
                return;
            }
            o.Dispatcher.BeginInvoke(new Action(() =>
            {
                aAction();
            }), aPriority);
        }

        public static void Invoke(Action aAction, DispatcherObject aControl = null,
            bool checkAccess = true, DispatcherPriority aPriority = DispatcherPriority.Normal)
        {
            DispatcherObject o = aControl ?? Application.Current;
            if (o == null)
            {
                throw new Exception("not invoke object");
            }
            if (checkAccess && o.Dispatcher.CheckAccess())
            {
                aAction();
                return;
            }
            // This call blocks the calling thread until the action has finished on the dispatcher
            // thread.
            o.Dispatcher.Invoke(() =>
            {
                aAction();
            }, aPriority);
        }
    }
}
