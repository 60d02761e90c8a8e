using Prilarix.Common;

namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// 小录SDK管理
    /// </summary>
    public static class SdkManager
    {
        /// <summary>
        /// 初始化信息，仅限传入参数，请勿添加其他判断，以免引起内部循环
        /// </summary>
        /// <param name="_product"></param>
        /// <param name="_pversion"></param>
        public static bool Init(Prilarix.Common.EProduct _product = Prilarix.Common.EProduct.AY_SDK_PRODUCT_TYPE_XIAOLU, string _pversion = "1.0.0.0")
        {
            // The version call runs before initialization, and its result is ignored.
            Auth.GetVersion();
            // The platform token hooks and the task list's start-up, as 061's SdkManager.Init joins its own.
            Auth.SetTokenGetDelegate();
            // The 008 platform calls' account headers (QuaveNor.Auth.Auth*, ResetAuth*), which read that cache.
            QuaveNor.Auth.InitSDK();
            HistoryTask.Init();
            // The return value reports only whether SdkInitialize succeeded.
            return SdkInitialize.Initialize(_product, _pversion);
        }
    }
}
