/*
 * Connects this process as an IPC client. It points the client's disconnect callback and six
 * request callbacks at static handlers, then starts the client and returns whether Init succeeded.
 * Each request callback drops the IpcReqHead and passes only the payload, or nothing, to
 * IpcRequestHandlers. A lost connection exits the shell with ExitCode.IpcDisconnected.
 */
using Prilarix.IPC;
using Prilarix.Control.Shell;
using System;
using System.Runtime.CompilerServices;
using App.Ipc.WindowHandlers;
using Logging;
using Strings;

namespace App.Ipc.Client
{
    internal class IpcClientSetup
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool Connect()
        {
            // Every callback is assigned before Init is called, so each one is already in place
            // when the client starts. Each assignment replaces any earlier handler rather than
            // adding to it.
            InnerIpcClient.DisconnectedEvent = new Action(OnDisconnected);
            InnerIpcClient.RecvEvent.Soft.Deactivated = new Action<IpcReqHead>(OnDeactivated);
            InnerIpcClient.RecvEvent.Soft.GetHandle = new Func<IpcReqHead, IpcResult<ResGetHandle>>(OnGetHandle);
            InnerIpcClient.RecvEvent.Soft.HideApp = new Action<IpcReqHead, ReqHideApp>(OnHideApp);
            InnerIpcClient.RecvEvent.Soft.ShowApp = new Action<IpcReqHead, ReqShowApp>(OnShowApp);
            InnerIpcClient.RecvEvent.Soft.StateChanged = new Action<IpcReqHead, ReqStateChanged>(OnStateChanged);
            InnerIpcClient.RecvEvent.Soft.SetWindowPos = new Action<IpcReqHead, ReqSetWindowPos>(OnSetWindowPos);
            // Connect returns exactly what Init returns. No retry is made here when it reports
            // false.
            return InnerIpcClient.Init(Strings.StringTable.Get(258516), true, true, 300000);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnSetWindowPos(IpcReqHead head, ReqSetWindowPos request)
        {
            IpcRequestHandlers.HandleSetWindowPos(request);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnStateChanged(IpcReqHead head, ReqStateChanged request)
        {
            IpcRequestHandlers.HandleStateChanged(request);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnShowApp(IpcReqHead head, ReqShowApp request)
        {
            IpcRequestHandlers.HandleShowApp(request);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnHideApp(IpcReqHead head, ReqHideApp request)
        {
            IpcRequestHandlers.HandleHideApp(request);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IpcResult<ResGetHandle> OnGetHandle(IpcReqHead head)
        {
            // This is the only callback that sends data back to the requester.
            return IpcRequestHandlers.HandleGetHandle();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnDeactivated(IpcReqHead head)
        {
            // A Deactivated notification closes the popup through a scheduled close, so this
            // callback does not wait for the close to finish.
            IpcRequestHandlers.SchedulePopupClose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnDisconnected()
        {
            // Any exception that ToExit throws is logged here and does not escape the disconnect
            // callback.
            try
            {
                ShellManager.ToExit(ExitCode.IpcDisconnected, "");
            }
            catch (Exception ex)
            {
                LogRegistry.TertiaryLog.Error(Strings.StringTable.Get(258556), ex);
            }
        }
    }
}
