using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 资金类型
    /// 与API可能差别
    /// </summary>
    public enum EStat
    {
        /// <summary>
        /// 充值
        /// </summary>
        [AttachBinderDataAttribute("充值")]
        RECHARGE = 0,
        /// <summary>
        /// 转账
        /// </summary>
        [AttachBinderDataAttribute("转账")]
        TRANSFER = 1
    };
}
