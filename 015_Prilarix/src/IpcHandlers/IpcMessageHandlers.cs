/*
 * Handles window requests that arrive over IPC from the platform: setting the main window's
 * bounds, showing it, hiding it, changing its state, returning its handle, and closing popups on
 * deactivation. Every handler wraps its work in try/catch and logs failures with Logger instead of
 * throwing back to the caller. Changes to WPF windows go through DispatcherInvoker. Showing and
 * hiding are passed on to WindowRequestProcessor. GetHandle is the only handler that returns a
 * result.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using Dispatching;
using Prilarix.ClientShell.V3;
using Prilarix.Common;
using Prilarix.IPC;
using Logging;
using ShellCommands;
using Action = System.Action;

namespace IpcHandlers
{
    internal class IpcMessageHandlers
    {
        /// <summary>
        /// 창 위치 설정 요청받음
        /// </summary>
        /// <param name="aPostData"></param>
        internal static void SetWindowPos(ReqSetWindowPos aPostData)
        {
            try
            {
                // 위치, 크기 설정
                if (aPostData != null)
                {
                    // Send is the highest WPF dispatcher priority, so the new bounds are applied
                    // ahead of other queued UI work.
                    DispatcherInvoker.BeginInvoke(null, () =>
                    {
                        // All four values are set in one dispatched callback, position first and
                        // then size.
                        Application.Current.MainWindow.Left = aPostData.Left;
                        Application.Current.MainWindow.Top = aPostData.Top;
                        Application.Current.MainWindow.Width = aPostData.Width;
                        Application.Current.MainWindow.Height = aPostData.Height;
                    }, DispatcherPriority.Send, "qLeGsZ1oX");
                }
            }
            catch (Exception e)
            {
                Logger.Log.Error("qLeGsZ1oX", e);
            }
        }

        /// <summary>
        /// 윈도우 보이기 요청
        /// </summary>
        /// <param name="aPostData"></param>
        internal static void ShowApp(ReqShowApp aPostData)
        {
            try
            {
                WindowRequestProcessor.RequestShowApp(aPostData);
            }
            catch (Exception e)
            {
                Logger.Log.Error("hIM5s4MDYl", e);
            }
        }

        /// <summary>
        /// 윈도우 숨기기 요청
        /// </summary>
        /// <param name="aPostData"></param>
        internal static void HideApp(ReqHideApp aPostData)
        {
            try
            {
                WindowRequestProcessor.RequestHideApp(aPostData);
            }
            catch (Exception e)
            {
                Logger.Log.Error("su2neXwmm", e);
            }
        }

        /// <summary>
        /// 윈도우 보임 상태 변경 요청
        /// </summary>
        /// <param name="aPostData"></param>
        internal static void OnStateChanged(ReqStateChanged aPostData)
        {
            try
            {
                // The raw State value is cast straight to the WPF enum, where 0 is Normal, 1 is
                // Minimized and 2 is Maximized; a null aPostData throws here and is logged.
                PlatformWinManager.SetWindowState((WindowState)aPostData.State);
            }
            catch (Exception e)
            {
                Logger.Log.Error("Ft2F4Jx3tSKf", e);
            }
        }

        /// <summary>
        /// 윈도우 핸들 요청
        /// </summary>
        /// <returns></returns>
        internal static IpcResult<ResGetHandle> GetHandle()
        {
            try
            {
                // Stays IntPtr.Zero when there is no application or main window, or before the
                // window's HWND exists, so the reply can carry "0".
                var _Handle = IntPtr.Zero;

                DispatcherInvoker.Invoke(null, () =>
                {
                    if (Application.Current != null &&
                        Application.Current.MainWindow != null)
                    {
                        // Assigns the captured local, so the handle found inside the dispatched
                        // callback is the one returned below.
                        _Handle = new WindowInteropHelper(Application.Current.MainWindow).Handle;
                    }
                }, "d4PpD4D3j", 2000);

                var data = new ResGetHandle();
                // ToString gives decimal text, so a handle of 0x1A2B is sent as "6699".
                data.Handle = _Handle.ToString();
                return new IpcResult<ResGetHandle>()
                {
                    Status = EIpcStatus.Success,
                    Body = data
                };
            }
            catch (Exception e)
            {
                Logger.Log.Error("WjZC80R1PFtl", e);
                // The failure reply has Code -1 and no Body.
                return new IpcResult<ResGetHandle>()
                {
                    Status = EIpcStatus.Failure,
                    Code = -1,
                    Desc = "MeYlrlTqfW"
                };
            }
        }

        /// <summary>
        /// 비활성화 요청 - 팝업 닫기
        /// </summary>
        internal static void OnDeactivated()
        {
            try
            {
                ThreadHelper.Pool(() =>
                {
                    // The popup is closed on the dispatcher at Send priority, and that call is
                    // started from a pooled thread.
                    DispatcherInvoker.InvokeWithPriority(null, () =>
                        {
                            PopupWindowManager.PopupClose();
                        }, DispatcherPriority.Send, "Tjg0L3MyNTI1Oz",
                        3000);
                }, "");
            }
            catch (Exception e)
            {
                Logger.Log.Error("OjMwOzQ4Zzk", e);
            }
        }
    }
}
