/*
 * Runs a nested dispatcher frame that returns once the dispatcher reaches Background-priority
 * work, either on a thread-pool thread through DoEvents or on the calling thread through
 * DispatcherFrame. On a pool thread, Dispatcher.CurrentDispatcher is that thread's own dispatcher,
 * not the UI one.
 */
using System;
using System.Windows.Threading;

namespace Prilarix.Control.Threading
{
    internal class DispatcherHelper
    {
        /// <summary>
        /// One cached delegate is shared by every call.
        /// </summary>
        private static DispatcherOperationCallback _exitFrameCallback = new DispatcherOperationCallback(ExitFrame);

        internal static void DoEvents()
        {
            ThreadHelper.Run(delegate
            {
                DispatcherFrame();
            }, "");
        }

        internal static void DispatcherFrame()
        {
            try
            {
                var dispatcherFrame = new DispatcherFrame();
                // ExitFrame is queued at Background priority, so it runs only after queued work of
                // higher priority.
                var dispatcherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(
                    DispatcherPriority.Background, _exitFrameCallback, dispatcherFrame);
                // PushFrame blocks and pumps messages until ExitFrame sets Continue to false.
                Dispatcher.PushFrame(dispatcherFrame);
                // If the frame ended some other way, the pending ExitFrame is aborted so it cannot
                // run later.
                if (dispatcherOperation.Status != DispatcherOperationStatus.Completed)
                {
                    dispatcherOperation.Abort();
                }

            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown.
                Log.ErrorLog.Error(Log.Msg.DispatcherFrame_Error, ex);
            }

        }

        private static object ExitFrame(object f)
        {
            var frame = f as DispatcherFrame;
            if (frame != null)
            {
                frame.Continue = false;
            }

            return null;
        }
    }
}
