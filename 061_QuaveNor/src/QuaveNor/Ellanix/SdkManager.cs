using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace QuaveNor.Ellanix
{
    public static class SdkManager
    {
        /// <summary>
        /// Setup calls run in a fixed order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Init(int _product = 199, string _pversion = "1.0.0.0")
        {
            // 通用登录传参确认
            Auth.RegisterAuthHandlers();

            // The 008 platform calls' account headers (QuaveNor.Auth.Auth*, ResetAuth*)
            QuaveNor.Auth.InitSDK();

            Download.Init();

            // 初始化token 统计
            BaiduTokenManager.InitTokenListing();

            // 初始化下载历史
            V4.HistoryTask.Init(); // the history list's start-up (063 V4)

            // Runs last, after handlers, downloading, token tracking and history are set up; its
            // result is the only startup status returned.
            return SdkInitialize.StartSdk(_product, _pversion);
        }
    }
}
