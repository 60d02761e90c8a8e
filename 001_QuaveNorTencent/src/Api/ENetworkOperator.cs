using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 运营商
    /// </summary>
    public enum ENetworkOperator
    {
        /// <summary>
        /// 中国移动
        /// </summary>
        [AttachBinderData("中国移动")]
        CMCC,

        /// <summary>
        /// 中国联通
        /// </summary>
        [AttachBinderData("中国联通")]
        CUC,

        /// <summary>
        /// 中国电信
        /// </summary>
        [AttachBinderData("中国电信")]
        CTC,
    }
}
