using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 投放网络
    /// </summary>
    public enum ENetworkType
    {
        /// <summary>
        /// 无线网络
        /// </summary>
        [AttachBinderData("无线网络")]
        WIFI,

        /// <summary>
        /// 2G 网络
        /// </summary>
        [AttachBinderData("2G 网络")]
        NET_2G,

        /// <summary>
        /// 3G 网络
        /// </summary>
        [AttachBinderData("3G 网络")]
        NET_3G,

        /// <summary>
        /// 4G 网络
        /// </summary>
        [AttachBinderData("4G 网络")]
        NET_4G,
    }
}
