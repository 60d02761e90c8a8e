using System;
using Prilarix.ClientShell.V3;
using Prilarix.IPC;
using Logging;
using Action = System.Action;

namespace IpcStartup
{
    internal class IpcClientStarter
    {
        /// <summary>
        /// Ipc 연결 with Platform
        /// </summary>
        /// <returns>성공이면  true</returns>
        internal static bool InitIpcClient()
        {
            // A dropped link ends the process, so this is set before the connection is opened.
            InnerIpcClient.DisconnectedEvent = OnDisconnected;

            // Deactivated Request 위임 등록
            InnerIpcClient.RecvEvent.Soft.Deactivated = OnDeactivated;

            // GetHandle Request 위임 등록
            InnerIpcClient.RecvEvent.Soft.GetHandle = OnGetHandle;

            // Hide App Request 위임 등록
            InnerIpcClient.RecvEvent.Soft.HideApp = OnHideApp;

            // Show App 요청 위임 등록
            InnerIpcClient.RecvEvent.Soft.ShowApp = OnShowApp;

            // State 변경 요청 위임 등록
            InnerIpcClient.RecvEvent.Soft.StateChanged = OnStateChanged;

            // 창 위치 변경 처리 등록
            InnerIpcClient.RecvEvent.Soft.SetWindowPos = OnSetWindowPos;

            // Platform과 연결 요청
            return InnerIpcClient.Init("layalqvtR",
                true, true, 300000);
        }

        /// <summary>
        /// The request head is ignored by every handler; only the body is passed on.
        /// </summary>
        private static void OnSetWindowPos(IpcReqHead aHead, ReqSetWindowPos aPostData)
        {
            // 창 위치 설정 요청받음
            IpcHandlers.IpcMessageHandlers.SetWindowPos(aPostData);
        }

        private static void OnStateChanged(IpcReqHead aHead,
            ReqStateChanged aPostData)
        {
            // 윈도우 보임 상태 변경 요청
            IpcHandlers.IpcMessageHandlers.OnStateChanged(aPostData);
        }

        private static void OnShowApp(IpcReqHead aHead, ReqShowApp aPostData)
        {
            // 윈도우 보이기 요청
            IpcHandlers.IpcMessageHandlers.ShowApp(aPostData);
        }

        private static void OnHideApp(IpcReqHead aHead, ReqHideApp aPostData)
        {
            // 윈도우 숨기기 요청
            IpcHandlers.IpcMessageHandlers.HideApp(aPostData);
        }

        private static IpcResult<ResGetHandle> OnGetHandle(IpcReqHead aHead)
        {
            // 위도우 핸들 요청
            return IpcHandlers.IpcMessageHandlers.GetHandle();
        }

        private static void OnDeactivated(IpcReqHead aHead)
        {
            // 비활성화 요청
            IpcHandlers.IpcMessageHandlers.OnDeactivated();
        }

        // Platform 연결 종료됨
        private static void OnDisconnected()
        {
            // The exit is wrapped so an error during shutdown is logged rather than thrown back
            // into the IPC client.
            try
            {
                // 종료 처리
                ShellExitManager.ToExit(ExitCode.IpcDisconnected, "GtqAMXfJA");
            }
            catch (Exception e)
            {
                Logger.Log.Error("GtqAMXfJA7", e);
            }
        }
    }
}
