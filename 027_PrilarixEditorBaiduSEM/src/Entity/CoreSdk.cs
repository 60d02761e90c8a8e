using QuaveNor.Ellanix.V4;

namespace Prilarix.Editor.BaiduSEM.Entity
{
    /// <summary>
    /// Written from its caller (028 App, the "protocol:" start): starts the SDK for the mode that
    /// AppConfig.StartProductType names (DataMon there), and says whether it started.
    /// </summary>
    public static class CoreSdk
    {
        public static bool Init()
        {
            return SdkManager.Init(AppConfig.StartProductType, AppConfig.ProgramVersion.ToString());
        }
    }
}
