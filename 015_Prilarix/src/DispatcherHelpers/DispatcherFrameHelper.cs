/*
 * Forces pending UI work through a dispatcher, like a DoEvents call. Initialize hands
 * PumpDispatcherFrame to ThreadHelper.Pool. PumpDispatcherFrame queues ExitFrame at Background
 * priority and pushes a nested frame, which runs queued items until ExitFrame clears the frame's
 * Continue flag.
 */
using System;
using System.Windows.Threading;
using Prilarix.ClientShell.V3;

namespace DispatcherHelpers
{
    internal class DispatcherFrameHelper
    {
        /// <summary>
        /// Built once and reused by every pump, so each call queues the same delegate.
        /// </summary>
        private static DispatcherOperationCallback frameCallback = new DispatcherOperationCallback(ExitFrame);

        internal static void Initialize()
        {
            Prilarix.Common.ThreadHelper.Pool(delegate ()
            {
                PumpDispatcherFrame();
            }, "");
        }

        internal static void PumpDispatcherFrame()
        {
            try
            {
                DispatcherFrame dispatcherFrame = new DispatcherFrame();
                DispatcherOperation dispatcherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, frameCallback, dispatcherFrame);
                Dispatcher.PushFrame(dispatcherFrame);
                // If the frame ended before the queued exit ran, abort it so it cannot fire later.
                if (dispatcherOperation.Status != DispatcherOperationStatus.Completed)
                {
                    dispatcherOperation.Abort();
                }
            }
            catch (Exception ex)
            {
                Log.Error("强制处理UI消息失败: ", ex);
            }
        }

        private static object ExitFrame(object state)
        {
            DispatcherFrame dispatcherFrame = state as DispatcherFrame;
            if (dispatcherFrame != null)
            {
                dispatcherFrame.Continue = false;
            }
            return null;
        }
    }
}
