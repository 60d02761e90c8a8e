/*
 * Lets queued WPF dispatcher work run on the current thread from inside synchronous code. It
 * pushes a nested dispatcher frame that a Background-priority callback ends, so higher-priority
 * queued items run first. DoEvent then yields the thread's time slice, and any exception is
 * logged.
 */
using System;
using System.Windows.Threading;
using System.Runtime.CompilerServices;
using System.Threading;
using Prilarix.Common;

namespace Prilarix.Control
{
    public class DoEventHelper
    {
        #region 取得執行緒DoEvnet
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DoEvent()
        {
            DoEventFun();
            // Sleep(0) gives up the rest of the time slice to other ready threads.
            Thread.Sleep(0);
        }
        #endregion
        #region DoEvent
        private static DispatcherOperationCallback DoEventDOPR = new DispatcherOperationCallback(DoEventPR);

        /// <summary>
        /// DoEvents
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DoEventFun()
        {
            try
            {
                DispatcherFrame aFrame = new DispatcherFrame();
                // Background is lower than input and render priority, so those queued items run
                // before the callback ends the frame.
                DispatcherOperation aOperation = Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, DoEventDOPR, aFrame);
                // Blocks in a nested message loop until Continue becomes false.
                Dispatcher.PushFrame(aFrame);
                // If the loop ended before the callback ran, aborting it keeps it from running
                // later.
                if (aOperation.Status != DispatcherOperationStatus.Completed)
                    aOperation.Abort();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error("DoEventFun", ex);
            }
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object DoEventPR(object aFrame)
        {
            DispatcherFrame aDispatcherFrame = aFrame as DispatcherFrame;
            if (aDispatcherFrame != null)
                aDispatcherFrame.Continue = false;
            return null;
        }
    }
}
