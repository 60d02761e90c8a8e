using System;
using Prilarix.ClientShell.V3;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.IPC;
using Action = System.Action;
using Config = Prilarix.ClientShell.V3.Config;

namespace PlatformBridge
{
    /// <summary>
    /// Adapts the platform callbacks to the popup manager and IPC client; every callback does
    /// nothing unless the app runs in platform mode.
    /// </summary>
    internal class PlatformWindowBridge
    {
        /// <summary>
        /// 초기화
        /// </summary>
        internal static void RegisterPlatformEvents()
        {
            // Only assigns the delegates; the mode is set by the caller, so each callback reads
            // the mode when it runs, not when it is registered.
            JwWindowPlatformEvent.ActivatePlatform = ActivatePlatform;

            JwWindowPlatformEvent.RegisterShowEvent = RegisterShow;

            JwWindowPlatformEvent.RegisterHideEvent = RegisterHide;

            JwWindowPlatformEvent.RemoveShowEvent = RemoveShow;

            JwWindowPlatformEvent.RemoveHideEvent = RemoveHide;

            JwWindowPlatformEvent.GotoWindow = GotoWindow;

            JwWindowPlatformEvent.PopupClose = PopupClose;

            JwWindowPlatformEvent.IsHide = IsHide;
        }

        /// <summary>
        /// 플랫폼 활성화 알림
        /// </summary>
        public static void ActivatePlatform()
        {
            // In standalone mode there is no platform to notify, so the call is silently ignored.
            if (Config.WindowsMode != EWindowMode.Platform)
            {
                return;
            }

            // Platform 팝업 관련 처리 
            PopupWindowManager.NotifyIpcActivated();
        }

        /// <summary>
        /// 윈도우 활성화 이벤트 등록
        /// </summary>
        /// <param name="aAction"></param>
        public static void RegisterShow(Action aAction)
        {
            // Outside platform mode the handler is never stored, so a later RemoveShow for it is
            // also a no-op.
            if (Config.WindowsMode != EWindowMode.Platform)
            {
                return;
            }

            // Platform 팝업 관련 처리 
            PopupWindowManager.AddActivatedHandler(aAction);
        }

        /// <summary>
        /// 윈도우 숨김 이벤트 등록
        /// </summary>
        /// <param name="aAction"></param>
        public static void RegisterHide(Action aAction)
        {
            // Handlers added in platform mode stay attached until RemoveHide is called with the
            // same delegate.
            if (Config.WindowsMode != EWindowMode.Platform)
            {
                return;
            }

            // Platform 팝업 관련 처리 
            PopupWindowManager.HideEvent += aAction;
        }

        /// <summary>
        /// 윈도우 활성화 이벤트 해제
        /// </summary>
        /// <param name="aAction"></param>
        public static void RemoveShow(Action aAction)
        {
            if (Config.WindowsMode != EWindowMode.Platform)
            {
                return;
            }

            // Platform 팝업 관련 처리 
            PopupWindowManager.RemoveActivatedHandler(aAction);
        }

        /// <summary>
        /// 윈도우 숨김 이벤트 해제
        /// </summary>
        /// <param name="aAction"></param>
        public static void RemoveHide(Action aAction)
        {
            if (Config.WindowsMode != EWindowMode.Platform)
            {
                return;
            }

            // Platform 팝업 관련 처리 
            PopupWindowManager.HideEvent -= aAction;
        }

        /// <summary>
        /// 윈도우 상단 가져오기 요청
        /// </summary>
        public static void GotoWindow()
        {
            // Needs a live IPC connection, which exists only in platform mode.
            if (Config.WindowsMode != EWindowMode.Platform)
            {
                return;
            }

            // Platform 팝업 관련 처리 
            InnerIpcClient.Request.GotoWindow();
        }

        /// <summary>
        /// 팝업 닫기
        /// </summary>
        public static void PopupClose()
        {
            if (Config.WindowsMode != EWindowMode.Platform)
            {
                return;
            }

            // Platform 팝업 관련 처리 
            PopupWindowManager.PopupClose();
        }

        /// <summary>
        /// 윈도우가 숨겨졌는지 체크
        /// </summary>
        /// <returns>숨겨졌으면 true</returns>
        public static bool IsHide()
        {
            // Standalone mode always reports hidden, so callers that wait for a visible window
            // never act there.
            if (Config.WindowsMode != EWindowMode.Platform)
            {
                return true;
            }

            // A closing popup counts as hidden.
            return PopupWindowManager.GetIsClosing();
        }
    }
}
