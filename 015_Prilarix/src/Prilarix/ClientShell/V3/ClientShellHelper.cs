using System;
using log4net;
using Prilarix.Control;
using Logging;
using PlatformBridge;

namespace Prilarix.ClientShell.V3
{
    /// <summary>
    /// Client 초기화 설정
    /// 클라이언트 기본 처리 DLL
    /// </summary>
    public class ClientShellHelper
    {
        /// <summary>
        /// Ipc 초기화 - Ipc 서버에 연결
        /// </summary>
        /// <param name="aStartFromPlatform">실행 방식 </param>
        /// true  : Platform이 실행했을 경우
        /// false : 단독 실행
        /// <returns></returns>
        public static bool InitIpc(bool aStartFromPlatform = true)
        {
            try
            {
                // Callbacks are registered before the mode is set; they read the mode on every
                // call, so this order is harmless as long as nothing fires them in between.
                if (aStartFromPlatform)
                {
                    PlatformWindowBridge.RegisterPlatformEvents();

                    // - Platform 방식
                    Config.WindowsMode = EWindowMode.Platform;
                }
                else
                {
                    // - 단독으로 실행되는 방식
                    Config.WindowsMode = EWindowMode.Standalone;
                }

                // Only platform mode connects; standalone startup succeeds without any IPC.
                if (aStartFromPlatform)
                {
                    // Platform 연결
                    return IpcStartup.IpcClientStarter.InitIpcClient();
                }

                return true;
            }
            catch (Exception e)
            {
                // Any failure in registration or connection is logged and reported as false
                // instead of thrown to the caller.
                Logger.Log.Error("RJftV9PFiV", e);
                return false;
            }
        }
    }
}
