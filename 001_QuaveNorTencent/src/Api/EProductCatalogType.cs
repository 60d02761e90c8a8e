using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 商品库类型
    /// </summary>
    public enum EProductCatalogType
    {
        /// <summary>
        /// 标准商品库
        /// </summary>
        [AttachBinderData("标准商品库")]
        PRODUCT_CATALOG_TYPE_STANDARD,
    }
}
