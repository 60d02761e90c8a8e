using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 单多商品枚举
    /// </summary>
    public enum EProductItemsQuantityMode
    {
        /// <summary>
        /// 单商品广告
        /// </summary>
        [AttachBinderData("单商品广告")]
        PRODUCT_ITEMS_SINGLE,

        /// <summary>
        /// 多商品广告
        /// </summary>
        [AttachBinderData("多商品广告")]
        PRODUCT_ITEMS_MULTIPLE,
    }
}
