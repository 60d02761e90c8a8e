using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 商品展示类型
    /// </summary>
    public enum EProductItemDisplay
    {
        /// <summary>
        /// 单商品
        /// </summary>
        [AttachBinderData("单商品")]
        SINGLE,

        /// <summary>
        /// 多商品
        /// </summary>
        [AttachBinderData("多商品")]
        MULTIPLE,
    }
}
