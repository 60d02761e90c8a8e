/*
 * Carries out window requests that arrive over IPC. Each handler wraps its work in try/catch and
 * logs failures to LogRegistry.TertiaryLog. HandleGetHandle also turns a failure into an IpcResult
 * with Failure status and Code -1. Work on the WPF main window goes through DispatcherInvoker.
 * Position updates are queued with BeginInvoke and not waited on. The handle lookup uses Invoke,
 * and its captured result is read right after the call. Show and hide requests go to
 * WindowDispatcher queues, state changes go to PlatformWinManager, and popup closing is passed to
 * a pool thread.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ClientShell.V3;
using Prilarix.IPC;
using Prilarix.Control.Shell;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using Logging;
using Strings;
using WindowDispatch;
using Dispatching;

namespace App.Ipc.WindowHandlers
{
    internal class IpcRequestHandlers
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HandleSetWindowPos(ReqSetWindowPos Arg)
        {
            try
            {
                // A null request is dropped without logging.
                if (Arg == null)
                {
                    return;
                }
                // The update is queued at Send priority, and the handler returns without waiting
                // for the window to move.
                DispatcherInvoker.BeginInvoke(null, delegate ()
                {
                    // The values are copied exactly as given, with no bounds checks. For example,
                    // Left 100, Top 50, Width 800 and Height 600 land unchanged.
                    Application.Current.MainWindow.Left = Arg.Left;
                    Application.Current.MainWindow.Top = Arg.Top;
                    Application.Current.MainWindow.Width = Arg.Width;
                    Application.Current.MainWindow.Height = Arg.Height;
                }, DispatcherPriority.Send, Strings.StringTable.Get(258344));
            }
            catch (Exception ex)
            {
                LogRegistry.TertiaryLog.Error(Strings.StringTable.Get(258344), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HandleShowApp(ReqShowApp Arg)
        {
            try
            {
                // The request is passed on as is, with no null check in this method.
                WindowDispatcher.EnqueueShowRequest(Arg);
            }
            catch (Exception ex)
            {
                LogRegistry.TertiaryLog.Error(Strings.StringTable.Get(258372), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HandleHideApp(ReqHideApp Arg)
        {
            try
            {
                WindowDispatcher.EnqueueHideRequest(Arg);
            }
            catch (Exception ex)
            {
                LogRegistry.TertiaryLog.Error(Strings.StringTable.Get(258390), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HandleStateChanged(ReqStateChanged Arg)
        {
            try
            {
                // State is cast to WindowState by its number: 0 is Normal, 1 is Minimized, 2 is
                // Maximized. A null Arg throws here, and the exception is caught and logged below.
                PlatformWinManager.SetWindowState((WindowState)Arg.State);
            }
            catch (Exception ex)
            {
                LogRegistry.TertiaryLog.Error(Strings.StringTable.Get(258408), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IpcResult<ResGetHandle> HandleGetHandle()
        {
            try
            {
                // The handle stays IntPtr.Zero when there is no application or main window. The
                // reply is then still Success, with the handle "0".
                IntPtr _Handle = IntPtr.Zero;
                DispatcherInvoker.Invoke(null, delegate ()
                {
                    if (Application.Current != null && Application.Current.MainWindow != null)
                    {
                        _Handle = new WindowInteropHelper(Application.Current.MainWindow).Handle;
                    }
                }, Strings.StringTable.Get(258436), 2000);
                // The handle is sent as a decimal string. For example, a handle of 0x1A2B becomes
                // "6699".
                var resData = new ResGetHandle { Handle = _Handle.ToString() };
                return new IpcResult<ResGetHandle>
                {
                    Status = EIpcStatus.Success,
                    Body = resData
                };
            }
            catch (Exception ex)
            {
                LogRegistry.TertiaryLog.Error(Strings.StringTable.Get(258436), ex);
                return new IpcResult<ResGetHandle>
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = Strings.StringTable.Get(258458)
                };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SchedulePopupClose()
        {
            try
            {
                // A pool thread does the dispatcher invoke, so the IPC callback returns without
                // waiting for PopupClose to run.
                ThreadHelper.Pool(delegate ()
                {
                    DispatcherInvoker.Invoke(null, delegate ()
                    {
                        PopupWindowManager.PopupClose();
                    }, DispatcherPriority.Send, Strings.StringTable.Get(258490), 3000);
                }, "");
            }
            catch (Exception ex)
            {
                LogRegistry.TertiaryLog.Error(Strings.StringTable.Get(258490), ex);
            }
        }
    }
}
